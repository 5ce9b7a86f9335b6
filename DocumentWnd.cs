/*
 * Runs one data acquisition device that serves a temperature-controller module, a laser-driver
 * module and one or two auxiliary analog inputs, and graphs and optionally logs their values.
 * Choosing a model in either combo box swaps the current DeviceView: the old module's IO resources
 * on m_Device are released, the new module's are allocated, its control is hosted on the tab page,
 * and UpdateGraphFldList rebuilds the field list and plot channels. IoTimer drives each cycle:
 * read the device, run both modules with a shared interlock flag, write the device, refresh the
 * aux readouts, then push checked values to the plots and the log file. Saving gathers module XML,
 * aux and graph settings into a DAQConfig; loading applies a file control by control, so the
 * normal change handlers do the work. KitData has to be set before the window loads, because
 * DisplayModules reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Fenlerio.Devices.USB;

namespace Fenlerio.UsbKit
{
    public partial class DocumentWnd : Form
    {
        /// <summary>
        /// Default names and descriptions for the aux resources. A resource's label is the name of
        /// its row in GraphFldLst, of its plot channel, and of its key in DestroyAuxChannels, so
        /// these defaults are the names the aux fields carry until the user types a description.
        /// </summary>
        private const string DESC_AUXA_DIFF = "Auxiliary input for monitoring additional data";
        private const string LABEL_AUXA_DIFF = "Aux Input";
        private const string DESC_AUXA_SE = "Auxiliary input A for monitoring additional data";
        private const string LABEL_AUXA_SE = "Aux Input 1";
        private const string DESC_AUXB_SE = "Auxiliary input B for monitoring additional data";
        private const string LABEL_AUXB_SE = "Aux Input 2";
        /// <summary>
        /// Name of the raw-value companion of a field. For example, a resource labelled "Current"
        /// gets a second row and channel named "Current Raw".
        /// </summary>
        private const string RAW_FIELD_FORMAT = "{0} Raw";
        /// <summary>
        /// Key of the value column's subitem. UpdateGraphFldList names the subitem with it, and
        /// UpdateGraphDataField looks the subitem up by this key on every tick.
        /// </summary>
        private const string SUBITEM_QTY = "qty";

        /// <summary>
        /// Measurement period limits in milliseconds, applied to IoTimer. GraphCadenceTxt_Leave
        /// rejects entries below CADENCE_MINIMUM and restores the running interval.
        /// </summary>
        public const int CADENCE_MINIMUM = 100;
        public const int CADENCE_MAXIMUM = 10000;

        /// <summary>
        /// The three file dialogs are built in DocumentWnd_Load by InitOpenDlg, InitSaveDlg and
        /// InitDataLogDlg, so they are null until the window has loaded.
        /// </summary>
        private OpenFileDialog OpenDlg;
        private SaveFileDialog SaveDlg;
        private SaveFileDialog DataDlg;

        /// <summary>
        /// m_Interlock is passed by reference to each module's StartIO in TriggerModules.
        /// m_ColorMap maps its value to the text and color shown in the status label: false gives
        /// green "Temp In Range", true gives red "Temp Out Of Range".
        /// </summary>
        private bool m_Interlock = false;
        private Dictionary<bool, InterlockStatus> m_ColorMap;

        /// <summary>
        /// m_Device owns allocation of every IO resource (module and aux) and is read and written
        /// once per tick. m_Config is the configuration being edited and saved, and also holds the
        /// aux input mode that AuxIsDifferential reads. m_ConfigImport holds the last file accepted
        /// by GetConfigFile.
        /// </summary>
        protected DAQ m_Device;
        protected KitEnum m_KitData;
        protected DAQConfig m_Config;
        protected DAQConfig m_ConfigImport;
        /// <summary>
        /// Open only while data logging is enabled. Created by CreateDataLogFile and closed and
        /// nulled when the logging box is unchecked or the window closes.
        /// </summary>
        protected System.IO.StreamWriter m_LogFile;
        /// <summary>
        /// Both are rebuilt on every aux mode switch by CreateAuxChannels. AuxBInput is passed to
        /// the device only in single-ended mode.
        /// </summary>
        protected LResource AuxAInput;
        protected LResource AuxBInput;
        /// <summary>
        /// While true, the model combo handlers return before swapping modules.
        /// </summary>
        protected bool IsLoadingFromFile = false;
        /// <summary>
        /// The current module of each kind and the control it supplied for its tab page.
        /// IoTimer_Tick and several handlers dereference both modules, so DocumentWnd_Load selects
        /// the null devices to make them non-null before the timer starts.
        /// </summary>
        protected DeviceView m_TempController = null;
        protected Control m_TempCtl = null;
        protected DeviceView m_LaserDriver = null;
        protected Control m_LaserCtl = null;
        /// <summary>
        /// Display name to module, filled by DisplayModules. The combo box text indexes these, so
        /// each display name must be unique within its kind, because Dictionary.Add throws on a
        /// repeated key.
        /// </summary>
        protected Dictionary<string, DeviceView> m_TempModules;
        protected Dictionary<string, DeviceView> m_LaserModules;
        /// <summary>
        /// Enlarged product image windows. They are null until the matching image is clicked, and
        /// are updated or closed when the module changes.
        /// </summary>
        public LargeImageForm m_LaserImgFrm = null;
        public LargeImageForm m_TempImgFrm = null;
        /// <summary>
        /// m_PromptOverwriteLogFile is cleared after Browse, because that dialog already confirmed
        /// any overwrite, and is set again when logging stops. m_PromptingUserForLogConfirm stays
        /// true while CreateDataLogFile may show a modal prompt. Timer ticks keep firing during the
        /// prompt, and the flag keeps UpdateGraphData from writing before m_LogFile exists.
        /// </summary>
        protected bool m_PromptOverwriteLogFile = true;
        protected bool m_PromptingUserForLogConfirm = false;
        /// <summary>
        /// Where a module's control is placed on its tab page. The selection group sits at x = 6
        /// and is 205 wide, so its right edge is at 211, and 217 leaves a 6-pixel gap. Y = 6 lines
        /// the control up with the group's top.
        /// </summary>
        protected const int MODPOS_X = 217;
        protected const int MODPOS_Y = 6;
        /// <summary>
        /// Row background colors mark which module owns a field. GraphFldLst_ItemChecked picks the
        /// plot by comparing a row's BackColor with these, so the three colors must stay distinct.
        /// </summary>
        protected Color COLORBG_TEMP = Color.DeepSkyBlue;
        protected Color COLORBG_LASER = Color.Pink;
        protected Color COLORBG_SYSTEM = Color.GhostWhite;

        #region Save/Restore Configuration Services
        /// <summary>
        /// The getter reports the ID of the opened device. Assigning a path opens that device, and
        /// the setter throws if OpenDaq fails.
        /// </summary>
        public string DevicePath
        {
            get
            {
                return m_Device.Device.DeviceID;
            }
            set
            {
                if (!m_Device.OpenDaq(value))
                {
                    throw new Exception(string.Format("Unable to open the device '{0}'.",  value));
                }
            }
        }

        public KitEnum KitData
        {
            set
            {
                m_KitData = value;
            }
        }

        /// <summary>
        /// The setter looks the new value up in m_ColorMap, updates the status label, and stores
        /// the value. TriggerModules assigns it after each module runs, so the label follows the
        /// interlock within the same tick.
        /// </summary>
        public bool Interlock
        {
            get
            {
                return m_Interlock;
            }
            set
            {
                InterlockStatus status;

                status = m_ColorMap[value];
                this.InterlockStatus.Text = status.Text;
                this.InterlockStatus.BackColor = status.BackColor;
                m_Interlock = value;
            }
        }

        /// <summary>
        /// Only creates objects and sets defaults. Modules, aux channels and dialogs are set up
        /// later in DocumentWnd_Load. m_Config must exist before then, because SetAuxInitialConfig
        /// writes the aux mode into it.
        /// </summary>
        public DocumentWnd()
        {
            InitializeComponent();
            IoTimer.Enabled = false;
            IoTimer.Interval = 200;
            GraphCadenceTxt.Text = "200";
            // Both keys are added here, so the Interlock setter's dictionary lookup always finds
            // its entry.
            m_ColorMap = new Dictionary<bool, InterlockStatus>();
            m_ColorMap.Add(false, new InterlockStatus("Temp In Range", Color.ForestGreen));
            m_ColorMap.Add(true, new InterlockStatus("Temp Out Of Range", Color.Red));
            m_TempController = null;
            m_LaserDriver = null;
            m_Config = null;
            m_LogFile = null;
            m_Device = new DAQ();
            m_Config = new DAQConfig();
            m_LaserImgFrm = null;
            m_TempImgFrm = null;
            m_PromptOverwriteLogFile = true;
            m_PromptingUserForLogConfirm = false;
            IsLoadingFromFile = false;
        }

        /// <summary>
        /// With no file name, this hands off to SaveConfigAs, which names a new DAQConfig and calls
        /// back here. Otherwise it collects each module's XML, then the aux and graph settings and
        /// the window label, saves, and refreshes the MDI status text. Any step that fails shows an
        /// error and returns false.
        /// </summary>
        public bool SaveConfig()
        {
            XmlElement TempConfig;
            XmlElement LaserConfig;

            if (m_Config.ConfigFileName == "" || m_Config.ConfigFileName == null)
            {
                return SaveConfigAs();
            }

            if (!m_TempController.GetConfigDocument(out TempConfig))
            {
                return ShowSaveError("Error saving temperature controller configuration.");
            }

            if (!m_LaserDriver.GetConfigDocument(out LaserConfig))
            {
                return ShowSaveError("Error saving laser driver configuration.");
            }

            // Modules is cleared first and then refilled with one entry per DeviceClass. This
            // keeps repeated saves from adding keys that already exist.
            m_Config.Modules.Clear();
            m_Config.Modules.Add(m_TempController.DeviceClass, TempConfig);
            m_Config.Modules.Add(m_LaserDriver.DeviceClass, LaserConfig);

            if (!GetAuxConfig())
            {
                return ShowSaveError("Error saving aux input configuration.");
            }

            if (!GetGraphConfig())
            {
                return ShowSaveError("Error saving graphing configuration.");
            }

            m_Config.Description = WindowLabelTxt.Text;
            m_Config.Save();
            // Called directly so the parent's status bar shows the file just written.
            DocumentWnd_Activated(null, null);

            return true;
        }

        /// <summary>
        /// Always returns false, so callers can report a failure and return in one statement.
        /// </summary>
        private bool ShowSaveError(string Msg)
        {
            string FullMsg;

            FullMsg = string.Format("{0}\n\nPlease check the configuration data and ensure that it is valid.\nIf the data appears to be correct, try the operation again.  If the problem\npersists contact Northbeam Instruments for further assistance.", Msg);
            MessageBox.Show(FullMsg, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        public bool SaveConfigAs()
        {
            // Save As always fills a new DAQConfig, so the file holds only the values SaveConfig
            // gathers. Cancelling returns false with nothing written and the current one kept.
            SaveDlg.FileName = this.Text;
            if (SaveDlg.ShowDialog() == DialogResult.OK)
            {
                m_Config = new DAQConfig();
                m_Config.ConfigFileName = SaveDlg.FileName;
                return SaveConfig();
            }

            return false;
        }

        /// <summary>
        /// The filter text comes from a temporary DAQConfig's description and extension, in the
        /// pattern "description (*ext)|*ext". A newly created dialog has an empty InitialDirectory,
        /// so it starts in the user's Personal (Documents) folder.
        /// </summary>
        private void InitSaveDlg()
        {
            DAQConfig cfg;

            cfg = new DAQConfig();
            SaveDlg = new SaveFileDialog();
            SaveDlg.CheckFileExists = false;
            SaveDlg.CheckPathExists = true;
            SaveDlg.DefaultExt = cfg.FileExtension;
            SaveDlg.Filter = string.Format("{0} (*{1})|*{1}||", cfg.FileDescription, cfg.FileExtension);
            SaveDlg.FilterIndex = 1;
            if (SaveDlg.InitialDirectory == "")
            {
                SaveDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            SaveDlg.Title = "Save Configuration To File";
            SaveDlg.AddExtension = true;
            SaveDlg.ValidateNames = true;
        }

        /// <summary>
        /// Mirrors InitSaveDlg, but the file must already exist and only one can be picked.
        /// </summary>
        private void InitOpenDlg()
        {
            DAQConfig cfg;

            cfg = new DAQConfig();
            OpenDlg = new OpenFileDialog();
            OpenDlg.AddExtension = true;
            OpenDlg.DefaultExt = cfg.FileExtension;
            OpenDlg.Filter = string.Format("{0} (*{1})|*{1}||", cfg.FileDescription, cfg.FileExtension );
            OpenDlg.FilterIndex = 1;
            if (OpenDlg.InitialDirectory == "")
            {
                OpenDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
            }

            OpenDlg.CheckFileExists = true;
            OpenDlg.CheckPathExists = true;
            OpenDlg.Multiselect = false;
            OpenDlg.Title = "Open Configuration File";
        }

        /// <summary>
        /// Loads the chosen file into a fresh DAQConfig and accepts it only if it holds exactly two
        /// modules: one temperature controller and one laser driver known to the kit. On acceptance
        /// the file is left in m_ConfigImport for LoadConfig. A cancel, a wrong count, a duplicate
        /// type or a System-type module returns false. Exceptions thrown while loading or checking
        /// are caught and reported as a corrupt file.
        /// </summary>
        private bool GetConfigFile()
        {
            DAQConfig cfg;

            cfg = new DAQConfig();
            if (OpenDlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            cfg.ConfigFileName = OpenDlg.FileName;
            try
            {
                if (!cfg.Load())
                {
                    MessageBox.Show("Unable to load the specified file.  Please try a different file, or\ncontact Northbeam Instruments for further assistance.", "File Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A file with one module, or with three, is refused here without a message.
                if (cfg.Modules.Count != 2)
                {
                    return false;
                }

                DeviceView vw1, vw2;
                vw1 = null;
                vw2 = null;
                // The first module fills vw1 and the second fills vw2. If the kit does not know
                // the first class, vw1 stays null and the second module lands in vw1 instead.
                // Either way one view remains null and the branch below is taken.
                foreach (KeyValuePair<string, XmlNode> kvp in cfg.Modules)
                {
                    if (vw1 == null)
                    {
                        vw1 = GetViewFromKit(kvp.Key);
                    }
                    else
                    {
                        vw2 = GetViewFromKit(kvp.Key);
                    }
                }

                if (vw1 == null || vw2 == null)
                {
                    // LoadConfig reports the classes that the kit lacks.
                    m_ConfigImport = cfg;
                    return true;
                }

                // For example, two temperature-controller classes give equal DeviceType values and
                // are refused.
                if (vw1.DeviceType == vw2.DeviceType)
                {
                    MessageBox.Show(this, "A duplicate module type was specified in the configuration file.  The configuration must only contain a single laser driver and a single temperature controller configuration specification.", "Configuration File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // A module of System type cannot fill either the laser or the temperature slot, so
                // the file is refused.
                if (vw1.DeviceType == DeviceViewType.System)
                {
                    return false;
                }


                if (vw2.DeviceType == DeviceViewType.System)
                {
                    return false;
                }

                m_ConfigImport = cfg;
                return true;
            }
            catch
            {
                MessageBox.Show("The specified configuration file contains errors or has been corrupted.\nPlease select a different file and try again.  If the problem persists\ncontact Northbeam Instruments for further assistance.", "File Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Looks the class up among the kit's modules on every call. It returns the display name
        /// and sets type from the match. When nothing matches it returns null and leaves type as
        /// System.
        /// </summary>
        private string GetViewNameFromKit(string Class, ref DeviceViewType type)
        {
            List<DeviceView> vws;

            type = DeviceViewType.System;
            vws = new List<DeviceView>();
            m_KitData.GetModules(ref vws);
            foreach (DeviceView vw in vws)
            {
                if (vw.DeviceClass == Class)
                {
                    type = vw.DeviceType;
                    return vw.DisplayName;
                }
            }

            return null; // Specified class not found.
        }

        /// <summary>
        /// Same search as GetViewNameFromKit, but returns the DeviceView itself, or null if the
        /// class is unknown.
        /// </summary>
        private DeviceView GetViewFromKit(string Class)
        {
            List<DeviceView> vws;

            vws = new List<DeviceView>();
            m_KitData.GetModules(ref vws);
            foreach (DeviceView vw in vws)
            {
                if (vw.DeviceClass == Class)
                {
                    return vw;
                }
            }

            return null;  // Specified class not found
        }

        /// <summary>
        /// Imports a configuration by driving the form's own controls, so the usual change handlers
        /// swap modules, rebuild aux channels and refresh the field list. The timer is stopped for
        /// the import, and every early return turns it back on. m_Config is replaced only after
        /// every step has succeeded.
        /// </summary>
        public bool LoadConfig()
        {
            string LaserName, TempName;
            XmlNode LaserConfig, TempConfig;
            DeviceViewType ModType;
            string ViewName;

            // Stop IO operations
            IoTimer.Enabled = false;

            // Browse for the configuration file to merge
            if (!GetConfigFile())
            {
                IoTimer.Enabled = true;
                return false;
            }
                        
            // Locate the laser and temperature module configurations in the imported file
            LaserName = null;
            TempName = null;
            LaserConfig = null;
            TempConfig = null;
            // Maps each module entry to a display name and XML node by the type the kit reports.
            // Entries of System type, or of classes the kit does not know, are skipped.
            foreach (KeyValuePair<string, XmlNode> kvp in m_ConfigImport.Modules)
            {
                ModType = DeviceViewType.System;
                ViewName = GetViewNameFromKit(kvp.Key, ref ModType);
                if (ViewName != null)
                {
                    switch (ModType)
                    {
                        case DeviceViewType.Laser:
                            LaserConfig = kvp.Value;
                            LaserName = ViewName;
                            break;
                        case DeviceViewType.Temp:
                            TempConfig = kvp.Value;
                            TempName = ViewName;
                            break;
                    }
                }
            }

            if (LaserName == null || TempName == null)
            {
                MessageBox.Show(this, "The specified configuration file references product types that are not\nsupported by this version of the software.  Please try a different file\nor contact Northbeam Instruments for further assistance.", "Device Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IoTimer.Enabled = true;
                return false;
            }

            // Load the new Temperature Controller
            TempModelCmb.SelectedItem = TempName;
            // The node is checked first, and ApplyValidatedConfig runs only after ValidateConfig
            // accepts it.
            if (!m_TempController.ValidateConfig(TempConfig))
            {
                MessageBox.Show(this, "The configuration data for the temperature controller could not be imported.\nThe file may be corrupt.  Please try a different file.", "Configuration Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IoTimer.Enabled = true;
                return false;
            }
            m_TempController.ApplyValidatedConfig();

            // Load the new Laser Driver
            LaserModelCmb.SelectedItem = LaserName;
            if (!m_LaserDriver.ValidateConfig(LaserConfig))
            {
                MessageBox.Show(this, "The configuration data for the laser driver section could not be imported.\nThe file may be corrupt.  Please try a different file.", "Configuration Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IoTimer.Enabled = true;
                return false;
            }
            m_LaserDriver.ApplyValidatedConfig();

            // Window Label
            WindowLabelTxt.Text = m_ConfigImport.Description;

            // Aux Input Config
            if (m_ConfigImport.AuxInputMode == AuxInputModeEnum.Differential)
            {
                AuxDiffRad.Checked = true;
                AuxDiffChanDescTxt.Text = m_ConfigImport.Aux1Desc;
                switch (m_ConfigImport.Aux1Association)
                {
                    case DeviceViewType.Laser:
                        AuxDiffAssoc1LaserRad.Checked = true;
                        break;
                    case DeviceViewType.Temp:
                        AuxDiffAssoc1TempRad.Checked = true;
                        break;
                    case DeviceViewType.System:
                        AuxDiffAssoc1SystemRad.Checked = true;
                        break;
                }
            }
            else
            {
                AuxSERad.Checked = true;
                AuxSEChan1DescTxt.Text = m_ConfigImport.Aux1Desc;
                AuxSEChan2DescTxt.Text = m_ConfigImport.Aux2Desc;
                switch (m_ConfigImport.Aux1Association)
                {
                    case DeviceViewType.Laser:
                        AuxSEAssoc1LaserRad.Checked = true;
                        break;
                    case DeviceViewType.Temp:
                        AuxSEAssoc1TempRad.Checked = true;
                        break;
                    case DeviceViewType.System:
                        AuxSEAssoc1SystemRad.Checked = true;
                        break;
                }
                switch (m_ConfigImport.Aux2Association)
                {
                    case DeviceViewType.Laser:
                        AuxSEAssoc2LaserRad.Checked = true;
                        break;
                    case DeviceViewType.Temp:
                        AuxSEAssoc2TempRad.Checked = true;
                        break;
                    case DeviceViewType.System:
                        AuxSEAssoc2SystemRad.Checked = true;
                        break;
                }
            }

            // Unselect all items so the update won't generate a bunch of messages
            foreach (ListViewItem vi in GraphFldLst.Items)
            {
                vi.Checked = false;
            }

            // The rebuild re-checks rows whose text was checked before it. Since all rows were
            // just unchecked, no row starts checked. Only names from the file that match a row's
            // key are checked afterwards; the rest are ignored.
            UpdateGraphFldList();
            foreach (string s in m_ConfigImport.GraphParams)
            {
                if (GraphFldLst.Items.ContainsKey(s))
                {
                    GraphFldLst.Items[s].Checked = true;
                }
            }

            // The cadence goes through the same Leave handler as typed input. So a value below
            // CADENCE_MINIMUM is refused and the running interval is kept.
            GraphCadenceTxt.Text = m_ConfigImport.Cadence.ToString();
            GraphCadenceTxt_Leave(null, null);
            // The setter keeps the path only if its directory exists. Otherwise the box keeps its
            // old text and the logging checkbox is disabled.
            LogFilePath = m_ConfigImport.LogFileName;

            IoTimer.Enabled = true;

            // Change the current config to the new config object
            m_Config = m_ConfigImport;
            DocumentWnd_Activated(null, null);

            return true;
        }

        /// <summary>
        /// For example, "  Rig 2 " makes the title "QuickConnect for Rig 2", and a blank or
        /// space-only label restores "QuickConnect".
        /// </summary>
        private void WindowLabelTxt_TextChanged(object sender, EventArgs e)
        {
            string Txt;

            Txt = WindowLabelTxt.Text.Trim();
            if (Txt.Length == 0)
            {
                this.Text = "QuickConnect";
            }
            else
            {
                this.Text = string.Format("QuickConnect for {0}", Txt);
            }
        }

        /// <summary>
        /// Applies the typed period to IoTimer. For example, "250" restarts the timer at 250 ms.
        /// "50" is below CADENCE_MINIMUM, so it shows a message and puts the current interval back
        /// in the box. Non-numeric text shows a message and leaves both the text and the timer
        /// unchanged. After a valid value the timer is always left running.
        /// </summary>
        private void GraphCadenceTxt_Leave(object sender, EventArgs e)
        {
            int i;

            try
            {
                if (!int.TryParse(GraphCadenceTxt.Text, out i))
                {
                    MessageBox.Show("Please enter a valid number for the measurement period.", "Input Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (i < CADENCE_MINIMUM)
                {
                    string Msg;

                    Msg = string.Format("Please specify a measurement greater than or equal to {0}ms.", CADENCE_MINIMUM);
                    MessageBox.Show(Msg, "Input Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    GraphCadenceTxt.Text = IoTimer.Interval.ToString();
                    return;
                }

                IoTimer.Enabled = false;
                IoTimer.Interval = i;
                IoTimer.Enabled = true;
            }
            catch
            {
                MessageBox.Show("Please specify a valid numeric value for the acquisition period.", "Input Value", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DisplayNewTempMod turns the timer on before it returns. Restoring the saved flag
        /// afterwards keeps a timer that was stopped, for example during LoadConfig, stopped.
        /// </summary>
        private void TempModelCmb_SelectedValueChanged(object sender, EventArgs e)
        {
            bool TimerEnabled;

            if (IsLoadingFromFile)
            {
                return;
            }

            TimerEnabled = IoTimer.Enabled;
            IoTimer.Enabled = false;

            // The combo text is a display name added by DisplayModules, so it is a key in
            // m_TempModules.
            DisplayNewTempMod(m_TempModules[TempModelCmb.Text]);

            IoTimer.Enabled = TimerEnabled;
        }

        /// <summary>
        /// Order matters here. Modules are listed first. Selecting the null devices then installs a
        /// module of each kind, so the field list has data and the tick code has modules to call.
        /// Next the aux channels are created, the dialogs are built, and only then is the timer
        /// started. A missing null device closes the window.
        /// </summary>
        private void DocumentWnd_Load(object sender, EventArgs e)
        {
            const string STR_NULL_DEVICE = "(No Device)";

            // This overrides the 200 ms set in the constructor, so a new window starts at
            // CADENCE_MINIMUM, which is 100 ms.
            IoTimer.Interval = CADENCE_MINIMUM;
            GraphCadenceTxt.Text = IoTimer.Interval.ToString();

            if (!DisplayModules()) return;

            if (!TempModelCmb.Items.Contains(STR_NULL_DEVICE))
            {
                MessageBox.Show("Unable to locate default null temperature controller.", "Module Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            TempModelCmb.SelectedItem = STR_NULL_DEVICE;

            if (!LaserModelCmb.Items.Contains(STR_NULL_DEVICE))
            {
                MessageBox.Show("Unable to locate default null laser driver.", "Module Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            LaserModelCmb.SelectedItem = STR_NULL_DEVICE;

            SetAuxInitialConfig();   // Configures whether aux input is differential, and associations.. etc
            InitOpenDlg();
            InitSaveDlg();
            InitDataLogDlg();

            IoTimer.Enabled = true;
        }

        /// <summary>
        /// Fills both model combo boxes and the name-to-module maps from the kit, putting each
        /// module under its kind. Modules of System type are not listed. Returns false after a
        /// message if the kit cannot supply its list.
        /// </summary>
        private bool DisplayModules()
        {
            List<DeviceView> mods;
            DeviceViewType type;

            mods = new List<DeviceView>();
            m_TempModules = new Dictionary<string, DeviceView>();
            m_LaserModules = new Dictionary<string, DeviceView>();
            TempModelCmb.Items.Clear();
            TempImage.Image = null;

            if (!m_KitData.GetModules(ref mods))
            {
                MessageBox.Show("Unable to retrieve a list of the available device modules.", "Module Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (DeviceView vw in mods)
            {
                type = vw.DeviceType;
                switch (type)
                {
                    case DeviceViewType.Temp:
                        TempModelCmb.Items.Add(vw.DisplayName);
                        m_TempModules.Add(vw.DisplayName, vw);
                        break;
                    case DeviceViewType.Laser:
                        LaserModelCmb.Items.Add(vw.DisplayName);
                        m_LaserModules.Add(vw.DisplayName, vw);
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the timer interval, the log path and the keys of the checked rows into m_Config.
        /// For a raw row the key is the "label Raw" name. It always returns true.
        /// </summary>
        protected bool GetGraphConfig()
        {
            m_Config.Cadence = IoTimer.Interval;
            m_Config.LogFileName = LogFilePath;
            m_Config.GraphParams.Clear();
            foreach (ListViewItem vi in GraphFldLst.Items)
            {
                if (vi.Checked)
                {
                    m_Config.GraphParams.Add(vi.Name);
                }
            }

            return true;
        }

        /// <summary>
        /// Swaps the temperature module. The old module gets PreCloseControl, one more device
        /// write, and the release of its IO resources. Then the images are updated, the new module
        /// gets KitData, its resources are allocated under its DeviceType, PostAllocInit runs, its
        /// control replaces the old one on the page, and the field list is rebuilt. The timer is
        /// off throughout and on again at the end.
        /// </summary>
        protected bool DisplayNewTempMod(DeviceView vw)
        {
            List<LResource> iors;
            Image img;

            IoTimer.Enabled = false;
            if (m_TempController != null)
            {
                // PreCloseControl runs before the write, so whatever the module leaves in its
                // outputs when closing reaches the device before its resources are released.
                m_TempController.PreCloseControl();
                m_Device.WriteData();

                // Release the old IO resources if one was already loaded
                iors = new List<LResource>();
                m_TempController.GetIoRequirements(ref iors);
                m_Device.ReleaseIoResourceList(ref iors);
            }

            // The small image goes on the page and makes the picture clickable. An open enlarged
            // window shows the new large image, or closes if there is none.
            if (vw.GetProductImage(out img, ImageTypeEnum.Small))
            {
                TempImage.Image = img;
                TempImage.Cursor = Cursors.Hand;
                if (m_TempImgFrm != null)
                {
                    if (vw.GetProductImage(out img, ImageTypeEnum.Large))
                    {
                        m_TempImgFrm.Picture = img;
                    }
                    else
                    {
                        m_TempImgFrm.Close();
                    }
                }
            }
            else
            {
                TempImage.Image = null;
                TempImage.Cursor = Cursors.Default;
                if (m_TempImgFrm != null)
                {
                    m_TempImgFrm.Close();
                }
            }

            vw.KitData = m_KitData;
            m_TempController = vw;
            
            iors = new List<LResource>();
            vw.GetIoRequirements(ref iors);
            // PostAllocInit runs only after allocation, so the module initializes with its
            // resources in place.
            m_Device.AllocateIoResourceList(ref iors, vw.DeviceType);
            vw.PostAllocInit();

            if (m_TempCtl != null)
            {
                PageTemp.Controls.Remove(m_TempCtl);
            }

            m_TempCtl = vw.GetControl();
            m_TempCtl.Location = new Point(MODPOS_X, MODPOS_Y);
            PageTemp.Controls.Add(m_TempCtl);
            UpdateGraphFldList();
            IoTimer.Enabled = true;

            return true;
        }

        /// <summary>
        /// Does for the laser page what DisplayNewTempMod does for the temperature page, step for
        /// step.
        /// </summary>
        protected bool DisplayNewLaserMod(DeviceView vw)
        {
            List<LResource> iors;
            Image img;

            IoTimer.Enabled = false;
            if (m_LaserDriver != null)
            {
                m_LaserDriver.PreCloseControl();
                m_Device.WriteData();

                // Release the old IO resources if one was already loaded
                iors = new List<LResource>();
                m_LaserDriver.GetIoRequirements(ref iors);
                m_Device.ReleaseIoResourceList(ref iors);
            }

            if (vw.GetProductImage(out img, ImageTypeEnum.Small))
            {
                LaserImage.Image = img;
                LaserImage.Cursor = Cursors.Hand;
                if (m_LaserImgFrm != null)
                {
                    if (vw.GetProductImage(out img, ImageTypeEnum.Large))
                    {
                        m_LaserImgFrm.Picture = img;
                    }
                    else
                    {
                        m_LaserImgFrm.Close();
                    }
                }
            }
            else
            {
                LaserImage.Image = null;
                LaserImage.Cursor = Cursors.Default;
                if (m_LaserImgFrm != null)
                {
                    m_LaserImgFrm.Close();
                }
            }

            vw.KitData = m_KitData;
            m_LaserDriver = vw;

            iors = new List<LResource>();
            vw.GetIoRequirements(ref iors);
            m_Device.AllocateIoResourceList(ref iors, vw.DeviceType);
            vw.PostAllocInit();

            if (m_LaserCtl != null)
            {
                PageLaser.Controls.Remove(m_LaserCtl);
            }
            m_LaserCtl = vw.GetControl();
            m_LaserCtl.Location = new Point(MODPOS_X, MODPOS_Y);
            PageLaser.Controls.Add(m_LaserCtl);
            UpdateGraphFldList();
            IoTimer.Enabled = true;

            return true;
        }

        private void IoTimer_Tick(object sender, EventArgs e)
        {
            bool TempChanged;
            bool LaserChanged;

            // Each tick runs in this order: read inputs, let the modules compute, write outputs,
            // then refresh the display and log. On a read or write failure the timer is stopped
            // before the message box, so no ticks run while it is open. The window then closes
            // with DialogResult.Abort.
            if (!m_Device.ReadData())
            {
                IoTimer.Stop();
                MessageBox.Show("An IO error occurred while attempting to read data from the data acquisition device.", "IO Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            TriggerModules();
            
            if (!m_Device.WriteData())
            {
                IoTimer.Stop();
                MessageBox.Show("An IO error occurred while attempting to write data to the data acquisition device.", "IO Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Both flags are read on every tick. While logging is off, a change in either module
            // rebuilds the field list. That recreates every plot channel, so graph history is
            // dropped. While logging is on, the list is left alone so rows keep matching the log
            // header.
            TempChanged = m_TempController.HasDisplayChanged;
            LaserChanged = m_LaserDriver.HasDisplayChanged;
            if (!GraphEnableChk.Checked)  //  Update and do not lock the fields if we aren't logging data
            {
                if (TempChanged || LaserChanged)
                {
                    UpdateGraphFldList();
                }
            }

            // UpdateAux runs first, so the aux logical values are fresh when UpdateGraphData plots
            // and logs them.
            UpdateAux();
            UpdateGraphData();
        }

        /// <summary>
        /// Reads the aux radios and resource labels into m_Config. Whenever neither Temp nor Laser
        /// is checked, the association is saved as System. The saved descriptions are the resource
        /// labels, so an empty box saves the default label, for example "Aux Input 1". It always
        /// returns true.
        /// </summary>
        protected bool GetAuxConfig()
        {
            if (AuxDiffRad.Checked)
            {
                m_Config.AuxInputMode = AuxInputModeEnum.Differential;
                if (AuxDiffAssoc1TempRad.Checked)
                {
                    m_Config.Aux1Association = DeviceViewType.Temp;
                }
                else if (AuxDiffAssoc1LaserRad.Checked)
                {
                    m_Config.Aux1Association = DeviceViewType.Laser;
                }
                else
                {
                    m_Config.Aux1Association = DeviceViewType.System;
                }
                m_Config.Aux1Desc = AuxAInput.Label;
            }
            else
            {
                m_Config.AuxInputMode = AuxInputModeEnum.SingleEnded;
                if (AuxSEAssoc1TempRad.Checked)
                {
                    m_Config.Aux1Association = DeviceViewType.Temp;
                }
                else if (AuxSEAssoc1LaserRad.Checked)
                {
                    m_Config.Aux1Association = DeviceViewType.Laser;
                }
                else
                {
                    m_Config.Aux1Association = DeviceViewType.System;
                }

                if (AuxSEAssoc2TempRad.Checked)
                {
                    m_Config.Aux2Association = DeviceViewType.Temp;
                }
                else if (AuxSEAssoc2LaserRad.Checked)
                {
                    m_Config.Aux2Association = DeviceViewType.Laser;
                }
                else
                {
                    m_Config.Aux2Association = DeviceViewType.System;
                }
                m_Config.Aux1Desc = AuxAInput.Label;
                m_Config.Aux2Desc = AuxBInput.Label;
            }

            return true;
        }

        /// <summary>
        /// Goes through the AuxIsDifferential setter, which creates the differential channel, sets
        /// the radios and rebuilds the field list.
        /// </summary>
        private void SetAuxInitialConfig()
        {
            AuxIsDifferential = true;
        }

        /// <summary>
        /// Applies the aux section of m_ConfigImport. Only Laser and Temp associations are set
        /// here; a System association leaves those radios as the mode switch set them. Descriptions
        /// are copied into both the differential and the single-ended boxes.
        /// </summary>
        private void SetAuxConfig()
        {
            AuxDiffChanDescTxt.Text = m_ConfigImport.Aux1Desc;
            AuxSEChan1DescTxt.Text = m_ConfigImport.Aux1Desc;
            if (m_ConfigImport.AuxInputMode == AuxInputModeEnum.Differential)
            {
                AuxDiffRad.Checked = true;
            }
            else
            {
                AuxSERad.Checked = true;
                if (m_ConfigImport.Aux1Association == DeviceViewType.Laser)
                {
                    AuxSEAssoc1LaserRad.Checked = true;
                }
                else if (m_ConfigImport.Aux1Association == DeviceViewType.Temp)
                {
                    AuxSEAssoc1TempRad.Checked = true;
                }
                AuxSEChan2DescTxt.Text = m_ConfigImport.Aux2Desc;
                if (m_ConfigImport.Aux2Association == DeviceViewType.Laser)
                {
                    AuxSEAssoc2LaserRad.Checked = true;
                }
                else if (m_ConfigImport.Aux2Association == DeviceViewType.Temp)
                {
                    AuxSEAssoc2TempRad.Checked = true;
                }
            }

            if (m_ConfigImport.Aux1Association == DeviceViewType.Laser)
            {
                AuxDiffAssoc1LaserRad.Checked = true;
            }
            else if (m_ConfigImport.Aux1Association == DeviceViewType.Temp)
            {
                AuxDiffAssoc1TempRad.Checked = true;
            }
        }

        private void UpdateAux()
        {
            double dbl;

            dbl = System.Convert.ToDouble(AuxAInput.IoNode.PhysicalValue);
            AuxAInput.IoNode.LogicalValue = dbl.ToString("N4");

            AuxDiffInTxt.Text = dbl.ToString("N4");
            AuxSEIn1Txt.Text = dbl.ToString("N4");
            if (!AuxIsDifferential)
            {
                dbl = System.Convert.ToDouble(AuxBInput.IoNode.PhysicalValue);
                AuxBInput.IoNode.LogicalValue = dbl.ToString("N4");
                
                AuxSEIn2Txt.Text = dbl.ToString("N4");
            }
        }

        /// <summary>
        /// Builds fresh aux resources for the current mode and allocates them as System-associated;
        /// the association radios can change that later. Differential mode uses one AuxA input with
        /// the DAQmx Differential terminal setting. Single-ended mode uses AuxA and AuxB with the
        /// Rse setting. Both modes use a 0 to 5 V range.
        /// </summary>
        private void CreateAuxChannels()
        {
            List<LResource> iors;

            iors = new List<LResource>();
            AuxAInput = new LResource();
            AuxBInput = new LResource();

            if (AuxIsDifferential)
            {
                AuxAInput.IoFunction = IoFunctionEnum.AuxA;
                AuxAInput.AIMode = NationalInstruments.DAQmx.AITerminalConfiguration.Differential;
                AuxAInput.IoType = IoTypeEnum.AnalogInput;
                AuxAInput.MaxPhysical = 5.0;
                AuxAInput.MinPhysical = 0.0;
                AuxAInput.Label = LABEL_AUXA_DIFF;
                AuxAInput.Description = DESC_AUXA_DIFF;
                iors.Add(AuxAInput);
            }
            else
            {
                AuxAInput.IoFunction = IoFunctionEnum.AuxA;
                AuxAInput.AIMode = NationalInstruments.DAQmx.AITerminalConfiguration.Rse;
                AuxAInput.IoType = IoTypeEnum.AnalogInput;
                AuxAInput.MaxPhysical = 5.0;
                AuxAInput.MinPhysical = 0.0;
                AuxAInput.Label = LABEL_AUXA_SE;
                AuxAInput.Description = DESC_AUXA_SE;

                AuxBInput.IoFunction = IoFunctionEnum.AuxB;
                AuxBInput.AIMode = NationalInstruments.DAQmx.AITerminalConfiguration.Rse;
                AuxBInput.IoType = IoTypeEnum.AnalogInput;
                AuxBInput.MaxPhysical = 5.0;
                AuxBInput.MinPhysical = 0.0;
                AuxBInput.Label = LABEL_AUXB_SE;
                AuxBInput.Description = DESC_AUXB_SE;

                iors.Add(AuxAInput);
                iors.Add(AuxBInput);
            }

            // AuxBInput is not in the list in differential mode. UpdateAux skips it in that mode,
            // and AuxSEAssoc2SystemRad_CheckedChanged checks its IoNode for null.
            m_Device.AllocateIoResourceList(ref iors, DeviceViewType.System);
            AuxAInput.IoNode.PhysicalUnits = "VDC";
            AuxAInput.IoNode.LogicalUnits = "VDC";
            if (!AuxIsDifferential)
            {
                AuxBInput.IoNode.PhysicalUnits = "VDC";
                AuxBInput.IoNode.LogicalUnits = "VDC";
            }
        }

        /// <summary>
        /// Releases the aux resources by handing the device a dictionary keyed by label. Any input
        /// still null, such as both inputs on the very first mode set, is left out.
        /// </summary>
        private void DestroyAuxChannels()
        {
            Dictionary<string, LResource> iors;

            iors = new Dictionary<string, LResource>();
            if (AuxAInput != null)
            {
                iors.Add(AuxAInput.Label, AuxAInput);
            }

            if (AuxBInput != null)
            {
                iors.Add(AuxBInput.Label, AuxBInput);
            }

            m_Device.ReleaseIoResourceList(ref iors);
        }

        /// <summary>
        /// The getter reads the mode from m_Config, so replacing m_Config also changes what it
        /// reports. The setter stores the mode, recreates the channels, shows the matching group,
        /// makes sure each association group has a checked radio, and rebuilds the field list.
        /// </summary>
        private bool AuxIsDifferential
        {
            get
            {
                return m_Config.AuxInputMode == AuxInputModeEnum.Differential ? true : false;
            }
            set
            {
                if (value)
                {
                    m_Config.AuxInputMode = AuxInputModeEnum.Differential;
                    DestroyAuxChannels();
                    CreateAuxChannels();
                    // Checking the radio raises its CheckedChanged only if it was unchecked. That
                    // handler sets this property again. The nested call finds the radio already
                    // checked, so the recursion stops after one level.
                    AuxDiffRad.Checked = true;
                    AuxDiffGrp.Visible = true;
                    AuxSEGrp.Visible = false;

                    if (!AuxDiffAssoc1LaserRad.Checked &&
                        !AuxDiffAssoc1TempRad.Checked &&
                        !AuxDiffAssoc1SystemRad.Checked)
                    {
                        AuxDiffAssoc1SystemRad.Checked = true;
                    }
                }
                else
                {
                    m_Config.AuxInputMode = AuxInputModeEnum.SingleEnded;
                    DestroyAuxChannels();
                    CreateAuxChannels();
                    AuxSERad.Checked = true;
                    AuxDiffGrp.Visible = false;
                    AuxSEGrp.Visible = true;

                    // Validate selections for association groups
                    if (!AuxSEAssoc1LaserRad.Checked &&
                        !AuxSEAssoc1TempRad.Checked &&
                        !AuxSEAssoc1SystemRad.Checked)
                    {
                        AuxSEAssoc1SystemRad.Checked = true;
                    }
                    if (!AuxSEAssoc2LaserRad.Checked &&
                        !AuxSEAssoc2TempRad.Checked &&
                        !AuxSEAssoc2SystemRad.Checked)
                    {
                        AuxSEAssoc2SystemRad.Checked = true;
                    }
                }
                UpdateGraphFldList();
            }
        }

        /// <summary>
        /// Before switching modes, the single-ended side is reset. Clearing its boxes fires their
        /// TextChanged handlers, which give the current aux resources their default labels. Both of
        /// its associations become Not Associated.
        /// </summary>
        private void AuxDiffRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxDiffRad.Checked)
            {
                AuxSEChan1DescTxt.Text = "";
                AuxSEChan2DescTxt.Text = "";

                AuxSEAssoc1SystemRad.Checked = true;
                AuxSEAssoc2SystemRad.Checked = true;

                AuxIsDifferential = true;
            }
        }

        /// <summary>
        /// The mirror of AuxDiffRad_CheckedChanged: the differential description is cleared and its
        /// association reset before switching to single-ended.
        /// </summary>
        private void AuxSERad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSERad.Checked)
            {
                AuxDiffChanDescTxt.Text = "";
                
                AuxDiffAssoc1SystemRad.Checked = true;

                AuxIsDifferential = false;
            }
        }

        /// <summary>
        /// Each association handler acts only when its radio becomes checked, not when it is
        /// unchecked. It sets the resource's ModuleType, which decides the row color, the plot the
        /// field goes to, and whether a plot channel exists. It then rebuilds the list so all three
        /// change together.
        /// </summary>
        private void AuxDiffAssoc1TempRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxDiffAssoc1TempRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.Temp;
                UpdateGraphFldList();
            }
        }

        private void AuxDiffAssoc1LaserRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxDiffAssoc1LaserRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.Laser;
                UpdateGraphFldList();
            }
        }

        private void AuxDiffAssoc1SystemRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxDiffAssoc1SystemRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.System;
                UpdateGraphFldList();
            }
        }

        private void AuxSEAssoc1TempRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc1TempRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.Temp;
                UpdateGraphFldList();
            }
        }

        private void AuxSEAssoc1LaserRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc1LaserRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.Laser;
                UpdateGraphFldList();
            }
        }

        private void AuxSEAssoc1SystemRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc1SystemRad.Checked)
            {
                AuxAInput.IoNode.ModuleType = DeviceViewType.System;
                UpdateGraphFldList();
            }
        }

        private void AuxSEAssoc2TempRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc2TempRad.Checked)
            {
                AuxBInput.IoNode.ModuleType = DeviceViewType.Temp;
                UpdateGraphFldList();
            }
        }

        private void AuxSEAssoc2LaserRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc2LaserRad.Checked)
            {
                AuxBInput.IoNode.ModuleType = DeviceViewType.Laser;
                UpdateGraphFldList();
            }
        }

        /// <summary>
        /// Guarded by a null check on IoNode, because this radio is also checked while AuxBInput
        /// has not been allocated.
        /// </summary>
        private void AuxSEAssoc2SystemRad_CheckedChanged(object sender, EventArgs e)
        {
            if (AuxSEAssoc2SystemRad.Checked)
            {
                if (AuxBInput.IoNode != null)
                {
                    AuxBInput.IoNode.ModuleType = DeviceViewType.System;
                    UpdateGraphFldList();
                }
            }
        }

        /// <summary>
        /// The temperature module runs first and the laser driver second, both on the same
        /// m_Interlock. So the laser driver sees the value the temperature module just left. An
        /// exception from either module ends this step for the tick without a message; the tick
        /// still writes and refreshes.
        /// </summary>
        private void TriggerModules()
        {
            try
            {
                // Main IO code tied to the timer
                if (m_TempController != null)
                {
                    m_TempController.StartIO(ref m_Interlock);
                }
                Interlock = m_Interlock;

                if (m_LaserDriver != null)
                {
                    m_LaserDriver.StartIO(ref m_Interlock);
                }
                Interlock = m_Interlock;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plots every checked field and, while logging, writes one tab-separated row. The row
        /// starts with the OLE Automation date of now, followed by each checked value in sorted
        /// resource order: logical first, then raw. For example, with rows "A" and "B Raw" checked,
        /// a line reads "&lt;date&gt;\t&lt;A value&gt;\t&lt;B raw value&gt;". Any exception
        /// unchecks logging, which closes the file, and then shows a message.
        /// </summary>
        private void UpdateGraphData()
        {
            Dictionary<string, LResource> iors;

            iors = new Dictionary<string, LResource>();
            // Rows are not written while the overwrite prompt is up, because the file has not been
            // created yet.
            bool LogData = GraphEnableChk.Checked && !m_PromptingUserForLogConfirm;

            m_Device.GetResourceList(ref iors);
            try
            {
                if (LogData)
                {
                    m_LogFile.Write(DateTime.Now.ToOADate());
                }

                // Sorted as UpdateGraphFldList sorts the fields, so each value stands under its
                // header column.
                foreach (KeyValuePair<string, LResource> pair in new SortedDictionary<string, LResource>(iors))
                {
                    LResource ior;
                    string txt;
                    bool IsSelected;

                    ior = pair.Value;

                    // Condition on post-conversion measurements
                    txt = UpdateGraphDataField(ior, false, out IsSelected);
                    if (IsSelected)
                    {
                        if (LogData)
                        {
                            m_LogFile.Write(string.Format("\t{0}", txt));
                        }
                    }

                    // Then the raw measurements, except for the aux inputs
                    if (ior.IoFunction != IoFunctionEnum.AuxA &&
                        ior.IoFunction != IoFunctionEnum.AuxB)
                    {
                        txt = UpdateGraphDataField(ior, true, out IsSelected);
                        if (IsSelected)
                        {
                            if (LogData)
                            {
                                m_LogFile.Write(string.Format("\t{0}", txt));
                            }
                        }
                    }
                }

                if (LogData)
                {
                    m_LogFile.WriteLine();
                }
            }
            catch
            {
                GraphEnableChk.Checked = false;
                MessageBox.Show(this, "An IO error occurred writing to the log file.  Data logging has been stopped.", "IO Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string UpdateGraphDataField(LResource ior, bool raw, out bool IsSelected)
        {
            string txt;
            double v;

            txt = "";
            if (!raw)
            {
                ListViewItem liQty;

                liQty = GraphFldLst.Items[ior.Label];
                liQty.SubItems[SUBITEM_QTY].Text = CreateIORString(ior.IoNode, false);

                txt = ior.IoNode.LogicalValue.ToString();
                v = System.Convert.ToDouble(ior.IoNode.LogicalValue);
                if (liQty.Checked)
                {
                    IsSelected = true;
                    Iocomp.Instrumentation.Plotting.Plot UpdatePlot;

                    if (ior.IoNode.ModuleType == DeviceViewType.Laser)
                    {
                        UpdatePlot = GraphLaserPlot;
                    }
                    else if (ior.IoNode.ModuleType == DeviceViewType.Temp)
                    {
                        UpdatePlot = GraphTempPlot;
                    }
                    else
                    {
                        UpdatePlot = null;
                    }

                    if (UpdatePlot != null)
                    {
                        Iocomp.Classes.PlotChannelTrace trace;

                        trace = (Iocomp.Classes.PlotChannelTrace)UpdatePlot.Channels[ior.Label];
                        trace.AddYNow(v);
                    }
                }
                else
                {
                    IsSelected = false;
                }
            }
            else
            {
                string RawLbl;
                ListViewItem liRaw;

                RawLbl = string.Format(RAW_FIELD_FORMAT, ior.Label);
                liRaw = GraphFldLst.Items[RawLbl];
                liRaw.SubItems[SUBITEM_QTY].Text = CreateIORString(ior.IoNode, true);

                txt = ior.IoNode.PhysicalValue.ToString();
                v = System.Convert.ToDouble(ior.IoNode.PhysicalValue);
                if (liRaw.Checked)
                {
                    IsSelected = true;
                    Iocomp.Instrumentation.Plotting.Plot UpdatePlot;

                    if (ior.IoNode.ModuleType == DeviceViewType.Temp)
                    {

                        UpdatePlot = GraphTempPlot;
                    }
                    else if (ior.IoNode.ModuleType == DeviceViewType.Laser)
                    {
                        UpdatePlot = GraphLaserPlot;
                    }
                    else
                    {
                        UpdatePlot = null;
                    }

                    if (UpdatePlot != null)
                    {
                        Iocomp.Classes.PlotChannelTrace trace;

                        trace = (Iocomp.Classes.PlotChannelTrace)UpdatePlot.Channels[RawLbl];
                        trace.AddYNow(v);
                    }
                }
                else
                {
                    IsSelected = false;
                }
            }

            return txt;
        }

        /// <summary>
        /// Rebuilds the field list and both plots from the device's resources in sorted key order.
        /// Checked rows are remembered by text, every row and channel is removed, and plot history
        /// is cleared. Then each resource gets a value row, a raw row unless it is an aux input,
        /// its color, value column, description and a hidden channel. Finally the rows whose text
        /// was checked before are checked again. A renamed field therefore comes back unchecked.
        /// </summary>
        public void UpdateGraphFldList()
        {
            SortedDictionary<string, LResource> iors;
            Dictionary<string, LResource> mapIor;
            List<string> enabled;

            // The timer is paused so no tick looks up rows or channels halfway through the
            // rebuild. Its previous state is then restored.
            bool TimerEnabled = IoTimer.Enabled;
            IoTimer.Enabled = false;

            mapIor = new Dictionary<string, LResource>();
            m_Device.GetResourceList(ref mapIor);
            iors = new SortedDictionary<string, LResource>(mapIor);

            enabled = new List<string>();
            foreach (ListViewItem lvi in GraphFldLst.Items)
            {
                if (lvi.Checked)
                {
                    enabled.Add(lvi.Text);
                }
            }
            GraphFldLst.Items.Clear();

            GraphTempPlot.ClearAllData();
            GraphTempPlot.Channels.Clear();
            GraphLaserPlot.ClearAllData();
            GraphLaserPlot.Channels.Clear();

            foreach (KeyValuePair<string, LResource> pair in iors)
            {
                LResource ior;
                string RawLbl;
                ListViewItem lvi, lviRaw;
                bool IoPlotRaw;

                ior = pair.Value;
                RawLbl = string.Format(RAW_FIELD_FORMAT, ior.Label);
                lvi = GraphFldLst.Items.Add(ior.Label);
                IoPlotRaw = ior.IoFunction != IoFunctionEnum.AuxA && ior.IoFunction != IoFunctionEnum.AuxB;
                lviRaw = null;
                if (IoPlotRaw)
                {
                    lviRaw = GraphFldLst.Items.Add(RawLbl);
                }

                switch (ior.IoNode.ModuleType)
                {
                    case DeviceViewType.Temp:
                        lvi.BackColor = COLORBG_TEMP;
                        break;
                    case DeviceViewType.Laser:
                        lvi.BackColor = COLORBG_LASER;
                        break;
                    case DeviceViewType.System:
                        lvi.BackColor = COLORBG_SYSTEM;
                        break;
                }

                if (IoPlotRaw)
                {
                    lviRaw.BackColor = lvi.BackColor;
                }

                lvi.Name = ior.Label;
                if (IoPlotRaw)
                {
                    lviRaw.Name = RawLbl;
                }

                ListViewItem.ListViewSubItem subItem;
                subItem = lvi.SubItems.Add(CreateIORString(ior.IoNode, false));
                subItem.Name = SUBITEM_QTY;
                if (IoPlotRaw)
                {
                    subItem = lviRaw.SubItems.Add(CreateIORString(ior.IoNode, true));
                    subItem.Name = SUBITEM_QTY;
                }
                
                lvi.SubItems.Add(ior.Description);

                if (IoPlotRaw)
                {
                    lviRaw.SubItems.Add(ior.Description + " (raw value)");
                }

                // Channels are created before the re-check below, because checking a row raises
                // ItemChecked, which looks the channel up by the row's name.
                GraphCreatePlot(ior, false);
                if (IoPlotRaw)
                {
                    GraphCreatePlot(ior, true);
                }
                
                if (enabled.Contains(ior.Label))
                {
                    lvi.Checked = true;
                }

                if (IoPlotRaw && enabled.Contains(RawLbl))
                {
                    lviRaw.Checked = true;
                }
            }

            IoTimer.Enabled = TimerEnabled;
        }

        /// <summary>
        /// Adds a hidden, disabled trace named like the field's row, so ItemChecked and
        /// UpdateGraphDataField can find it by that name. Fields of System type get no trace. The
        /// axis and legend names match those defined on both plots. A capacity of 256 points at a
        /// 100 ms period holds about 25.6 s per trace.
        /// </summary>
        private void GraphCreatePlot(LResource Qty, bool Raw)
        {
            const string XAXIS_LASER = "Time";
            const string XAXIS_TEMP = "Time";
            const string YAXIS_LASER = "Current";
            const string YAXIS_TEMP = "Temp";
            const string LEGEND = "LegendMain";

            Iocomp.Classes.PlotChannelTrace Channel;
            Iocomp.Instrumentation.Plotting.Plot GraphPanel;
            Channel = new Iocomp.Classes.PlotChannelTrace();
            GraphPanel = null;

            // Assign the axis labels and rescale them if necessary
            if (Qty.IoNode.ModuleType == DeviceViewType.Temp)
            {
                Channel.XAxisName = XAXIS_TEMP;
                Channel.YAxisName = YAXIS_TEMP;
                GraphPanel = GraphTempPlot;
            }
            else if (Qty.IoNode.ModuleType == DeviceViewType.Laser)
            {
                Channel.XAxisName = XAXIS_LASER;
                Channel.YAxisName = YAXIS_LASER;
                GraphPanel = GraphLaserPlot;
            }
            else
            {
                return;
            }

            if (Raw)
            {
                Channel.Name = string.Format(RAW_FIELD_FORMAT, Qty.Label);
            }
            else
            {
                Channel.Name = Qty.Label;
            }
            Channel.Enabled = false;
            Channel.Visible = false;
            Channel.VisibleInLegend = false;
            Channel.UserCanEdit = false;    //  This lets the user right-click the plot and edit its aspect, and since they can get in a weird state this keeps folks out of trouble
            Channel.LegendName = LEGEND;
            Channel.Capacity = 256;
            Channel.Trace.Thickness = 1.0;
            Channel.Trace.Visible = true;
            Channel.Trace.Style = Iocomp.Types.PlotPenStyle.Solid;

            GraphPanel.Channels.Add(Channel);
        }

        /// <summary>
        /// For example, a logical value 2.5000 with units "VDC" gives "2.5000 VDC", and the value
        /// alone when there are no logical units. Raw text always has the form "value units".
        /// </summary>
        private string CreateIORString(PResource ior, bool raw)
        {
            if (!raw)
            {
                if (ior.LogicalUnits.Length != 0)
                {
                    return string.Format("{0} {1}", ior.LogicalValue, ior.LogicalUnits);
                }
                else
                {
                    return string.Format("{0}", ior.LogicalValue);
                }
            }

            return string.Format("{0} {1}", ior.PhysicalValue, ior.PhysicalUnits);
        }

        /// <summary>
        /// Always goes through Save As, so the user picks a file each time.
        /// </summary>
        private void SaveConfigBtn_Click(object sender, EventArgs e)
        {
            SaveConfigAs();
        }

        private void LoadConfigBtn_Click(object sender, EventArgs e)
        {
            LoadConfig();
        }
        #endregion

        /// <summary>
        /// Creates the log file and writes its header: "DateTime", then the text of each checked
        /// row in list order, separated by tabs. IoError stays false when the user refuses the
        /// overwrite prompt. It becomes true once the code passes that point, so the caller can
        /// tell a refusal from a failed create. StreamWriter replaces the file's contents.
        /// </summary>
        private bool CreateDataLogFile(ref bool IoError)
        {
            try
            {
                string Hdr = "DateTime";
                List<string> flds;

                IoError = false;

                // Prompt to overwrite
                if (File.Exists(LogFilePath) && m_PromptOverwriteLogFile)
                {
                    string Msg;
                    DialogResult res;

                    Msg = "The specified log file already exists.  Do you want to overwrite it?";
                    res = MessageBox.Show(this, Msg, "Confirm File Overwrite", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res == DialogResult.No)
                    {
                        return false;
                    }
                }

                IoError = true;
                
                // Populate the header information
                flds = new List<string>();
                GetSelectedFields(flds);
                foreach (string name in flds)
                {
                    if (Hdr.Length == 0)
                    {
                        Hdr = name;
                    }
                    else
                    {
                        Hdr += string.Format("\t{0}", name);
                    }
                }
                
                // Create the log file
                m_LogFile = new StreamWriter(LogFilePath);
                m_LogFile.WriteLine(Hdr);
            }
            catch
            {
                m_LogFile = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turning logging on creates the file. On failure it unchecks the box, which re-enters
        /// this handler through the off branch to re-enable the controls, and reports only real IO
        /// errors. Turning it off closes the file and restores the overwrite prompt. The log is
        /// also turned off this way when UpdateGraphData catches an error.
        /// </summary>
        private void GraphEnableChk_CheckedChanged(object sender, EventArgs e)
        {
            bool enable;

            if (GraphEnableChk.Checked)
            {
                bool IoError;

                m_PromptingUserForLogConfirm = true;

                IoError = false;
                if (!CreateDataLogFile(ref IoError))
                {
                    GraphEnableChk.Checked = false;
                    m_PromptingUserForLogConfirm = false;
                    if (IoError)
                    {
                        MessageBox.Show("Unable to create the data file.  Please make sure that the specified file\nis in a location that you have write/create access to, and try again.  If\nthe problem continues, please contact Northbeam Instruments for furtherassistance.", "Data File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return;
                }

                m_PromptingUserForLogConfirm = false;
            }
            else
            {
                if (m_LogFile != null)
                {
                    try
                    {
                        m_LogFile.Close();
                    }
                    catch
                    {
                    }
                    m_LogFile = null;

                    m_PromptOverwriteLogFile = true;
                }
            }

            // While logging, the model, aux mode, aux description, field and file choices are
            // locked, and both modules lock their data dimensions. This keeps each row matching
            // the header.
            enable = !GraphEnableChk.Checked;
            TempModelCmb.Enabled = enable;
            LaserModelCmb.Enabled = enable;
            AuxDiffRad.Enabled = enable;
            AuxSERad.Enabled = enable;
            AuxDiffChanDescTxt.Enabled = enable;
            AuxSEChan1DescTxt.Enabled = enable;
            AuxSEChan2DescTxt.Enabled = enable;
            BrowseBtn.Enabled = enable;
            GraphFldLst.Enabled = enable;
            LoadConfigBtn.Enabled = enable;
            m_TempController.LockDataDimensions = GraphEnableChk.Checked;
            m_LaserDriver.LockDataDimensions = GraphEnableChk.Checked;
        }

        /// <summary>
        /// The timer is paused while the modal dialog is open and started again afterwards,
        /// whatever it was before. A chosen file skips the later overwrite prompt, because this
        /// dialog has OverwritePrompt set.
        /// </summary>
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            DialogResult res;

            IoTimer.Enabled = false;
            res = DataDlg.ShowDialog(this);
            IoTimer.Enabled = true;

            if (res == DialogResult.OK)
            {
                LogFilePath = DataDlg.FileName;
                m_PromptOverwriteLogFile = false;
            }
        }

        /// <summary>
        /// Defaults to .txt files in the user's Documents folder and asks before overwriting an
        /// existing file.
        /// </summary>
        private void InitDataLogDlg()
        {
            DataDlg = new SaveFileDialog();
            DataDlg.AddExtension = true;
            DataDlg.DefaultExt = ".txt";
            DataDlg.Filter = "Text Data File (*.txt)|*.txt|All Files (*.*)|*.*||";
            DataDlg.FilterIndex = 1;
            if (DataDlg.InitialDirectory == "")
            {
                DataDlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            DataDlg.OverwritePrompt = true;
            DataDlg.ValidateNames = true;
            DataDlg.CheckPathExists = true;
            DataDlg.Title = "Select Output Data File";
        }

        /// <summary>
        /// The getter returns the path box's text. The setter accepts a path only if its directory
        /// exists, and then enables the logging checkbox. A bare name such as "log.txt" has an
        /// empty directory part, so it is refused. A path that cannot be parsed is caught and
        /// refused the same way.
        /// </summary>
        protected string LogFilePath
        {
            get
            {
                return LogFilePathTxt.Text;
            }
            set
            {
                string CurrentDir;

                try
                {
                    CurrentDir = Path.GetDirectoryName(value);
                    if (!Directory.Exists(CurrentDir))
                    {
                        GraphEnableChk.Enabled = false;
                        return;
                    }
                    
                    LogFilePathTxt.Text = value;
                    GraphEnableChk.Enabled = true;
                }
                catch
                {
                    GraphEnableChk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The plot is chosen from the row's background color. Rows of System color match neither
        /// plot, so no channel is looked up for them. Checking a row shows its trace and legend
        /// entry. Unchecking also clears the trace's data.
        /// </summary>
        private void GraphFldLst_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            Iocomp.Instrumentation.Plotting.Plot ModPlot;

            ModPlot = null;
            if (e.Item.BackColor == COLORBG_TEMP)
            {
                ModPlot = GraphTempPlot;
            }
            else if (e.Item.BackColor == COLORBG_LASER)
            {
                ModPlot = GraphLaserPlot;
            }

            if (e.Item.Checked)
            {
                if (ModPlot != null)
                {
                    Iocomp.Classes.PlotChannelBase cbase;

                    cbase = ModPlot.Channels[e.Item.Name];
                    cbase.VisibleInLegend = true;
                    cbase.Visible = true;
                    cbase.Enabled = true;
                }
            }
            else
            {
                if (ModPlot != null)
                {
                    Iocomp.Classes.PlotChannelBase cbase;

                    cbase = ModPlot.Channels[e.Item.Name];
                    cbase.Clear();
                    cbase.VisibleInLegend = false;
                    cbase.Visible = false;
                    cbase.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks every row whose text matches a given name. It never unchecks rows, and names with
        /// no matching row are ignored.
        /// </summary>
        public void SetSelectedFields(IList<string> flds)
        {
            foreach (string s in flds)
            {
                foreach (ListViewItem lvi in GraphFldLst.Items)
                {
                    if (lvi.Text == s)
                    {
                        lvi.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the text of each checked row in list order without clearing the caller's list.
        /// CreateDataLogFile builds the log header from this.
        /// </summary>
        public void GetSelectedFields(IList<string> flds)
        {
            foreach (ListViewItem lvi in GraphFldLst.Items)
            {
                if (lvi.Checked)
                {
                    flds.Add(lvi.Text);
                }
            }
        }

        /// <summary>
        /// Unlike the temperature handler, this one does not save the timer state, so the timer is
        /// running after every laser swap.
        /// </summary>
        private void LaserModelCmb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (IsLoadingFromFile)
            {
                return;
            }

            DisplayNewLaserMod(m_LaserModules[LaserModelCmb.Text]);
        }

        /// <summary>
        /// Keeps one enlarged window per module kind. The first click creates it if the module has
        /// a large image and does nothing otherwise. Later clicks show, raise and restore the
        /// existing window.
        /// </summary>
        private void TempImage_Click(object sender, EventArgs e)
        {
            if (m_TempImgFrm == null)
            {
                Image img;

                if (!m_TempController.GetProductImage(out img, ImageTypeEnum.Large))
                {
                    return;
                }
                m_TempImgFrm = new LargeImageForm();

                m_TempImgFrm.Picture = img;
                m_TempImgFrm.ImageType = LargeImageForm.ImgTypeEnum.ImageTypeTemp;
                m_TempImgFrm.UsbKitParentForm = this;
                m_TempImgFrm.MdiParent = MdiParent;
                m_TempImgFrm.Show();
            }
            else
            {
                m_TempImgFrm.Show();
                m_TempImgFrm.BringToFront();
                m_TempImgFrm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Same behavior as TempImage_Click, for the laser driver's image window.
        /// </summary>
        private void LaserImage_Click(object sender, EventArgs e)
        {
            if (m_LaserImgFrm == null)
            {
                Image img;

                if (!m_LaserDriver.GetProductImage(out img, ImageTypeEnum.Large))
                {
                    return;
                }
                m_LaserImgFrm = new LargeImageForm();

                m_LaserImgFrm.Picture = img;
                m_LaserImgFrm.ImageType = LargeImageForm.ImgTypeEnum.ImageTyeLaser;
                m_LaserImgFrm.UsbKitParentForm = this;
                m_LaserImgFrm.MdiParent = MdiParent;
                m_LaserImgFrm.Show();
            }
            else
            {
                m_LaserImgFrm.Show();
                m_LaserImgFrm.BringToFront();
                m_LaserImgFrm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Clears the plotted points only. Channels, checked rows and the log file are left
        /// unchanged.
        /// </summary>
        private void GraphResetBtn_Click(object sender, EventArgs e)
        {
            GraphTempPlot.ClearAllData();
            GraphLaserPlot.ClearAllData();
        }

        /// <summary>
        /// Shuts down in this order: image windows, then PreCloseControl on each module, then one
        /// final device write so their closing outputs reach the hardware, then the device is
        /// closed and the log flushed and closed. The cast requires the window's MDI parent to be
        /// an MDIParentWnd.
        /// </summary>
        private void DocumentWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_LaserImgFrm != null)
            {
                m_LaserImgFrm.Close();
            }

            if (m_TempImgFrm != null)
            {
                m_TempImgFrm.Close();
            }

            bool TempHasDevice = false;
            bool LaserHasDevice = false;

            if (m_LaserDriver != null)
            {
                m_LaserDriver.PreCloseControl();
                LaserHasDevice = true;
            }
            if (m_TempController != null)
            {
                m_TempController.PreCloseControl();
                TempHasDevice = true;
            }

            if ( TempHasDevice || LaserHasDevice )
            {
                m_Device.WriteData();
            }

            m_Device.CloseDaq();
            if (m_LogFile != null)
            {
                try
                {
                    m_LogFile.Close();
                }
                catch
                { 
                }
                m_LogFile = null;
            }

            ((MDIParentWnd)this.MdiParent).StatusMessage = "";
        }

        /// <summary>
        /// The trimmed text becomes the resource label, or the default when blank; for example, "
        /// Probe " becomes "Probe". The label names the row and channel, so the list is rebuilt,
        /// and a checked row comes back unchecked under its new name.
        /// </summary>
        private void AuxDiffChanDescTxt_TextChanged(object sender, EventArgs e)
        {
            if (AuxDiffChanDescTxt.Text.Trim().Length == 0)
            {
                AuxAInput.Label = LABEL_AUXA_DIFF;
            }
            else
            {
                AuxAInput.Label = AuxDiffChanDescTxt.Text.Trim();
            }
            UpdateGraphFldList();
        }

        /// <summary>
        /// A blank box restores the default label. Text exactly equal to input B's label turns the
        /// box red and changes nothing, so the two single-ended fields never share a name from this
        /// box. Otherwise the untrimmed text becomes the label and the list is rebuilt. For
        /// example, typing "Aux Input 2" while B keeps its default label is refused.
        /// </summary>
        private void AuxSEChan1DescTxt_TextChanged(object sender, EventArgs e)
        {
            if (AuxSEChan1DescTxt.Text.Trim().Length == 0)
            {
                AuxAInput.Label = LABEL_AUXA_SE;
            }
            else
            {
                if (AuxSEChan1DescTxt.Text == AuxBInput.Label)
                {
                    AuxSEChan1DescTxt.BackColor = Color.Red;
                    AuxSEChan1DescTxt.ForeColor = Color.White;
                    return;
                }
                else
                {
                    if (AuxSEChan1DescTxt.BackColor != SystemColors.Window)
                    {
                        AuxSEChan1DescTxt.BackColor = SystemColors.Window;
                        AuxSEChan1DescTxt.ForeColor = SystemColors.WindowText;
                    }
                    AuxAInput.Label = AuxSEChan1DescTxt.Text;
                }
            }
            UpdateGraphFldList();
        }

        /// <summary>
        /// The mirror of AuxSEChan1DescTxt_TextChanged for input B, compared against input A's
        /// label.
        /// </summary>
        private void AuxSEChan2DescTxt_TextChanged(object sender, EventArgs e)
        {
            if (AuxSEChan2DescTxt.Text.Trim().Length == 0)
            {
                AuxBInput.Label = LABEL_AUXB_SE;
            }
            else
            {
                if (AuxSEChan2DescTxt.Text == AuxAInput.Label)
                {
                    AuxSEChan2DescTxt.BackColor = Color.Red;
                    AuxSEChan2DescTxt.ForeColor = Color.White;
                    return;
                }
                else
                {
                    if (AuxSEChan2DescTxt.BackColor != SystemColors.Window)
                    {
                        AuxSEChan2DescTxt.BackColor = SystemColors.Window;
                        AuxSEChan2DescTxt.ForeColor = SystemColors.WindowText;
                    }
                    AuxBInput.Label = AuxSEChan2DescTxt.Text;
                }
            }
            UpdateGraphFldList();
        }

        /// <summary>
        /// Status text prefers the current config's file, then the last imported file, and
        /// otherwise shows a placeholder. SaveConfig and LoadConfig call this directly so the
        /// status updates without waiting for the window to be activated.
        /// </summary>
        private void DocumentWnd_Activated(object sender, EventArgs e)
        {
            string Desc;

            Desc = "(Not associated with a configuration file)";
            if (File.Exists(m_Config.ConfigFileName))
            {
                Desc = m_Config.ConfigFileName;
            }
            else if (m_ConfigImport != null)
            {
                if (File.Exists(m_ConfigImport.ConfigFileName))
                {
                    Desc = m_ConfigImport.ConfigFileName;
                }
            }

            ((MDIParentWnd)this.MdiParent).StatusMessage = Desc;
        }
    }
}
