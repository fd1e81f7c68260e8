namespace RetouchHelper
{
    partial class frmAddAlbum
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvAlbum = new System.Windows.Forms.DataGridView();
            this.AlbumCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AlbumCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "相册编号/名称：";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(105, 13);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 21);
            this.txtSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(315, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 25);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvAlbum
            // 
            this.dgvAlbum.AllowUserToAddRows = false;
            this.dgvAlbum.AllowUserToDeleteRows = false;
            this.dgvAlbum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlbum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAlbum.ColumnHeadersHeight = 30;
            this.dgvAlbum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlbumCheck,
            this.AlbumCode,
            this.AlbumName,
            this.AlbumDate,
            this.AlbumCity});
            this.dgvAlbum.Location = new System.Drawing.Point(12, 45);
            this.dgvAlbum.MultiSelect = false;
            this.dgvAlbum.Name = "dgvAlbum";
            this.dgvAlbum.RowHeadersVisible = false;
            this.dgvAlbum.RowTemplate.Height = 23;
            this.dgvAlbum.Size = new System.Drawing.Size(560, 260);
            this.dgvAlbum.TabIndex = 3;
            // 
            // AlbumCheck
            // 
            this.AlbumCheck.FillWeight = 30F;
            this.AlbumCheck.HeaderText = "选择";
            this.AlbumCheck.Name = "AlbumCheck";
            // 
            // AlbumCode
            // 
            this.AlbumCode.DataPropertyName = "Code";
            this.AlbumCode.HeaderText = "编号";
            this.AlbumCode.Name = "AlbumCode";
            this.AlbumCode.ReadOnly = true;
            // 
            // AlbumName
            // 
            this.AlbumName.DataPropertyName = "Name";
            this.AlbumName.FillWeight = 200F;
            this.AlbumName.HeaderText = "名称";
            this.AlbumName.Name = "AlbumName";
            this.AlbumName.ReadOnly = true;
            // 
            // AlbumDate
            // 
            this.AlbumDate.DataPropertyName = "ActivityDate";
            this.AlbumDate.HeaderText = "日期";
            this.AlbumDate.Name = "AlbumDate";
            this.AlbumDate.ReadOnly = true;
            // 
            // AlbumCity
            // 
            this.AlbumCity.DataPropertyName = "City";
            this.AlbumCity.FillWeight = 60F;
            this.AlbumCity.HeaderText = "地点";
            this.AlbumCity.Name = "AlbumCity";
            this.AlbumCity.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(416, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(497, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddAlbum
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 355);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvAlbum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAlbum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加修图相册";
            this.Load += new System.EventHandler(this.frmAddAlbum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvAlbum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AlbumCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCity;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
