namespace RetouchHelper
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lblName = new System.Windows.Forms.Label();
            this.lblMoible = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabAlbum = new System.Windows.Forms.TabControl();
            this.tbRetouchAlbum = new System.Windows.Forms.TabPage();
            this.btnSoundPlay = new System.Windows.Forms.Button();
            this.btnAddAlbum = new System.Windows.Forms.Button();
            this.dgvAlbum = new System.Windows.Forms.DataGridView();
            this.AlbumID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumFilterText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DownloadOpt = new System.Windows.Forms.DataGridViewLinkColumn();
            this.AlbumUnDownloadQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumDownloadQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumUploadQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumRemove = new System.Windows.Forms.DataGridViewLinkColumn();
            this.AlbumJobID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbErrorLog = new System.Windows.Forms.TabPage();
            this.btnClearError = new System.Windows.Forms.Button();
            this.lstError = new System.Windows.Forms.ListBox();
            this.linkDownloadPath = new System.Windows.Forms.LinkLabel();
            this.linkUploadPath = new System.Windows.Forms.LinkLabel();
            this.fbdFileFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.linkLogout = new System.Windows.Forms.LinkLabel();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblDownloadPath = new System.Windows.Forms.Label();
            this.lblUploadPath = new System.Windows.Forms.Label();
            this.timerStop = new System.Windows.Forms.Timer(this.components);
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picStart = new System.Windows.Forms.PictureBox();
            this.picHeadImage = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabAlbum.SuspendLayout();
            this.tbRetouchAlbum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).BeginInit();
            this.tbErrorLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(78, 28);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "姓名";
            // 
            // lblMoible
            // 
            this.lblMoible.AutoSize = true;
            this.lblMoible.Location = new System.Drawing.Point(78, 48);
            this.lblMoible.Name = "lblMoible";
            this.lblMoible.Size = new System.Drawing.Size(53, 12);
            this.lblMoible.TabIndex = 2;
            this.lblMoible.Text = "手机号码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "照片下载后保存的文件夹：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "修图后照片所在的文件夹：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabAlbum
            // 
            this.tabAlbum.Controls.Add(this.tbRetouchAlbum);
            this.tabAlbum.Controls.Add(this.tbErrorLog);
            this.tabAlbum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabAlbum.Location = new System.Drawing.Point(0, 116);
            this.tabAlbum.Name = "tabAlbum";
            this.tabAlbum.SelectedIndex = 0;
            this.tabAlbum.Size = new System.Drawing.Size(934, 345);
            this.tabAlbum.TabIndex = 9;
            // 
            // tbRetouchAlbum
            // 
            this.tbRetouchAlbum.AutoScroll = true;
            this.tbRetouchAlbum.Controls.Add(this.btnSoundPlay);
            this.tbRetouchAlbum.Controls.Add(this.btnAddAlbum);
            this.tbRetouchAlbum.Controls.Add(this.dgvAlbum);
            this.tbRetouchAlbum.Location = new System.Drawing.Point(4, 22);
            this.tbRetouchAlbum.Name = "tbRetouchAlbum";
            this.tbRetouchAlbum.Padding = new System.Windows.Forms.Padding(3);
            this.tbRetouchAlbum.Size = new System.Drawing.Size(926, 319);
            this.tbRetouchAlbum.TabIndex = 0;
            this.tbRetouchAlbum.Text = "修图中的相册";
            this.tbRetouchAlbum.UseVisualStyleBackColor = true;
            // 
            // btnSoundPlay
            // 
            this.btnSoundPlay.BackColor = System.Drawing.Color.LightGray;
            this.btnSoundPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSoundPlay.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnSoundPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoundPlay.ForeColor = System.Drawing.Color.Gray;
            this.btnSoundPlay.Location = new System.Drawing.Point(811, 285);
            this.btnSoundPlay.Name = "btnSoundPlay";
            this.btnSoundPlay.Size = new System.Drawing.Size(110, 30);
            this.btnSoundPlay.TabIndex = 67;
            this.btnSoundPlay.Text = "关闭来图提示音";
            this.btnSoundPlay.UseVisualStyleBackColor = false;
            this.btnSoundPlay.Click += new System.EventHandler(this.btnSoundPlay_Click);
            // 
            // btnAddAlbum
            // 
            this.btnAddAlbum.BackColor = System.Drawing.Color.Transparent;
            this.btnAddAlbum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddAlbum.Location = new System.Drawing.Point(0, 285);
            this.btnAddAlbum.Name = "btnAddAlbum";
            this.btnAddAlbum.Size = new System.Drawing.Size(100, 30);
            this.btnAddAlbum.TabIndex = 66;
            this.btnAddAlbum.Text = "添加修图相册";
            this.btnAddAlbum.UseVisualStyleBackColor = false;
            this.btnAddAlbum.Click += new System.EventHandler(this.btnAddAlbum_Click);
            // 
            // dgvAlbum
            // 
            this.dgvAlbum.AllowUserToAddRows = false;
            this.dgvAlbum.AllowUserToDeleteRows = false;
            this.dgvAlbum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlbum.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvAlbum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAlbum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAlbum.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlbum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAlbum.ColumnHeadersHeight = 30;
            this.dgvAlbum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlbumID,
            this.AlbumCode,
            this.AlbumName,
            this.AlbumDate,
            this.AlbumCity,
            this.AlbumFilterText,
            this.DownloadOpt,
            this.AlbumUnDownloadQty,
            this.AlbumDownloadQty,
            this.AlbumUploadQty,
            this.AlbumRemove,
            this.AlbumJobID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAlbum.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAlbum.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvAlbum.Location = new System.Drawing.Point(3, 3);
            this.dgvAlbum.MultiSelect = false;
            this.dgvAlbum.Name = "dgvAlbum";
            this.dgvAlbum.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlbum.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAlbum.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAlbum.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAlbum.RowTemplate.Height = 23;
            this.dgvAlbum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAlbum.Size = new System.Drawing.Size(920, 275);
            this.dgvAlbum.TabIndex = 10;
            this.dgvAlbum.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlbum_CellContentClick);
            // 
            // AlbumID
            // 
            this.AlbumID.DataPropertyName = "ID";
            this.AlbumID.HeaderText = "ID";
            this.AlbumID.Name = "AlbumID";
            this.AlbumID.ReadOnly = true;
            this.AlbumID.Visible = false;
            // 
            // AlbumCode
            // 
            this.AlbumCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumCode.DataPropertyName = "Code";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AlbumCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.AlbumCode.HeaderText = "编号";
            this.AlbumCode.MinimumWidth = 40;
            this.AlbumCode.Name = "AlbumCode";
            this.AlbumCode.ReadOnly = true;
            this.AlbumCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumCode.Width = 90;
            // 
            // AlbumName
            // 
            this.AlbumName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AlbumName.DataPropertyName = "Name";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AlbumName.DefaultCellStyle = dataGridViewCellStyle6;
            this.AlbumName.FillWeight = 93.27411F;
            this.AlbumName.HeaderText = "名称";
            this.AlbumName.MinimumWidth = 100;
            this.AlbumName.Name = "AlbumName";
            this.AlbumName.ReadOnly = true;
            this.AlbumName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AlbumDate
            // 
            this.AlbumDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumDate.DataPropertyName = "ActivityDate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AlbumDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.AlbumDate.HeaderText = "日期";
            this.AlbumDate.MinimumWidth = 40;
            this.AlbumDate.Name = "AlbumDate";
            this.AlbumDate.ReadOnly = true;
            this.AlbumDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumDate.Width = 90;
            // 
            // AlbumCity
            // 
            this.AlbumCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumCity.DataPropertyName = "City";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AlbumCity.DefaultCellStyle = dataGridViewCellStyle8;
            this.AlbumCity.HeaderText = "地点";
            this.AlbumCity.MinimumWidth = 30;
            this.AlbumCity.Name = "AlbumCity";
            this.AlbumCity.ReadOnly = true;
            this.AlbumCity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumCity.Width = 60;
            // 
            // AlbumFilterText
            // 
            this.AlbumFilterText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumFilterText.DataPropertyName = "FilterText";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AlbumFilterText.DefaultCellStyle = dataGridViewCellStyle9;
            this.AlbumFilterText.HeaderText = "下载筛选条件";
            this.AlbumFilterText.MinimumWidth = 50;
            this.AlbumFilterText.Name = "AlbumFilterText";
            this.AlbumFilterText.ReadOnly = true;
            this.AlbumFilterText.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AlbumFilterText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumFilterText.Width = 215;
            // 
            // DownloadOpt
            // 
            this.DownloadOpt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            this.DownloadOpt.DefaultCellStyle = dataGridViewCellStyle10;
            this.DownloadOpt.HeaderText = "";
            this.DownloadOpt.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DownloadOpt.MinimumWidth = 60;
            this.DownloadOpt.Name = "DownloadOpt";
            this.DownloadOpt.ReadOnly = true;
            this.DownloadOpt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DownloadOpt.Text = "下载设置";
            this.DownloadOpt.UseColumnTextForLinkValue = true;
            this.DownloadOpt.Width = 60;
            // 
            // AlbumUnDownloadQty
            // 
            this.AlbumUnDownloadQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumUnDownloadQty.DataPropertyName = "UnDownloadQty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Red;
            this.AlbumUnDownloadQty.DefaultCellStyle = dataGridViewCellStyle11;
            this.AlbumUnDownloadQty.HeaderText = "待下载";
            this.AlbumUnDownloadQty.MinimumWidth = 50;
            this.AlbumUnDownloadQty.Name = "AlbumUnDownloadQty";
            this.AlbumUnDownloadQty.ReadOnly = true;
            this.AlbumUnDownloadQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumUnDownloadQty.Width = 50;
            // 
            // AlbumDownloadQty
            // 
            this.AlbumDownloadQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumDownloadQty.DataPropertyName = "DownloadQty";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Red;
            this.AlbumDownloadQty.DefaultCellStyle = dataGridViewCellStyle12;
            this.AlbumDownloadQty.HeaderText = "已下载";
            this.AlbumDownloadQty.MinimumWidth = 50;
            this.AlbumDownloadQty.Name = "AlbumDownloadQty";
            this.AlbumDownloadQty.ReadOnly = true;
            this.AlbumDownloadQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumDownloadQty.Width = 50;
            // 
            // AlbumUploadQty
            // 
            this.AlbumUploadQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AlbumUploadQty.DataPropertyName = "UploadQty";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Green;
            this.AlbumUploadQty.DefaultCellStyle = dataGridViewCellStyle13;
            this.AlbumUploadQty.HeaderText = "已上传";
            this.AlbumUploadQty.MinimumWidth = 50;
            this.AlbumUploadQty.Name = "AlbumUploadQty";
            this.AlbumUploadQty.ReadOnly = true;
            this.AlbumUploadQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AlbumUploadQty.Width = 50;
            // 
            // AlbumRemove
            // 
            this.AlbumRemove.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            this.AlbumRemove.DefaultCellStyle = dataGridViewCellStyle14;
            this.AlbumRemove.HeaderText = "操作";
            this.AlbumRemove.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.AlbumRemove.MinimumWidth = 40;
            this.AlbumRemove.Name = "AlbumRemove";
            this.AlbumRemove.ReadOnly = true;
            this.AlbumRemove.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AlbumRemove.Text = "移除";
            this.AlbumRemove.UseColumnTextForLinkValue = true;
            this.AlbumRemove.Width = 40;
            // 
            // AlbumJobID
            // 
            this.AlbumJobID.DataPropertyName = "JobID";
            this.AlbumJobID.HeaderText = "JobID";
            this.AlbumJobID.Name = "AlbumJobID";
            this.AlbumJobID.ReadOnly = true;
            this.AlbumJobID.Visible = false;
            // 
            // tbErrorLog
            // 
            this.tbErrorLog.Controls.Add(this.btnClearError);
            this.tbErrorLog.Controls.Add(this.lstError);
            this.tbErrorLog.Location = new System.Drawing.Point(4, 22);
            this.tbErrorLog.Name = "tbErrorLog";
            this.tbErrorLog.Size = new System.Drawing.Size(926, 319);
            this.tbErrorLog.TabIndex = 1;
            this.tbErrorLog.Text = "错误信息";
            this.tbErrorLog.UseVisualStyleBackColor = true;
            // 
            // btnClearError
            // 
            this.btnClearError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearError.Location = new System.Drawing.Point(836, 288);
            this.btnClearError.Name = "btnClearError";
            this.btnClearError.Size = new System.Drawing.Size(85, 23);
            this.btnClearError.TabIndex = 7;
            this.btnClearError.Text = "清空记录(C)";
            this.btnClearError.UseVisualStyleBackColor = true;
            this.btnClearError.Click += new System.EventHandler(this.btnClearError_Click);
            // 
            // lstError
            // 
            this.lstError.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstError.FormattingEnabled = true;
            this.lstError.ItemHeight = 12;
            this.lstError.Location = new System.Drawing.Point(0, 0);
            this.lstError.Name = "lstError";
            this.lstError.Size = new System.Drawing.Size(926, 280);
            this.lstError.TabIndex = 6;
            // 
            // linkDownloadPath
            // 
            this.linkDownloadPath.AutoSize = true;
            this.linkDownloadPath.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkDownloadPath.Location = new System.Drawing.Point(155, 25);
            this.linkDownloadPath.Name = "linkDownloadPath";
            this.linkDownloadPath.Size = new System.Drawing.Size(29, 12);
            this.linkDownloadPath.TabIndex = 12;
            this.linkDownloadPath.TabStop = true;
            this.linkDownloadPath.Text = "设置";
            this.linkDownloadPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDownloadPath_LinkClicked);
            // 
            // linkUploadPath
            // 
            this.linkUploadPath.AutoSize = true;
            this.linkUploadPath.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkUploadPath.Location = new System.Drawing.Point(155, 55);
            this.linkUploadPath.Name = "linkUploadPath";
            this.linkUploadPath.Size = new System.Drawing.Size(29, 12);
            this.linkUploadPath.TabIndex = 13;
            this.linkUploadPath.TabStop = true;
            this.linkUploadPath.Text = "设置";
            this.linkUploadPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUploadPath_LinkClicked);
            // 
            // linkLogout
            // 
            this.linkLogout.AutoSize = true;
            this.linkLogout.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLogout.Location = new System.Drawing.Point(78, 70);
            this.linkLogout.Name = "linkLogout";
            this.linkLogout.Size = new System.Drawing.Size(29, 12);
            this.linkLogout.TabIndex = 23;
            this.linkLogout.TabStop = true;
            this.linkLogout.Text = "退出";
            this.linkLogout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLogout_LinkClicked);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(38)))), ((int)(((byte)(43)))));
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(38)))), ((int)(((byte)(43)))));
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(830, 70);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 30);
            this.btnStop.TabIndex = 59;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(144)))), ((int)(((byte)(28)))));
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(144)))), ((int)(((byte)(28)))));
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(830, 70);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 30);
            this.btnStart.TabIndex = 58;
            this.btnStart.Text = "启动";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblDownloadPath
            // 
            this.lblDownloadPath.AutoSize = true;
            this.lblDownloadPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownloadPath.Location = new System.Drawing.Point(190, 25);
            this.lblDownloadPath.Name = "lblDownloadPath";
            this.lblDownloadPath.Size = new System.Drawing.Size(0, 12);
            this.lblDownloadPath.TabIndex = 61;
            this.lblDownloadPath.Tag = "";
            this.lblDownloadPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownloadPath.Click += new System.EventHandler(this.lblDownloadPath_Click);
            // 
            // lblUploadPath
            // 
            this.lblUploadPath.AutoSize = true;
            this.lblUploadPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUploadPath.Location = new System.Drawing.Point(190, 55);
            this.lblUploadPath.Name = "lblUploadPath";
            this.lblUploadPath.Size = new System.Drawing.Size(0, 12);
            this.lblUploadPath.TabIndex = 62;
            this.lblUploadPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUploadPath.Click += new System.EventHandler(this.lblUploadPath_Click);
            // 
            // timerStop
            // 
            this.timerStop.Interval = 2000;
            this.timerStop.Tick += new System.EventHandler(this.timerStop_Tick);
            // 
            // picStop
            // 
            this.picStop.Image = ((System.Drawing.Image)(resources.GetObject("picStop.Image")));
            this.picStop.Location = new System.Drawing.Point(851, 20);
            this.picStop.Name = "picStop";
            this.picStop.Size = new System.Drawing.Size(32, 30);
            this.picStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStop.TabIndex = 60;
            this.picStop.TabStop = false;
            // 
            // picStart
            // 
            this.picStart.Image = ((System.Drawing.Image)(resources.GetObject("picStart.Image")));
            this.picStart.Location = new System.Drawing.Point(833, 15);
            this.picStart.Name = "picStart";
            this.picStart.Size = new System.Drawing.Size(69, 40);
            this.picStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picStart.TabIndex = 57;
            this.picStart.TabStop = false;
            this.picStart.Visible = false;
            // 
            // picHeadImage
            // 
            this.picHeadImage.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picHeadImage.ErrorImage")));
            this.picHeadImage.Location = new System.Drawing.Point(10, 25);
            this.picHeadImage.Name = "picHeadImage";
            this.picHeadImage.Size = new System.Drawing.Size(60, 60);
            this.picHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHeadImage.TabIndex = 1;
            this.picHeadImage.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.picHeadImage);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblMoible);
            this.groupBox1.Controls.Add(this.linkLogout);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 100);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "修图师";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lblUploadPath);
            this.groupBox2.Controls.Add(this.linkDownloadPath);
            this.groupBox2.Controls.Add(this.lblDownloadPath);
            this.groupBox2.Controls.Add(this.linkUploadPath);
            this.groupBox2.Location = new System.Drawing.Point(185, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 100);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "照片目录设置";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(934, 461);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.picStop);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.picStart);
            this.Controls.Add(this.tabAlbum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星光摄影修图助手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabAlbum.ResumeLayout(false);
            this.tbRetouchAlbum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).EndInit();
            this.tbErrorLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picHeadImage;
        private System.Windows.Forms.Label lblMoible;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabAlbum;
        private System.Windows.Forms.TabPage tbRetouchAlbum;
        private System.Windows.Forms.LinkLabel linkDownloadPath;
        private System.Windows.Forms.LinkLabel linkUploadPath;
        private System.Windows.Forms.FolderBrowserDialog fbdFileFolder;
        private System.Windows.Forms.DataGridView dgvAlbum;
        private System.Windows.Forms.LinkLabel linkLogout;
        private System.Windows.Forms.PictureBox picStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.PictureBox picStop;
        private System.Windows.Forms.Label lblDownloadPath;
        private System.Windows.Forms.Label lblUploadPath;
        private System.Windows.Forms.Timer timerStop;
        private System.Windows.Forms.Button btnAddAlbum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumFilterText;
        private System.Windows.Forms.DataGridViewLinkColumn DownloadOpt;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumUnDownloadQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumDownloadQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumUploadQty;
        private System.Windows.Forms.DataGridViewLinkColumn AlbumRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumJobID;
        private System.Windows.Forms.TabPage tbErrorLog;
        private System.Windows.Forms.Button btnClearError;
        private System.Windows.Forms.ListBox lstError;
        private System.Windows.Forms.Button btnSoundPlay;
    }
}
