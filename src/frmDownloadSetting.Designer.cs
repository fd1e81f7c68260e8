namespace RetouchHelper
{
    partial class frmDownloadSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAlbum = new System.Windows.Forms.Label();
            this.chkCreateTime = new System.Windows.Forms.CheckBox();
            this.dtpCreateTime = new System.Windows.Forms.DateTimePicker();
            this.chkShootTime = new System.Windows.Forms.CheckBox();
            this.dtpShootTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.clbPhotographer = new System.Windows.Forms.CheckedListBox();
            this.chkOnlySign = new System.Windows.Forms.CheckBox();
            this.chkHasRetouch = new System.Windows.Forms.CheckBox();
            this.chkHasDisplay = new System.Windows.Forms.CheckBox();
            this.rdoLive = new System.Windows.Forms.RadioButton();
            this.rdoOrigi = new System.Windows.Forms.RadioButton();
            this.rdoBoth = new System.Windows.Forms.RadioButton();
            this.chkShootFolder = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAlbum
            // 
            this.lblAlbum.Location = new System.Drawing.Point(20, 15);
            this.lblAlbum.Name = "lblAlbum";
            this.lblAlbum.Size = new System.Drawing.Size(420, 16);
            this.lblAlbum.TabIndex = 0;
            // 
            // chkCreateTime
            // 
            this.chkCreateTime.AutoSize = true;
            this.chkCreateTime.Location = new System.Drawing.Point(20, 45);
            this.chkCreateTime.Name = "chkCreateTime";
            this.chkCreateTime.Size = new System.Drawing.Size(90, 16);
            this.chkCreateTime.TabIndex = 1;
            this.chkCreateTime.Text = "上传时间从";
            this.chkCreateTime.UseVisualStyleBackColor = true;
            // 
            // dtpCreateTime
            // 
            this.dtpCreateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpCreateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCreateTime.Location = new System.Drawing.Point(130, 42);
            this.dtpCreateTime.Name = "dtpCreateTime";
            this.dtpCreateTime.Size = new System.Drawing.Size(160, 21);
            this.dtpCreateTime.TabIndex = 2;
            // 
            // chkShootTime
            // 
            this.chkShootTime.AutoSize = true;
            this.chkShootTime.Location = new System.Drawing.Point(20, 75);
            this.chkShootTime.Name = "chkShootTime";
            this.chkShootTime.Size = new System.Drawing.Size(90, 16);
            this.chkShootTime.TabIndex = 3;
            this.chkShootTime.Text = "拍摄时间从";
            this.chkShootTime.UseVisualStyleBackColor = true;
            // 
            // dtpShootTime
            // 
            this.dtpShootTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpShootTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpShootTime.Location = new System.Drawing.Point(130, 72);
            this.dtpShootTime.Name = "dtpShootTime";
            this.dtpShootTime.Size = new System.Drawing.Size(160, 21);
            this.dtpShootTime.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "指定摄影师：";
            // 
            // clbPhotographer
            // 
            this.clbPhotographer.CheckOnClick = true;
            this.clbPhotographer.DisplayMember = "Name";
            this.clbPhotographer.FormattingEnabled = true;
            this.clbPhotographer.Location = new System.Drawing.Point(130, 102);
            this.clbPhotographer.Name = "clbPhotographer";
            this.clbPhotographer.Size = new System.Drawing.Size(300, 84);
            this.clbPhotographer.TabIndex = 6;
            // 
            // chkOnlySign
            // 
            this.chkOnlySign.AutoSize = true;
            this.chkOnlySign.Location = new System.Drawing.Point(20, 198);
            this.chkOnlySign.Name = "chkOnlySign";
            this.chkOnlySign.Size = new System.Drawing.Size(130, 16);
            this.chkOnlySign.TabIndex = 7;
            this.chkOnlySign.Text = "只下载已标记照片";
            this.chkOnlySign.UseVisualStyleBackColor = true;
            // 
            // chkHasRetouch
            // 
            this.chkHasRetouch.AutoSize = true;
            this.chkHasRetouch.Location = new System.Drawing.Point(160, 198);
            this.chkHasRetouch.Name = "chkHasRetouch";
            this.chkHasRetouch.Size = new System.Drawing.Size(130, 16);
            this.chkHasRetouch.TabIndex = 8;
            this.chkHasRetouch.Text = "包含已修图照片";
            this.chkHasRetouch.UseVisualStyleBackColor = true;
            // 
            // chkHasDisplay
            // 
            this.chkHasDisplay.AutoSize = true;
            this.chkHasDisplay.Location = new System.Drawing.Point(300, 198);
            this.chkHasDisplay.Name = "chkHasDisplay";
            this.chkHasDisplay.Size = new System.Drawing.Size(130, 16);
            this.chkHasDisplay.TabIndex = 9;
            this.chkHasDisplay.Text = "包含已展示照片";
            this.chkHasDisplay.UseVisualStyleBackColor = true;
            // 
            // rdoLive
            // 
            this.rdoLive.AutoSize = true;
            this.rdoLive.Location = new System.Drawing.Point(20, 228);
            this.rdoLive.Name = "rdoLive";
            this.rdoLive.Size = new System.Drawing.Size(80, 16);
            this.rdoLive.TabIndex = 10;
            this.rdoLive.Text = "直播图";
            this.rdoLive.UseVisualStyleBackColor = true;
            // 
            // rdoOrigi
            // 
            this.rdoOrigi.AutoSize = true;
            this.rdoOrigi.Location = new System.Drawing.Point(160, 228);
            this.rdoOrigi.Name = "rdoOrigi";
            this.rdoOrigi.Size = new System.Drawing.Size(80, 16);
            this.rdoOrigi.TabIndex = 11;
            this.rdoOrigi.Text = "原片";
            this.rdoOrigi.UseVisualStyleBackColor = true;
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.Location = new System.Drawing.Point(300, 228);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new System.Drawing.Size(120, 16);
            this.rdoBoth.TabIndex = 12;
            this.rdoBoth.Text = "直播图和原片";
            this.rdoBoth.UseVisualStyleBackColor = true;
            // 
            // chkShootFolder
            // 
            this.chkShootFolder.AutoSize = true;
            this.chkShootFolder.Location = new System.Drawing.Point(20, 258);
            this.chkShootFolder.Name = "chkShootFolder";
            this.chkShootFolder.Size = new System.Drawing.Size(250, 16);
            this.chkShootFolder.TabIndex = 13;
            this.chkShootFolder.Text = "按摄影师分文件夹保存";
            this.chkShootFolder.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(274, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(355, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDownloadSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(450, 330);
            this.Controls.Add(this.lblAlbum);
            this.Controls.Add(this.chkCreateTime);
            this.Controls.Add(this.dtpCreateTime);
            this.Controls.Add(this.chkShootTime);
            this.Controls.Add(this.dtpShootTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbPhotographer);
            this.Controls.Add(this.chkOnlySign);
            this.Controls.Add(this.chkHasRetouch);
            this.Controls.Add(this.chkHasDisplay);
            this.Controls.Add(this.rdoLive);
            this.Controls.Add(this.rdoOrigi);
            this.Controls.Add(this.rdoBoth);
            this.Controls.Add(this.chkShootFolder);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载设置";
            this.Load += new System.EventHandler(this.frmDownloadSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAlbum;
        private System.Windows.Forms.CheckBox chkCreateTime;
        private System.Windows.Forms.DateTimePicker dtpCreateTime;
        private System.Windows.Forms.CheckBox chkShootTime;
        private System.Windows.Forms.DateTimePicker dtpShootTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clbPhotographer;
        private System.Windows.Forms.CheckBox chkOnlySign;
        private System.Windows.Forms.CheckBox chkHasRetouch;
        private System.Windows.Forms.CheckBox chkHasDisplay;
        private System.Windows.Forms.RadioButton rdoLive;
        private System.Windows.Forms.RadioButton rdoOrigi;
        private System.Windows.Forms.RadioButton rdoBoth;
        private System.Windows.Forms.CheckBox chkShootFolder;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
