namespace Fenlerio.UsbKit
{
    partial class PTC10KCtl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatusGrp = new System.Windows.Forms.GroupBox();
            this.TrimpotInp = new Fenlerio.UsbKit.TempInput();
            this.EnableSrcGrp = new System.Windows.Forms.GroupBox();
            this.EnableIntRad = new System.Windows.Forms.RadioButton();
            this.EnableExtRad = new System.Windows.Forms.RadioButton();
            this.SetSrcGrp = new System.Windows.Forms.GroupBox();
            this.SetIntRad = new System.Windows.Forms.RadioButton();
            this.SetExtRad = new System.Windows.Forms.RadioButton();
            this.SensorGrp = new System.Windows.Forms.GroupBox();
            this.SensorCalLbl = new System.Windows.Forms.Label();
            this.NewCalBtn = new System.Windows.Forms.Button();
            this.EditCalBtn = new System.Windows.Forms.Button();
            this.SensorCmb = new System.Windows.Forms.ComboBox();
            this.TrimVLbl = new System.Windows.Forms.Label();
            this.ControlGrp = new System.Windows.Forms.GroupBox();
            this.TLimLowInp = new Fenlerio.UsbKit.TempInput();
            this.TLimHighInp = new Fenlerio.UsbKit.TempInput();
            this.SetpointInp = new Fenlerio.UsbKit.TempInput();
            this.EnableGrp = new System.Windows.Forms.GroupBox();
            this.DisableRad = new System.Windows.Forms.RadioButton();
            this.EnableRad = new System.Windows.Forms.RadioButton();
            this.TLimLowLbl = new System.Windows.Forms.Label();
            this.TLimHighLbl = new System.Windows.Forms.Label();
            this.SetVLbl = new System.Windows.Forms.Label();
            this.MonitorGrp = new System.Windows.Forms.GroupBox();
            this.ActTMonUnits = new System.Windows.Forms.Label();
            this.ActTMonLbl = new System.Windows.Forms.Label();
            this.ActVMonUnits = new System.Windows.Forms.Label();
            this.ActVMonLbl = new System.Windows.Forms.Label();
            this.ActTMonTxt = new System.Windows.Forms.TextBox();
            this.ActVMonTxt = new System.Windows.Forms.TextBox();
            this.StatusGrp.SuspendLayout();
            this.EnableSrcGrp.SuspendLayout();
            this.SetSrcGrp.SuspendLayout();
            this.SensorGrp.SuspendLayout();
            this.ControlGrp.SuspendLayout();
            this.EnableGrp.SuspendLayout();
            this.MonitorGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGrp
            // 
            this.StatusGrp.Controls.Add(this.TrimpotInp);
            this.StatusGrp.Controls.Add(this.EnableSrcGrp);
            this.StatusGrp.Controls.Add(this.SetSrcGrp);
            this.StatusGrp.Controls.Add(this.SensorGrp);
            this.StatusGrp.Controls.Add(this.TrimVLbl);
            this.StatusGrp.Location = new System.Drawing.Point(0, 0);
            this.StatusGrp.Name = "StatusGrp";
            this.StatusGrp.Size = new System.Drawing.Size(507, 141);
            this.StatusGrp.TabIndex = 0;
            this.StatusGrp.TabStop = false;
            this.StatusGrp.Text = "Hardware Status";
            // 
            // TrimpotInp
            // 
            this.TrimpotInp.Location = new System.Drawing.Point(293, 115);
            this.TrimpotInp.Name = "TrimpotInp";
            this.TrimpotInp.Precision = 4;
            this.TrimpotInp.Size = new System.Drawing.Size(208, 20);
            this.TrimpotInp.TabIndex = 15;
            this.TrimpotInp.Temperature = 0D;
            this.TrimpotInp.Voltage = 0D;
            this.TrimpotInp.InputChanged += new Fenlerio.UsbKit.WEIInputEvent(this.TrimpotInp_InputChanged);
            // 
            // EnableSrcGrp
            // 
            this.EnableSrcGrp.Controls.Add(this.EnableIntRad);
            this.EnableSrcGrp.Controls.Add(this.EnableExtRad);
            this.EnableSrcGrp.Location = new System.Drawing.Point(344, 19);
            this.EnableSrcGrp.Name = "EnableSrcGrp";
            this.EnableSrcGrp.Size = new System.Drawing.Size(157, 68);
            this.EnableSrcGrp.TabIndex = 14;
            this.EnableSrcGrp.TabStop = false;
            this.EnableSrcGrp.Text = "Enable Source Jumper";
            // 
            // EnableIntRad
            // 
            this.EnableIntRad.AutoSize = true;
            this.EnableIntRad.Location = new System.Drawing.Point(6, 42);
            this.EnableIntRad.Name = "EnableIntRad";
            this.EnableIntRad.Size = new System.Drawing.Size(96, 17);
            this.EnableIntRad.TabIndex = 1;
            this.EnableIntRad.TabStop = true;
            this.EnableIntRad.Text = "Internal Enable";
            this.EnableIntRad.UseVisualStyleBackColor = true;
            this.EnableIntRad.CheckedChanged += new System.EventHandler(this.EnableIntRad_CheckedChanged);
            // 
            // EnableExtRad
            // 
            this.EnableExtRad.AutoSize = true;
            this.EnableExtRad.Location = new System.Drawing.Point(6, 19);
            this.EnableExtRad.Name = "EnableExtRad";
            this.EnableExtRad.Size = new System.Drawing.Size(99, 17);
            this.EnableExtRad.TabIndex = 0;
            this.EnableExtRad.TabStop = true;
            this.EnableExtRad.Text = "External Enable";
            this.EnableExtRad.UseVisualStyleBackColor = true;
            this.EnableExtRad.CheckedChanged += new System.EventHandler(this.EnableExtRad_CheckedChanged);
            // 
            // SetSrcGrp
            // 
            this.SetSrcGrp.Controls.Add(this.SetIntRad);
            this.SetSrcGrp.Controls.Add(this.SetExtRad);
            this.SetSrcGrp.Location = new System.Drawing.Point(180, 19);
            this.SetSrcGrp.Name = "SetSrcGrp";
            this.SetSrcGrp.Size = new System.Drawing.Size(158, 68);
            this.SetSrcGrp.TabIndex = 13;
            this.SetSrcGrp.TabStop = false;
            this.SetSrcGrp.Text = "Setpoint Source Jumper";
            // 
            // SetIntRad
            // 
            this.SetIntRad.AutoSize = true;
            this.SetIntRad.Location = new System.Drawing.Point(5, 42);
            this.SetIntRad.Name = "SetIntRad";
            this.SetIntRad.Size = new System.Drawing.Size(136, 17);
            this.SetIntRad.TabIndex = 1;
            this.SetIntRad.TabStop = true;
            this.SetIntRad.Text = "Internal Voltage Source";
            this.SetIntRad.UseVisualStyleBackColor = true;
            this.SetIntRad.CheckedChanged += new System.EventHandler(this.SetIntRad_CheckedChanged);
            // 
            // SetExtRad
            // 
            this.SetExtRad.AutoSize = true;
            this.SetExtRad.Location = new System.Drawing.Point(5, 19);
            this.SetExtRad.Name = "SetExtRad";
            this.SetExtRad.Size = new System.Drawing.Size(139, 17);
            this.SetExtRad.TabIndex = 0;
            this.SetExtRad.TabStop = true;
            this.SetExtRad.Text = "External Voltage Source";
            this.SetExtRad.UseVisualStyleBackColor = true;
            this.SetExtRad.CheckedChanged += new System.EventHandler(this.SetExtRad_CheckedChanged);
            // 
            // SensorGrp
            // 
            this.SensorGrp.Controls.Add(this.SensorCalLbl);
            this.SensorGrp.Controls.Add(this.NewCalBtn);
            this.SensorGrp.Controls.Add(this.EditCalBtn);
            this.SensorGrp.Controls.Add(this.SensorCmb);
            this.SensorGrp.Location = new System.Drawing.Point(6, 19);
            this.SensorGrp.Name = "SensorGrp";
            this.SensorGrp.Size = new System.Drawing.Size(168, 116);
            this.SensorGrp.TabIndex = 12;
            this.SensorGrp.TabStop = false;
            this.SensorGrp.Text = "Sensor Calibration";
            // 
            // SensorCalLbl
            // 
            this.SensorCalLbl.Location = new System.Drawing.Point(6, 21);
            this.SensorCalLbl.Name = "SensorCalLbl";
            this.SensorCalLbl.Size = new System.Drawing.Size(156, 38);
            this.SensorCalLbl.TabIndex = 5;
            this.SensorCalLbl.Text = "Specify a calibration profile to use for converting temps.";
            // 
            // NewCalBtn
            // 
            this.NewCalBtn.Location = new System.Drawing.Point(87, 89);
            this.NewCalBtn.Name = "NewCalBtn";
            this.NewCalBtn.Size = new System.Drawing.Size(75, 23);
            this.NewCalBtn.TabIndex = 4;
            this.NewCalBtn.Text = "New...";
            this.NewCalBtn.UseVisualStyleBackColor = true;
            this.NewCalBtn.Click += new System.EventHandler(this.NewCalBtn_Click);
            // 
            // EditCalBtn
            // 
            this.EditCalBtn.Location = new System.Drawing.Point(6, 89);
            this.EditCalBtn.Name = "EditCalBtn";
            this.EditCalBtn.Size = new System.Drawing.Size(75, 23);
            this.EditCalBtn.TabIndex = 3;
            this.EditCalBtn.Text = "Edit...";
            this.EditCalBtn.UseVisualStyleBackColor = true;
            this.EditCalBtn.Click += new System.EventHandler(this.EditCalBtn_Click);
            // 
            // SensorCmb
            // 
            this.SensorCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SensorCmb.FormattingEnabled = true;
            this.SensorCmb.Location = new System.Drawing.Point(6, 65);
            this.SensorCmb.Name = "SensorCmb";
            this.SensorCmb.Size = new System.Drawing.Size(156, 21);
            this.SensorCmb.TabIndex = 2;
            this.SensorCmb.SelectedIndexChanged += new System.EventHandler(this.SensorCmb_SelectedIndexChanged);
            this.SensorCmb.DropDown += new System.EventHandler(this.SensorCmb_DropDown);
            // 
            // TrimVLbl
            // 
            this.TrimVLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TrimVLbl.AutoSize = true;
            this.TrimVLbl.Location = new System.Drawing.Point(200, 118);
            this.TrimVLbl.Name = "TrimVLbl";
            this.TrimVLbl.Size = new System.Drawing.Size(87, 13);
            this.TrimVLbl.TabIndex = 8;
            this.TrimVLbl.Text = "Setpoint Trimpot:";
            // 
            // ControlGrp
            // 
            this.ControlGrp.Controls.Add(this.TLimLowInp);
            this.ControlGrp.Controls.Add(this.TLimHighInp);
            this.ControlGrp.Controls.Add(this.SetpointInp);
            this.ControlGrp.Controls.Add(this.EnableGrp);
            this.ControlGrp.Controls.Add(this.TLimLowLbl);
            this.ControlGrp.Controls.Add(this.TLimHighLbl);
            this.ControlGrp.Controls.Add(this.SetVLbl);
            this.ControlGrp.Location = new System.Drawing.Point(0, 147);
            this.ControlGrp.Name = "ControlGrp";
            this.ControlGrp.Size = new System.Drawing.Size(507, 123);
            this.ControlGrp.TabIndex = 1;
            this.ControlGrp.TabStop = false;
            this.ControlGrp.Text = "Computer Controlled Settings";
            // 
            // TLimLowInp
            // 
            this.TLimLowInp.Location = new System.Drawing.Point(293, 97);
            this.TLimLowInp.Name = "TLimLowInp";
            this.TLimLowInp.Precision = 4;
            this.TLimLowInp.Size = new System.Drawing.Size(208, 20);
            this.TLimLowInp.TabIndex = 27;
            this.TLimLowInp.Temperature = 0D;
            this.TLimLowInp.Voltage = 0D;
            this.TLimLowInp.InputChanged += new Fenlerio.UsbKit.WEIInputEvent(this.TLimLowInp_InputChanged);
            // 
            // TLimHighInp
            // 
            this.TLimHighInp.Location = new System.Drawing.Point(293, 71);
            this.TLimHighInp.Name = "TLimHighInp";
            this.TLimHighInp.Precision = 4;
            this.TLimHighInp.Size = new System.Drawing.Size(208, 20);
            this.TLimHighInp.TabIndex = 26;
            this.TLimHighInp.Temperature = 0D;
            this.TLimHighInp.Voltage = 0D;
            this.TLimHighInp.InputChanged += new Fenlerio.UsbKit.WEIInputEvent(this.TLimHighInp_InputChanged);
            // 
            // SetpointInp
            // 
            this.SetpointInp.Location = new System.Drawing.Point(61, 19);
            this.SetpointInp.Name = "SetpointInp";
            this.SetpointInp.Precision = 4;
            this.SetpointInp.Size = new System.Drawing.Size(208, 20);
            this.SetpointInp.TabIndex = 25;
            this.SetpointInp.Temperature = 0D;
            this.SetpointInp.Voltage = 0D;
            this.SetpointInp.InputChanged += new Fenlerio.UsbKit.WEIInputEvent(this.SetpointInp_InputChanged);
            // 
            // EnableGrp
            // 
            this.EnableGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EnableGrp.Controls.Add(this.DisableRad);
            this.EnableGrp.Controls.Add(this.EnableRad);
            this.EnableGrp.Location = new System.Drawing.Point(6, 45);
            this.EnableGrp.Name = "EnableGrp";
            this.EnableGrp.Size = new System.Drawing.Size(120, 72);
            this.EnableGrp.TabIndex = 24;
            this.EnableGrp.TabStop = false;
            this.EnableGrp.Text = "Output Control";
            // 
            // DisableRad
            // 
            this.DisableRad.AutoSize = true;
            this.DisableRad.Location = new System.Drawing.Point(6, 43);
            this.DisableRad.Name = "DisableRad";
            this.DisableRad.Size = new System.Drawing.Size(60, 17);
            this.DisableRad.TabIndex = 1;
            this.DisableRad.TabStop = true;
            this.DisableRad.Text = "Disable";
            this.DisableRad.UseVisualStyleBackColor = true;
            this.DisableRad.CheckedChanged += new System.EventHandler(this.DisableRad_CheckedChanged);
            // 
            // EnableRad
            // 
            this.EnableRad.AutoSize = true;
            this.EnableRad.Location = new System.Drawing.Point(6, 19);
            this.EnableRad.Name = "EnableRad";
            this.EnableRad.Size = new System.Drawing.Size(58, 17);
            this.EnableRad.TabIndex = 0;
            this.EnableRad.TabStop = true;
            this.EnableRad.Text = "Enable";
            this.EnableRad.UseVisualStyleBackColor = true;
            this.EnableRad.CheckedChanged += new System.EventHandler(this.EnableRad_CheckedChanged);
            // 
            // TLimLowLbl
            // 
            this.TLimLowLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TLimLowLbl.AutoSize = true;
            this.TLimLowLbl.Location = new System.Drawing.Point(173, 100);
            this.TLimLowLbl.Name = "TLimLowLbl";
            this.TLimLowLbl.Size = new System.Drawing.Size(114, 13);
            this.TLimLowLbl.TabIndex = 20;
            this.TLimLowLbl.Text = "Min Temperature Limit:";
            // 
            // TLimHighLbl
            // 
            this.TLimHighLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TLimHighLbl.AutoSize = true;
            this.TLimHighLbl.Location = new System.Drawing.Point(170, 74);
            this.TLimHighLbl.Name = "TLimHighLbl";
            this.TLimHighLbl.Size = new System.Drawing.Size(117, 13);
            this.TLimHighLbl.TabIndex = 14;
            this.TLimHighLbl.Text = "Max Temperature Limit:";
            // 
            // SetVLbl
            // 
            this.SetVLbl.AutoSize = true;
            this.SetVLbl.Location = new System.Drawing.Point(6, 22);
            this.SetVLbl.Name = "SetVLbl";
            this.SetVLbl.Size = new System.Drawing.Size(49, 13);
            this.SetVLbl.TabIndex = 8;
            this.SetVLbl.Text = "Setpoint:";
            // 
            // MonitorGrp
            // 
            this.MonitorGrp.Controls.Add(this.ActTMonUnits);
            this.MonitorGrp.Controls.Add(this.ActTMonLbl);
            this.MonitorGrp.Controls.Add(this.ActVMonUnits);
            this.MonitorGrp.Controls.Add(this.ActVMonLbl);
            this.MonitorGrp.Controls.Add(this.ActTMonTxt);
            this.MonitorGrp.Controls.Add(this.ActVMonTxt);
            this.MonitorGrp.Location = new System.Drawing.Point(0, 276);
            this.MonitorGrp.Name = "MonitorGrp";
            this.MonitorGrp.Size = new System.Drawing.Size(507, 52);
            this.MonitorGrp.TabIndex = 0;
            this.MonitorGrp.TabStop = false;
            this.MonitorGrp.Text = "Monitors";
            // 
            // ActTMonUnits
            // 
            this.ActTMonUnits.AutoSize = true;
            this.ActTMonUnits.Location = new System.Drawing.Point(299, 23);
            this.ActTMonUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.ActTMonUnits.Name = "ActTMonUnits";
            this.ActTMonUnits.Size = new System.Drawing.Size(18, 13);
            this.ActTMonUnits.TabIndex = 5;
            this.ActTMonUnits.Text = "°C";
            // 
            // ActTMonLbl
            // 
            this.ActTMonLbl.AutoSize = true;
            this.ActTMonLbl.Location = new System.Drawing.Point(206, 23);
            this.ActTMonLbl.Name = "ActTMonLbl";
            this.ActTMonLbl.Size = new System.Drawing.Size(19, 13);
            this.ActTMonLbl.TabIndex = 4;
            this.ActTMonLbl.Text = "=>";
            // 
            // ActVMonUnits
            // 
            this.ActVMonUnits.AutoSize = true;
            this.ActVMonUnits.Location = new System.Drawing.Point(186, 23);
            this.ActVMonUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.ActVMonUnits.Name = "ActVMonUnits";
            this.ActVMonUnits.Size = new System.Drawing.Size(14, 13);
            this.ActVMonUnits.TabIndex = 3;
            this.ActVMonUnits.Text = "V";
            // 
            // ActVMonLbl
            // 
            this.ActVMonLbl.AutoSize = true;
            this.ActVMonLbl.Location = new System.Drawing.Point(6, 23);
            this.ActVMonLbl.Name = "ActVMonLbl";
            this.ActVMonLbl.Size = new System.Drawing.Size(103, 13);
            this.ActVMonLbl.TabIndex = 2;
            this.ActVMonLbl.Text = "Actual Temperature:";
            // 
            // ActTMonTxt
            // 
            this.ActTMonTxt.Location = new System.Drawing.Point(231, 20);
            this.ActTMonTxt.Name = "ActTMonTxt";
            this.ActTMonTxt.ReadOnly = true;
            this.ActTMonTxt.Size = new System.Drawing.Size(65, 20);
            this.ActTMonTxt.TabIndex = 1;
            this.ActTMonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ActVMonTxt
            // 
            this.ActVMonTxt.Location = new System.Drawing.Point(118, 20);
            this.ActVMonTxt.Name = "ActVMonTxt";
            this.ActVMonTxt.ReadOnly = true;
            this.ActVMonTxt.Size = new System.Drawing.Size(65, 20);
            this.ActVMonTxt.TabIndex = 0;
            this.ActVMonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PTC10KCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MonitorGrp);
            this.Controls.Add(this.ControlGrp);
            this.Controls.Add(this.StatusGrp);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PTC10KCtl";
            this.Size = new System.Drawing.Size(507, 328);
            this.StatusGrp.ResumeLayout(false);
            this.StatusGrp.PerformLayout();
            this.EnableSrcGrp.ResumeLayout(false);
            this.EnableSrcGrp.PerformLayout();
            this.SetSrcGrp.ResumeLayout(false);
            this.SetSrcGrp.PerformLayout();
            this.SensorGrp.ResumeLayout(false);
            this.ControlGrp.ResumeLayout(false);
            this.ControlGrp.PerformLayout();
            this.EnableGrp.ResumeLayout(false);
            this.EnableGrp.PerformLayout();
            this.MonitorGrp.ResumeLayout(false);
            this.MonitorGrp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox StatusGrp;
        private System.Windows.Forms.GroupBox ControlGrp;
        private System.Windows.Forms.GroupBox MonitorGrp;
        private System.Windows.Forms.TextBox ActVMonTxt;
        private System.Windows.Forms.TextBox ActTMonTxt;
        private System.Windows.Forms.Label ActTMonUnits;
        private System.Windows.Forms.Label ActTMonLbl;
        private System.Windows.Forms.Label ActVMonUnits;
        private System.Windows.Forms.Label ActVMonLbl;
        private System.Windows.Forms.Label TrimVLbl;
        private System.Windows.Forms.Label SetVLbl;
        private System.Windows.Forms.Label TLimLowLbl;
        private System.Windows.Forms.Label TLimHighLbl;
        private System.Windows.Forms.GroupBox EnableGrp;
        private System.Windows.Forms.RadioButton DisableRad;
        private System.Windows.Forms.RadioButton EnableRad;
        private System.Windows.Forms.GroupBox SensorGrp;
        private System.Windows.Forms.Button NewCalBtn;
        private System.Windows.Forms.Button EditCalBtn;
        private System.Windows.Forms.ComboBox SensorCmb;
        private System.Windows.Forms.GroupBox EnableSrcGrp;
        private System.Windows.Forms.GroupBox SetSrcGrp;
        private System.Windows.Forms.RadioButton EnableIntRad;
        private System.Windows.Forms.RadioButton EnableExtRad;
        private System.Windows.Forms.RadioButton SetIntRad;
        private System.Windows.Forms.RadioButton SetExtRad;
        private TempInput TrimpotInp;
        private TempInput SetpointInp;
        private TempInput TLimLowInp;
        private TempInput TLimHighInp;
        private System.Windows.Forms.Label SensorCalLbl;
    }
}
