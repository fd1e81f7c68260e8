/*
 * Dialog that lists the signed-in user's albums, minus those already in the owner's retouch list,
 * lets the user filter them by code or name, tick several, and hands each ticked album to the
 * owning main form. It must be shown with a frmMain as Owner, because both loading and confirming
 * cast Owner to that type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 添加修图相册：列出修图师的相册（已添加的除外），勾选后交给主窗体。
    /// </summary>
    public partial class frmAddAlbum : Form
    {
        private List<Album> lstAlbum = null; //可添加的相册

        public frmAddAlbum()
        {
            InitializeComponent();
        }

        //加载相册列表
        private void frmAddAlbum_Load(object sender, EventArgs e)
        {
            ApiResult<List<Album>> result = CommonUtil.GetAlbumList();
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }

            // 排除已在修图列表中的相册
            string ids = "," + ((frmMain)this.Owner).GetRetouchAlbumIds() + ",";
            this.lstAlbum = result.Data.FindAll(a => !ids.Contains("," + a.ID + ","));
            this.BindGrid();
        }

        //按编号或名称查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.BindGrid();
        }

        private void BindGrid()
        {
            // Stays null when loading failed, so searching then does nothing.
            if (this.lstAlbum == null) { return; }
            string key = this.txtSearch.Text.Trim();
            this.dgvAlbum.AutoGenerateColumns = false;
            // An empty key matches every album, since Contains("") is true.
            this.dgvAlbum.DataSource = this.lstAlbum.FindAll(a => a.Code.Contains(key) || a.Name.Contains(key));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited, so the last tick shows up in its cell's
            // Value.
            this.dgvAlbum.EndEdit();
            List<Album> lstChecked = new List<Album>();
            foreach (DataGridViewRow row in this.dgvAlbum.Rows)
            {
                if (Convert.ToBoolean(row.Cells["AlbumCheck"].Value))
                {
                    lstChecked.Add((Album)row.DataBoundItem);
                }
            }

            if (lstChecked.Count == 0)
            {
                CommonUtil.ShowMsg("请勾选需要添加的相册！");
                return;
            }

            frmMain main = (frmMain)this.Owner;
            foreach (Album album in lstChecked)
            {
                main.AddRetouchAlbum(album);
            }
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
