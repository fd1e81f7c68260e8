using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 相册的下载设置：保存到服务器，再更新主窗体中的相册。
    /// </summary>
    public partial class frmDownloadSetting : Form
    {
        public string AlbumId { get; set; } //相册ID

        public frmDownloadSetting()
        {
            InitializeComponent();
        }

        //显示相册和当前设置
        private void frmDownloadSetting_Load(object sender, EventArgs e)
        {
            Album album = ((frmMain)this.Owner).GetRetouchAlbum(this.AlbumId);
            if (album == null) { return; }
            this.lblAlbum.Text = album.Code + "  " + album.Name;

            ApiResult<List<Photographer>> result = CommonUtil.GetPhotographers(this.AlbumId);
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
            }
            else
            {
                string ids = "," + album.PhotographerIDs + ",";
                foreach (Photographer photographer in result.Data)
                {
                    this.clbPhotographer.Items.Add(photographer, ids.Contains("," + photographer.ID + ","));
                }
            }

            this.chkCreateTime.Checked = !string.IsNullOrEmpty(album.CreateTime);
            if (this.chkCreateTime.Checked) { this.dtpCreateTime.Value = DateTime.Parse(album.CreateTime); }
            this.chkShootTime.Checked = !string.IsNullOrEmpty(album.ShootTime);
            if (this.chkShootTime.Checked) { this.dtpShootTime.Value = DateTime.Parse(album.ShootTime); }
            this.chkOnlySign.Checked = album.IsOnlySign;
            this.chkHasRetouch.Checked = album.IsHasRetouch;
            this.chkHasDisplay.Checked = album.IsHasDisplay;
            this.rdoLive.Checked = album.PhotoStyle == 0;
            this.rdoOrigi.Checked = album.PhotoStyle == 1;
            this.rdoBoth.Checked = album.PhotoStyle == 2;
            this.chkShootFolder.Checked = album.IsShootFolder;
        }

        //保存设置
        private void btnSave_Click(object sender, EventArgs e)
        {
            List<string> lstId = new List<string>();
            foreach (Photographer photographer in this.clbPhotographer.CheckedItems)
            {
                lstId.Add(photographer.ID);
            }

            AlbumSetting setting = new AlbumSetting()
            {
                AlbumID = this.AlbumId,
                CreateTime = this.chkCreateTime.Checked ? this.dtpCreateTime.Value.ToString("yyyy-MM-dd HH:mm") : "",
                ShootTime = this.chkShootTime.Checked ? this.dtpShootTime.Value.ToString("yyyy-MM-dd HH:mm") : "",
                PhotographerIDs = string.Join(",", lstId),
                IsOnlySign = this.chkOnlySign.Checked,
                IsHasRetouch = this.chkHasRetouch.Checked,
                IsHasDisplay = this.chkHasDisplay.Checked,
                PhotoStyle = this.rdoOrigi.Checked ? 1 : (this.rdoBoth.Checked ? 2 : 0),
                IsShootFolder = this.chkShootFolder.Checked
            };

            ApiResult<object> result = CommonUtil.SaveAlbumSetting(setting);
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }

            ((frmMain)this.Owner).UpdateAlbumSetting(setting, CommonUtil.GetFilterText(setting));
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
