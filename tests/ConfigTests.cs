using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Fenlerio.UsbKit;
using Xunit;

namespace QuickConnect.Tests
{
    public class ConfigTests
    {
        private const string Profile = "10K Thermistor 100uA";

        /// <summary>Answers a file dialog with the path through its own Open/Save button.</summary>
        private static Action<Form> Pick(string path)
        {
            // Fills every file-name box the dialog has and accepts once per box, so a dialog
            // without such a box is left unanswered.
            return f =>
            {
                foreach (ComboBox c in Harness.FileNameBoxes(f))
                {
                    c.Text = path;
                    ((Button)f.AcceptButton).PerformClick();
                }
            };
        }

        private static void Save(Harness h, string file)
        {
            // Exactly one dialog, the save dialog, may appear; an error box would add its caption
            // and fail the test.
            Assert.Equal(new[] { "Save Configuration To File" }, Harness.Answering(() => Harness.Call(h.Wnd, "SaveConfigBtn_Click", null, EventArgs.Empty), Pick(file)));
        }

        private static string[] Load(Harness h, string file)
        {
            // Returns the caption of every dialog shown, in order: the open dialog first, then any
            // error box.
            return Harness.Answering(() => Harness.Call(h.Wnd, "LoadConfigBtn_Click", null, EventArgs.Empty), Pick(file)).ToArray();
        }

        [Fact]
        public void SavedConfigurationComesBackInEffectInAFreshWindow()
        {
            using (Harness h = new Harness())
            {
                string file = Path.Combine(h.Dir, "bench.qcx"), log = Path.Combine(h.Dir, "run.txt");
                h.ChooseTemp("PTC Series");
                h.Ptc<ComboBox>("SensorCmb").SelectedItem = Profile;
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "TempTxt", "30");
                Harness.Enter(h.Ptc<Control>("TrimpotInp"), "TempTxt", "35");
                Harness.Enter(h.Ptc<Control>("TLimHighInp"), "TempTxt", "40");
                Harness.Enter(h.Ptc<Control>("TLimLowInp"), "TempTxt", "20");
                h.Ptc<RadioButton>("SetIntRad").Checked = true;
                h.Ptc<RadioButton>("EnableRad").Checked = true;
                h.Ctl<RadioButton>("AuxSERad").Checked = true;
                h.Ctl<TextBox>("AuxSEChan1DescTxt").Text = "Probe A";
                h.Ctl<TextBox>("AuxSEChan2DescTxt").Text = "Probe B";
                h.Ctl<RadioButton>("AuxSEAssoc1TempRad").Checked = true;
                h.Ctl<RadioButton>("AuxSEAssoc2LaserRad").Checked = true;
                h.Ctl<ListView>("GraphFldLst").Items["Temp Act"].Checked = true;
                h.Ctl<ListView>("GraphFldLst").Items["Probe B"].Checked = true;
                h.Ctl<TextBox>("GraphCadenceTxt").Text = "350";
                // Typing alone does not change the IO timer; the period only applies when the box
                // is left.
                Harness.Call(h.Wnd, "GraphCadenceTxt_Leave", null, EventArgs.Empty);
                // The log path has no public setter, so reflection sets it; the loaded window must
                // show it again.
                typeof(DocumentWnd).GetProperty("LogFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(h.Wnd, log);
                h.Ctl<TextBox>("WindowLabelTxt").Text = "Bench 7";
                Save(h, file);
                string saved = File.ReadAllText(file);
                // A cancelled Save keeps the file and the mode that aux input 2 is read under.
                Harness.Answering(() => Harness.Call(h.Wnd, "SaveConfigBtn_Click", null, EventArgs.Empty), f => ((Button)f.CancelButton).PerformClick());
                // Single-ended mode still holds after the cancel, so ai6 feeds the second aux box,
                // shown to four decimals.
                h.SetInput("ai6", 3.3);
                h.Tick();
                Assert.Equal("3.3000", h.Ctl<TextBox>("AuxSEIn2Txt").Text);
                // Activating the window puts its configuration file path in the main status bar.
                Harness.Call(h.Wnd, "DocumentWnd_Activated", null, EventArgs.Empty);
                Assert.Equal(file, h.Main.StatusMessage);

                h.Wnd.Close();
                // The fresh window starts from outputs at 0 and inputs unlike the first run, so
                // every value checked below must come from the file. 0.8056 V on ai0 is the
                // setpoint volts for 30 °C under the profile.
                h.SetInput("ao0", 0);
                h.SetInput("port0/line0", 0);
                h.SetInput("ai0", 0.8056);
                h.SetInput("ai6", 1.25);
                h.Wnd = h.Main.OpenDevice("Dev1");
                // Only the open dialog may appear; an error box would add its caption.
                Assert.Equal(new[] { "Open Configuration File" }, Load(h, file));
                Assert.Equal(file, h.Main.StatusMessage);
                Assert.Equal("QuickConnect for Bench 7", h.Wnd.Text);

                PTC10K ptc = (PTC10K)Harness.Get<DeviceView>(h.Wnd, "m_TempController");
                Assert.Equal(Profile, h.Ptc<ComboBox>("SensorCmb").SelectedItem);
                // Setpoint, trim and limits come back in °C to three decimals, with the enable
                // source External and Enabled true.
                Assert.Equal(new object[] { Profile, true, 30.0, 35.0, 40.0, 20.0, PTCSourceEnum.Internal, PTCSourceEnum.External, true },
                    new object[] { ptc.TempSensor, ptc.UseCalibration, Math.Round(ptc.Setpoint, 3), Math.Round(ptc.Trimpot, 3),
                        Math.Round(ptc.TempLimitHigh, 3), Math.Round(ptc.TempLimitLow, 3), ptc.SetSource, ptc.EnableSource, ptc.Enabled });
                Assert.Equal("30.000", Harness.Get<TextBox>(h.Ptc<Control>("SetpointInp"), "TempTxt").Text);
                Assert.True(h.Ptc<RadioButton>("SetIntRad").Checked && h.Ptc<RadioButton>("EnableExtRad").Checked && h.Ptc<RadioButton>("EnableRad").Checked);
                Assert.Equal(0.8056, h.Volts(), 4);
                // The loaded Enabled state is on the enable line before any IO cycle has run.
                Assert.Equal("1", h.Output("port0/line0"));
                h.Tick(10);
                Assert.False(h.Wnd.Interlock); // 30 °C within the loaded 20..40 °C

                Assert.True(h.Ctl<RadioButton>("AuxSERad").Checked && h.Ctl<RadioButton>("AuxSEAssoc1TempRad").Checked && h.Ctl<RadioButton>("AuxSEAssoc2LaserRad").Checked);
                // This is the 1.25 V set before opening, not the 3.3 V of the first window.
                Assert.Equal("1.2500", h.Ctl<TextBox>("AuxSEIn2Txt").Text);
                ListView fields = h.Ctl<ListView>("GraphFldLst");
                Assert.Equal(new[] { "Probe A", "Probe B" }, new[] { h.Ctl<TextBox>("AuxSEChan1DescTxt").Text, h.Ctl<TextBox>("AuxSEChan2DescTxt").Text });
                Assert.Equal(new[] { Color.DeepSkyBlue, Color.Pink }, new[] { fields.Items["Probe A"].BackColor, fields.Items["Probe B"].BackColor });
                // The log header below follows this order of checked items.
                Assert.Equal(new[] { "Probe B", "Temp Act" }, fields.CheckedItems.Cast<ListViewItem>().Select(i => i.Name));
                Assert.True(h.Ctl<Iocomp.Instrumentation.Plotting.Plot>("GraphTempPlot").Channels["Temp Act"].Visible);
                Assert.True(h.Ctl<Iocomp.Instrumentation.Plotting.Plot>("GraphLaserPlot").Channels["Probe B"].Visible);
                Assert.Equal(350, h.Ctl<Timer>("IoTimer").Interval);

                CheckBox logging = h.Ctl<CheckBox>("GraphEnableChk");
                Assert.Equal(log, h.Ctl<TextBox>("LogFilePathTxt").Text);
                logging.Checked = true;
                h.Tick();
                logging.Checked = false;
                Assert.Equal("DateTime\tProbe B\tTemp Act", File.ReadLines(log).First());

                // With the path known from the load, saving asks nothing and writes the same text
                // again, so save then load then save loses nothing.
                Assert.Empty(Harness.Answering(() => Assert.True(h.Wnd.SaveConfig())));
                Assert.Equal(saved, File.ReadAllText(file));
            }
        }

