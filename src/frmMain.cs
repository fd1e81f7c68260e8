/*
 * Main window of the retouch helper. The user picks albums and starts a run. Two System.Timers
 * timers then work on pool threads: one asks the server for new photos in each album and downloads
 * them into the album folders, and the other uploads finished files from the upload folder and
 * moves them into a "已上传" subfolder. runStatus is the shared switch. UI handlers refuse changes
 * while it is non-zero, the timer loops leave as soon as it is not 1, and Stop changes it and
 * starts timerStop, which waits for isDownload and isUpload to clear before returning to 0 and,
 * for status 2, closing the app. Worker threads reach controls only through BeginInvoke or Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Aliyun.OSS;
using System.Threading;
using System.Media;
using Newtonsoft.Json.Linq;
using System.Timers;

namespace RetouchHelper
{
    public partial class frmMain : Form
    {
        #region 面板操作

        /// <summary>
        /// Set to 1 only by btnStart_Click and to 2 or 3 only by Stop. Only timerStop_Tick returns
        /// it to 0, after both workers have finished their pass.
        /// </summary>
        private int runStatus = 0; //应用程序运行状态： 0.未运行 1.正在运行 2.正在退出程序 3.正在停止
        /// <summary>
        /// Toggled by btnSoundPlay_Click; PlaySound returns at once while it is false.
        /// </summary>
        private bool isPlaySound = true; //是否播放来图提示音
        /// <summary>
        /// Created on the first PlaySound call and reused after that.
        /// </summary>
        private SoundPlayer soundPlayer = null; //提示音组件
        /// <summary>
        /// Stays null until the first AddRetouchAlbum and is set back to null by ClearData. The
        /// grid is bound to it. RefreshGrid and the remove link replace it with a newly built list
        /// instead of editing it in place.
        /// </summary>
        private List<Album> lstAlbum = null; //修图中的相册列表

        /// <summary>
        /// Static, so every instance shares it. It guards the UnDownloadQty update in QueryNewPhoto
        /// and the field resets in ClearData.
        /// </summary>
        private static readonly object locker = new object(); //线程锁

        /// <summary>
        /// Signature used to queue grid repaints from timer threads onto the UI thread.
        /// </summary>
        delegate void RefreshGridDelegate();
        /// <summary>
        /// Signature used to queue error-list additions from timer threads.
        /// </summary>
        delegate void ShowErrorMsgDelegate(string msg);

        public frmMain()
        {
            // Builds the designer controls first, because the Mono adjustments below change the
            // grid they create.
            InitializeComponent();

            // Mono 的 DataGridView 不显示链接列的文字（UseColumnTextForLinkValue），
            // 行高也不计单元格边距，文字会被裁掉
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The designer gives cells 5 pixels of top and bottom padding, and that padding
                // clips text on Mono.
                this.dgvAlbum.DefaultCellStyle.Padding = Padding.Empty;
                // Supplies the link column's Text as the cell value at paint time, which gives the
                // "下载设置" and "移除" links visible text on Mono.
                this.dgvAlbum.CellFormatting += (s, e) =>
                {
                    // For text columns the cast yields null, so their bound values are left
                    // unchanged.
                    DataGridViewLinkColumn column = this.dgvAlbum.Columns[e.ColumnIndex] as DataGridViewLinkColumn;
                    if (column != null) { e.Value = column.Text; }
                };
            }
        }

        //初始化
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Appends the assembly's product version to the designer title.
            this.Text = this.Text + " - v" + Application.ProductVersion;

            // Blanked here so the labels stay empty when no config can be read.
            lblDownloadPath.Text = "";
            lblUploadPath.Text = "";

            //检查客户端是否运行
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // More than one process with this process name means another instance is already
                // running. The app then shows an error and exits before any config or login work.
                CommonUtil.ShowErrorMsg("修图助手已经运行中，请确认！");
                // Dispose, Close and Exit together end the app from inside Load, and the return
                // skips the rest of startup.
                this.Dispose(true);
                this.Close();
                Application.Exit();
                return;
            }

            //检查客户端版本
            VersionInfo versionInfo = CommonUtil.CheckVersion();
            // The user is asked only when CheckVersion returns info that is not the newest and has
            // a download URL. A null result means startup goes on normally.
            if (versionInfo != null && !versionInfo.IsNewest && !string.IsNullOrEmpty(versionInfo.DownloadUrl))
            {
                // If the user declines, startup goes on with the current build.
                if (CommonUtil.ShowConfirm("修图助手检测到新版本，是否立即升级？"))
                {
                    // The login form gets the download URL. Any result other than OK ends the app.
                    frmLogin form = new frmLogin();
                    form.NewestDownloadUrl = versionInfo.DownloadUrl;
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        this.Dispose(true);
                        this.Close();
                        Application.Exit();
                        return;
                    }
                }
            }

            //删除临时升级文件
            string upgradePath = Application.StartupPath + "\\Upgrade";
            // Files directly under StartupPath\Upgrade\RetouchHelper\Upgrade are copied,
            // overwriting, to StartupPath\Upgrade. Then the whole
            // StartupPath\Upgrade\RetouchHelper tree is deleted. Subfolders inside the inner
            // Upgrade folder are not copied.
            string upgradeItemPath = upgradePath + "\\RetouchHelper\\Upgrade";
            if (Directory.Exists(upgradeItemPath))
            {
                DirectoryInfo directory = new DirectoryInfo(upgradeItemPath);
                foreach (FileInfo file in directory.GetFiles())
                {
                    string newPath = upgradePath + "\\" + file.Name;
                    file.CopyTo(newPath, true);
                }
                upgradePath = upgradePath + "\\RetouchHelper";
                Directory.Delete(upgradePath, true);
            }

            //获取配置信息
            CommonConfig config = CommonUtil.GetConfig();
            // With no config, both labels stay empty and no auto-login is tried.
            if (config != null)
            {
                lblDownloadPath.Text = config.DownloadPath;
                lblUploadPath.Text = config.UploadPath;
                if (!string.IsNullOrEmpty(config.AutoLoginToken))
                {
                    // Runs before GetLoginUser so that a saved token can produce a logged-in user.
                    // Its result is not checked here.
                    CommonUtil.UserAutoLogin(config.AutoLoginToken);
                }
            }

            //获取修图师信息
            UserInfo userInfo = this.GetLoginUser();
            // Null means the login dialog was cancelled and ShowLogin has already started the
            // app's exit.
            if (userInfo == null) { return; }
            this.InitUserInfo(userInfo);
        }

        //窗体关闭
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When idle (0) the close goes ahead without asking.
            if (this.runStatus != 0)
            {
                bool isConfirm = CommonUtil.ShowConfirm("确定要关闭修图助手？");
                if (!isConfirm)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // The close is cancelled even after the user confirms. Stop(2) starts
                    // timerStop, which closes the form only after the current download and upload
                    // passes end.
                    e.Cancel = true;
                    this.Stop(2);
                    //提示框未关时窗体已被 timerStop_Tick 关闭，Mono 的主消息循环收不到退出消息，直接结束进程
                    if (this.IsDisposed) { Environment.Exit(0); }
                    return;
                }
            }
        }

        //活动列表点击事件
        private void dgvAlbum_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Dispatches on the column name. Clicks on any other column do nothing.
            string column = this.dgvAlbum.Columns[e.ColumnIndex].Name;
            if (column == "AlbumRemove")
            {
                // Removing while running is refused, because the timer threads iterate lstAlbum.
                if (this.runStatus != 0)
                {
                    CommonUtil.ShowMsg("修图助手正在运行，请先停止后再移除该相册！");
                    return;
                }
                
                bool isConfirm = CommonUtil.ShowConfirm("确定要移除该修图相册？");
                if (!isConfirm) { return; }

                // Reads the hidden AlbumID column to find the row's album.
                string albumId = this.dgvAlbum.Rows[e.RowIndex].Cells["AlbumID"].Value.ToString();
                // Builds a new list of clones of every album except the removed one, then rebinds
                // the grid to it.
                List<Album> lstTemp = new List<Album>();
                foreach (Album item in this.lstAlbum)
                {
                    if (item.ID == albumId) { continue; }
                    lstTemp.Add(item.Clone());
                }
                this.lstAlbum = lstTemp;
                // Keeps only the designer columns, which bind through their DataPropertyName.
                this.dgvAlbum.AutoGenerateColumns = false;
                this.dgvAlbum.DataSource = this.lstAlbum;
            }
            else if (column == "DownloadOpt")
            {
                // Settings are locked while running, like the other edit actions.
                if (this.runStatus != 0)
                {
                    CommonUtil.ShowMsg("修图助手正在运行，请先停止后再进行设置！");
                    return;
                }

                string albumId = this.dgvAlbum.Rows[e.RowIndex].Cells["AlbumID"].Value.ToString();
                frmDownloadSetting form = new frmDownloadSetting();
                form.AlbumId = albumId;
                // After OK, RefreshGrid rebinds so that any changed album values, such as the
                // filter text, appear.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshGrid();
                }
            }
        }

        //点击添加修图相册
        private void btnAddAlbum_Click(object sender, EventArgs e)
        {
            // Adding is refused while running, because the timer threads iterate lstAlbum.
            if (this.runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再添加修图相册！");
                return;
            }

            frmAddAlbum form = new frmAddAlbum();
            // The list is rebound only when the dialog returns OK.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.RefreshGrid();
            }
        }

        //点击退出登录
        private void linkLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Logging out while running is refused.
            if (this.runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再退出！");
                return;
            }

            bool isConfirm = CommonUtil.ShowConfirm("确定要退出修图助手？");
            if (!isConfirm) { return; }

            // Clears the session and data, then shows the login form again.
            this.Logout();
        }

        //开始修图
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Checks run in this order: config present, both folders set, folders different, at
            // least one album. The first failure shows its message and stops. For example, the
            // same path for both folders is rejected before albums are checked.
            CommonConfig config = CommonUtil.GetConfig();
            if (config == null)
            {
                CommonUtil.ShowErrorMsg("配置信息丢失，请重新登录！");
                return;
            }

            if (string.IsNullOrEmpty(config.DownloadPath))
            {
                CommonUtil.ShowErrorMsg("请先设置照片下载后保存的文件夹！");
                return;
            }

            if (string.IsNullOrEmpty(config.UploadPath))
            {
                CommonUtil.ShowErrorMsg("请先设置修图后照片所在的文件夹！");
                return;
            }

            if (config.DownloadPath == config.UploadPath)
            {
                CommonUtil.ShowErrorMsg("“照片下载后保存的文件夹”和“修图后照片所在的文件夹”不能设置成相同！");
                return;
            }

            if (this.lstAlbum == null || this.lstAlbum.Count == 0)
            {
                CommonUtil.ShowErrorMsg("请先添加需要修图的相册！");
                // Opens the add-album dialog right after the message.
                this.btnAddAlbum.PerformClick();
                return;
            }

            //检查照片目录
            bool isStart = CommonUtil.CheckRun(config.DownloadPath, config.UploadPath);
            if (isStart)
            {
                // Set before the timers are created, because both elapsed handlers stop working as
                // soon as runStatus is not 1.
                this.runStatus = 1;
                this.picStop.Visible = false;
                this.picStart.Visible = true;
                this.btnStart.Visible = false;
                this.btnStop.Visible = true;
                this.StartDowload();
                this.StartUpload();
            }
        }

        //停止修图
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Status 3 means stop and keep the window open. Status 2 is used when closing.
            this.Stop(3);
        }

        //清空记录
        private void btnClearError_Click(object sender, EventArgs e)
        {
            this.lstError.Items.Clear();
        }

        //开启关闭来图提示音
        private void btnSoundPlay_Click(object sender, EventArgs e)
        {
            // Flips isPlaySound and restyles the button. Its text always names the action the next
            // click will perform.
            if (this.isPlaySound)
            {
                this.isPlaySound = false;
                this.btnSoundPlay.Text = "开启来图提示音";
                this.btnSoundPlay.BackColor = System.Drawing.Color.FromArgb(0, 156, 255);
                this.btnSoundPlay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 156, 255);
                this.btnSoundPlay.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                this.isPlaySound = true;
                this.btnSoundPlay.Text = "关闭来图提示音";
                this.btnSoundPlay.BackColor = System.Drawing.Color.LightGray;
                this.btnSoundPlay.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
                this.btnSoundPlay.ForeColor = System.Drawing.Color.Gray;
            }
        }

        //设置下载文件夹
        private void linkDownloadPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再设置！");
                return;
            }

            // Running is refused first, so the folder cannot change mid-run.
            if (this.fbdFileFolder.ShowDialog() == DialogResult.OK)
            {
                string path = this.fbdFileFolder.SelectedPath.Trim();
                // A selection that is blank after trimming is ignored.
                if (path != "")
                {
                    // Reloads the stored config and changes only DownloadPath before saving, so
                    // other settings are kept.
                    CommonConfig config = CommonUtil.GetConfig();
                    if (config == null)
                    {
                        CommonUtil.ShowErrorMsg("配置文件错误，请退出后重新登录！");
                        return;
                    }

                    config.DownloadPath = path;
                    CommonUtil.SaveConfig(config);
                    this.lblDownloadPath.Text = path;
                }
            }
        }

        //设置上传文件夹
        private void linkUploadPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.runStatus != 0)
            {
                CommonUtil.ShowMsg("修图助手正在运行，请先停止后再设置！");
                return;
            }

            // Same flow as the download folder, but it writes UploadPath.
            if (this.fbdFileFolder.ShowDialog() == DialogResult.OK)
            {
                string path = this.fbdFileFolder.SelectedPath.Trim();
                if (path != "")
                {
                    CommonConfig config = CommonUtil.GetConfig();
                    if (config == null)
                    {
                        CommonUtil.ShowErrorMsg("配置文件错误，请退出后重新登录！");
                        return;
                    }

                    config.UploadPath = path;
                    CommonUtil.SaveConfig(config);
                    this.lblUploadPath.Text = path;
                }
            }
        }

        //打开文件夹
        private void lblDownloadPath_Click(object sender, EventArgs e)
        {
            // Opens the saved config path, not the label text, and does nothing when none is set.
            CommonConfig config = CommonUtil.GetConfig();
            if (config != null && !string.IsNullOrEmpty(config.DownloadPath))
            {
                System.Diagnostics.Process.Start("explorer.exe", config.DownloadPath);
            }
        }

        //打开文件夹
        private void lblUploadPath_Click(object sender, EventArgs e)
        {
            CommonConfig config = CommonUtil.GetConfig();
            if (config != null && !string.IsNullOrEmpty(config.UploadPath))
            {
                System.Diagnostics.Process.Start("explorer.exe", config.UploadPath);
            }
        }

        //显示错误信息
        private void ShowErrorMsg(string msg)
        {
            // Queues the addition on the UI thread and returns at once. The timer threads call
            // this.
            ShowErrorMsgDelegate showErrorMsg = new ShowErrorMsgDelegate(this.InvokeShowErrorMsg);
            this.lstError.BeginInvoke(showErrorMsg, new object[] { msg });
        }

        #endregion

        #region 公共方法

        //解析结果
        private T HandleResult<T>(ApiResult<T> result)
        {
            //停止客户端
            if (result.Code == 21 || result.Code == 22 || result.Code == 23)
            {
                // Passing false suppresses Stop's own message box, because the server message is
                // shown instead. Both run on the UI thread, where timerStop can tick.
                this.Invoke(new MethodInvoker(() => { this.Stop(3, false); CommonUtil.ShowMsg(result.Msg); }));
                // Codes 21, 22 or 23 stop the run. Invoke blocks the timer thread until Stop has
                // set runStatus to 3 and the server message has been shown, so the caller's loop
                // exits on its next runStatus check. default(T) is null for the list results used
                // here.
                return default(T);
            }

            // Any other non-zero code is added to the error tab and returns default, which callers
            // treat as no data.
            if (result.Code != 0)
            {
                this.ShowErrorMsg(result.Msg);
                return default(T);
            }

            // Code 0 is the only case that returns the payload.
            return result.Data;
        }

        //获取修图师信息
        private UserInfo GetLoginUser()
        {
            // Uses the stored login first and falls back to the login dialog.
            UserInfo userInfo = CommonUtil.GetLoginUser();
            if (userInfo == null)
            {
                userInfo = this.ShowLogin();
            }
            return userInfo;
        }

        //显示登录窗体
        private UserInfo ShowLogin()
        {
            UserInfo userInfo = null;
            // The main form is hidden while the login dialog is open and shown again only after
            // OK.
            this.Hide();
            frmLogin frmLogin = new frmLogin();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                frmLogin.Close();
                this.Show();
                userInfo = CommonUtil.GetLoginUser();
            }
            // A cancelled dialog, or OK with no stored user afterwards, ends the app. Callers then
            // receive null and must stop.
            if (userInfo == null)
            {
                this.Dispose(true);
                this.Close();
                Application.Exit();
            }
            return userInfo;
        }

        //初始化修图师信息
        private void InitUserInfo(UserInfo userInfo)
        {
            this.lblName.Text = userInfo.Name;
            this.lblMoible.Text = userInfo.Mobile;
            // Loads the avatar from the URL. On failure the designer's ErrorImage is shown.
            this.picHeadImage.ImageLocation = userInfo.HeadUrl;
        }

        //执行停止操作
        private void Stop(int status, bool isShowMsg = true)
        {
            // Stopping both timers prevents new passes, but a pass already running continues until
            // its loop sees runStatus is not 1. timerStop then polls every 2000 ms for both passes
            // to finish.
            this.runStatus = status;
            this.timerDownload.Stop();
            this.timerUpload.Stop();
            this.timerStop.Start();
            if (isShowMsg)
            {
                // Status 2 says the app will close. Any other status says it will stop.
                string msgStatus = status == 2 ? "关闭" : "停止";
                CommonUtil.ShowMsg("修图助手正在处理中，处理完成后会自动" + msgStatus + "！");
            }
        }

        //退出登录
        private void Logout()
        {
            // Login info is cleared before the dialog, so GetLoginUser cannot find the old user.
            CommonUtil.ClearLoginInfo();
            this.ClearData();
            UserInfo userInfo = this.ShowLogin();
            if (userInfo == null) { return; }
            this.InitUserInfo(userInfo);
        }

        //清理数据
        private void ClearData()
        {
            CommonUtil.ClearData(true);
            // Resets the fields the download side uses, under the same lock that QueryNewPhoto
            // holds while updating counts.
            lock (locker)
            {
                this.queueDownload = null;
                this.lstAlbum = null;
                this.dictPhotographerFolder = null;
            }
            // Unbinds the grid so no rows for the old user remain.
            this.dgvAlbum.DataSource = null;
        }

        //刷新GRID
        private void RefreshGrid()
        {
            // Clones every album into a new list and binds that list, so the grid reloads all rows
            // and their values.
            List<Album> lstTemp = new List<Album>();
            foreach (Album item in lstAlbum)
            {
                lstTemp.Add(item.Clone());
            }
            this.lstAlbum = lstTemp;
            this.dgvAlbum.AutoGenerateColumns = false;
            this.dgvAlbum.DataSource = lstAlbum;
        }

        //播放提示音
        private void PlaySound()
        {
            // Returns silently when the user has turned the sound off.
            if (!this.isPlaySound) { return; }

            try
            {
                if (soundPlayer == null)
                {
                    // The wav file under StartupPath\Sound is loaded once. Any exception, such as
                    // a missing file, is swallowed so the download pass continues.
                    string sAudioPath = Application.StartupPath + "\\Sound\\sound02.wav";
                    soundPlayer = new SoundPlayer(sAudioPath);
                }
                soundPlayer.Play();
            }
            catch { }
        }

        //外部调用获得修图相册ID列表
        public string GetRetouchAlbumIds()
        {
            // Returns the album IDs joined by commas, for example "12,15" for albums 12 and 15, or
            // "" when there are none.
            if (this.lstAlbum == null || this.lstAlbum.Count == 0)
            {
                return "";
            }

            string ids = "";
            foreach(Album album in this.lstAlbum)
            {
                if (ids != "") { ids += ","; }
                ids += album.ID;
            }
            return ids;
        }

        //外部调用添加修图相册
        public void AddRetouchAlbum(Album album)
        {
            // Ignores null. It creates the list on the first add and skips an album whose ID is
            // already present.
            if (album == null) { return; }

            if(this.lstAlbum == null)
            {
                this.lstAlbum = new List<Album>();
            }
            else if(this.lstAlbum.Count > 0 && this.lstAlbum.Exists(a => a.ID == album.ID))
            {
                return;
            }

            //查询下载设置
            AlbumSetting setting = CommonUtil.GetAlbumSetting(album.ID);
            if (setting != null)
            {
                string filterText = CommonUtil.GetFilterText(setting);
                album.UpdateSetting(setting, filterText);
            }
            this.lstAlbum.Add(album);
        }

        //外部调用修改修图相册设置
        public void UpdateAlbumSetting(AlbumSetting setting, string filterText)
        {
            // Does nothing for a null setting, an empty list or an unknown AlbumID. The grid is
            // not rebound here.
            if (setting == null) { return; }
            
            if (this.lstAlbum == null)
            {
                return;
            }

            Album album = this.lstAlbum.Find(a => a.ID == setting.AlbumID);
            if(album != null)
            {
                album.UpdateSetting(setting, filterText);
            }
        }

        //外部调用获得修图相册
        public Album GetRetouchAlbum(string albumId)
        {
            if (this.lstAlbum != null)
            {
                // Returns the first album with that ID, or null.
                return this.lstAlbum.Find(a => a.ID == albumId);
            }
            return null;
        }

        #endregion

        #region 直播和原拍照片下载操作

        /// <summary>
        /// A new timer is created on each start. Stop halts it, but only the next start replaces
        /// it.
        /// </summary>
        private System.Timers.Timer timerDownload = null; //到图提醒定时器
        /// <summary>
        /// Created by StartDowload and set to null by ClearData and timerStop_Tick. Only the
        /// download pass reads it.
        /// </summary>
        private Queue<PhotoQueue> queueDownload = null; //下载照片队列
        /// <summary>
        /// True while a download pass runs. It blocks overlapping passes, and timerStop_Tick waits
        /// for it to clear.
        /// </summary>
        private bool isDownload = false;
        /// <summary>
        /// Maps a photographer ID to a folder name. Only non-empty lookups are cached, so failed
        /// lookups are asked again next time.
        /// </summary>
        private Dictionary<string, string> dictPhotographerFolder = null;

        //获取照片并放入队列
        private void QueryNewPhoto(Album album)
        {
            // Null or empty results, including every error code handled by HandleResult, add
            // nothing to the queue.
            ApiResult<List<Photo>> result = CommonUtil.SearchPhoto(album);
            List<Photo> lstPhoto = this.HandleResult<List<Photo>>(result);
            if (lstPhoto == null || lstPhoto.Count == 0)
            {
                return;
            }

            int count = 0;
            foreach (Photo photo in lstPhoto)
            {
                // PhotoStyle 0 queues live images, 1 queues originals and 2 queues both. Under
                // style 2, a photo with both flags produces two queue entries. For example, 3 such
                // photos give a count of 6.
                if (album.PhotoStyle == 0 || album.PhotoStyle == 2)
                {
                    if (photo.IsDownloadLive)
                    {
                        count += 1;
                        PhotoQueue PhotoQueue = new PhotoQueue(photo, album.ID, false);
                        this.queueDownload.Enqueue(PhotoQueue);
                    }
                }
                if (album.PhotoStyle == 1 || album.PhotoStyle == 2)
                {
                    if (photo.IsDownloadOrigi)
                    {
                        count += 1;
                        PhotoQueue PhotoQueue = new PhotoQueue(photo, album.ID, true);
                        this.queueDownload.Enqueue(PhotoQueue);
                    }
                }
            }
            // The count is added under the lock, then column 7 is scheduled for repaint.
            lock (locker)
            {
                album.UnDownloadQty += count;
                this.RefreshUnDownloadQty();
            }
        }

        //获取摄影师目录名称
        private string GetPhotographerFolder(string photographerId)
        {
            string photoFolder = "";
            if (this.dictPhotographerFolder == null)
            {
                this.dictPhotographerFolder = new Dictionary<string, string>();
            }

            // A cache hit avoids a server call on every photo.
            if (this.dictPhotographerFolder.Count > 0 && this.dictPhotographerFolder.ContainsKey(photographerId))
            {
                photoFolder = this.dictPhotographerFolder[photographerId];
            }
            else
            {
                photoFolder = CommonUtil.GetPhotographerFolder(photographerId);
                if (!string.IsNullOrEmpty(photoFolder))
                {
                    this.dictPhotographerFolder.Add(photographerId, photoFolder);
                }
            }
            return photoFolder;
        }

        //开始下载
        private void StartDowload()
        {
            // No albums means no queue and no timer.
            if (this.lstAlbum == null || this.lstAlbum.Count == 0) { return; }

            this.queueDownload = new Queue<PhotoQueue>();
            // The first pass runs 5 seconds after start.
            int interval = 5 * 1000;
            this.timerDownload = new System.Timers.Timer(interval);
            this.timerDownload.Elapsed += new ElapsedEventHandler(this.timerDownload_Elapsed);
            // AutoReset is on, but the handler stops the timer for each pass and restarts it
            // afterwards, so passes never overlap.
            this.timerDownload.AutoReset = true;
            this.timerDownload.Enabled = false;
            this.timerDownload.Start();
        }

        //定时查询新照片并下载
        private void timerDownload_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stops the timer before the long pass so ticks do not pile up meanwhile.
            if (this.isDownload) { return; }
            this.timerDownload.Stop();
            this.isDownload = true;

            //获取新照片添加到下载队列中
            foreach (Album album in this.lstAlbum)
            {
                // Asks the server for each album in turn, with a 200 ms pause between them. A stop
                // stops the loop after the current album and leaves the timer stopped.
                this.QueryNewPhoto(album);
                if (this.runStatus != 1)
                {
                    this.isDownload = false;
                    return;
                }
                Thread.Sleep(200);
            }

            // Backoff: with nothing queued the next check is in 30 seconds. After a pass that
            // downloaded photos it is 5 seconds.
            if (this.queueDownload.Count == 0)
            {
                this.timerDownload.Interval = 30 * 1000;
            }
            else
            {
                //来新照片了
                this.PlaySound();

                //下载照片
                while (this.queueDownload.Count > 0)
                {
                    // Drains the queue, including photos put back after a failure.
                    PhotoQueue photo = this.queueDownload.Dequeue();
                    if (photo != null)
                    {
                        Album album = this.lstAlbum.Find(a => a.ID == photo.AlbumID);
                        // Entries for albums no longer in the list are dropped.
                        if (album == null) { continue; }
                        // The album's folder name is passed to DownloadPhoto, with a photographer
                        // subfolder added when the album asks for one and the lookup succeeds.
                        string downloadPath = album.FolderName;

                        //获取摄影师文件夹
                        if (album.IsShootFolder)
                        {
                            string photoFolder = this.GetPhotographerFolder(photo.CreateUserID);
                            if (!string.IsNullOrEmpty(photoFolder))
                            {
                                downloadPath = downloadPath + "\\" + photoFolder;
                            }
                        }
                        
                        // Success moves one photo from the pending count to the downloaded count
                        // and repaints columns 7 and 8.
                        HandleResult result = CommonUtil.DownloadPhoto(photo, downloadPath);
                        if (result.Code == 0)
                        {
                            album.DownloadQty += 1;
                            album.UnDownloadQty -= 1;
                            this.RefreshDownloadQty();
                        }
                        else
                        {
                            //下载失败放回队列，超过3次不再下载
                            if (photo.ErrorCount < 3)
                            {
                                photo.ErrorCount += 1;
                                this.queueDownload.Enqueue(photo);
                            }

                            string photoStyle = "直播图";
                            if (photo.IsOrigi) { photoStyle = "原片"; }
                            string msg = string.Format("下载出错：相册{0} - 照片{1} - {2} - {3} - {4}", album.Code, photo.FileName, photoStyle, result.Code, result.Msg);
                            this.ShowErrorMsg(msg);
                        }
                        Thread.Sleep(100);
                    }
                    // On stop, items still queued are discarded later by timerStop_Tick.
                    if (this.runStatus != 1) { break; }
                }
                this.timerDownload.Interval = 5 * 1000;
            }
            // Cleared before restarting, because timerStop_Tick polls this flag.
            this.isDownload = false;
            if (this.runStatus == 1)
            {
                this.timerDownload.Start();
            }
        }

        #endregion

        #region 调整完照片操作

        private System.Timers.Timer timerUpload = null; //上传照片定时器
        private bool isUpload = false;

        //开始上传
        private void StartUpload()
        {
            // Polls the upload folder every 10 seconds.
            int interval = 10 * 1000;
            this.timerUpload = new System.Timers.Timer(interval);
            this.timerUpload.Elapsed += new ElapsedEventHandler(this.timerUpload_Elapsed);
            this.timerUpload.AutoReset = true;
            this.timerUpload.Enabled = false;
            this.timerUpload.Start();
        }

        //查询需要上传的照片
        private void timerUpload_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The early returns below happen before the timer is stopped, so the timer keeps
            // ticking and retries later.
            if (this.isUpload) { return; }
            CommonConfig config = CommonUtil.GetConfig();
            if (config == null) { return; }

            //检查照片调整完成后存放的文件夹配置
            DirectoryInfo dirUpload = new DirectoryInfo(config.UploadPath);
            if (!dirUpload.Exists) { return; }

            //获取上传配置
            UploadConfig uploadConfig = CommonUtil.GetUploadConfig();
            if (uploadConfig == null)
            {
                this.ShowErrorMsg("得到照片上传配置为空");
                return;
            }

            // From here on the pass owns the timer and restarts it at the end only while running.
            this.timerUpload.Stop();
            this.isUpload = true;

            //创建已上传照片存放的文件夹
            string photoUploadPath = config.UploadPath + "\\已上传";
            if (!Directory.Exists(photoUploadPath))
            {
                Directory.CreateDirectory(photoUploadPath);
            }

            //正则
            Regex reg = null;
            // With no configured regex, every name that passes the other checks is accepted.
            if (!string.IsNullOrEmpty(uploadConfig.FileNameRegex))
            {
                reg = new Regex(uploadConfig.FileNameRegex);
            }

            // Only top-level names that match the wildcard pattern are considered, for example
            // "x_a1_up.jpg".
            FileInfo[] files = dirUpload.GetFiles("*_a*_up.*", SearchOption.TopDirectoryOnly);
            if (files.Length != 0)
            {
                foreach (FileInfo file in files)
                {
                    if (!file.Exists) { continue; }

                    //匹配扩展名
                    if (!string.IsNullOrEmpty(uploadConfig.FileExts))
                    {
                        // The extension keeps its leading dot and is lower-cased before being
                        // compared with the configured list.
                        string ext = file.Extension.ToLower();
                        if (!uploadConfig.FileExts.Contains(ext)) { continue; }
                    }

                    //匹配文件名
                    if (reg == null || reg.IsMatch(file.Name))
                    {
                        string albumId = "";
                        bool isAlbum = false;
                        // The first album whose Code occurs in the file name wins, so the order of
                        // lstAlbum decides overlaps. Files that match no album stay in place.
                        foreach (Album album in this.lstAlbum)
                        {
                            isAlbum = file.Name.Contains(album.Code);
                            if (isAlbum)
                            {
                                albumId = album.ID;
                                break;
                            }
                        }

                        if (isAlbum)
                        {
                            //匹配文件大小
                            if (uploadConfig.MinFileSize > 0 && file.Length < uploadConfig.MinFileSize * 1024)
                            {
                                continue;
                            }
                            
                            // Oversize files are reported and skipped on every pass until they are
                            // removed.
                            if (uploadConfig.MaxFileSize > 0 && file.Length > uploadConfig.MaxFileSize * 1024)
                            {
                                string msg = string.Format("上传出错：照片{0}文件大小超过{1}", file.Name, uploadConfig.MaxFileSizeText);
                                this.ShowErrorMsg(msg);
                                continue;
                            }

                            UploadResult result = CommonUtil.UploadPhoto(albumId, file.Name, file.FullName, file.Extension);
                            if (result.Code == 0)
                            {
                                // The album comes from the ID the server returns, not from
                                // albumId.
                                Album album = this.lstAlbum.Find(a => a.ID == result.AlbumID);
                                try
                                {
                                    string upPath = photoUploadPath;
                                    if (album != null)
                                    {
                                        // The file is moved into 已上传\FolderName, replacing any
                                        // file with the same name.
                                        upPath = upPath + "\\" + album.FolderName;
                                        if (!Directory.Exists(upPath))
                                        {
                                            Directory.CreateDirectory(upPath);
                                        }
                                    }
                                    string newPath = upPath + "\\" + file.Name;
                                    if (File.Exists(newPath))
                                    {
                                        File.Delete(newPath);
                                        Thread.Sleep(200);
                                    }
                                    file.MoveTo(newPath);
                                }
                                catch (Exception ex)
                                {
                                    // A failed move is only logged. The upload still counts, and
                                    // the file stays in the folder.
                                    CommonUtil.WriteErrorLog(ex);
                                }
                                // A successful upload adds one to the album's uploaded count and
                                // repaints column 9.
                                if (album != null)
                                {
                                    album.UploadQty += 1;
                                    this.RefreshUploadQty();
                                }
                            }
                            else
                            {
                                string msg = string.Format("上传出错：照片{0} - {1} - {2}", file.Name, result.Code, result.Msg);
                                this.ShowErrorMsg(msg);
                            }
                            // A stop ends the pass after the current file.
                            if (this.runStatus != 1) { break; }
                            Thread.Sleep(100);
                        }
                    }
                }
            }

            // Cleared before restarting, because timerStop_Tick polls this flag.
            this.isUpload = false;
            if (this.runStatus == 1)
            {
                this.timerUpload.Start();
            }
        }

        #endregion

        #region 线程使用

        //刷新待下载数量
        private void RefreshUnDownloadQty()
        {
            RefreshGridDelegate refreshUndownloadQty = new RefreshGridDelegate(this.InvokeRefreshUnDownloadQty);
            // BeginInvoke queues the repaint on the UI thread without blocking the worker.
            this.dgvAlbum.BeginInvoke(refreshUndownloadQty);
        }

        //刷新已下载数量
        private void RefreshDownloadQty()
        {
            RefreshGridDelegate refreshDownlodQty = new RefreshGridDelegate(this.InvokeRefreshDownloadQty);
            this.dgvAlbum.BeginInvoke(refreshDownlodQty);
        }

        //刷新已上传数量
        private void RefreshUploadQty()
        {
            RefreshGridDelegate refreshUploadQty = new RefreshGridDelegate(this.InvokeRefreshUploadQty);
            this.dgvAlbum.BeginInvoke(refreshUploadQty);
        }

        //刷新待下载数量
        private void InvokeRefreshUnDownloadQty()
        {
            // Column 7 is AlbumUnDownloadQty in the designer's column order.
            this.dgvAlbum.InvalidateColumn(7);
        }

        //刷新已下载数量
        private void InvokeRefreshDownloadQty()
        {
            // A download changes both counts, so columns 7 (pending) and 8 (downloaded) are
            // repainted.
            this.dgvAlbum.InvalidateColumn(7);
            this.dgvAlbum.InvalidateColumn(8);
        }

        //刷新已上传数量
        private void InvokeRefreshUploadQty()
        {
            // Column 9 is AlbumUploadQty.
            this.dgvAlbum.InvalidateColumn(9);
        }

        //显示错误信息
        private void InvokeShowErrorMsg(string msg)
        {
            // When the list holds more than 200 entries it is cleared entirely before adding. For
            // example, a 202nd message leaves only itself.
            if (this.lstError.Items.Count > 200)
            {
                this.lstError.Items.Clear();
            }

            this.lstError.Items.Add(msg);
            // Switches to the error tab, index 1, so new errors are seen.
            if (this.tabAlbum.SelectedIndex != 1)
            {
                this.tabAlbum.SelectedIndex = 1;
            }
        }

        //停止后关闭所有
        private void timerStop_Tick(object sender, EventArgs e)
        {
            // This is a UI-thread timer ticking every 2000 ms. It does nothing until neither pass
            // is running.
            if (this.isDownload || this.isUpload)
            {
                return;
            }

            this.timerStop.Stop();

            // Keeps the requested status so it can decide below whether to close.
            int ret = this.runStatus;
            this.runStatus = 0;
            this.queueDownload = null;
            CommonUtil.ClearData(false);
            // Pending counts are zeroed because the queue was discarded. The grid's column 7 is
            // repainted to show this.
            foreach (Album album in this.lstAlbum)
            {
                album.UnDownloadQty = 0;
            }
            this.dgvAlbum.InvalidateColumn(7);

            picStart.Visible = false;
            picStop.Visible = true;

            btnStop.Visible = false;
            btnStart.Visible = true;

            //关闭客户端
            if (ret == 2)
            {
                this.Close();
                this.Dispose(true);
                Application.Exit();
            }
        }

        #endregion
    }
}
