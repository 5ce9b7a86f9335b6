using System.Linq;
using System.Windows.Forms;
using Fenlerio.UsbKit;
using Xunit;

namespace QuickConnect.Tests
{
    public class ModuleTests
    {
        private static string[] Fields(Harness h)
        {
            return h.Ctl<ListView>("GraphFldLst").Items.Cast<ListViewItem>().Select(i => i.Name).ToArray();
        }

        [Fact]
        public void ModelListsSwapTheTemperatureControllerPanelImageAndFields()
        {
            using (Harness h = new Harness())
            {
                // Only the temperature list offers a model; the laser list holds only "(No
                // Device)".
                Assert.Equal(new object[] { "(No Device)", "PTC Series" }, h.Ctl<ComboBox>("TempModelCmb").Items.Cast<object>());
                Assert.Equal(new object[] { "(No Device)" }, h.Ctl<ComboBox>("LaserModelCmb").Items.Cast<object>());
                // Module fields join the graph list only while a model is chosen.
                Assert.DoesNotContain("Temp Act", Fields(h));

                h.ChooseTemp("PTC Series");
                Assert.IsType<PTC10KCtl>(h.Ctl<Control>("m_TempCtl"));
                Assert.Contains(h.Ctl<Control>("m_TempCtl"), h.Ctl<TabPage>("PageTemp").Controls.Cast<Control>());
                Assert.NotNull(h.Ctl<PictureBox>("TempImage").Image);
                Assert.Contains("Temp Act", Fields(h));
                Assert.Contains("Temp Set Raw", Fields(h));

                // Going back to "(No Device)" removes the image and all the module's fields, raw
                // ones included.
                h.ChooseTemp("(No Device)");
                Assert.Null(h.Ctl<PictureBox>("TempImage").Image);
                Assert.DoesNotContain("Temp Act", Fields(h));
                Assert.DoesNotContain("Temp Enable Raw", Fields(h));
            }
        }

        [Fact]
        public void LargeImageWindowFollowsTheModelAndOpensAgainAfterClosing()
        {
            using (Harness h = new Harness())
            {
                // The "(No Device)" model has no image: a click opens nothing.
                Harness.Call(h.Wnd, "TempImage_Click", null, null);
                Assert.Null(h.Wnd.m_TempImgFrm);

                h.ChooseTemp("PTC Series");
                Harness.Call(h.Wnd, "TempImage_Click", null, null);
                LargeImageForm first = h.Wnd.m_TempImgFrm;
                Assert.True(first.Visible);
                Assert.NotNull(first.Picture);

                // Changing the model disposes an open large image and clears the reference.
                h.ChooseTemp("(No Device)");
                Assert.Null(h.Wnd.m_TempImgFrm);
                Assert.True(first.IsDisposed);

                h.ChooseTemp("PTC Series");
                Harness.Call(h.Wnd, "TempImage_Click", null, null);
                LargeImageForm second = h.Wnd.m_TempImgFrm;
                // Closing the form by hand also clears the reference, so the next click builds a
                // new form.
                second.Close();
                Assert.Null(h.Wnd.m_TempImgFrm);
                Harness.Call(h.Wnd, "TempImage_Click", null, null);
                Assert.True(h.Wnd.m_TempImgFrm.Visible);
                Assert.NotSame(second, h.Wnd.m_TempImgFrm);
            }
        }
    }
}
