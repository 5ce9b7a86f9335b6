using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Fenlerio.UsbKit;
using Xunit;

namespace QuickConnect.Tests
{
    public class SensorTests
    {
        private const string Profile = "10K Thermistor 100uA";

        /// <summary>Answers a file dialog with the path, the profile editor with the given text boxes
        /// (Name, Bias, A, B, C; null keeps a box), through their own OK buttons.</summary>
        private static Action<Form> Fill(string path, params string[] boxes)
        {
            return f =>
            {
                TextBox[] tbs = f.Controls.OfType<TextBox>().ToArray();
                // Boxes are matched by their order among the form's controls; extra values or
                // extra boxes are ignored.
                for (int i = 0; i < boxes.Length && i < tbs.Length; i++)
                {
                    if (boxes[i] != null)
                    {
                        tbs[i].Text = boxes[i];
                    }
                }
                foreach (ComboBox c in Harness.FileNameBoxes(f))
                {
                    c.Text = path;
                }
                // A form with no text boxes is only accepted when a path is given.
                if (f.AcceptButton is Button && (tbs.Length > 0 || path != null))
                {
                    ((Button)f.AcceptButton).PerformClick();
                }
            };
        }

        [Fact]
        public void StartProvisionsTheTemplateAndReportsAMissingTemplateFolder()
        {
            using (Harness h = new Harness(false))
            {
                // Start-up copies the shipped profile into the sensor folder.
                Assert.True(File.Exists(Path.Combine(h.Dir, TempSensor.DefaultSensorFolder, Profile + ".tsp")));

                Directory.Delete(TempSensor.DefaultSensorFolder, true);
                string away = TempSensor.SensorTemplatePath + ".away";
                // With the template folder moved away, setup has nothing to copy.
                Directory.Move(TempSensor.SensorTemplatePath, away);
                try
                {
                    Type program = typeof(MDIParentWnd).Assembly.GetType("Fenlerio.UsbKit.Program");
                    // Setup reports one file error and creates no sensor folder.
                    Assert.Equal(new[] { "File Error" }, Harness.Answering(() => Harness.Call(program, "SetupProfiles")));
                    Assert.False(Directory.Exists(TempSensor.DefaultSensorFolder));
                }
                finally
                {
                    // The template is moved back even if an assertion fails, because other tests
                    // rely on it.
                    Directory.Move(away, TempSensor.SensorTemplatePath);
                }
            }
        }

        [Fact]
        public void ChosenProfileShowsDegreesAndDrivesTheSetpointInVolts()
        {
            using (Harness h = new Harness())
            {
                h.ChooseTemp("PTC Series");
                ComboBox sensors = h.Ptc<ComboBox>("SensorCmb");
                Control setpoint = h.Ptc<Control>("SetpointInp");
                TextBox setV = Harness.Get<TextBox>(setpoint, "VoltageTxt"), setT = Harness.Get<TextBox>(setpoint, "TempTxt");
                Assert.Equal(new[] { "(None)", Profile }, sensors.Items.Cast<string>());
                Harness.Enter(h.Ptc<Control>("TLimHighInp"), "VoltageTxt", "2.5");
                Harness.Enter(h.Ptc<Control>("TLimLowInp"), "VoltageTxt", "0.5");
                h.SetInput("ai0", 1.0);

                sensors.SelectedItem = Profile;
                Assert.True(setT.Enabled);
                // Under this profile, 1 V on the setpoint reads as 25 °C.
                Assert.Equal("1.000", setV.Text);
                Assert.Equal("25.000", setT.Text);
                // The limits keep their voltages: 1 V (25 °C) stays between 0.5 V and 2.5 V.
                Assert.Equal("2.500", Harness.Get<TextBox>(h.Ptc<Control>("TLimHighInp"), "VoltageTxt").Text);
                h.Tick(20);
                Assert.False(h.Wnd.Interlock);

                Harness.Enter(setpoint, "TempTxt", "30");
                // 30 °C converts to 0.8056 V, less than the 1 V of 25 °C.
                Assert.Equal(0.8056, h.Volts(), 4);
                Assert.Equal("0.806", setV.Text);
                // Out of the sensor's range (-8 to 178 °C): refused.
                Harness.Enter(setpoint, "TempTxt", "-20");
                Assert.Equal(0.8056, h.Volts(), 4);

                // Dropping the profile keeps the setpoint in volts and disables the °C box.
                sensors.SelectedItem = "(None)";
                Assert.False(setT.Enabled);
                Assert.Equal("0.806", setV.Text);
                Assert.Equal(0.8056, h.Volts(), 4);
                h.Tick(20);
                Assert.False(h.Wnd.Interlock);
                // What the window saves now must give the same volts back.
                XmlElement cfg;
                Harness.Get<DeviceView>(h.Wnd, "m_TempController").GetConfigDocument(out cfg);
                Assert.Equal(0.8056, double.Parse(cfg["setpoint", cfg.NamespaceURI].InnerText, CultureInfo.InvariantCulture), 3);
            }
        }

        [Fact]
        public void NewProfileJoinsTheListAndEditChangesTheActiveOne()
        {
            using (Harness h = new Harness())
            {
                h.ChooseTemp("PTC Series");
                Control panel = h.Ctl<Control>("m_TempCtl");
                string file = Path.Combine(h.Dir, TempSensor.DefaultSensorFolder, "Probe B.tsp");

                string[] captions = null;
                Action<Form> fill = Fill(file, "Probe B");
                Assert.Equal(new[] { "Sensor Profile", "Save Sensor Profile" }, Harness.Answering(() => Harness.Call(panel, "NewCalBtn_Click", null, EventArgs.Empty),
                    f => { captions = captions ?? f.Controls.OfType<Label>().OrderBy(l => l.Top).ThenBy(l => l.Left).Select(l => l.Text).Take(3).ToArray(); fill(f); }));
                Assert.Equal(new[] { "Name:", "Type:", "Thermistor" }, captions);
                Assert.Equal("Probe B", TempSensor.Load(file).Name);
                ComboBox sensors = h.Ptc<ComboBox>("SensorCmb");
                Assert.Contains("Probe B", sensors.Items.Cast<string>());

                sensors.SelectedItem = "Probe B";
                Assert.Equal(new[] { "Sensor Profile" },
                    Harness.Answering(() => Harness.Call(panel, "EditCalBtn_Click", null, EventArgs.Empty), Fill(null, null, "0.0002")));
                Assert.Equal(2e-4, TempSensor.Load(file).BiasCurrent);
                // Editing keeps the edited profile selected.
                Assert.Equal("Probe B", sensors.SelectedItem);
                // Twice the bias current gives twice the volts for 30 °C.
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "TempTxt", "30");
                Assert.Equal(1.6112, h.Volts(), 4);
            }
        }
    }
}
