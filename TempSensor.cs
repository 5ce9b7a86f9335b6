using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Kinds of temperature sensor a profile can describe.
    /// </summary>
    public enum SensorTypeEnum
    {
        Thermistor
    }

    /// <summary>
    /// Temperature sensor calibration profile. A thermistor is driven by a constant bias current, so
    /// the measured volts are BiasCurrent x R, and R maps to temperature by Steinhart-Hart.
    /// </summary>
    public class TempSensor
    {
        private const double KELVIN_OFFSET = 273.15;
        private const string XML_ROOT = "sensorprofile";
        private const string XML_NAME = "name";
        private const string XML_TYPE = "type";
        private const string XML_BIAS = "biascurrent";
        private const string XML_A = "a";
        private const string XML_B = "b";
        private const string XML_C = "c";

        /// <summary>
        /// Starts as a 10 kOhm NTC thermistor driven by 100 uA, with an empty name.
        /// </summary>
        public TempSensor()
        {
            this.Name = "";
            this.SensorType = SensorTypeEnum.Thermistor;
            this.BiasCurrent = 100e-6;
            this.CoefA = 1.129241e-3;
            this.CoefB = 2.341077e-4;
            this.CoefC = 8.775468e-8;
        }

        //PROPERTIES -----------------------------------------------------------

        /// <summary>
        /// Profile name shown in the sensor list
        /// </summary>
        public string Name { get; set; }

        public SensorTypeEnum SensorType { get; set; }

        /// <summary>
        /// Bias current through the sensor, in amps
        /// </summary>
        public double BiasCurrent { get; set; }

        /// <summary>
        /// Steinhart-Hart coefficients, for R in ohms and T in kelvin
        /// </summary>
        public double CoefA { get; set; }
        public double CoefB { get; set; }
        public double CoefC { get; set; }

        /// <summary>
        /// Path the profile was loaded from or last saved to; null until then
        /// </summary>
        public string PathLoadedFrom { get; private set; }

        /// <summary>
        /// Folder holding the user's profiles, under Public Documents
        /// </summary>
        public static string DefaultSensorFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
                    "Fenlerio", "UsbKit", "Sensor Profiles");
            }
        }

        /// <summary>
        /// Folder of the template profiles shipped next to the program
        /// </summary>
        public static string SensorTemplatePath
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BasicSensors");
            }
        }

        public static string DefaultExtension
        {
            get { return ".tsp"; }
        }

        public static string FileTypeDescription
        {
            get { return "Temperature Sensor Profile"; }
        }

        //CONVERSION ROUTINES --------------------------------------------------

        /// <summary>
        /// Converts the measured volts to degrees Celsius
        /// </summary>
        public double SourceUnitsToTemp(double volts)
        {
            double lnR = Math.Log(volts / this.BiasCurrent);
            double invT = this.CoefA + this.CoefB * lnR + this.CoefC * lnR * lnR * lnR;
            return 1.0 / invT - KELVIN_OFFSET;
        }

        /// <summary>
        /// Converts degrees Celsius to the volts the sensor would give
        /// </summary>
        public double TempToSourceUnits(double celsius)
        {
            // Solves C x^3 + B x + (A - 1/T) = 0 for x = ln R by Cardano's formula.
            double kelvin = celsius + KELVIN_OFFSET;
            double y = (this.CoefA - 1.0 / kelvin) / (2.0 * this.CoefC);
            double z = Math.Sqrt(Math.Pow(this.CoefB / (3.0 * this.CoefC), 3) + y * y);
            double x = Cbrt(z - y) - Cbrt(z + y);
            return this.BiasCurrent * Math.Exp(x);
        }

        private static double Cbrt(double v)
        {
            return (v < 0) ? -Math.Pow(-v, 1.0 / 3.0) : Math.Pow(v, 1.0 / 3.0);
        }

        //FILE ROUTINES --------------------------------------------------------

        /// <summary>
        /// Reads a profile file. Throws if the file cannot be read or parsed.
        /// </summary>
        public static TempSensor Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != XML_ROOT)
                throw new InvalidDataException(string.Format("\"{0}\" is not a sensor profile.", path));

            string type = ReadElement(root, XML_TYPE);
            if (!Enum.IsDefined(typeof(SensorTypeEnum), type))
                throw new InvalidDataException(string.Format("Unknown sensor type \"{0}\".", type));

            TempSensor ts = new TempSensor();
            ts.Name = ReadElement(root, XML_NAME);
            ts.SensorType = (SensorTypeEnum)Enum.Parse(typeof(SensorTypeEnum), type);
            ts.BiasCurrent = ReadNumber(root, XML_BIAS);
            ts.CoefA = ReadNumber(root, XML_A);
            ts.CoefB = ReadNumber(root, XML_B);
            ts.CoefC = ReadNumber(root, XML_C);
            ts.PathLoadedFrom = path;
            return ts;
        }

        private static string ReadElement(XmlElement root, string name)
        {
            XmlElement el = root[name];
            if (el == null)
                throw new InvalidDataException(string.Format("The sensor profile has no <{0}> element.", name));
            return el.InnerText;
        }

        private static double ReadNumber(XmlElement root, string name)
        {
            return double.Parse(ReadElement(root, name), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A number as written to a profile and shown in the editor: round-trip, invariant culture.
        /// </summary>
        private static string Num(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the profile to a file. Returns false if the file cannot be written.
        /// </summary>
        public bool SaveFile(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            try
            {
                using (XmlWriter w = XmlWriter.Create(path, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement(XML_ROOT);
                    w.WriteElementString(XML_NAME, this.Name);
                    w.WriteElementString(XML_TYPE, this.SensorType.ToString());
                    w.WriteElementString(XML_BIAS, Num(this.BiasCurrent));
                    w.WriteElementString(XML_A, Num(this.CoefA));
                    w.WriteElementString(XML_B, Num(this.CoefB));
                    w.WriteElementString(XML_C, Num(this.CoefC));
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
            }
            catch (Exception)
            {
                return false;
            }
            this.PathLoadedFrom = path;
            return true;
        }

        //EDITOR ---------------------------------------------------------------

        /// <summary>
        /// Shows the modal profile editor. The profile changes only when the result is OK.
        /// </summary>
        public DialogResult ShowEditor(IWin32Window owner)
        {
            using (EditorForm dlg = new EditorForm(this))
            {
                return dlg.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Dialog with one text box per field; values are copied back only on a valid OK.
        /// </summary>
        private class EditorForm : Form
        {
            private const int ROW_HEIGHT = 28;
            private readonly TempSensor Sensor;
            private TextBox NameTxt, BiasTxt, ATxt, BTxt, CTxt;

            public EditorForm(TempSensor sensor)
            {
                this.Sensor = sensor;
                this.Text = "Sensor Profile";
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.ClientSize = new Size(320, 12 + 6 * ROW_HEIGHT + 40);

                this.NameTxt = AddRow(0, "Name:", sensor.Name);
                AddLabel(1, "Type:", 12);
                AddLabel(1, sensor.SensorType.ToString(), 120);
                this.BiasTxt = AddRow(2, "Bias current (A):", Num(sensor.BiasCurrent));
                this.ATxt = AddRow(3, "A:", Num(sensor.CoefA));
                this.BTxt = AddRow(4, "B:", Num(sensor.CoefB));
                this.CTxt = AddRow(5, "C:", Num(sensor.CoefC));

                Button okBtn = new Button();
                okBtn.Text = "OK";
                okBtn.Location = new Point(152, 12 + 6 * ROW_HEIGHT + 8);
                okBtn.Click += new EventHandler(this.OkBtn_Click);
                Button cancelBtn = new Button();
                cancelBtn.Text = "Cancel";
                cancelBtn.Location = new Point(236, okBtn.Top);
                cancelBtn.DialogResult = DialogResult.Cancel;
                this.Controls.Add(okBtn);
                this.Controls.Add(cancelBtn);
                this.AcceptButton = okBtn;
                this.CancelButton = cancelBtn;
            }

            private Label AddLabel(int row, string text, int x)
            {
                Label lbl = new Label();
                lbl.Text = text;
                lbl.AutoSize = true;
                lbl.Location = new Point(x, 15 + row * ROW_HEIGHT);
                this.Controls.Add(lbl);
                return lbl;
            }

            private TextBox AddRow(int row, string caption, string value)
            {
                AddLabel(row, caption, 12);
                TextBox txt = new TextBox();
                txt.Location = new Point(120, 12 + row * ROW_HEIGHT);
                txt.Width = 188;
                txt.Text = value;
                this.Controls.Add(txt);
                return txt;
            }

            /// <summary>
            /// Reads a finite number; on failure names the field and focuses its box.
            /// </summary>
            private bool TryReadNumber(TextBox txt, string field, out double value)
            {
                if (double.TryParse(txt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                    && !double.IsNaN(value) && !double.IsInfinity(value))
                    return true;
                return Reject(txt, string.Format("{0} must be a number.", field));
            }

            private bool Reject(TextBox txt, string message)
            {
                MessageBox.Show(this, message, "Sensor Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Focus();
                txt.SelectAll();
                return false;
            }

            private void OkBtn_Click(object sender, EventArgs e)
            {
                double bias, a, b, c;
                this.DialogResult = DialogResult.None;
                if (string.IsNullOrWhiteSpace(NameTxt.Text))
                {
                    Reject(NameTxt, "Name must not be blank.");
                    return;
                }
                if (!TryReadNumber(BiasTxt, "Bias current (A)", out bias))
                    return;
                if (bias <= 0)
                {
                    Reject(BiasTxt, "Bias current (A) must be greater than zero.");
                    return;
                }
                if (!TryReadNumber(ATxt, "A", out a) || !TryReadNumber(BTxt, "B", out b)
                    || !TryReadNumber(CTxt, "C", out c))
                    return;

                Sensor.Name = NameTxt.Text.Trim();
                Sensor.BiasCurrent = bias;
                Sensor.CoefA = a;
                Sensor.CoefB = b;
                Sensor.CoefC = c;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
