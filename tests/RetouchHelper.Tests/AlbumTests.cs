/*
 * Tests for adding albums to the main form through the add-album dialog, for per-album download
 * settings, for the filter text built from a setting and for removing an album. Dialogs are
 * answered by actions queued on Env.Dialogs, and Env's timer runs each one on the UI thread once
 * that dialog is modal. Message-box texts are read back in order with Msgs. Each test starts from
 * a fresh server data copy and an empty local state, because the constructor calls Reset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RetouchHelper.Tests.Env;

namespace RetouchHelper.Tests
{
    public class AlbumTests
    {
        public AlbumTests()
        {
            // Without this reset, albums, settings and login left by an earlier test would change
            // the grid contents asserted here.
            Reset();
        }

        /// <summary>
        /// Reads the AlbumCode cell of each row in row order. It works on both the add dialog and
        /// the main form because both hold a grid field named dgvAlbum. It must run on the UI
        /// thread, so it is called inside a dialog action or wrapped in Ui.
        /// </summary>
        private static string[] Codes(Form form)
        {
            return Get<DataGridView>(form, "dgvAlbum").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["AlbumCode"].Value).ToArray();
        }

        [Fact]
        public void AddAlbumsListsUsersAlbumsLeavesOutAddedAndRefusesNothingTicked()
        {
            frmMain form = Start(Login());
            string[] listed = null, searched = null, again = null;
            // One action drives the whole dialog: it lists, then searches, then clicks OK with
            // nothing ticked. That first OK is expected to show a message and leave the dialog
            // open, so the second OK can add the ticked row.
            Dialogs.Enqueue(f =>
            {
                listed = Codes(f);
                Get<TextBox>(f, "txtSearch").Text = "婚礼";
                Get<Button>(f, "btnSearch").PerformClick();
                searched = Codes(f);
                Get<Button>(f, "btnOK").PerformClick();
                // After the search only A1001 is left, so row 0 is that album.
                Get<DataGridView>(f, "dgvAlbum").Rows[0].Cells["AlbumCheck"].Value = true;
                Get<Button>(f, "btnOK").PerformClick();
            });
            Click(form, "btnAddAlbum");

            Assert.Equal(new[] { "A1001", "A1002" }, listed);
            Assert.Equal(new[] { "A1001" }, searched);
            Assert.Equal(new[] { "请勾选需要添加的相册！" }, Msgs());
            Assert.Equal(new[] { "A1001" }, Ui(() => Codes(form)));
            // No setting has been saved for the new album, so its filter cell is expected to show
            // the default live-image-only text.
            Assert.Equal("下载直播图", Cell(form, 0, "AlbumFilterText"));

            // Reopening the dialog must leave out A1001, which is already on the form, so only
            // A1002 is offered.
            Dialogs.Enqueue(f => { again = Codes(f); Get<Button>(f, "btnCancel").PerformClick(); });
            Click(form, "btnAddAlbum");
            Assert.Equal(new[] { "A1002" }, again);
        }

        [Fact]
        public void DownloadSettingIsSavedShownInGridAndFiltersSearch()
        {
            frmMain form = Start(Login());
            AddAlbums(form, "a1");
            string[] photographers = null;
            Dialogs.Enqueue(f =>
            {
                CheckedListBox list = Get<CheckedListBox>(f, "clbPhotographer");
                photographers = list.Items.Cast<Photographer>().Select(p => p.Name).ToArray();
                list.SetItemChecked(0, true);
                Get<CheckBox>(f, "chkOnlySign").Checked = true;
                Get<RadioButton>(f, "rdoBoth").Checked = true;
                Get<CheckBox>(f, "chkShootFolder").Checked = true;
                Get<Button>(f, "btnSave").PerformClick();
            });
            // The private handler is invoked through reflection with a null sender. Column index 6
            // of row 0 is expected to open the download-setting dialog that the queued action
            // fills in.
            Call(form, "dgvAlbum_CellContentClick", null, new DataGridViewCellEventArgs(6, 0));

            Assert.Equal(new[] { "张摄影", "赵摄影" }, photographers);
            // One ticked photographer, sign-only, both photo kinds and photographer folders each
            // add one clause to the filter text, in this order.
            Assert.Equal("指定1位摄影师；只下载已标记照片；下载直播图和原片；按摄影师分文件夹", Cell(form, 0, "AlbumFilterText"));
            AlbumSetting setting = CommonUtil.GetAlbumSetting("a1");
            // PhotographerIDs stores the ticked photographer's ID. The rdoBoth choice is saved as
            // PhotoStyle 2.
            Assert.Equal("p1", setting.PhotographerIDs);
            Assert.True(setting.IsOnlySign && setting.IsShootFolder && setting.IsHasRetouch);
            Assert.Equal(2, setting.PhotoStyle);
            // The album object built from the saved setting is passed to the server search. Only
            // one photo passes the filter, and it carries both download flags.
            Photo photo = Assert.Single(CommonUtil.SearchPhoto(Ui(() => form.GetRetouchAlbum("a1"))).Data);
            Assert.Equal("IMG_0001.jpg", photo.FileName);
            Assert.True(photo.IsDownloadLive && photo.IsDownloadOrigi);
        }

        [Fact]
        public void FilterTextSaysTimesAndExcludedPhotos()
        {
            // IsHasRetouch and IsHasDisplay are left false, so the text is expected to name both
            // exclusions. PhotoStyle 1 is expected to read as originals only.
            AlbumSetting setting = new AlbumSetting() { CreateTime = "2026-12-01 10:00", ShootTime = "2026-12-01 09:00", PhotoStyle = 1 };
            Assert.Equal("上传时间2026-12-01 10:00起；拍摄时间2026-12-01 09:00起；不含已修图照片；不含已展示照片；下载原片", CommonUtil.GetFilterText(setting));
        }

        [Fact]
        public void RemoveAsksFirstThenDropsAlbumFromGridAndRun()
        {
            frmMain form = Start(Login());
            AddAlbums(form, "a1", "a2");
            // The remove column's FormattedValue is checked instead of Value, so the test covers
            // the text the grid actually shows.
            Assert.Equal("移除", Ui(() => Get<DataGridView>(form, "dgvAlbum").Rows[0].Cells["AlbumRemove"].FormattedValue));
            Answer = DialogResult.No;
            // Column index 10 is the remove column. With the answer set to No, both albums must
            // stay in the run list.
            Call(form, "dgvAlbum_CellContentClick", null, new DataGridViewCellEventArgs(10, 0));
            Assert.Equal("a1,a2", Ui(() => form.GetRetouchAlbumIds()));

            Answer = DialogResult.Yes;
            Call(form, "dgvAlbum_CellContentClick", null, new DataGridViewCellEventArgs(10, 0));
            // Both clicks asked for confirmation, even the one that was refused.
            Assert.Equal(new[] { "确定要移除该修图相册？", "确定要移除该修图相册？" }, Msgs());
            Assert.Equal("a2", Ui(() => form.GetRetouchAlbumIds()));
            // Removing a1 also drops its grid row, leaving only A1002.
            Assert.Equal(new[] { "A1002" }, Ui(() => Codes(form)));
        }
    }
}
