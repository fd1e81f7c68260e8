/*
 * Tests for the main form's run cycle: choosing and opening folders, the checks made before a
 * start, download and upload passes against the stub server, refusal by the server, stopping,
 * closing, the error list and the sound toggle. Run results arrive asynchronously, so most
 * assertions poll with WaitFor. Files are checked under the per-test Down and Up folders and under
 * the stub's data folder below Root. Server data is changed mid-run through EditData to trigger
 * new photos, refused uploads or an expired upload config.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static RetouchHelper.Tests.Env;

namespace RetouchHelper.Tests
{
    public class RunTests
    {
        public RunTests()
        {
            Reset();
        }

        /// <summary>
        /// The form counts as stopped only when all three hold: Start is shown, Stop is hidden and
        /// runStatus is back to 0. It reads controls, so callers run it through Ui or WaitFor.
        /// </summary>
        private static bool IsStopped(frmMain form)
        {
            return Get<Button>(form, "btnStart").Visible && !Get<Button>(form, "btnStop").Visible && Get<int>(form, "runStatus") == 0;
        }

        /// <summary>
        /// The items are copied on the UI thread, so the returned array stays stable while the run
        /// keeps logging.
        /// </summary>
        private static string[] Errors(frmMain form)
        {
            return Ui(() => Get<ListBox>(form, "lstError").Items.Cast<string>().ToArray());
        }

        [Fact]
        public void ChosenFoldersAreSavedShownAndShownAgainAtNextStart()
        {
            // The folder must exist before it is preset as the dialog's SelectedPath.
            Directory.CreateDirectory(Down);
            frmMain form = Start(Login());
            Ui(() => Get<FolderBrowserDialog>(form, "fbdFileFolder").SelectedPath = Down);
            // The modal form opened by the link is accepted through its AcceptButton, which keeps
            // the preset path.
            Dialogs.Enqueue(f => f.AcceptButton.PerformClick());
            Call(form, "linkDownloadPath_LinkClicked", null, null);

            Assert.Equal(Down, CommonUtil.GetConfig().DownloadPath);
            Assert.Equal(Down, Ui(() => Get<Label>(form, "lblDownloadPath").Text));
            // Reset is not called here, so the login state and saved config carry over. The second
            // form must show the saved folder without anyone choosing it again.
            form = Start();
            Assert.Equal(Down, Ui(() => Get<Label>(form, "lblDownloadPath").Text));
        }

        [Fact]
        public void FolderLabelOpensFolderInExplorer()
        {
            string bin = Path.Combine(Root, "bin"), record = Path.Combine(Root, "opened.txt");
            Directory.CreateDirectory(bin);
            // A fake explorer.exe shell script writes its first argument to opened.txt. It is put
            // first on PATH with a ':' separator and made executable with chmod, so the form's
            // launch of explorer is recorded instead of opening a window.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$1\" > " + record + "\n");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            CommonUtil.SaveConfig(new CommonConfig() { UploadPath = Up });
            frmMain form = Start(Login());

            Call(form, "lblUploadPath_Click", null, null);
            // The process runs apart from the test, so the record file is polled for up to 5
            // seconds.
            Assert.True(WaitFor(() => File.Exists(record), 5));
            Assert.Equal(Up, File.ReadAllText(record).Trim());
        }

        [Fact]
        public void StartRefusesMissingOrSameFoldersAndNoAlbumsThenRuns()
        {
            frmMain form = Start(Login());
            Click(form, "btnStart");
            // Config is saved between clicks, and each Start click is expected to check the
            // current folders. Same-named folders give the second refusal.
            CommonUtil.SaveConfig(new CommonConfig() { DownloadPath = Down, UploadPath = Down });
            Click(form, "btnStart");
            CommonUtil.SaveConfig(new CommonConfig() { DownloadPath = Down, UploadPath = Up });
            bool isAddOpened = false;
            // The third refusal, for an empty album list, is expected to open the add-album
            // dialog. This action records that and cancels it.
            Dialogs.Enqueue(f => { isAddOpened = f is frmAddAlbum; f.DialogResult = DialogResult.Cancel; });
            Click(form, "btnStart");
            Assert.Equal(new[] { "请先设置照片下载后保存的文件夹！", "“照片下载后保存的文件夹”和“修图后照片所在的文件夹”不能设置成相同！", "请先添加需要修图的相册！" }, Msgs());
            Assert.True(isAddOpened);

            AddAlbums(form, "a1");
            Click(form, "btnStart");
            // runStatus 1 marks a run in progress.
            Assert.Equal(1, Get<int>(form, "runStatus"));
            Assert.True(Ui(() => Get<PictureBox>(form, "picStart").Visible && Get<Button>(form, "btnStop").Visible));
            Click(form, "btnStop");
            Assert.True(WaitFor(() => IsStopped(form)));
        }

        [Fact]
        public void StartRefusedByServerShowsItsMessage()
        {
            frmMain form = StartReady("a1");
            // Signing in again with the same account is expected to end the form's session, so the
            // next server call is refused.
            SignInElsewhere();
            Click(form, "btnStart");
            Assert.Equal(new[] { "您的账号已在其他地方登录或登录已失效，请重新登录！" }, Msgs());
            Assert.True(Ui(() => IsStopped(form)));
        }

        /// <summary>
        /// Posts a UserLogin request straight to the stub server, bypassing the program.
        /// </summary>
        private static void SignInElsewhere()
        {
            using (WebClient client = new WebClient())
            {
                client.UploadString(Url + "UserLogin", "{\"Mobile\":\"13800000001\",\"Password\":\"123456\",\"IsAutoLogin\":false}");
            }
        }

        [Fact]
        public void DownloadPassFetchesNewPhotosIntoAlbumAndPhotographerFoldersAndRetriesThreeTimes()
        {
            // Adds an a2 photo whose LiveFile is missing on the server, so every download of its
            // live image fails.
            EditData(d => ((Newtonsoft.Json.Linq.JArray)d["Photos"]).Add(Newtonsoft.Json.Linq.JObject.Parse("{ID:'f9',AlbumID:'a2',FileName:'IMG_0109.jpg',CreateUserID:'p1',CreateTime:'2026-12-05 20:00',ShootTime:'2026-12-05 20:00',IsSign:false,IsRetouch:false,IsDisplay:false,LiveFile:'missing.jpg'}")));
            frmMain form = Start(Login());
            // For a1 this setting keeps retouched and displayed photos, fetches both kinds and
            // splits folders by photographer. The first form is disposed so only the running form
            // is left.
            CommonUtil.SaveAlbumSetting(new AlbumSetting() { AlbumID = "a1", PhotographerIDs = "", IsHasRetouch = true, IsHasDisplay = true, PhotoStyle = 2, IsShootFolder = true });
            Ui(() => form.Dispose());
            form = StartRun("a1", "a2");

            // Rows follow the order the albums were added, so row 0 is a1 and row 1 is a2. Two a1
            // photos in both kinds give the count of 4.
            Assert.True(WaitFor(() => (int)Cell(form, 1, "AlbumDownloadQty") == 1 && (int)Cell(form, 0, "AlbumDownloadQty") == 4));
            Assert.True(File.Exists(Path.Combine(Down, "A1001_婚礼", "张摄影", "IMG_0001.jpg")));
            Assert.True(File.Exists(Path.Combine(Down, "A1001_婚礼", "张摄影", "原片", "IMG_0001.jpg")));
            Assert.True(File.Exists(Path.Combine(Down, "A1001_婚礼", "原片", "IMG_0002.jpg")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Root, "data", "files", "p2.jpg")), File.ReadAllBytes(Path.Combine(Down, "A1002_年会", "IMG_0101.jpg")));
            // The failing live image is expected to be logged four times with the same prefix and
            // code -1.
            Assert.True(WaitFor(() => Errors(form).Length == 4));
            Assert.All(Errors(form), e => Assert.StartsWith("下载出错：相册A1002 - 照片IMG_0109.jpg - 直播图 - -1", e));
            // The error is expected to switch the album tab control to its second page.
            Assert.Equal(1, Ui(() => Get<TabControl>(form, "tabAlbum").SelectedIndex));

            // 运行中服务器新增的照片在下一轮下载
            EditData(d => d["Photos"].Last["LiveFile"] = "p3.jpg");
            Assert.True(WaitFor(() => (int)Cell(form, 1, "AlbumDownloadQty") == 2, 40));
            Assert.True(File.Exists(Path.Combine(Down, "A1002_年会", "IMG_0109.jpg")));
            // The a1 count is unchanged, so photos already downloaded are not fetched again.
            Assert.Equal(4, Cell(form, 0, "AlbumDownloadQty"));

            Click(form, "btnClearError");
            Assert.Empty(Errors(form));
            Click(form, "btnStop");
            Assert.True(WaitFor(() => IsStopped(form)));
        }

        [Fact]
        public void UploadPassPutsMatchingFilesToStorageMovesThemAndReportsTooLarge()
        {
            // A size limit of 1 labelled "1K" is set so that the 2048-byte file is refused as too
            // large while the photo file is accepted.
            EditData(d => { d["Upload"]["MaxFileSize"] = 1; d["Upload"]["MaxFileSizeText"] = "1K"; });
            Directory.CreateDirectory(Up);
            byte[] photo = File.ReadAllBytes(Path.Combine(Root, "data", "files", "p1.jpg"));
            // Of these five files only the first is expected to upload: the others are oversized,
            // not an image, for an unknown album code, or have a malformed ID part.
            File.WriteAllBytes(Path.Combine(Up, "A1001_a001_up.jpg"), photo);
            File.WriteAllBytes(Path.Combine(Up, "A1001_a002_up.jpg"), new byte[2048]);
            File.WriteAllBytes(Path.Combine(Up, "A1001_a003_up.txt"), photo);
            File.WriteAllBytes(Path.Combine(Up, "X9999_a004_up.jpg"), photo);
            File.WriteAllBytes(Path.Combine(Up, "A1001_ax_up.jpg"), photo);
            // a2 is added first, so A1001 is row 1 here.
            frmMain form = StartRun("a2", "a1");

            Assert.True(WaitFor(() => (int)Cell(form, 1, "AlbumUploadQty") == 1 && Errors(form).Length == 1));
            Assert.True(File.Exists(Path.Combine(Up, "已上传", "A1001_婚礼", "A1001_a001_up.jpg")));
            Newtonsoft.Json.Linq.JObject upload = Assert.Single(Server.Uploads);
            Assert.Equal("a1", (string)upload["AlbumID"]);
            Assert.Equal("A1001_a001_up.jpg", (string)upload["FileName"]);
            // The bytes in the stub's storage folder must equal the source photo.
            Assert.Equal(photo, File.ReadAllBytes(Path.Combine(Root, "data", "oss", "retouch", (string)upload["FilePath"])));
            Assert.Equal(new[] { "上传出错：照片A1001_a002_up.jpg文件大小超过1K" }, Errors(form));
            // Uploaded files are moved out of Up, while the rejected files stay where they were.
            Assert.Equal(new[] { "A1001_a002_up.jpg", "A1001_a003_up.txt", "A1001_ax_up.jpg", "X9999_a004_up.jpg" }, Directory.GetFiles(Up).Select(Path.GetFileName).OrderBy(n => n).ToArray());

            // 相册默认只下载直播图
            Assert.True(File.Exists(Path.Combine(Down, "A1001_婚礼", "IMG_0001.jpg")));
            Assert.False(Directory.Exists(Path.Combine(Down, "A1001_婚礼", "原片")));

            // 存储拒绝上传时记一行错误，文件留在原处
            EditData(d => d["Upload"]["AccessKeyID"] = "new-key");
            File.WriteAllBytes(Path.Combine(Up, "A1001_a006_up.png"), photo);
            Assert.True(WaitFor(() => Errors(form).Any(e => e.StartsWith("上传出错：照片A1001_a006_up.png - -1 - "))));
            Assert.True(File.Exists(Path.Combine(Up, "A1001_a006_up.png")));

            // 上传配置在过期前重复使用
            UploadConfig config = CommonUtil.GetUploadConfig();
            // The same instance is returned while it has not expired. Once Expire is in the past,
            // a fresh config is fetched.
            Assert.Same(config, CommonUtil.GetUploadConfig());
            config.Expire = DateTime.Now.AddSeconds(-1);
            Assert.NotSame(config, CommonUtil.GetUploadConfig());
            Click(form, "btnStop");
            Assert.True(WaitFor(() => IsStopped(form)));
        }

        [Fact]
        public void ServerRefusalDuringRunStopsItAndShowsMessage()
        {
            frmMain form = StartRun("a1");
            SignInElsewhere();
            Assert.True(WaitFor(() => IsStopped(form)));
            Assert.Equal(new[] { "您的账号已在其他地方登录或登录已失效，请重新登录！" }, Msgs());
        }

        [Fact]
        public void StopWaitsForPassesThenResetsButtonsAndPendingCounts()
        {
            frmMain form = StartRun("a1");
            // The sleep lets a pass start, so Stop is expected to report that it will stop once
            // processing finishes instead of stopping at once.
            Thread.Sleep(500);
            Click(form, "btnStop");
            Assert.Equal(new[] { "修图助手正在处理中，处理完成后会自动停止！" }, Msgs());
            Assert.True(WaitFor(() => IsStopped(form)));
            // After the stop, the pending-download count of the first album is reset to 0.
            Assert.Equal(0, Cell(form, 0, "AlbumUnDownloadQty"));
        }

        [Fact]
        public void CloseWhileRunningAsksThenStopsAndCloses()
        {
            frmMain form = StartRun("a1");
            Answer = DialogResult.No;
            // With the answer No, the close is refused and the run keeps going.
            Ui(() => form.Close());
            Assert.Equal(1, Get<int>(form, "runStatus"));

            Answer = DialogResult.Yes;
            Ui(() => form.Close());
            // With the answer Yes, the form waits for the pass to end and then disposes itself.
            Assert.Equal("修图助手正在处理中，处理完成后会自动关闭！", Msgs().Last());
            Assert.True(WaitFor(() => form.IsDisposed));
        }

        [Fact]
        public void ErrorListIsEmptiedPast200Lines()
        {
            frmMain form = Start(Login());
            // The loop adds 202 lines, numbered 0 to 201. Past 200 lines the list is expected to
            // be emptied, so only the last one is left.
            for (int i = 0; i <= 201; i++) { Call(form, "InvokeShowErrorMsg", "错误" + i); }
            Assert.Equal(new[] { "错误201" }, Errors(form));
        }

        [Fact]
        public void SoundButtonTogglesArrivalSound()
        {
            frmMain form = Start(Login());
            // Sound is on at start, so the first click turns it off and the button caption changes
            // to match.
            Click(form, "btnSoundPlay");
            Assert.False(Get<bool>(form, "isPlaySound"));
            Assert.Equal("开启来图提示音", Ui(() => Get<Button>(form, "btnSoundPlay").Text));
            Click(form, "btnSoundPlay");
            Assert.True(Get<bool>(form, "isPlaySound"));
            Assert.Equal("关闭来图提示音", Ui(() => Get<Button>(form, "btnSoundPlay").Text));
        }
    }
}