        [Fact]
        public void LoadedEnableTurnsTheLineOnAfterTheJumperWentInternal()
        {
            using (Harness h = new Harness())
            {
                string file = Path.Combine(h.Dir, "on.qcx");
                h.ChooseTemp("PTC Series");
                h.Ptc<RadioButton>("EnableRad").Checked = true;
                Save(h, file);
                // Switching the enable source to internal turns the line off.
                h.Ptc<RadioButton>("EnableIntRad").Checked = true;
                h.Tick();
                Assert.Equal("0", h.Output("port0/line0"));

                // Loading restores the external source along with Enabled, so the line comes back
                // on.
                Assert.Equal(new[] { "Open Configuration File" }, Load(h, file));
                h.Tick();
                Assert.True(h.Ptc<RadioButton>("EnableExtRad").Checked);
                Assert.Equal("1", h.Output("port0/line0"));
            }
        }

        [Fact]
        public void ValuesOfAProfileThatIsGoneLoadAsTheVoltsThePanelShows()
        {
            using (Harness h = new Harness())
            {
                string file = Path.Combine(h.Dir, "cal.qcx");
                h.ChooseTemp("PTC Series");
                h.Ptc<ComboBox>("SensorCmb").SelectedItem = Profile;
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "TempTxt", "3");
                Harness.Enter(h.Ptc<Control>("TLimHighInp"), "TempTxt", "40");
                Save(h, file);
                // Removing the profile file leaves the saved sensor name unknown to the next load.
                File.Delete(Path.Combine(TempSensor.DefaultSensorFolder, Profile + TempSensor.DefaultExtension));

                Assert.Equal(new[] { "Open Configuration File" }, Load(h, file));
                // Without the profile, the stored 3 and 40 are read as volts, and the setpoint
                // output becomes 3 V.
                Assert.Equal("(None)", h.Ptc<ComboBox>("SensorCmb").SelectedItem);
                Assert.Equal(new[] { "3.000", "40.000" }, new[] { "SetpointInp", "TLimHighInp" }.Select(i => Harness.Get<TextBox>(h.Ptc<Control>(i), "VoltageTxt").Text));
                Assert.Equal(3, h.Volts(), 4);
            }
        }

