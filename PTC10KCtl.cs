/*
 * Binds a PTC10K module to a panel of jumper, sensor-calibration, setpoint, limit and monitor
 * controls. ApplyConfig loads a saved configuration into both the controls and the module, and
 * HandleIO refreshes the readouts from the module. UIUseCal is the hinge: the four TempInput
 * fields and the four InputChanged handlers read and write the module as temperatures while
 * calibration is on, and as raw volts otherwise. Radio and button handlers write jumper sources,
 * the output enable and sensor profiles straight to the module.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Generic user control for controlling a UIO device.
    /// </summary>
    public partial class PTC10KCtl : UserControl
    {
        /// <summary>
        /// Placeholder kept as the first combo item; selecting it, or an empty combo, means no
        /// calibration.
        /// </summary>
        private const string SENSOR_NOCAL = "(None)";
        /// <summary>
        /// Used both for the TempInput precision and for the "N" format in HandleIO, so the edit
        /// fields and the readouts show the same number of decimals.
        /// </summary>
        private const int DISPLAY_PRECISION = 3;
        private PTC10K Module;
        /// <summary>
        /// Maps each sensor name shown in the combo to its profile; rebuilt from scratch on every
        /// list refresh.
        /// </summary>
        private Dictionary<string, TempSensor> SensorList;

        public PTC10KCtl(PTC10K ParentModule)
        {
            // Must run first so the designer-created inputs exist before the module and precision
            // are assigned.
            InitializeComponent();

            this.Module = ParentModule;
            this.TrimpotInp.Module = this.Module;
            this.SetpointInp.Module = this.Module;
            this.TLimHighInp.Module = this.Module;
            this.TLimLowInp.Module = this.Module;

            // Overrides the designer's precision of 4 with DISPLAY_PRECISION.
            this.TrimpotInp.Precision = DISPLAY_PRECISION;
            this.SetpointInp.Precision = DISPLAY_PRECISION;
            this.TLimHighInp.Precision = DISPLAY_PRECISION;
            this.TLimLowInp.Precision = DISPLAY_PRECISION;
        }

        /// <summary>
        /// Initializes controller display and device with a preconfigured state.
        /// </summary>
        public void ApplyConfig(PTC10KCfg Config)
        {
            // Fills the combo first so the Contains check below sees the current sensor files.
            UIUpdateSensorList();

            // Select the sensor
            bool useCal = (Config.UseCalibration == true) && (SensorCmb.Items.Contains(Config.Sensor));
            // A configured sensor that is no longer listed falls back to the placeholder, and all
            // values below are then treated as volts.
            if (useCal)
                SensorCmb.SelectedItem = Config.Sensor;
            else
                SensorCmb.SelectedItem = PTC10KCtl.SENSOR_NOCAL;
            // Called directly because SelectedIndexChanged fires only when the index actually
            // changes.
            UIUseCal(useCal);

            if (Config.SetSource == PTCSourceEnum.Internal)
                SetIntRad.Checked = true;
            else
                SetExtRad.Checked = true;

            // Config values are taken as degrees only while calibration is in use, else as raw volts.
            if (useCal)
                TrimpotInp.Temperature = Config.Trimpot;
            else
                TrimpotInp.Voltage = Config.Trimpot;
            // Each value is also written to the module directly, in the same units chosen for its
            // input.
            Module.Trimpot = Config.Trimpot;

            if (useCal)
                SetpointInp.Temperature = Config.Setpoint;
            else
                SetpointInp.Voltage = Config.Setpoint;
            Module.Setpoint = Config.Setpoint;

            if (Config.EnableSource == PTCSourceEnum.Internal)
                EnableIntRad.Checked = true;
            else
                EnableExtRad.Checked = true;

            if (Config.Enabled)
                EnableRad.Checked = true;
            else
                DisableRad.Checked = true;
            // A radio already checked raises no event, so the module is set here too.
            Module.Enabled = Config.Enabled;

            if (useCal)
                TLimHighInp.Temperature = Config.TempLimitHigh;
            else
                TLimHighInp.Voltage = Config.TempLimitHigh;
            Module.TempLimitHigh = Config.TempLimitHigh;

            if (useCal)
                TLimLowInp.Temperature = Config.TempLimitLow;
            else
                TLimLowInp.Voltage = Config.TempLimitLow;
            Module.TempLimitLow = Config.TempLimitLow;

        }

        /// <summary>
        /// Updates the user interface with the latest state information.
        /// </summary>
        public void HandleIO()
        {
            // With DISPLAY_PRECISION 3 this gives "N3", so 1234.5678 shows as "1,234.568" under a
            // culture using comma grouping.
            string printFormat = string.Format("N{0}", DISPLAY_PRECISION);

            ActVMonTxt.Text = Module.ActualRaw.ToString(printFormat);
            // The temperature box is hidden when calibration is off, so only the raw voltage is
            // refreshed then.
            if (Module.UseCalibration == true)
                ActTMonTxt.Text = Module.Actual.ToString(printFormat);
        }

        private void SensorCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            UIUseCal(IsSensorCalSelected == true);
        }

        private bool IsSensorCalSelected
        {
            // True only for a real sensor name, never for the placeholder or an empty selection.
            get { return !(string.IsNullOrEmpty(SensorCmb.Text) || SensorCmb.Text == PTC10KCtl.SENSOR_NOCAL); }
        }

        private void SensorCmb_DropDown(object sender, EventArgs e)
        {
            // Re-enumerates each time the list opens, so new or renamed profiles show up without
            // reopening the control.
            UIUpdateSensorList();
        }

        private void UIUpdateSensorList()
        {
            List<TempSensor> list = new List<TempSensor>();
            // Remembered so the choice can be restored after the items are rebuilt.
            string sel = (string)SensorCmb.SelectedItem;

            if (Module.GetSensorList(list) == false)
            {
                MessageBox.Show("Unable to retrieve sensor list.",
                    "Enumeration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the old items and dictionary are left untouched.
                return;
            }

            SensorList = new Dictionary<string, TempSensor>();
            SensorCmb.Items.Clear();
            SensorCmb.Items.Add(PTC10KCtl.SENSOR_NOCAL);
            foreach (TempSensor ts in list)
            {
                SensorCmb.Items.Add(ts.Name);
                // Names key the dictionary, so two sensors sharing a name make Add throw an
                // ArgumentException.
                SensorList.Add(ts.Name, ts);
            }
            SensorCmb.SelectedItem = sel;
        }

        /// <summary>
        /// Limits and the setpoint are read as volts under the old mode and written back under the
        /// new one, so they keep their voltage across the switch.
        /// </summary>
        private void UIUseCal(bool Cal)
        {
            // FromTemp runs before UseCalibration changes, so these are the volts under the old
            // mode.
            double VMax = Module.FromTemp(Module.TempLimitHigh);
            double VMin = Module.FromTemp(Module.TempLimitLow);
            double VSet = Module.FromTemp(Module.Setpoint);
            if (Cal == true)
                Module.TempSensor = SensorCmb.Text;
            Module.UseCalibration = Cal;
            TLimHighInp.Voltage = VMax;
            TLimLowInp.Voltage = VMin;
            // ToTemp now runs under the new mode, turning the same volts back into the units the
            // module expects.
            Module.TempLimitHigh = Module.ToTemp(VMax);
            Module.TempLimitLow = Module.ToTemp(VMin);
            Module.Setpoint = Module.ToTemp(VSet);

            // The editor needs a loaded sensor, so Edit is shown only while one is in use.
            this.EditCalBtn.Visible = (Cal == true);
            Module.UseCalibration = Cal;
            TrimpotInp.UseCalibration = Cal;
            SetpointInp.UseCalibration = Cal;
            TLimHighInp.UseCalibration = Cal;
            TLimLowInp.UseCalibration = Cal;
            ActTMonLbl.Visible = Cal;
            ActTMonTxt.Visible = Cal;
            ActTMonUnits.Visible = Cal;
        }

        private void SetExtRad_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise CheckedChanged, the one losing its check too, so only the newly
            // checked one acts.
            if (SetExtRad.Checked)
                this.UISetpointExt(true);
        }

        private void SetIntRad_CheckedChanged(object sender, EventArgs e)
        {
            if (SetIntRad.Checked)
                this.UISetpointExt(false);
        }

        private void UISetpointExt(bool State)
        {
            bool Internal = !State;

            // An external setpoint hides the trimpot input and shows the typed setpoint; an
            // internal one does the reverse.
            Module.SetSource = State ? PTCSourceEnum.External : PTCSourceEnum.Internal;
            this.TrimVLbl.Visible = Internal;
            this.TrimpotInp.Visible = Internal;
            this.SetVLbl.Visible = State;
            this.SetpointInp.Visible = State;
        }

        private void EnableExtRad_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableExtRad.Checked)
                this.UIEnableExt(true);
        }

        private void EnableIntRad_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableIntRad.Checked)
                this.UIEnableExt(false);
        }

        private void UIEnableExt(bool State)
        {
            Module.EnableSource = State ? PTCSourceEnum.External : PTCSourceEnum.Internal;
            // Re-syncs the radios with the module so the visible choice matches its current output
            // state.
            if (Module.Enabled)
                EnableRad.Checked = true;
            else
                DisableRad.Checked = true;
            // The Enable and Disable radios are shown only when the enable source is external.
            this.EnableRad.Visible = State;
            this.DisableRad.Visible = State;
        }

        private void EnableRad_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableRad.Checked)
                Module.Enabled = true;
        }

        private void DisableRad_CheckedChanged(object sender, EventArgs e)
        {
            if (DisableRad.Checked)
                Module.Enabled = false;
        }

        private void EditCalBtn_Click(object sender, EventArgs e)
        {
            TempSensor sensor = Module.GetActiveSensor();
            if (sensor.ShowEditor(this) == DialogResult.OK)
            {
                // Writes back to the file the profile was loaded from; the list is refreshed even
                // if this save fails.
                if (sensor.SaveFile(sensor.PathLoadedFrom) == false)
                    MessageBox.Show(this, "Unable to save the configuration profile to the specified location.",
                        "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UIUpdateSensorList();
            }

        }

        private void NewCalBtn_Click(object sender, EventArgs e)
        {
            TempSensor ts = new TempSensor();
            // New profiles start as thermistors before the editor opens.
            ts.SensorType = SensorTypeEnum.Thermistor;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.AddExtension = true;
                dlg.DefaultExt = TempSensor.DefaultExtension;
                dlg.InitialDirectory = TempSensor.DefaultSensorFolder;
                dlg.Filter = string.Format("{0} (*{1})|*{1}||", TempSensor.FileTypeDescription, TempSensor.DefaultExtension);
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = false;
                dlg.OverwritePrompt = true;
                dlg.ValidateNames = true;
                dlg.Title = "Save Sensor Profile";
                // The editor runs before the save dialog, so cancelling it creates no file.
                if (ts.ShowEditor(this) == DialogResult.OK)
                {
                    // Keeps asking for a path until a save succeeds; cancelling the dialog leaves
                    // without refreshing the list.
                    while (true)
                    {
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                            return;
                        if (ts.SaveFile(dlg.FileName))
                            break;
                    }
                    UIUpdateSensorList();
                }
            }

        }

        private void TrimpotInp_InputChanged(object Sender)
        {
            // The module's mode decides whether the input is read as degrees or as volts; the
            // other three handlers follow the same rule.
            if (Module.UseCalibration)
                Module.Trimpot = TrimpotInp.Temperature;
            else
                Module.Trimpot = TrimpotInp.Voltage;
        }

        private void SetpointInp_InputChanged(object Sender)
        {
            if (Module.UseCalibration)
                Module.Setpoint = SetpointInp.Temperature;
            else
                Module.Setpoint = SetpointInp.Voltage;
        }

        private void TLimHighInp_InputChanged(object Sender)
        {
            if (Module.UseCalibration)
                Module.TempLimitHigh = TLimHighInp.Temperature;
            else
                Module.TempLimitHigh = TLimHighInp.Voltage;
        }

        private void TLimLowInp_InputChanged(object Sender)
        {
            if (Module.UseCalibration)
                Module.TempLimitLow = TLimLowInp.Temperature;
            else
                Module.TempLimitLow = TLimLowInp.Voltage;
        }
    }
}
