/*
 * Tests for what happens when the program starts: sign-in and the user details shown, login dialog
 * refusals and cancel, the auto-login token, sign-out, and the upgrade path driven by the stub
 * server's version data. Each test starts from a fresh Reset, and every login dialog is answered
 * by the Env.Login actions queued through Start.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RetouchHelper.Tests.Env;

namespace RetouchHelper.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Reset();
        }

        private static string UserName(frmMain form)
        {
            return Ui(() => Get<Label>(form, "lblName").Text);
        }

        [Fact]
        public void StartSignsInAndShowsUser()
        {
            frmMain form = Start(Login());
            // The window title is expected to carry the program's version.
            Assert.Equal("星光摄影修图助手 - v1.0.0", Ui(() => form.Text));
            Assert.Equal("李修图", UserName(form));
            Assert.Equal("13800000001", Ui(() => Get<Label>(form, "lblMoible").Text));
            // The head image location is the server Url joined with the relative file path the
            // server returns.
            Assert.Equal(Url + "File/head.png", Ui(() => Get<PictureBox>(form, "picHeadImage").ImageLocation));
        }

        [Fact]
        public void SignInRefusesEmptyFieldAndWrongPasswordAndCancelEndsProgram()
        {
            // One action runs all three attempts on the same dialog. Its message boxes are
            // answered by the timer in between, because queued actions run outside the timer tick.
            frmMain form = Start(f =>
            {
                Login("13800000001", "")(f);
                Login("13800000001", "bad")(f);
                Get<Button>(f, "btnCancel").PerformClick();
            });
            Assert.Equal(new[] { "请输入手机号码和密码！", "手机号码或密码错误！" }, Msgs());
            Assert.True(Ui(() => form.IsDisposed));
            // Cancelling ends the program without any user being stored.
            Assert.Null(CommonUtil.GetLoginUser());
        }

        [Fact]
        public void AutoLoginTokenSignsInAtNextStartAndUnknownTokenAsksAgain()
        {
            Start(Login(isAutoLogin: true));
            // Ticking auto-login makes the program save a token to the config.
            Assert.NotEmpty(CommonUtil.GetConfig().AutoLoginToken);

            CommonUtil.ClearData(true); // 相当于重新启动程序
            // No dialog action is queued, so the sign-in must come from the saved token. An
            // unanswered login dialog would be cancelled by the timer instead.
            frmMain form = Start();
            Assert.Equal("李修图", UserName(form));

            // A token the server does not know must bring the login dialog back.
            CommonUtil.SaveConfig(new CommonConfig() { AutoLoginToken = "unknown" });
            CommonUtil.ClearData(true);
            form = Start(Login("13800000002", "654321"));
            Assert.Equal("王修图", UserName(form));
        }

        [Fact]
        public void SignOutForgetsUserAndTokenAndSignsInAnotherUser()
        {
            frmMain form = Start(Login(isAutoLogin: true));
            AddAlbums(form, "a1");
            Dialogs.Enqueue(Login("13800000002", "654321"));
            // The confirmation is answered Yes, then the queued login signs in the second user.
            // The token, the run list and the grid must all be cleared.
            Call(form, "linkLogout_LinkClicked", null, null);

            Assert.Equal(new[] { "确定要退出修图助手？" }, Msgs());
            Assert.Null(CommonUtil.GetConfig().AutoLoginToken);
            Assert.Equal("王修图", UserName(form));
            Assert.Equal("", Ui(() => form.GetRetouchAlbumIds()));
            Assert.Equal(0, Ui(() => Get<DataGridView>(form, "dgvAlbum").Rows.Count));
        }

        [Fact]
        public void NewerVersionIsDownloadedUnpackedAndCopiedBesideProgram()
        {
            string package = Path.Combine(Root, "package");
            Directory.CreateDirectory(package);
            File.WriteAllText(Path.Combine(package, "upgrade-test.txt"), "1.0.1");
            // The server reports a newer version whose package folder holds one marker file. The
            // upgrade is expected to copy that file beside the program.
            EditData(d => { d["NewestVersion"] = "1.0.1"; d["PackageDir"] = package; });
            string copied = Path.Combine(Application.StartupPath, "upgrade-test.txt");
            try
            {
                frmMain form = Start(Login());
                Assert.Equal(new[] { "修图助手检测到新版本，是否立即升级？" }, Msgs());
                Assert.Equal("1.0.1", File.ReadAllText(copied));
                // The temporary folder used for unpacking is expected to be removed once the copy
                // has been made.
                Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "Upgrade", "RetouchHelper")));
                Assert.Equal("李修图", UserName(form));
            }
            finally
            {
                // These files sit beside the test binaries rather than under Root, so they are
                // removed here to keep them out of later tests.
                File.Delete(copied);
                Directory.Delete(Path.Combine(Application.StartupPath, "Upgrade"), true);
            }
        }

        [Fact]
        public void FailedUpgradeDownloadShowsErrorAndEndsProgram()
        {
            // A package folder that does not exist makes the download fail, and the program is
            // expected to report it and end.
            EditData(d => { d["NewestVersion"] = "1.0.1"; d["PackageDir"] = Path.Combine(Root, "missing"); });
            frmMain form = Start();
            Assert.StartsWith("升级失败：", Msgs().Last());
            Assert.True(Ui(() => form.IsDisposed));
        }
    }
}
