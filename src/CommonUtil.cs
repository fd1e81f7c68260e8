/*
 * Gathers the client's shared helpers in one static class: message boxes, an error log, the local
 * Config.json, and the calls to the server. Every server call goes through Post, which stamps the
 * current user's token on the request, posts it as JSON and turns any exception into a reply with
 * Code -1, so callers check Code rather than catching. Login fills the static loginUser that later
 * requests read. Upload settings fetched from the server are cached until they expire, under the
 * same lock that ClearData takes. Downloads and uploads first move the file, then report
 * completion to the server.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Aliyun.OSS;
using Newtonsoft.Json;

namespace RetouchHelper
{
    public static class CommonUtil
    {
        /// <summary>
        /// Read once when the class is first used; each request URL is this value with the endpoint
        /// name appended directly, with no separator added.
        /// </summary>
        private static string serverUrl = ConfigurationManager.AppSettings["ServerUrl"]; //服务器地址
        /// <summary>
        /// Set by a successful UserLogin or UserAutoLogin and cleared by ClearLoginInfo or
        /// ClearData(true); Post reads it to fill the Token of every request, sending null when
        /// nobody is signed in.
        /// </summary>
        private static UserInfo loginUser = null; //当前登录的修图师
        /// <summary>
        /// Null until GetUploadConfig first succeeds, and reset to null whenever a fetch fails or
        /// ClearData runs, which makes the next upload fetch a fresh one.
        /// </summary>
        private static UploadConfig uploadConfig = null; //上传配置，过期前重复使用
        /// <summary>
        /// Guards uploadConfig so that the expiry check and refresh in GetUploadConfig cannot
        /// interleave with ClearData.
        /// </summary>
        private static readonly object locker = new object(); //线程锁

        #region 消息框

        public static void ShowMsg(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMsg(string msg)
        {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool ShowConfirm(string msg)
        {
            return MessageBox.Show(msg, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        //写错误日志
        public static void WriteErrorLog(Exception ex)
        {
            try
            {
                // Any failure writing the log is swallowed, so logging from inside a catch block
                // cannot raise a second exception.
                File.AppendAllText(Application.StartupPath + "\\ErrorLog.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + "\r\n");
            }
            catch { }
        }

        #endregion

        #region 本地配置

        //读取配置，没有配置文件时返回空配置，文件损坏时返回null
        public static CommonConfig GetConfig()
        {
            string file = Application.StartupPath + "\\Config.json";
            // A missing file counts as empty settings, while an unreadable one yields null, so
            // callers can tell the two apart: UserLogin replaces null with a new config,
            // ClearLoginInfo leaves the file alone.
            if (!File.Exists(file)) { return new CommonConfig(); }
            try
            {
                return JsonConvert.DeserializeObject<CommonConfig>(File.ReadAllText(file));
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
                return null;
            }
        }

        public static void SaveConfig(CommonConfig config)
        {
            // Overwrites the whole file, so callers read the current config, change one field and
            // save all of it back.
            File.WriteAllText(Application.StartupPath + "\\Config.json", JsonConvert.SerializeObject(config, Formatting.Indented));
        }

        #endregion

        #region 服务器请求

        //发送请求，网络错误转为非0的Code
        private static ApiResult<T> Post<T>(string name, BaseParam param)
        {
            try
            {
                // Copies the field once, so the null check and the token read see the same user
                // even if another call clears it meanwhile.
                UserInfo user = loginUser;
                param.Token = user == null ? null : user.Token;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // UploadString sends a POST; the reply body is parsed as ApiResult<T>, so a
                    // server refusal arrives as a normal result with its own Code and Msg, while
                    // transport or parse failures land in the catch below.
                    string json = client.UploadString(serverUrl + name, JsonConvert.SerializeObject(param));
                    return JsonConvert.DeserializeObject<ApiResult<T>>(json);
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
                return new ApiResult<T>() { Code = -1, Msg = "请求服务器出错：" + ex.Message };
            }
        }

        //检查版本
        public static VersionInfo CheckVersion()
        {
            CheckVersionP param = new CheckVersionP() { Version = Application.ProductVersion };
            ApiResult<VersionInfo> result = Post<VersionInfo>("CheckVersion", param);
            // Any non-zero Code, including a failed request, gives null, so callers cannot tell a
            // network error from a server refusal.
            return result.Code == 0 ? result.Data : null;
        }

        //登录，勾选自动登录时保存自动登录令牌
        public static ApiResult<UserInfo> UserLogin(string mobile, string password, bool isAutoLogin)
        {
            UserLoginP param = new UserLoginP() { Mobile = mobile, Password = password, IsAutoLogin = isAutoLogin };
            ApiResult<UserInfo> result = Post<UserInfo>("UserLogin", param);
            if (result.Code == 0 && result.Data != null)
            {
                loginUser = result.Data;
                // Only a successful login with the box ticked writes the token; a corrupt
                // Config.json is replaced by a fresh config holding just this token, which drops
                // its other settings.
                if (isAutoLogin)
                {
                    CommonConfig config = GetConfig() ?? new CommonConfig();
                    config.AutoLoginToken = result.Data.AutoLoginToken;
                    SaveConfig(config);
                }
            }
            return result;
        }

        //自动登录
        public static void UserAutoLogin(string token)
        {
            ApiResult<UserInfo> result = Post<UserInfo>("UserAutoLogin", new UserAutoLoginP() { LoginToken = token });
            // A failed attempt leaves loginUser as it was, so callers learn the outcome from
            // GetLoginUser afterwards.
            if (result.Code == 0 && result.Data != null)
            {
                loginUser = result.Data;
            }
        }

        public static UserInfo GetLoginUser()
        {
            return loginUser;
        }

        //清除登录信息和自动登录令牌
        public static void ClearLoginInfo()
        {
            loginUser = null;
            CommonConfig config = GetConfig();
            // Writes the file only when a token is present, so a missing or unreadable config is
            // left untouched.
            if (config != null && !string.IsNullOrEmpty(config.AutoLoginToken))
            {
                config.AutoLoginToken = null;
                SaveConfig(config);
            }
        }

        //清理缓存：停止时只清上传配置，退出登录时全部清理
        public static void ClearData(bool isAll)
        {
            lock (locker)
            {
                // Dropping the cached upload config forces the next upload to fetch new
                // credentials.
                uploadConfig = null;
                if (isAll) { loginUser = null; }
            }
        }

        //启动前检查
        public static bool CheckRun(string downloadPath, string uploadPath)
        {
            // On any non-zero Code the server's message is shown here, so callers only need the
            // returned bool.
            CheckRunP param = new CheckRunP() { DownloadPath = downloadPath, UploadPath = uploadPath, LocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            ApiResult<object> result = Post<object>("CheckRun", param);
            if (result.Code != 0)
            {
                ShowErrorMsg(result.Msg);
                return false;
            }
            return true;
        }

        #endregion

        #region 相册

        //修图师的相册列表
        public static ApiResult<List<Album>> GetAlbumList()
        {
            return Post<List<Album>>("GetAlbumList", new BaseParam());
        }

        public static AlbumSetting GetAlbumSetting(string albumId)
        {
            ApiResult<AlbumSetting> result = Post<AlbumSetting>("GetAlbumSetting", new AlbumP() { AlbumID = albumId });
            return result.Code == 0 ? result.Data : null;
        }

        public static ApiResult<object> SaveAlbumSetting(AlbumSetting setting)
        {
            return Post<object>("SaveAlbumSetting", setting);
        }

        //相册的摄影师
        public static ApiResult<List<Photographer>> GetPhotographers(string albumId)
        {
            return Post<List<Photographer>>("GetPhotographers", new AlbumP() { AlbumID = albumId });
        }

        //下载筛选条件文字
        public static string GetFilterText(AlbumSetting setting)
        {
            List<string> lstText = new List<string>();
            if (!string.IsNullOrEmpty(setting.CreateTime)) { lstText.Add("上传时间" + setting.CreateTime + "起"); }
            if (!string.IsNullOrEmpty(setting.ShootTime)) { lstText.Add("拍摄时间" + setting.ShootTime + "起"); }
            // The count is the number of comma-separated IDs, e.g. "p1,p7,p9" gives 指定3位摄影师.
            if (!string.IsNullOrEmpty(setting.PhotographerIDs)) { lstText.Add("指定" + setting.PhotographerIDs.Split(',').Length + "位摄影师"); }
            if (setting.IsOnlySign) { lstText.Add("只下载已标记照片"); }
            if (!setting.IsHasRetouch) { lstText.Add("不含已修图照片"); }
            if (!setting.IsHasDisplay) { lstText.Add("不含已展示照片"); }
            // PhotoStyle indexes this array, so it must be 0 (live), 1 (original) or 2 (both); any
            // other value throws IndexOutOfRangeException.
            lstText.Add(new string[] { "下载直播图", "下载原片", "下载直播图和原片" }[setting.PhotoStyle]);
            if (setting.IsShootFolder) { lstText.Add("按摄影师分文件夹"); }
            // Example: IsOnlySign set, both Has flags true, no times, no photographers and
            // PhotoStyle 1 give 只下载已标记照片；下载原片.
            return string.Join("；", lstText);
        }

        #endregion

        #region 下载

        //查询相册中未下载的照片（服务器按相册的下载设置筛选）
        public static ApiResult<List<Photo>> SearchPhoto(Album album)
        {
            return Post<List<Photo>>("SearchPhoto", new AlbumP() { AlbumID = album.ID });
        }

        public static string GetPhotographerFolder(string photographerId)
        {
            ApiResult<string> result = Post<string>("GetPhotographerFolder", new PhotographerP() { PhotographerID = photographerId });
            // Returns an empty string rather than null when the request fails.
            return result.Code == 0 ? result.Data : "";
        }

        //下载照片到下载文件夹，原片放在“原片”子文件夹，完成后通知服务器
        public static HandleResult DownloadPhoto(PhotoQueue photo, string folder)
        {
            try
            {
                // For folder "A" and an original copy the file lands in
                // DownloadPath\A\原片\FileName. If Config.json cannot be read, GetConfig returns
                // null and the resulting exception is caught below like a failed download.
                string path = GetConfig().DownloadPath + "\\" + folder;
                if (photo.IsOrigi) { path = path + "\\原片"; }
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(photo.Url, path + "\\" + photo.FileName);
                }
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
                return new HandleResult() { Code = -1, Msg = ex.Message };
            }

            // The server is told only after the file is on disk; if this report fails, the file
            // stays but the returned Code is the non-zero one from the reply.
            DownloadCompletedP param = new DownloadCompletedP() { PhotoID = photo.PhotoID, IsOrigi = photo.IsOrigi };
            ApiResult<object> result = Post<object>("DownloadCompleted", param);
            return new HandleResult() { Code = result.Code, Msg = result.Msg };
        }

        #endregion

        #region 上传

        //上传配置，过期前重复使用
        public static UploadConfig GetUploadConfig()
        {
            lock (locker)
            {
                // Expire is compared with local time, so a config is reused until that moment and
                // refetched on the first call after it.
                if (uploadConfig == null || uploadConfig.Expire <= DateTime.Now)
                {
                    ApiResult<OssUploadConfig> result = Post<OssUploadConfig>("GetUploadConfig", new BaseParam());
                    // A failed fetch stores null, so the next call tries again instead of reusing
                    // expired credentials.
                    uploadConfig = result.Code == 0 && result.Data != null ? new UploadConfig(result.Data) : null;
                }
                return uploadConfig;
            }
        }

        //上传到OSS，完成后通知服务器
        public static UploadResult UploadPhoto(string albumId, string fileName, string filePath, string ext)
        {
            UploadConfig config = GetUploadConfig();
            if (config == null)
            {
                return new UploadResult() { Code = -1, Msg = "得到照片上传配置为空" };
            }

            // With RootPath "r", album "a1" and extension ".JPG" the key is r/a1/ followed by 32
            // hex digits and .jpg, so two uploads of the same file name get different keys.
            string key = config.RootPath + "/" + albumId + "/" + Guid.NewGuid().ToString("N") + ext.ToLower();
            try
            {
                OssClient client = new OssClient(config.Endpoint, config.AccessKeyID, config.AccessKeySecret);
                // A new OssClient is built for each upload from the cached credentials, and
                // PutObject reads the local file at filePath.
                client.PutObject(config.Bucket, key, filePath);
            }
            catch (Exception ex)
            {
                WriteErrorLog(ex);
                return new UploadResult() { Code = -1, Msg = ex.Message };
            }

            UploadCompletedP param = new UploadCompletedP() { AlbumID = albumId, FileName = fileName, FilePath = key };
            ApiResult<UploadCompletedR> result = Post<UploadCompletedR>("UploadCompleted", param);
            // AlbumID comes from the server's reply and stays null when the reply has no Data,
            // e.g. after a failed request.
            return new UploadResult() { Code = result.Code, Msg = result.Msg, AlbumID = result.Data == null ? null : result.Data.AlbumID };
        }

        #endregion
    }
}
