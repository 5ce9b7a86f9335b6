using System.Drawing;
using System.Windows.Forms;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Shows a module's large product image. When it closes it clears its parent's reference, so
    /// that the next click on the small image opens a new one.
    /// </summary>
    public class LargeImageForm : Form
    {
        public enum ImgTypeEnum
        {
            ImageTypeTemp,
            ImageTyeLaser
        }

        private PictureBox PictureBx;

        public ImgTypeEnum ImageType { get; set; }
        public DocumentWnd UsbKitParentForm { get; set; }

        public Image Picture
        {
            get { return PictureBx.Image; }
            set
            {
                PictureBx.Image = value;
                ClientSize = value.Size;
            }
        }

        public LargeImageForm()
        {
            PictureBx = new PictureBox();
            PictureBx.Dock = DockStyle.Fill;
            PictureBx.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(PictureBx);
            MaximizeBox = false;
            Text = "Product Image";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (UsbKitParentForm != null)
            {
                if (ImageType == ImgTypeEnum.ImageTypeTemp)
                {
                    UsbKitParentForm.m_TempImgFrm = null;
                }
                else
                {
                    UsbKitParentForm.m_LaserImgFrm = null;
                }
            }
            base.OnFormClosed(e);
        }
    }
}
