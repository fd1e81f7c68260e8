using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 登录窗体；设置了 NewestDownloadUrl 时作为升级窗体，下载并解压新版本后结束。
    /// </summary>
    public partial class frmLogin : Form
    {
        public string NewestDownloadUrl { get; set; } //新版本下载地址

        public frmLogin()
        {
            InitializeComponent();
        }

        #region 登录

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string mobile = this.txtMobile.Text.Trim();
            string password = this.txtPassword.Text;
            if (mobile == "" || password == "")
            {
                CommonUtil.ShowMsg("请输入手机号码和密码！");
                return;
            }

            ApiResult<UserInfo> result = CommonUtil.UserLogin(mobile, password, this.chkAutoLogin.Checked);
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 升级

        private void frmLogin_Shown(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.NewestDownloadUrl)) { return; }

            this.pnlLogin.Visible = false;
            this.lblUpgrade.Visible = true;
            this.Refresh();
            this.DialogResult = this.Upgrade() ? DialogResult.OK : DialogResult.Cancel;
        }

        //下载并解压到Upgrade文件夹，再把新程序文件复制到程序目录；Upgrade子文件夹由主窗体清理
        private bool Upgrade()
        {
            try
            {
                string upgradePath = Application.StartupPath + "\\Upgrade";
                string itemPath = upgradePath + "\\RetouchHelper";
                if (Directory.Exists(itemPath))
                {
                    Directory.Delete(itemPath, true);
                }
                Directory.CreateDirectory(upgradePath);

                string zipFile = upgradePath + "\\RetouchHelper.zip";
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(this.NewestDownloadUrl, zipFile);
                }
                ZipFile.ExtractToDirectory(zipFile, upgradePath);
                File.Delete(zipFile);

                // 运行中的程序文件被占用，先删除旧文件再写入新文件
                foreach (FileInfo file in new DirectoryInfo(itemPath).GetFiles())
                {
                    string newPath = Application.StartupPath + "\\" + file.Name;
                    if (File.Exists(newPath))
                    {
                        File.Delete(newPath);
                    }
                    file.CopyTo(newPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonUtil.WriteErrorLog(ex);
                CommonUtil.ShowErrorMsg("升级失败：" + ex.Message);
                return false;
            }
        }

        #endregion
    }
}
