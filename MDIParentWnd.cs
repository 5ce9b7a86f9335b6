/*
 * Main window that lists the local DAQ devices in its File menu and opens a device window for the
 * one picked. The menu is rebuilt from DaqSystem.Local.Devices each time it drops down, and once
 * in the constructor so it has items before the first opening. Picking a device passes the item's
 * text to OpenDevice, which gives every window it opens the same KitEnum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.DAQmx;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// The main window: its File menu lists the DAQ devices found and opens a device window on
    /// the one chosen; its status bar shows StatusMessage.
    /// </summary>
    public class MDIParentWnd : Form
    {
        private KitEnum m_KitData = new KitEnum();
        private ToolStripMenuItem FileMenu;
        private ToolStripStatusLabel StatusLbl;

        public string StatusMessage
        {
            get { return StatusLbl.Text; }
            set { StatusLbl.Text = value; }
        }

        public MDIParentWnd()
        {
            MenuStrip menu = new MenuStrip();
            FileMenu = new ToolStripMenuItem("&File");
            FileMenu.DropDownOpening += new EventHandler(FileMenu_DropDownOpening);
            menu.Items.Add(FileMenu);

            StatusStrip status = new StatusStrip();
            StatusLbl = new ToolStripStatusLabel("");
            status.Items.Add(StatusLbl);

            IsMdiContainer = true;
            MainMenuStrip = menu;
            Controls.Add(status);
            Controls.Add(menu);
            ClientSize = new Size(1000, 640);
            Text = "QuickConnect";
            FileMenu_DropDownOpening(null, null);
        }

        private void FileMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Clearing first keeps repeated openings from stacking duplicate entries.
            FileMenu.DropDownItems.Clear();
            foreach (string dev in DaqSystem.Local.Devices)
            {
                FileMenu.DropDownItems.Add(dev, null, new EventHandler(DeviceItem_Click));
            }
            // The count is taken before the separator and Exit are added, so it counts only device
            // entries.
            if (FileMenu.DropDownItems.Count == 0)
            {
                FileMenu.DropDownItems.Add("(No DAQ devices found)").Enabled = false;
            }
            FileMenu.DropDownItems.Add(new ToolStripSeparator());
            FileMenu.DropDownItems.Add("E&xit", null, new EventHandler(ExitItem_Click));
        }

        private void DeviceItem_Click(object sender, EventArgs e)
        {
            // Each device item's text is the device name it was created with.
            OpenDevice(((ToolStripItem)sender).Text);
        }

        private void ExitItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens a device window on the device; null, after a message, if the device fails to open.
        /// </summary>
        public DocumentWnd OpenDevice(string DeviceID)
        {
            DocumentWnd wnd = new DocumentWnd();
            // Any exception from these setters disposes the window, shows its message and returns
            // null, so a failed window is never parented or shown.
            try
            {
                wnd.KitData = m_KitData;
                wnd.DevicePath = DeviceID;
            }
            catch (Exception ex)
            {
                wnd.Dispose();
                MessageBox.Show(this, ex.Message, "Device Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            wnd.MdiParent = this;
            wnd.Show();
            return wnd;
        }
    }
}