        [Fact]
        public void RefusedFilesLeaveTheWindowRunningUnchanged()
        {
            using (Harness h = new Harness())
            {
                string good = Path.Combine(h.Dir, "good.qcx");
                h.ChooseTemp("PTC Series");
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "VoltageTxt", "3");
                h.Ctl<TextBox>("WindowLabelTxt").Text = "Other";
                Save(h, good);
                string xml = File.ReadAllText(good), ptc = new PTC10K().DeviceClass;
                string laser = new NullDevice(DeviceViewType.Laser).DeviceClass, temp = new NullDevice(DeviceViewType.Temp).DeviceClass;
                // Refused for an unknown device class, a temperature class in the laser slot as
                // well, text that is not XML, and a setpoint in exponent form.
                var bad = new[]
                {
                    Tuple.Create("unknown.qcx", xml.Replace(ptc, "http://schemas.devicemaker.example/schema/prod/ptcseries-9.9"), "Device Type"),
                    Tuple.Create("twotemp.qcx", xml.Replace("class=\"" + laser, "class=\"" + temp), "Configuration File Error"),
                    Tuple.Create("text.qcx", "setpoint = 3", "File Import"),
                    Tuple.Create("exponent.qcx", Regex.Replace(xml, "<setpoint>[^<]*<", "<setpoint>1e3<"), "Configuration Data"),
                };
                // Changed after saving, so any value taken from a refused file would show as 3 V
                // or "Other".
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "VoltageTxt", "2.5");
                h.Ctl<TextBox>("WindowLabelTxt").Text = "Keep";

                // Each file must raise one error box after the open dialog and leave volts, label
                // and IO timer as they were.
                foreach (var b in bad)
                {
                    string f = Path.Combine(h.Dir, b.Item1);
                    File.WriteAllText(f, b.Item2);
                    string[] seen = Load(h, f);
                    Assert.Equal("2.5 V, Keep, running; " + b.Item1 + ": Open Configuration File, " + b.Item3,
                        string.Format(CultureInfo.InvariantCulture, "{0} V, {1}, {2}; {3}: {4}", h.Volts(), h.Ctl<TextBox>("WindowLabelTxt").Text,
                            h.Ctl<Timer>("IoTimer").Enabled ? "running" : "stopped", b.Item1, string.Join(", ", seen)));
                }
            }
        }

        [Fact]
        public void PtcSeriesSettingsAreCheckedStrictly()
        {
            using (Harness h = new Harness())
            {
                h.ChooseTemp("PTC Series");
                h.Ptc<ComboBox>("SensorCmb").SelectedItem = Profile;
                // 0 °C, entered in the panel, as the low limit.
                Harness.Enter(h.Ptc<Control>("TLimLowInp"), "TempTxt", "0");
                DeviceView ptc = Harness.Get<DeviceView>(h.Wnd, "m_TempController");
                XmlElement doc;
                Assert.True(ptc.GetConfigDocument(out doc));
                Func<string, bool> valid = s =>
                {
                    XmlDocument d = new XmlDocument();
                    d.LoadXml(s);
                    return ptc.ValidateConfig(d.DocumentElement);
                };
                // With the low limit as a plain "0", this is the accepted base that each case
                // below alters in one place.
                string own = doc.OuterXml, xml = Regex.Replace(own, "<tlimlow>[^<]*<", "<tlimlow>0<");
                Assert.True(valid(xml));

                // The cases change, in turn, the class version, the root element name, an element
                // name, a missing element, a number in exponent form, an unknown source value and
                // a boolean written as "no".
                Assert.False(valid(xml.Replace(ptc.DeviceClass, ptc.DeviceClass.Replace("1.0", "2.0"))));
                Assert.False(valid(xml.Replace("<config", "<settings").Replace("</config>", "</settings>")));
                Assert.False(valid(xml.Replace("tlimhigh>", "tlimhi>")));
                Assert.False(valid(Regex.Replace(xml, "<trimpot>[^<]*</trimpot>", "")));
                Assert.False(valid(Regex.Replace(xml, "<setpoint>[^<]*<", "<setpoint>1e3<")));
                Assert.False(valid(xml.Replace("<setsource>external<", "<setsource>outside<")));
                Assert.False(valid(xml.Replace("<enabled>false<", "<enabled>no<")));
                // The module's own document, with the limit it holds, must load back.
                Assert.True(valid(own), own);
            }
        }
    }
}
