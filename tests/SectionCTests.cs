/*
 * Checks the navigation buttons and the countdown of frmSectionC. The constructor sets Study mode
 * before opening the form. Outside Study mode every button but exit is disabled, as the last test
 * shows, so most tests need that order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace cet2010.Tests
{
    public class SectionCTests : Ui
    {
        private readonly frmSectionC c;

        public SectionCTests()
        {
            PublicInfo.strPattern = "Study";
            c = Open(new frmSectionC());
        }

        [Fact]
        public void CountdownOpensFastReadingOnceAndClosesTheScreen()
        {
            // The countdown closes the screen within eight seconds. The extra 300 ms wait shows
            // that no second fast-reading screen appears afterwards.
            WaitFor(() => c.IsDisposed, 8000);
            WaitFor(() => false, 300);
            Assert.True(c.IsDisposed);
            Assert.Single(Screens<frmSectionC_1>());
        }

        [Fact]
        public void PreviousGroupLowersTheOrderNumberAndOpensTheItemBefore()
        {
            // intOrderNo is static, so it is set here rather than left over from another test.
            // Previous takes it from 5 to 4 and opens frmSectionB_3.
            PublicInfo.intOrderNo = 5;
            Click(c, "btnShang");
            Assert.Equal(4, PublicInfo.intOrderNo);
            Assert.Single(Screens<frmSectionB_3>());
            Assert.True(c.IsDisposed);
        }

        [Fact]
        public void NextGroupOpensFastReading()
        {
            Click(c, "btnXia");
            Assert.Single(Screens<frmSectionC_1>());
            Assert.True(c.IsDisposed);
        }

        [Fact]
        public void RefreshOpensAFreshScreen()
        {
            Click(c, "btnShua");
            // Refresh disposes this screen and opens a new instance, not the same object.
            Assert.NotSame(c, Screens<frmSectionC>().Single());
            Assert.True(c.IsDisposed);
        }

        [Fact]
        public void BackToLoginLeavesALoginScreenUnderTheMainWindow()
        {
            Click(c, "btnFanHui");
            Assert.Single(Screens<frmLogin>());
            Assert.True(c.IsDisposed);
        }

        [Fact]
        public void SkipDebuggingSaysItHasEnded()
        {
            Assert.Equal(new[] { "友情提示: 调试已结束！" }, Messages(() => Click(c, "btnTiao")));
        }

        [Theory]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Yes)]
        public void ExitClosesTheScreenOnlyOnYes(DialogResult answer)
        {
            // The confirmation box returns the answer passed in, and only Yes disposes the screen.
            Assert.Equal(new[] { "友情提示: 确定退出程序吗？" }, Messages(() => Click(c, "btnTui"), answer));
            Assert.Equal(answer == DialogResult.Yes, c.IsDisposed);
        }

        [Fact]
        public void OutsideStudyOnlyExitIsEnabled()
        {
            // A second screen is opened in Exam mode, while the one from the constructor stays
            // open in Study mode.
            PublicInfo.strPattern = "Exam";
            frmSectionC exam = Open(new frmSectionC());
            Assert.All(new[] { "btnShang", "btnXia", "btnShua", "btnFanHui", "btnTiao", "cmbXuan" }, n => Assert.False(Get<Control>(exam, n).Enabled));
            Assert.True(Get<Control>(exam, "btnTui").Enabled);
        }
    }
}
