/*
 * Drives the main window through a disposable Harness. Opening a device adds an MDI child, and the
 * label text box sets the window caption. Closing every child clears the status message. When an
 * open fails, one "Device Error" is reported and no window is added.
 */
using System.Windows.Forms;
using Fenlerio.UsbKit;
using Xunit;

namespace QuickConnect.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensDeviceWindowsThatFollowTheirLabel()
        {
            using (Harness h = new Harness())
            {
                DocumentWnd second = h.Main.OpenDevice("Dev1");
                // One child comes with the harness and is h.Wnd, and OpenDevice adds the second.
                Assert.Equal(2, h.Main.MdiChildren.Length);
                Assert.Equal("QuickConnect", h.Wnd.Text);

                h.Ctl<TextBox>("WindowLabelTxt").Text = "Bench 1";
                Assert.Equal("QuickConnect for Bench 1", h.Wnd.Text);
                // A label of only spaces counts as no label, so the caption goes back to the bare
                // title.
                h.Ctl<TextBox>("WindowLabelTxt").Text = "  ";
                Assert.Equal("QuickConnect", h.Wnd.Text);

                second.Close();
                h.Main.StatusMessage = "something";
                h.Wnd.Close();
                // Closing h.Wnd after second leaves no children, and the status set just before
                // must be cleared.
                Assert.Empty(h.Main.MdiChildren);
                Assert.Equal("", h.Main.StatusMessage);
            }
        }

        [Fact]
        public void DeviceThatFailsToOpenIsReported()
        {
            using (Harness h = new Harness(false))
            {
                DocumentWnd wnd = null;
                // The open must yield exactly "Device Error" and return no window.
                Assert.Equal(new[] { "Device Error" }, Harness.Answering(() => wnd = h.Main.OpenDevice("Dev9")));
                Assert.Null(wnd);
                Assert.Empty(h.Main.MdiChildren);
            }
        }
    }
}
