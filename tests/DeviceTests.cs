using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenlerio.Devices.USB;
using Fenlerio.UsbKit;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace QuickConnect.Tests
{
    /// <summary>Device IO and plots of a device window with the PTC Series chosen.</summary>
    public class DeviceTests
    {
        private static Harness Ptc()
        {
            Harness h = new Harness();
            h.ChooseTemp("PTC Series");
            return h;
        }

        private static void Check(Harness h, string radio) => h.Ptc<RadioButton>(radio).Checked = true;

        private static string[] Names(Harness h) => h.Ctl<ListView>("GraphFldLst").Items.Cast<ListViewItem>().Select(i => i.Name).ToArray();

        /// <summary>Runs IO cycles, reading the display after each.</summary>
        private static string[] Cycles(Harness h, int n, Func<string> read) => Enumerable.Range(0, n).Select(i => { h.Tick(); return read(); }).ToArray();

        private static PlotChannelTrace Trace(Plot p, string name) => (PlotChannelTrace)p.Channels[name];

        /// <summary>Checks the fields in this order and logs them to a new file; returns its path.</summary>
        private static string StartLog(Harness h, params string[] fields)
        {
            // Fields are checked in the given order, but the log columns do not follow it.
            Array.ForEach(fields, f => h.Ctl<ListView>("GraphFldLst").Items[f].Checked = true);
            string path = Path.Combine(h.Dir, "log.txt");
            // LogFilePath is not public, so reflection sets it before logging starts.
            typeof(DocumentWnd).GetProperty("LogFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(h.Wnd, path);
            Harness.Answering(() => h.Ctl<CheckBox>("GraphEnableChk").Checked = true);
            return path;
        }

        [Fact]
        public void FeedbackShowsFilteredAsActualVoltage()
        {
            using (Harness h = Ptc())
            {
                h.SetInput("ai0", 2);
                // Each cycle moves the display a quarter of the way toward the 2 V input: 0.5,
                // then 0.5 + 0.25 × 1.5 = 0.875, then 0.875 + 0.25 × 1.125 ≈ 1.156.
                Assert.Equal(new[] { "0.500", "0.875", "1.156" }, Cycles(h, 3, () => h.Ptc<TextBox>("ActVMonTxt").Text));
            }
        }

        [Fact]
        public void SetpointInVoltsReachesOutputAndOutOfRangeIsRefused()
        {
            using (Harness h = Ptc())
            {
                // 0 and 6 both fall outside the accepted setpoint range, and after each refusal
                // the output keeps 2.5 V.
                foreach (string typed in new[] { "2.5", "0", "6" })
                {
                    Harness.Enter(h.Ptc<Control>("SetpointInp"), "VoltageTxt", typed);
                    h.Tick();
                    Assert.Equal("2.5", h.Output("ao0"));
                }
            }
        }

        [Fact]
        public void EnableRadiosDriveEnableLineAndInternalJumperForcesItOff()
        {
            using (Harness h = Ptc())
            {
                string[] radios = { "EnableRad", "DisableRad", "EnableRad", "EnableIntRad", "EnableExtRad", "EnableRad" };
                // Checking the external source after the internal one leaves the line off; only
                // checking Enable again sets it to 1.
                Assert.Equal(new[] { "1", "0", "1", "0", "0", "1" }, radios.Select(r => { Check(h, r); h.Tick(); return h.Output("port0/line0"); }));
            }
        }

        [Fact]
        public void InterlockReadsWhetherFeedbackIsInsideTheLimits()
        {
            using (Harness h = Ptc())
            {
                Label label = h.Ctl<Label>("InterlockStatus");
                Func<string> status = () => label.Text + " " + label.BackColor.Name;
                // High 3 V, low 1 V. The state follows the filtered feedback, not ai0 itself.
                Harness.Enter(h.Ptc<Control>("TLimHighInp"), "VoltageTxt", "3");
                Harness.Enter(h.Ptc<Control>("TLimLowInp"), "VoltageTxt", "1");
                h.SetInput("ai0", 2);
                h.Tick();                                   // filtered 0.5, under the low limit
                Assert.Equal("Temp Out Of Range Red", status());
                h.Tick(9);                                  // filtered 1.89
                Assert.Equal("Temp In Range ForestGreen", status());
                // Limits entered the wrong way round bound the same range.
                Harness.Enter(h.Ptc<Control>("TLimHighInp"), "VoltageTxt", "1");
                Harness.Enter(h.Ptc<Control>("TLimLowInp"), "VoltageTxt", "3");
                h.Tick();
                Assert.Equal("Temp In Range ForestGreen", status());
                h.SetInput("ai0", 5);
                h.Tick(10);                                 // filtered 3.6, over the high limit
                Assert.Equal("Temp Out Of Range Red", status());
            }
        }

        [Fact]
        public void AuxInputsShowInBothModesAndADuplicateLabelIsRefused()
        {
            using (Harness h = Ptc())
            {
                // ai2 feeds the differential aux input and, in single-ended mode, input 1; ai6
                // feeds input 2. Values show to four decimals.
                h.SetInput("ai2", 2.345678);
                h.SetInput("ai6", 1.5);
                h.Tick();
                Assert.Equal("2.3457", h.Ctl<TextBox>("AuxDiffInTxt").Text);
                h.Ctl<RadioButton>("AuxSERad").Checked = true;
                h.Tick();
                Assert.Equal("2.3457", h.Ctl<TextBox>("AuxSEIn1Txt").Text);
                Assert.Equal("1.5000", h.Ctl<TextBox>("AuxSEIn2Txt").Text);
                TextBox desc2 = h.Ctl<TextBox>("AuxSEChan2DescTxt");
                // A description equal to another field's name is marked red and not taken, so the
                // list keeps "Aux Input 2".
                desc2.Text = "Aux Input 1";
                Assert.Equal(Color.Red, desc2.BackColor);
                Assert.Equal(new[] { "Aux Input 1", "Aux Input 2" }, Names(h).Take(2));
                desc2.Text = "Probe";
                Assert.Equal(SystemColors.Window, desc2.BackColor);
                Assert.Equal(new[] { "Aux Input 1", "Probe" }, Names(h).Take(2));
            }
        }

        [Fact]
        public void LogFileHasHeaderAndOneRowPerCycleUnderItsColumns()
        {
            using (Harness h = Ptc())
            {
                h.SetInput("ai0", 2);
                h.SetInput("ai2", 1.25);
                // The device allocated Aux Input, Temp Set, Temp Act, Temp Enable in that order.
                string path = StartLog(h, "Temp Set Raw", "Temp Act", "Aux Input");
                // Three cycles give filtered feedback of 0.5, 0.875 and 1.15625, one log row each.
                h.Tick(3);
                ListView list = h.Ctl<ListView>("GraphFldLst");
                string[] shown = new[] { "Aux Input", "Temp Act", "Temp Set Raw" }.Select(f => list.Items[f].SubItems[1].Text).ToArray();
                // A renamed aux input would drop its column, so its description is locked too.
                TextBox desc = h.Ctl<TextBox>("AuxDiffChanDescTxt");
                // Read before logging stops, because the box is locked only while logging runs.
                bool descLocked = !desc.Enabled;
                h.Ctl<CheckBox>("GraphEnableChk").Checked = false;
                Assert.True(descLocked && desc.Enabled);
                string[] lines = File.ReadAllLines(path);
                Assert.Equal(new[] { "1.2500 VDC", "1.15625 °C", "1 V" }, shown);
                Assert.Equal("DateTime\tAux Input\tTemp Act\tTemp Set Raw", lines[0]);
                string[][] rows = lines.Skip(1).Select(l => l.Split('\t')).ToArray();
                Assert.Equal(new[] { "0.5", "0.875", "1.15625" }, rows.Select(r => r[2]));
                // The last row holds the values the list showed, without their units.
                Assert.Equal(new[] { "1.2500", "1.15625", "1" }, rows[2].Skip(1));
                // The first column is an OLE Automation date from the last minute.
                Assert.All(rows, r => Assert.InRange(double.Parse(r[0]), DateTime.Now.AddMinutes(-1).ToOADate(), DateTime.Now.ToOADate()));
            }
        }

        [Fact]
        public void ClosingTheWindowWritesFinalOutputsAndClosesTheDevice()
        {
            using (Harness h = Ptc())
            {
                DAQ daq = Harness.Get<DAQ>(h.Wnd, "m_Device");
                Harness.Enter(h.Ptc<Control>("SetpointInp"), "VoltageTxt", "3.3");
                Check(h, "EnableRad");
                h.Wnd.Close();
                // Closing leaves the last setpoint and enable state on the outputs, then releases
                // the device.
                Assert.Equal("3.3", h.Output("ao0"));
                Assert.Equal("1", h.Output("port0/line0"));
                Assert.Null(daq.Device);
            }
        }

        [Fact]
        public void ReadErrorReportsIoErrorAndClosesTheWindow()
        {
            using (Harness h = Ptc())
            {
                // Text that is not a number in ai0 makes the next read fail.
                File.WriteAllText(Path.Combine(h.DaqDir, "Dev1", "ai0"), "garbage");
                bool timerOn = true;
                // Records whether the IO timer was still on while the error box showed. It must
                // already be stopped, so that no further cycle runs.
                Assert.Equal(new[] { "IO Error" }, Harness.Answering(() => h.Tick(), f => timerOn = h.Ctl<Timer>("IoTimer").Enabled));
                Assert.False(timerOn);
                Assert.Empty(h.Main.MdiChildren);
            }
        }

        [Fact]
        public void CheckedFieldsPlotOnTheTemperaturePlotUntilUncheckedOrReset()
        {
            using (Harness h = Ptc())
            {
                h.Ctl<TabControl>("DeviceTabs").SelectedTab = h.Ctl<TabPage>("PageGraph");
                ListView list = h.Ctl<ListView>("GraphFldLst");
                list.Items["Temp Act"].Checked = true;
                list.Items["Temp Act Raw"].Checked = true;
                foreach (int volts in new[] { 1, 2, 3 })
                {
                    h.SetInput("ai0", volts);
                    h.Tick();
                }
                PlotChannelTrace act = Trace(h.Ctl<Plot>("GraphTempPlot"), "Temp Act"), raw = Trace(h.Ctl<Plot>("GraphTempPlot"), "Temp Act Raw");
                Assert.True(act.Visible && raw.Visible);
                // Three cycles give three points per checked field.
                Assert.Equal(new[] { 3, 3 }, new[] { act.Count, raw.Count });
                list.Items["Temp Act Raw"].Checked = false;
                h.Tick();
                Assert.False(raw.Visible);
                // Unchecking hides the trace and clears it, while the checked trace keeps adding
                // points.
                Assert.Equal(new[] { 4, 0 }, new[] { act.Count, raw.Count });
                Harness.Call(h.Wnd, "GraphResetBtn_Click", null, EventArgs.Empty);
                Assert.Equal(0, act.Count);
            }
        }

        [Fact]
        public void AuxFieldPlotsOnlyOnTheModuleItIsAssociatedWith()
        {
            using (Harness h = Ptc())
            {
                Plot temp = h.Ctl<Plot>("GraphTempPlot"), laser = h.Ctl<Plot>("GraphLaserPlot");
                h.Ctl<ListView>("GraphFldLst").Items["Aux Input"].Checked = true;
                h.SetInput("ai2", 1);
                h.Tick();
                // With no association, the checked aux field appears on neither plot.
                Assert.Throws<KeyNotFoundException>(() => temp.Channels["Aux Input"]);
                Assert.Throws<KeyNotFoundException>(() => laser.Channels["Aux Input"]);
                h.Ctl<RadioButton>("AuxDiffAssoc1TempRad").Checked = true;
                h.Tick(2);
                Assert.True(Trace(temp, "Aux Input").Visible);
                Assert.Equal(2, Trace(temp, "Aux Input").Count);
                Assert.Throws<KeyNotFoundException>(() => laser.Channels["Aux Input"]);
            }
        }

        [Fact]
        public void MeasurementPeriodRefusesTextAndShortPeriods()
        {
            using (Harness h = Ptc())
            {
                TextBox box = h.Ctl<TextBox>("GraphCadenceTxt");
                Timer timer = h.Ctl<Timer>("IoTimer");
                Func<string, List<string>> leave = text =>
                {
                    box.Text = text;
                    return Harness.Answering(() => Harness.Call(h.Wnd, "GraphCadenceTxt_Leave", box, EventArgs.Empty));
                };
                // Text is refused and the period stays at 100 ms.
                Assert.Equal(new[] { "Input Value" }, leave("fast"));
                Assert.Equal(100, timer.Interval);
                // Periods under 100 ms are refused, and the box shows 100 again.
                Assert.Equal(new[] { "Input Value" }, leave("99"));
                Assert.Equal("100", box.Text);
                Assert.Equal(100, timer.Interval);
                Assert.Empty(leave("250"));
                Assert.Equal(250, timer.Interval);
                Assert.True(timer.Enabled);
            }
        }

        // Faults in the rules that the jobs rest on.

        [Fact]
        public void RefusedOrEscapedEntryShowsTheValueInForce()
        {
            using (Harness h = Ptc())
            {
                Control sp = h.Ptc<Control>("SetpointInp");
                TextBox box = Harness.Get<TextBox>(sp, "VoltageTxt");
                Harness.Enter(sp, "VoltageTxt", "2.5");
                // 6 V is refused, and the box shows the 2.5 V in force with three decimals.
                Harness.Enter(sp, "VoltageTxt", "6");
                string afterRefusal = box.Text;
                box.Text = "4";
                // Escape is sent both as key-down and as key-press, since a real key stroke
                // produces both.
                Harness.Call(sp, "VoltageTxt_KeyDown", box, new KeyEventArgs(Keys.Escape));
                Harness.Call(sp, "VoltageTxt_KeyPress", box, new KeyPressEventArgs('\x1b'));
                Assert.Equal("2.500", afterRefusal);
                Assert.Equal("2.500", box.Text);
            }
        }

        [Fact]
        public void WriteErrorWhileLoggingReportsOnceAndClosesTheWindow()
        {
            using (Harness h = Ptc())
            {
                StartLog(h, "Temp Act");
                h.Tick();
                // Replacing the ao0 file with a folder makes the next output write fail while
                // logging is on.
                File.Delete(Path.Combine(h.DaqDir, "Dev1", "ao0"));
                Directory.CreateDirectory(Path.Combine(h.DaqDir, "Dev1", "ao0"));
                bool timerOn = false;
                List<string> seen = null;
                // timerOn records whether the timer was on during any dialog. An extra dialog or
                // an exception out of the tick fails the test.
                Exception ex = Record.Exception(() => seen = Harness.Answering(() => h.Tick(), f => timerOn |= h.Ctl<Timer>("IoTimer").Enabled));
                Assert.Multiple(
                    () => Assert.Empty(h.Main.MdiChildren),
                    () => Assert.Null(ex),
                    () => Assert.Equal(new[] { "IO Error" }, seen),
                    () => Assert.False(timerOn));
            }
        }
    }
}
