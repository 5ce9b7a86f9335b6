using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Paired voltage and optional temperature entry boxes. Module must be set before calibration
    /// is turned on or a temperature is entered, since conversions go through it.
    /// </summary>
    public class TempInput : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The module this user control is bound to
        /// </summary>
        public PTC10K Module;
        public event WEIInputEvent InputChanged;

        /// <summary>
        /// The precision to display the numbers with
        /// </summary>
        private int m_iPrecision = 0;

        /// <summary>
        /// Represents the internal format string used to format values
        /// </summary>
        private string Format;

        /// <summary>
        /// XOffset of the temperature text box when the calibration is enabled
        /// </summary>
        private const int CONTROL_XOFFSET_POS1 = 0;
        /// <summary>
        /// XOffset of the temperature text box when the calibration is disabled
        /// </summary>
        private const int CONTROL_XOFFSET_POS2 = 113;

        /// <summary>
        /// XOffset of the temperature label when the calibration is enabled
        /// </summary>
        private const int LABEL_XOFFSET_POS1 = 68;
        /// <summary>
        /// XOffset of the temperature label when the calibration is disabled
        /// </summary>
        private const int LABEL_XOFFSET_POS2 = 181;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label TempUnits;
        private System.Windows.Forms.Label TempLbl;
        private System.Windows.Forms.Label VoltageUnits;
        private System.Windows.Forms.TextBox TempTxt;
        private System.Windows.Forms.TextBox VoltageTxt;
        
        /// <summary>
        /// States if the calibration is in use
        /// </summary>
        private bool m_bUseCalibration = false;
        /// <summary>
        /// The getter is private. The setter moves the shown primary box to the left with tab index
        /// 0 and the other box to the right.
        /// </summary>
        public bool UseCalibration {
            private get
            {
                return m_bUseCalibration;
            }
            set
            {
                m_bUseCalibration = value;

                //Set the visibility and enabled state on the controls
                this.TempLbl.Visible = value;
                this.TempTxt.Visible = value;
                this.TempUnits.Visible = value;
                this.TempLbl.Enabled = value;
                this.TempTxt.Enabled = value;
                this.TempUnits.Enabled = value;

                if (value) {
                    //Put the textbox in primary position and fix tab stop
                    this.TempTxt.Left = CONTROL_XOFFSET_POS1;
                    this.TempUnits.Left = LABEL_XOFFSET_POS1;
                    this.TempTxt.TabIndex = 0;

                    //Put the voltage box in secondary position and fix tab stop
                    this.VoltageTxt.Left = CONTROL_XOFFSET_POS2;
                    this.VoltageUnits.Left = LABEL_XOFFSET_POS2;
                    this.VoltageTxt.TabIndex = 1;
                } else {
                    //Put the textbox in secondary position and fix tab stop
                    this.TempTxt.Left = CONTROL_XOFFSET_POS2;
                    this.TempUnits.Left = LABEL_XOFFSET_POS2;
                    this.TempTxt.TabIndex = 1;

                    //Put the voltage box in primary position and fix tab stop
                    this.VoltageTxt.Left = CONTROL_XOFFSET_POS1;
                    this.VoltageUnits.Left = LABEL_XOFFSET_POS1;
                    this.VoltageTxt.TabIndex = 0;
                }

                //Force an update if in valid state
                this.Voltage = Voltage;
            }
        }

        /// <summary>
        /// The precision with which to display the values
        /// </summary>
        public int Precision
        {
            get
            {
                return m_iPrecision;
            }
            set
            {
                m_iPrecision = value;
                // "N4" gives group separators and four decimals in the current culture; 1234.5
                // shows as "1,234.5000" in en-US. Double.TryParse in IsInputNumeric accepts those
                // separators back.
                Format = String.Format("N{0}", value);
            }
        }

        /// <summary>
        /// The current temperature value
        /// </summary>
        public double Temperature
        {
            get
            {
                // With calibration off the temperature reads 0 and writes are ignored.
                if (UseCalibration == false)
                {
                    return 0;
                }
                return Module.ToTemp(Voltage);
            }
            set
            {
                if (UseCalibration == false)
                {
                    return;
                }
                UIUpdate(value, SourceEnum.TempProp);
            }
        }

        /// <summary>
        /// The current voltage value
        /// </summary>
        private double m_fVoltage = 0;
        public double Voltage
        {
            get
            {
                return m_fVoltage;
            }
            set
            {
                UIUpdate(value, SourceEnum.VoltProp);
            }
        }

        private enum SourceEnum
        {
            TempInput,
            TempProp,
            VoltInput,
            VoltProp
        }

        public TempInput()
        {
            InitializeComponent();

            //Do not use the calibration data for the default state
            UseCalibration = false;

            //Show 4 decimal places
            Precision = 4;
        }

        private void TempInput_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Determines if the input by the user is numeric and within a specific range
        /// </summary>
        /// <param name="Sender">The source textbox</param>
        /// <param name="min">The minimum value</param>
        /// <param name="max">The maximum value</param>
        /// <param name="num">The buffer to hold the input</param>
        /// <returns>Returns true if the input meets the criteria, otherwise returns false</returns>
        private bool IsInputNumeric(TextBox Sender, double min, double max, ref double num)
        {
            double dTemp = 0;

            //Ensure the text is a number
            if (Double.TryParse(Sender.Text, out dTemp) == false)
            
            {
                return false;
            }

            //Ensure the number is within bounds
            if (dTemp < min)
            {
                return false;
            } 
            else if (dTemp > max)
            {
                return false;
            }

            num = dTemp;
            return true;
        }

        /// <summary>
        /// KeyDown stores its args because KeyPressEventArgs carries no KeyCode; KeyDown fires
        /// before KeyPress for the same key.
        /// </summary>
        private KeyEventArgs VoltageKeys;
        private KeyEventArgs TempKeys;

        private bool DoWeAccept(TextBox sender, KeyPressEventArgs kpe, KeyEventArgs ke, double min, double max, ref double buffer)
        {
            double dTemp = 0;
            bool bAccepted = false;
            bool bRevert = false;

            // Marking Return and Escape handled keeps their characters out of the box; all other
            // keys pass through.
            kpe.Handled = true;
            if ((ke.KeyCode == Keys.Return) || (ke.KeyCode == Keys.Enter))
            {
                if (this.IsInputNumeric(sender, min, max, ref dTemp))
                {
                    buffer = dTemp;
                    bAccepted = true;
                }
                else
                {
                    //Revert invalid input
                    bRevert = true;
                }
            }
            else if (ke.KeyCode == Keys.Escape)
            {
                bRevert = true;
            }
            else
            {
                kpe.Handled = false;
            }

            if (bRevert)
            {
                sender.Text = buffer.ToString(Format);
            }

            return bAccepted;
        }

        private void VoltageTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A refused entry reverts the box to the value in force.
            double dTemp = Voltage;

            // The voltage range is 0.01 to 5.00 V.
            bool bAccepted = DoWeAccept((TextBox)sender, e, VoltageKeys, 0.01, 5.00, ref dTemp);
            if(bAccepted) 
            {
                UIUpdate(dTemp, SourceEnum.VoltInput);
            }
        }

        private void VoltageTxt_KeyDown(object sender, KeyEventArgs e)
        {
            VoltageKeys = e;
        }

        private void VoltageTxt_Leave(object sender, EventArgs e)
        {
            double dTemp = 0;

            bool bValid = IsInputNumeric((TextBox)sender, 0.01, 5.00, ref dTemp);
            if (bValid==false)
            {
                VoltageTxt.Text = Voltage.ToString(Format);
            } 
            else 
            {
                UIUpdate(dTemp, SourceEnum.VoltInput);
            }
        }

        private void TempTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            double dTemp = Temperature;

            // The converted ends are sorted because a sensor profile may map higher volts to lower
            // temperatures. ToTemp throws if calibration is on and no sensor is selected.
            double min = Module.ToTemp(0.01);
            double max = Module.ToTemp(5.00);
            double rmin = Math.Min(min, max);
            double rmax = Math.Max(min, max);

            bool bAccepted = DoWeAccept((TextBox)sender, e, TempKeys, rmin, rmax, ref dTemp);
            if (bAccepted)
            {
                UIUpdate(dTemp, SourceEnum.TempInput);
            }
        }

        private void TempTxt_KeyDown(object sender, KeyEventArgs e)
        {
            TempKeys = e;
        }

        private void TempTxt_Leave(object sender, EventArgs e)
        {
            double dTemp = 0;

            //Determine range conversion
            double min = Module.ToTemp(0.01);
            double max = Module.ToTemp(5.00);
            double rmin = Math.Min(min, max);
            double rmax = Math.Max(min, max);

            bool bValid = IsInputNumeric((TextBox)sender, rmin, rmax, ref dTemp);
            if (bValid == false)
            {
                TempTxt.Text = this.Temperature.ToString(Format);
            }
            else
            {
                UIUpdate(dTemp, SourceEnum.TempInput);
            }
        }

        /// <summary>
        /// Perform validation and update of the component based on the current state
        /// </summary>
        /// <param name="Num">The number to update with</param>
        /// <param name="Src">The source of the update</param>
        /// <remarks>
        /// This subroutine performs the actual updates and validations on the state of the control
        /// based on the current input. It makes calls from within to itself to perform conversions
        /// between the voltage and temperature readings, updates the control appropriately.
        /// For example, we may update the TempTxt value because the caller tells us we have updated
        /// the voltage value, so we want to convert that input into a valid temp reading and report
        /// back to the user.
        /// </remarks>
        private void UIUpdate(double Num, SourceEnum Src)
        {
            // Input cases apply the value through the matching property case and then raise
            // InputChanged. Property cases never raise it, so values set from code do not echo
            // back as events.
            switch (Src)
            {
                case SourceEnum.TempInput:
                    this.UIUpdate(Num, SourceEnum.TempProp);
                    if (InputChanged != null)
                    {
                        InputChanged(this);
                    }
                    return;

                case SourceEnum.TempProp:
                    // Voltage is the only stored state; the temperature is always derived from it.
                    this.m_fVoltage = this.Module.FromTemp(Num);
                    TempTxt.Text = Num.ToString(Format);
                    VoltageTxt.Text = this.m_fVoltage.ToString(Format);
                    return;

                case SourceEnum.VoltInput:
                    this.UIUpdate(Num, SourceEnum.VoltProp);
                    if (InputChanged != null)
                    {
                        InputChanged(this);
                    }
                    return;

                case SourceEnum.VoltProp:
                    this.m_fVoltage = Num;
                    VoltageTxt.Text = Num.ToString(Format);
                    if (UseCalibration)
                    {
                        TempTxt.Text = this.Module.ToTemp(Num).ToString(Format);
                    }
                    return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TempUnits = new System.Windows.Forms.Label();
            this.TempLbl = new System.Windows.Forms.Label();
            this.VoltageUnits = new System.Windows.Forms.Label();
            this.TempTxt = new System.Windows.Forms.TextBox();
            this.VoltageTxt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TempUnits
            // 
            this.TempUnits.AutoSize = true;
            this.TempUnits.Location = new System.Drawing.Point(LABEL_XOFFSET_POS2, 3);
            this.TempUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.TempUnits.Name = "TempUnits";
            this.TempUnits.Size = new System.Drawing.Size(18, 13);
            this.TempUnits.TabIndex = 16;
            this.TempUnits.Text = "°C";
            // 
            // TempLbl
            // 
            this.TempLbl.AutoSize = true;
            this.TempLbl.Location = new System.Drawing.Point(88, 3);
            this.TempLbl.Name = "TempLbl";
            this.TempLbl.Size = new System.Drawing.Size(19, 13);
            this.TempLbl.TabIndex = 15;
            this.TempLbl.Text = "=>";
            // 
            // VoltageUnits
            // 
            this.VoltageUnits.AutoSize = true;
            this.VoltageUnits.Location = new System.Drawing.Point(LABEL_XOFFSET_POS1, 3);
            this.VoltageUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.VoltageUnits.Name = "VoltageUnits";
            this.VoltageUnits.Size = new System.Drawing.Size(14, 13);
            this.VoltageUnits.TabIndex = 14;
            this.VoltageUnits.Text = "V";
            // 
            // TempTxt
            // 
            this.TempTxt.Location = new System.Drawing.Point(CONTROL_XOFFSET_POS2, 0);
            this.TempTxt.Name = "TempTxt";
            this.TempTxt.Size = new System.Drawing.Size(65, 20);
            this.TempTxt.TabIndex = 13;
            this.TempTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TempTxt.Leave += new System.EventHandler(this.TempTxt_Leave);
            this.TempTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TempTxt_KeyPress);
            this.TempTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TempTxt_KeyDown);
            // 
            // VoltageTxt
            // 
            this.VoltageTxt.Location = new System.Drawing.Point(CONTROL_XOFFSET_POS1, 0);
            this.VoltageTxt.Name = "VoltageTxt";
            this.VoltageTxt.Size = new System.Drawing.Size(65, 20);
            this.VoltageTxt.TabIndex = 12;
            this.VoltageTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.VoltageTxt.Leave += new System.EventHandler(this.VoltageTxt_Leave);
            this.VoltageTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VoltageTxt_KeyPress);
            this.VoltageTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VoltageTxt_KeyDown);
            // 
            // TempInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TempUnits);
            this.Controls.Add(this.TempLbl);
            this.Controls.Add(this.VoltageUnits);
            this.Controls.Add(this.TempTxt);
            this.Controls.Add(this.VoltageTxt);
            this.Name = "TempInput";
            this.Size = new System.Drawing.Size(208, 20);
            this.Load += new System.EventHandler(this.TempInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
