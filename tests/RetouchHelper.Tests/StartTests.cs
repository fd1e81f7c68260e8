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

        [Fact]
        public void StartSignsInAndShowsUser()
        {
            frmMain form = Start(Login());
            Assert.Equal("星光摄影修图助手 - v1.0.0", Ui(() => form.Text));
            Assert.Equal("李修图", Ui(() => Get<Label>(form, "lblName").Text));
            Assert.Equal("13800000001", Ui(() => Get<Label>(form, "lblMoible").Text));
            Assert.Equal(Url + "File/head.png", Ui(() => Get<PictureBox>(form, "picHeadImage").ImageLocation));
        }
    }
}
