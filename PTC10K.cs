/*
 * Adapts a PTC series temperature controller module to the DeviceView host. ValidateConfig checks
 * an XML node against a schema and parses it into TempConfig, ApplyValidatedConfig passes that to
 * the view, and GetConfigDocument writes ActiveConfig back out using the same element names. Three
 * logical IO resources are created in the constructor: a setpoint analog output, an actual analog
 * input and an enable logic output. StartIO smooths the raw input, lets the view handle IO and
 * reports the limit check as the interlock. View is assigned only in GetControl, so that call must
 * come before ResetConfigToDefault, ApplyValidatedConfig or StartIO.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Reflection;
using System.Resources;
using System.Xml.Schema;
using System.Globalization;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Written to and read from XML as the lowercase strings "internal" and "external".
    /// </summary>
    public enum PTCSourceEnum { Internal, External }

    public delegate void WEIInputEvent(object Sender);

    public class PTC10K : DeviceView
    {
        /// <summary>
        /// Weight of the running average in IoFilter; each new sample contributes a quarter of the
        /// result.
        /// </summary>
        private const double FILTER_SCALE = 4.0;
        /// <summary>
        /// Key of the schema text in the assembly's string resources, read by IsDocumentValid.
        /// </summary>
        private const string PTCSERIES_SCHEMA = "PTCSERIES_SCHEMA";
        /// <summary>
        /// Numbers are saved without an exponent, which ParseXmlToConfig refuses.
        /// </summary>
        private const string NUMBER_FORMAT = "0.##########";
        private const string RESOURCE_IMAGE_SMALL = "Fenlerio.UsbKit.Images.PTC-USB2.png";
        private const string RESOURCE_IMAGE_LARGE = "Fenlerio.UsbKit.Images.PTC-USBlarge2.png";

        /// <summary>
        /// Cleared each time HasDisplayChanged is read.
        /// </summary>
        private bool bHasDisplayChanged = false;
        private bool bLockDataDimensions = false;
        /// <summary>
        /// Set by ValidateConfig and consumed by ApplyValidatedConfig, so each successful
        /// validation allows a single apply.
        /// </summary>
        private bool bConfigIsValidated = false;
        /// <summary>
        /// Fixed culture, so '.' is the decimal separator when numbers are both parsed and written,
        /// whatever the machine's culture.
        /// </summary>
        private CultureInfo Language = new CultureInfo("en-US");

        private PTC10KCtl View;
        /// <summary>
        /// Backs every public property. TempConfig holds a parsed or default configuration until it
        /// is handed to the view.
        /// </summary>
        private PTC10KCfg ActiveConfig;
        private PTC10KCfg TempConfig;

        /// <summary>
        /// Stays null until the TempSensor setter finds a matching profile. Conversions throw while
        /// it is null and calibration is on.
        /// </summary>
        private TempSensor ActiveSensor = null;
        private LResource m_ActT;
        /// <summary>
        /// Filtered feedback in volts. It starts at 0, so the first readings ramp up toward the
        /// real value.
        /// </summary>
        private double m_fActualRaw = 0.0;
        private LResource m_SetT;
        private LResource m_Enabled;

        public PTC10K()
        {
            ActiveConfig = new PTC10KCfg();
            CreateIoFunctions();
        }

        #region Required DeviceView properties
        public override string Description
        {
            get { return "PTC Series Temperature Controller Module"; }
        }

        public override string DeviceClass
        {
            get { return "http://schemas.devicemaker.example/schema/prod/ptcseries-1.0"; }
        }

        public override DeviceViewType DeviceType
        {
            get { return DeviceViewType.Temp; }
        }

        public override string DisplayName
        {
            get { return "PTC Series"; }
        }

        public override bool HasDisplayChanged
        {
            // Read-and-clear: a second read returns false until the flag is set again.
            get
            {
                bool b = bHasDisplayChanged;
                bHasDisplayChanged = false;
                return b;
            }
        }

        public override bool LockDataDimensions
        {
            get { return bLockDataDimensions; }
            set { bLockDataDimensions = value; }
        }

        public override int SystemOrdinal
        {
            get { return 99; }
        }
        #endregion

        #region Required DeviceView methods
        public override void ResetConfigToDefault()
        {
            // Applied to the view only, so View must already exist.
            TempConfig = new PTC10KCfg();
            View.ApplyConfig(TempConfig);
        }

        public override bool ValidateConfig(XmlNode Data)
        {
            // TempConfig is replaced even when parsing fails. The flag then becomes false, which
            // blocks ApplyValidatedConfig.
            TempConfig = new PTC10KCfg();
            bConfigIsValidated = ParseXmlToConfig(Data, TempConfig);
            return bConfigIsValidated;
        }

        /// <summary>
        /// Validates and converts an XML node to a configuration object
        /// </summary>
        /// <param name="Data">The XML data</param>
        /// <param name="Cfg">The device configuration</param>
        /// <returns>true if successful, otherwise false.</returns>
        /// <remarks>
        /// This function uses a strict schema to validate the input data, and will therefore
        /// reject an XML node or object that is not a perfect match. The inital node designator
        /// must be "config", and all other parameters therein must be exactly as expected.
        /// </remarks>
        private bool ParseXmlToConfig(XmlNode Data, PTC10KCfg Cfg)
        {
            // Text is mapped back to the enum by indexer. Text that is not one of these keys
            // throws KeyNotFoundException instead of returning false.
            Dictionary<string, PTCSourceEnum> src = new Dictionary<string, PTCSourceEnum>();
            src.Add("internal", PTCSourceEnum.Internal);
            src.Add("external", PTCSourceEnum.External);

            XmlDocument xml = base.CreateXmlDocument();
            // Importing into a new document makes the node its DocumentElement, so a schema can be
            // attached and validated without touching the caller's document.
            xml.AppendChild(xml.ImportNode(Data, true));

            if (!IsDocumentValid(xml))
            {
                return false;
            }

            string txt;
            // Element order does not matter, and element names outside the switch are ignored.
            // Fields that never appear keep the PTC10KCfg defaults.
            foreach (XmlNode n in xml.DocumentElement.ChildNodes)
            {
                // An empty element yields "". For numeric fields that fails TryParse and the whole
                // parse returns false; for sensor it stores an empty name.
                if (n.FirstChild == null)
                {
                    txt = "";
                }
                else
                {
                    txt = n.FirstChild.Value;
                }
                switch (n.Name)
                {
                    case "sensor":
                        Cfg.Sensor = txt;
                        break;
                    case "setpoint":
                        // NumberStyles.Number accepts a sign, a decimal point and thousands
                        // separators but no exponent, which is why NUMBER_FORMAT avoids one.
                        if (Double.TryParse(txt, NumberStyles.Number, Language, out Cfg.Setpoint) == false)
                        {
                            return false;
                        }
                        break;
                    case "trimpot":
                        if (Double.TryParse(txt, NumberStyles.Number, Language, out Cfg.Trimpot) == false)
                        {
                            return false;
                        }
                        break;
                    case "tlimhigh":
                        if (Double.TryParse(txt, NumberStyles.Number, Language, out Cfg.TempLimitHigh) == false)
                        {
                            return false;
                        }
                        break;
                    case "tlimlow":
                        if (Double.TryParse(txt, NumberStyles.Number, Language, out Cfg.TempLimitLow) == false)
                        {
                            return false;
                        }
                        break;
                    case "enabled":
                        // XmlConvert accepts "true", "false", "1" and "0", and throws
                        // FormatException on anything else.
                        Cfg.Enabled = XmlConvert.ToBoolean(txt);
                        break;
                    case "usecal":
                        Cfg.UseCalibration = XmlConvert.ToBoolean(txt);
                        break;
                    case "setsource":
                        Cfg.SetSource = src[txt];
                        break;
                    case "enablesource":
                        Cfg.EnableSource = src[txt];
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Performs a simple schema validation on the document.
        /// </summary>
        /// <param name="Doc">The document to validate</param>
        /// <returns>Returns true if the document is valid, otherwise returns false</returns>
        private bool IsDocumentValid(XmlDocument Doc)
        {
            // Any exception, such as a missing resource, an unreadable schema or a validation
            // error, ends in false.
            try
            {
                //Reject if the namespace doesn't match
                if (Doc.DocumentElement.NamespaceURI != DeviceClass)
                {
                    // The root namespace must equal DeviceClass, the same namespace
                    // GetConfigDocument writes.
                    return false;
                }

                //Create a resource manager and load our schema from the resource file
                ResourceManager rm = new ResourceManager("Fenlerio.UsbKit.Properties.Resources", typeof(PTC10K).Assembly);

                //Assign the schema to the XML
                Doc.Schemas.Add(XmlSchema.Read(new System.IO.StringReader(rm.GetString(PTCSERIES_SCHEMA)), null));

                //Validate against the schema
                Doc.Validate(null);
                // Validate with a null handler throws XmlSchemaValidationException on the first
                // error, so reaching this line means the document passed.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Applies the configuration parsed from the previous validation callout.
        /// </summary>
        /// <returns>true if successful, otherwise false</returns>
        public override bool ApplyValidatedConfig()
        {
            if (bConfigIsValidated == false)
            {
                // Refuses a second apply of the same validation, and any apply after a failed
                // validation.
                return false;
            }

            View.ApplyConfig(TempConfig);

            bConfigIsValidated = false;
            return true;
        }

        /// <summary>
        /// Serializes ActiveConfig rather than TempConfig, so a validated but unapplied
        /// configuration is not reflected here.
        /// </summary>
        public override bool GetConfigDocument(out XmlElement Config)
        {
            Dictionary<PTCSourceEnum, string> src = new Dictionary<PTCSourceEnum, string>();
            src.Add(PTCSourceEnum.External, "external");
            src.Add(PTCSourceEnum.Internal, "internal");

            // Lookup gives lowercase "true"/"false" for XmlConvert.ToBoolean, where bool.ToString
            // would give "True".
            Dictionary<bool, string> bl = new Dictionary<bool, string>();
            bl.Add(true, "true");
            bl.Add(false, "false");

            XmlDocument xml = base.CreateXmlDocument(DeviceClass);
            Config = xml.DocumentElement;

            Config.AppendChild(AddXmlNode(xml, "sensor", ActiveConfig.Sensor));
            // Up to ten decimals without exponent: 12.5 is written as "12.5", and 1e-12 rounds to
            // "0".
            Config.AppendChild(AddXmlNode(xml, "setpoint", ActiveConfig.Setpoint.ToString(NUMBER_FORMAT, Language)));
            Config.AppendChild(AddXmlNode(xml, "trimpot", ActiveConfig.Trimpot.ToString(NUMBER_FORMAT, Language)));
            Config.AppendChild(AddXmlNode(xml, "tlimhigh", ActiveConfig.TempLimitHigh.ToString(NUMBER_FORMAT, Language)));
            Config.AppendChild(AddXmlNode(xml, "tlimlow", ActiveConfig.TempLimitLow.ToString(NUMBER_FORMAT, Language)));
            Config.AppendChild(AddXmlNode(xml, "enabled", bl[ActiveConfig.Enabled]));
            Config.AppendChild(AddXmlNode(xml, "usecal", bl[ActiveConfig.UseCalibration]));
            Config.AppendChild(AddXmlNode(xml, "setsource", src[ActiveConfig.SetSource]));
            Config.AppendChild(AddXmlNode(xml, "enablesource", src[ActiveConfig.EnableSource]));

            return true;
        }

        public override bool GetIoRequirements(ref List<LResource> Reqs)
        {
            // The caller's list is emptied first, and then filled in the order setpoint, actual,
            // enable.
            Reqs.Clear();
            Reqs.Add(m_SetT);
            Reqs.Add(m_ActT);
            Reqs.Add(m_Enabled);
            return true;
        }

        public override void PostAllocInit()
        {
            // Initial physical 1.0 V paired with logical 25.0 °C.
            SetUnits(m_SetT, "V", "°C", 1.0, 25.0);
            SetUnits(m_ActT, "V", "°C", 1.0, 25.0);
            SetUnits(m_Enabled, "", "", false, false);
        }

        public override void StartIO(ref bool Interlock)
        {
            // Filtering runs first, so HandleIO and the interlock both see the newest smoothed
            // reading.
            m_fActualRaw = IoFilter(m_fActualRaw, Convert.ToDouble(m_ActT.IoNode.PhysicalValue));
            View.HandleIO();
            // IsInTempLimit is true when the reading is outside the limits, so the interlock is
            // raised on out-of-range temperatures.
            Interlock = this.IsInTempLimit;
        }

        private double IoFilter(double Current, double NewVal)
        {
            // Exponential moving average. With current 2.0 V and new 4.0 V: (2.0*3 + 4.0)/4 = 2.5
            // V.
            return ((Current * (FILTER_SCALE - 1)) + NewVal) / FILTER_SCALE;
        }

        private LResource CreateLogical(IoFunctionEnum fn, IoTypeEnum ioType, object min, object max, string lbl, string desc)
        {
            LResource lrs = new LResource();
            lrs.IoFunction = fn;
            lrs.IoType = ioType;
            lrs.MinPhysical = min;
            lrs.MaxPhysical = max;
            lrs.Label = lbl;
            lrs.Description = desc;
            return lrs;
        }

        private void SetUnits(LResource ior, string pUnits, string lUnits, object pVal, object lVal)
        {
            // Expects IoNode to be assigned by the time this runs.
            ior.IoNode.PhysicalUnits = pUnits;
            ior.IoNode.LogicalUnits = lUnits;
            ior.IoNode.PhysicalValue = pVal;
            ior.IoNode.LogicalValue = lVal;
        }

        private void CreateIoFunctions()
        {
            m_SetT = CreateLogical(IoFunctionEnum.AnalogSetPt, IoTypeEnum.AnalogOutput, 0.0, 5.0, "Temp Set", "Sets the temperature set point via the remote set point input");
            m_ActT = CreateLogical(IoFunctionEnum.AnalogFeedback, IoTypeEnum.AnalogInput, 0.0, 5.0, "Temp Act", "Indicates the measured temperature of the load");
            // Set and actual span 0–5 V physical; enable is a boolean output.
            m_Enabled = CreateLogical(IoFunctionEnum.SetPtEnable, IoTypeEnum.LogOutput, false, true, "Temp Enable", "Enables or disables the temperature controller via the remote enable");
        }
        #endregion

        public override Control GetControl()
        {
            // Each call builds a new view, replaces View and loads it with defaults rather than
            // ActiveConfig.
            PTC10KCfg cfg = new PTC10KCfg();
            View = new PTC10KCtl(this);
            View.ApplyConfig(cfg);
            return View;
        }

        public override bool GetProductImage(out Image Img, ImageTypeEnum ImageType)
        {
            Img = null;
            Assembly asm = Assembly.GetExecutingAssembly();
            // Every image type other than Large gets the small image.
            if (ImageType == ImageTypeEnum.Large)
            {
                Img = Image.FromStream(asm.GetManifestResourceStream(RESOURCE_IMAGE_LARGE));
            }
            else
            {
                Img = Image.FromStream(asm.GetManifestResourceStream(RESOURCE_IMAGE_SMALL));
            }
            return true;
        }

        //CONVERSION ROUTINES --------------------------------------------------
        public double ToTemp(double Voltage)
        {
            return ToTemp(Voltage, this.ActiveSensor);
        }

        public double ToTemp(double Voltage, TempSensor ts)
        {
            // With calibration off the value passes through unchanged, so "temperature" is just
            // volts.
            if (UseCalibration)
            {
                if (ts == null)
                {
                    throw new Exception("No sensor was selected.");
                }
                return ts.SourceUnitsToTemp(Voltage);
            }
            else
            {
                return Voltage;
            }
        }

        public double FromTemp(double Temp)
        {
            return FromTemp(Temp, this.ActiveSensor);
        }

        public double FromTemp(double Temp, TempSensor ts)
        {
            // Mirror of ToTemp, converting degrees back to source units through the same sensor
            // profile.
            if (this.UseCalibration)
            {
                if (ts == null)
                {
                    throw new Exception("No sensor was selected.");
                }
                return ts.TempToSourceUnits(Temp);
            }
            else
            {
                return Temp;
            }
        }

        /// <summary>
        /// Fills the list with the available temperature sensor profiles
        /// </summary>
        public bool GetSensorList(List<TempSensor> Sensors)
        {
            // The list is cleared before KitData fills it, and its result is returned unchanged.
            Sensors.Clear();
            return KitData.GetSensorList(ref Sensors);
        }

        /// <summary>
        /// Gets the sensor profile currently in use
        /// </summary>
        public TempSensor GetActiveSensor()
        {
            return ActiveSensor;
        }

        //PROPERTIES -----------------------------------------------------------

        /// <summary>
        /// Gets or sets the sensor assigned to the module
        /// </summary>
        public string TempSensor
        {
            get
            {
                return ActiveConfig.Sensor;
            }
            set
            {
                // Match is by exact, case-sensitive name. ActiveSensor and the stored name change
                // only when a match is found; otherwise this throws and both stay as they were.
                bool bFound = false;

                //Validate the sensor
                List<TempSensor> Sensors = new List<TempSensor>();
                this.GetSensorList(Sensors);
                foreach (TempSensor ts in Sensors)
                {
                    if (ts.Name == value)
                    {
                        ActiveSensor = ts;
                        bFound = true;
                        break;
                    }
                }

                //Set the value
                if (!bFound)
                {
                    throw new Exception("Unable to find a configuration profile for the specified temperature sensor.");
                }
                ActiveConfig.Sensor = value;
            }
        }

        public bool UseCalibration
        {
            get
            {
                return ActiveConfig.UseCalibration;
            }
            set
            {
                ActiveConfig.UseCalibration = value;
            }
        }

        public double Actual
        {
            get
            {
                // Converts the filtered voltage, and as a side effect stores the result as the
                // actual input's logical value.
                double v = this.ActualRaw;
                double t = this.ToTemp(v);
                this.m_ActT.IoNode.LogicalValue = t;
                return t;
            }
        }

        public double ActualRaw
        {
            get
            {
                return m_fActualRaw;
            }
        }

        public double Setpoint
        {
            get
            {
                return this.ActiveConfig.Setpoint;
            }
            set
            {
                // The logical value is written before FromTemp, so if the conversion throws, that
                // value has changed while the physical value and configuration have not.
                this.m_SetT.IoNode.LogicalValue = value;
                this.m_SetT.IoNode.PhysicalValue = this.FromTemp(value);
                this.ActiveConfig.Setpoint = value;
            }
        }

        public double Trimpot
        {
            get
            {
                return this.ActiveConfig.Trimpot;
            }
            set
            {
                this.ActiveConfig.Trimpot = value;
            }
        }

        public PTCSourceEnum SetSource
        {
            get
            {
                return this.ActiveConfig.SetSource;
            }
            set
            {
                ActiveConfig.SetSource = value;
            }
        }

        public PTCSourceEnum EnableSource
        {
            get
            {
                return this.ActiveConfig.EnableSource;
            }
            set
            {
                ActiveConfig.EnableSource = value;
                // Reassigning Enabled reruns its rule under the new source, so switching to
                // Internal forces enable off.
                Enabled = Enabled;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.ActiveConfig.Enabled;
            }
            set
            {
                // Only the External source passes the requested state through; Internal always
                // stores and outputs false.
                if (this.EnableSource == PTCSourceEnum.External)
                {
                    this.m_Enabled.IoNode.LogicalValue = value;
                    this.m_Enabled.IoNode.PhysicalValue = value;
                    this.ActiveConfig.Enabled = value;
                }
                else
                {
                    this.m_Enabled.IoNode.LogicalValue = false;
                    this.m_Enabled.IoNode.PhysicalValue = false;
                    this.ActiveConfig.Enabled = false;
                }
            }
        }

        public double TempLimitHigh
        {
            get
            {
                return this.ActiveConfig.TempLimitHigh;
            }
            set
            {
                this.ActiveConfig.TempLimitHigh = value;
            }
        }

        public double TempLimitLow
        {
            get
            {
                return this.ActiveConfig.TempLimitLow;
            }
            set
            {
                this.ActiveConfig.TempLimitLow = value;
            }
        }

        public bool IsInTempLimit
        {
            get
            {
                //Get the temperature
                double t = this.Actual;

                //Compare the values
                double min = Math.Min(this.TempLimitHigh, this.TempLimitLow);
                double max = Math.Max(this.TempLimitHigh, this.TempLimitLow);

                // Returns true when outside the limits. With low 20 and high 30, a reading of 35
                // gives true and 25 gives false. The boundaries count as inside, so with both
                // defaults at 1 every reading except 1 is out of limit.
                if (t > max)
                {
                    return true;
                }
                else if (t < min)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
