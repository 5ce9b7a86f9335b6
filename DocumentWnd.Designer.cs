namespace Fenlerio.UsbKit
{
    partial class DocumentWnd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Iocomp.Classes.PlotChannelTrace laserChannel = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotDataCursorXY laserCursor = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView laserView = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLegendBasic laserLegend = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotXAxis laserXAxis = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis laserYAxis = new Iocomp.Classes.PlotYAxis();
            Iocomp.Classes.PlotChannelTrace tempChannel = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotDataCursorXY tempCursor = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView tempView = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLegendBasic tempLegend = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotXAxis tempXAxis = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis tempYAxis = new Iocomp.Classes.PlotYAxis();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentWnd));
            this.DeviceTabs = new System.Windows.Forms.TabControl();
            this.PageTemp = new System.Windows.Forms.TabPage();
            this.TempConfigGrp = new System.Windows.Forms.GroupBox();
            this.TempImage = new System.Windows.Forms.PictureBox();
            this.TempModelLbl = new System.Windows.Forms.Label();
            this.TempModelCmb = new System.Windows.Forms.ComboBox();
            this.PageLaser = new System.Windows.Forms.TabPage();
            this.LaserConfigGrp = new System.Windows.Forms.GroupBox();
            this.LaserImage = new System.Windows.Forms.PictureBox();
            this.LaserModelLbl = new System.Windows.Forms.Label();
            this.LaserModelCmb = new System.Windows.Forms.ComboBox();
            this.PageAux = new System.Windows.Forms.TabPage();
            this.AuxSEGrp = new System.Windows.Forms.GroupBox();
            this.AuxSEImg = new System.Windows.Forms.PictureBox();
            this.AuxSEIn2Units = new System.Windows.Forms.Label();
            this.AuxSEIn2Lbl = new System.Windows.Forms.Label();
            this.AuxSEIn2Txt = new System.Windows.Forms.TextBox();
            this.AuxSEIn1Units = new System.Windows.Forms.Label();
            this.AuxSEIn1Lbl = new System.Windows.Forms.Label();
            this.AuxSEIn1Txt = new System.Windows.Forms.TextBox();
            this.AuxSEChan2DescLbl = new System.Windows.Forms.Label();
            this.AuxSEChan2DescTxt = new System.Windows.Forms.TextBox();
            this.AuxSEChan1DescLbl = new System.Windows.Forms.Label();
            this.AuxSEChan1DescTxt = new System.Windows.Forms.TextBox();
            this.AuxSEAssoc2Grp = new System.Windows.Forms.GroupBox();
            this.AuxSEAssoc2SystemRad = new System.Windows.Forms.RadioButton();
            this.AuxSEAssoc2LaserRad = new System.Windows.Forms.RadioButton();
            this.AuxSEAssoc2TempRad = new System.Windows.Forms.RadioButton();
            this.AuxSEAssoc1Grp = new System.Windows.Forms.GroupBox();
            this.AuxSEAssoc1SystemRad = new System.Windows.Forms.RadioButton();
            this.AuxSEAssoc1LaserRad = new System.Windows.Forms.RadioButton();
            this.AuxSEAssoc1TempRad = new System.Windows.Forms.RadioButton();
            this.AuxSERad = new System.Windows.Forms.RadioButton();
            this.AuxDiffRad = new System.Windows.Forms.RadioButton();
            this.AuxDiffGrp = new System.Windows.Forms.GroupBox();
            this.AuxDiffImage = new System.Windows.Forms.PictureBox();
            this.AuxDiffInUnits = new System.Windows.Forms.Label();
            this.AuxDiffInLbl = new System.Windows.Forms.Label();
            this.AuxDiffInTxt = new System.Windows.Forms.TextBox();
            this.AuxDiffChanDescLbl = new System.Windows.Forms.Label();
            this.AuxDiffChanDescTxt = new System.Windows.Forms.TextBox();
            this.AuxDiffAssoc1Grp = new System.Windows.Forms.GroupBox();
            this.AuxDiffAssoc1SystemRad = new System.Windows.Forms.RadioButton();
            this.AuxDiffAssoc1LaserRad = new System.Windows.Forms.RadioButton();
            this.AuxDiffAssoc1TempRad = new System.Windows.Forms.RadioButton();
            this.PageGraph = new System.Windows.Forms.TabPage();
            this.GraphFldGrp = new System.Windows.Forms.GroupBox();
            this.GraphResetBtn = new System.Windows.Forms.Button();
            this.GraphFileLbl = new System.Windows.Forms.Label();
            this.GraphEnableChk = new System.Windows.Forms.CheckBox();
            this.LogFilePathTxt = new System.Windows.Forms.TextBox();
            this.BrowseBtn = new System.Windows.Forms.Button();
            this.GraphCadenceLbl = new System.Windows.Forms.Label();
            this.GraphCadenceUnits = new System.Windows.Forms.Label();
            this.GraphCadenceTxt = new System.Windows.Forms.TextBox();
            this.GraphFldLbl = new System.Windows.Forms.Label();
            this.GraphFldLst = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.GraphLaserPlot = new Iocomp.Instrumentation.Plotting.Plot();
            this.GraphTempPlot = new Iocomp.Instrumentation.Plotting.Plot();
            this.WindowLabelTxt = new System.Windows.Forms.TextBox();
            this.WindowLabelLbl = new System.Windows.Forms.Label();
            this.LoadConfigBtn = new System.Windows.Forms.Button();
            this.SaveConfigBtn = new System.Windows.Forms.Button();
            this.InterlockStatus = new System.Windows.Forms.Label();
            this.IoTimer = new System.Windows.Forms.Timer(this.components);
            this.DeviceTabs.SuspendLayout();
            this.PageTemp.SuspendLayout();
            this.TempConfigGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TempImage)).BeginInit();
            this.PageLaser.SuspendLayout();
            this.LaserConfigGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LaserImage)).BeginInit();
            this.PageAux.SuspendLayout();
            this.AuxSEGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxSEImg)).BeginInit();
            this.AuxSEAssoc2Grp.SuspendLayout();
            this.AuxSEAssoc1Grp.SuspendLayout();
            this.AuxDiffGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxDiffImage)).BeginInit();
            this.AuxDiffAssoc1Grp.SuspendLayout();
            this.PageGraph.SuspendLayout();
            this.GraphFldGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeviceTabs
            // 
            this.DeviceTabs.Controls.Add(this.PageTemp);
            this.DeviceTabs.Controls.Add(this.PageLaser);
            this.DeviceTabs.Controls.Add(this.PageAux);
            this.DeviceTabs.Controls.Add(this.PageGraph);
            this.DeviceTabs.Location = new System.Drawing.Point(12, 12);
            this.DeviceTabs.Name = "DeviceTabs";
            this.DeviceTabs.SelectedIndex = 0;
            this.DeviceTabs.Size = new System.Drawing.Size(738, 366);
            this.DeviceTabs.TabIndex = 0;
            // 
            // PageTemp
            // 
            this.PageTemp.Controls.Add(this.TempConfigGrp);
            this.PageTemp.Location = new System.Drawing.Point(4, 22);
            this.PageTemp.Name = "PageTemp";
            this.PageTemp.Padding = new System.Windows.Forms.Padding(3);
            this.PageTemp.Size = new System.Drawing.Size(730, 340);
            this.PageTemp.TabIndex = 0;
            this.PageTemp.Text = "Temperature Control";
            this.PageTemp.UseVisualStyleBackColor = true;
            // 
            // TempConfigGrp
            // 
            this.TempConfigGrp.Controls.Add(this.TempImage);
            this.TempConfigGrp.Controls.Add(this.TempModelLbl);
            this.TempConfigGrp.Controls.Add(this.TempModelCmb);
            this.TempConfigGrp.Location = new System.Drawing.Point(6, 6);
            this.TempConfigGrp.Name = "TempConfigGrp";
            this.TempConfigGrp.Size = new System.Drawing.Size(205, 328);
            this.TempConfigGrp.TabIndex = 0;
            this.TempConfigGrp.TabStop = false;
            this.TempConfigGrp.Text = "Controller Selection";
            // 
            // TempImage
            // 
            this.TempImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TempImage.Location = new System.Drawing.Point(6, 65);
            this.TempImage.Name = "TempImage";
            this.TempImage.Size = new System.Drawing.Size(192, 257);
            this.TempImage.TabIndex = 2;
            this.TempImage.TabStop = false;
            this.TempImage.Click += new System.EventHandler(this.TempImage_Click);
            // 
            // TempModelLbl
            // 
            this.TempModelLbl.AutoSize = true;
            this.TempModelLbl.Location = new System.Drawing.Point(3, 22);
            this.TempModelLbl.Name = "TempModelLbl";
            this.TempModelLbl.Size = new System.Drawing.Size(72, 13);
            this.TempModelLbl.TabIndex = 1;
            this.TempModelLbl.Text = "Select Model:";
            // 
            // TempModelCmb
            // 
            this.TempModelCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TempModelCmb.FormattingEnabled = true;
            this.TempModelCmb.Location = new System.Drawing.Point(6, 38);
            this.TempModelCmb.Name = "TempModelCmb";
            this.TempModelCmb.Size = new System.Drawing.Size(192, 21);
            this.TempModelCmb.TabIndex = 0;
            this.TempModelCmb.SelectedValueChanged += new System.EventHandler(this.TempModelCmb_SelectedValueChanged);
            // 
            // PageLaser
            // 
            this.PageLaser.Controls.Add(this.LaserConfigGrp);
            this.PageLaser.Location = new System.Drawing.Point(4, 22);
            this.PageLaser.Name = "PageLaser";
            this.PageLaser.Padding = new System.Windows.Forms.Padding(3);
            this.PageLaser.Size = new System.Drawing.Size(730, 340);
            this.PageLaser.TabIndex = 1;
            this.PageLaser.Text = "Laser Control";
            this.PageLaser.UseVisualStyleBackColor = true;
            // 
            // LaserConfigGrp
            // 
            this.LaserConfigGrp.Controls.Add(this.LaserImage);
            this.LaserConfigGrp.Controls.Add(this.LaserModelLbl);
            this.LaserConfigGrp.Controls.Add(this.LaserModelCmb);
            this.LaserConfigGrp.Location = new System.Drawing.Point(6, 6);
            this.LaserConfigGrp.Name = "LaserConfigGrp";
            this.LaserConfigGrp.Size = new System.Drawing.Size(205, 328);
            this.LaserConfigGrp.TabIndex = 1;
            this.LaserConfigGrp.TabStop = false;
            this.LaserConfigGrp.Text = "Controller Selection";
            // 
            // LaserImage
            // 
            this.LaserImage.Location = new System.Drawing.Point(6, 65);
            this.LaserImage.Name = "LaserImage";
            this.LaserImage.Size = new System.Drawing.Size(192, 257);
            this.LaserImage.TabIndex = 2;
            this.LaserImage.TabStop = false;
            this.LaserImage.Click += new System.EventHandler(this.LaserImage_Click);
            // 
            // LaserModelLbl
            // 
            this.LaserModelLbl.AutoSize = true;
            this.LaserModelLbl.Location = new System.Drawing.Point(3, 22);
            this.LaserModelLbl.Name = "LaserModelLbl";
            this.LaserModelLbl.Size = new System.Drawing.Size(72, 13);
            this.LaserModelLbl.TabIndex = 1;
            this.LaserModelLbl.Text = "Select Model:";
            // 
            // LaserModelCmb
            // 
            this.LaserModelCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LaserModelCmb.FormattingEnabled = true;
            this.LaserModelCmb.Location = new System.Drawing.Point(6, 38);
            this.LaserModelCmb.Name = "LaserModelCmb";
            this.LaserModelCmb.Size = new System.Drawing.Size(192, 21);
            this.LaserModelCmb.TabIndex = 0;
            this.LaserModelCmb.SelectedValueChanged += new System.EventHandler(this.LaserModelCmb_SelectedValueChanged);
            // 
            // PageAux
            // 
            this.PageAux.Controls.Add(this.AuxSEGrp);
            this.PageAux.Controls.Add(this.AuxSERad);
            this.PageAux.Controls.Add(this.AuxDiffRad);
            this.PageAux.Controls.Add(this.AuxDiffGrp);
            this.PageAux.Location = new System.Drawing.Point(4, 22);
            this.PageAux.Name = "PageAux";
            this.PageAux.Padding = new System.Windows.Forms.Padding(3);
            this.PageAux.Size = new System.Drawing.Size(730, 340);
            this.PageAux.TabIndex = 2;
            this.PageAux.Text = "Auxiliary Monitor";
            this.PageAux.UseVisualStyleBackColor = true;
            // 
            // AuxSEGrp
            // 
            this.AuxSEGrp.Controls.Add(this.AuxSEImg);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn2Units);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn2Lbl);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn2Txt);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn1Units);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn1Lbl);
            this.AuxSEGrp.Controls.Add(this.AuxSEIn1Txt);
            this.AuxSEGrp.Controls.Add(this.AuxSEChan2DescLbl);
            this.AuxSEGrp.Controls.Add(this.AuxSEChan2DescTxt);
            this.AuxSEGrp.Controls.Add(this.AuxSEChan1DescLbl);
            this.AuxSEGrp.Controls.Add(this.AuxSEChan1DescTxt);
            this.AuxSEGrp.Controls.Add(this.AuxSEAssoc2Grp);
            this.AuxSEGrp.Controls.Add(this.AuxSEAssoc1Grp);
            this.AuxSEGrp.Location = new System.Drawing.Point(251, 29);
            this.AuxSEGrp.Name = "AuxSEGrp";
            this.AuxSEGrp.Size = new System.Drawing.Size(473, 305);
            this.AuxSEGrp.TabIndex = 3;
            this.AuxSEGrp.TabStop = false;
            this.AuxSEGrp.Text = "Single-ended Configuration";
            // 
            // AuxSEImg
            // 
            this.AuxSEImg.Image = global::Fenlerio.UsbKit.Properties.Resources.USB_Kit_Aux2;
            this.AuxSEImg.Location = new System.Drawing.Point(12, 42);
            this.AuxSEImg.Name = "AuxSEImg";
            this.AuxSEImg.Size = new System.Drawing.Size(204, 124);
            this.AuxSEImg.TabIndex = 13;
            this.AuxSEImg.TabStop = false;
            // 
            // AuxSEIn2Units
            // 
            this.AuxSEIn2Units.AutoSize = true;
            this.AuxSEIn2Units.Location = new System.Drawing.Point(414, 19);
            this.AuxSEIn2Units.Name = "AuxSEIn2Units";
            this.AuxSEIn2Units.Size = new System.Drawing.Size(29, 13);
            this.AuxSEIn2Units.TabIndex = 12;
            this.AuxSEIn2Units.Text = "VDC";
            // 
            // AuxSEIn2Lbl
            // 
            this.AuxSEIn2Lbl.AutoSize = true;
            this.AuxSEIn2Lbl.Location = new System.Drawing.Point(237, 19);
            this.AuxSEIn2Lbl.Name = "AuxSEIn2Lbl";
            this.AuxSEIn2Lbl.Size = new System.Drawing.Size(87, 13);
            this.AuxSEIn2Lbl.TabIndex = 11;
            this.AuxSEIn2Lbl.Text = "Measured Value:";
            // 
            // AuxSEIn2Txt
            // 
            this.AuxSEIn2Txt.Location = new System.Drawing.Point(330, 16);
            this.AuxSEIn2Txt.Name = "AuxSEIn2Txt";
            this.AuxSEIn2Txt.ReadOnly = true;
            this.AuxSEIn2Txt.Size = new System.Drawing.Size(78, 20);
            this.AuxSEIn2Txt.TabIndex = 10;
            this.AuxSEIn2Txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AuxSEIn1Units
            // 
            this.AuxSEIn1Units.AutoSize = true;
            this.AuxSEIn1Units.Location = new System.Drawing.Point(186, 19);
            this.AuxSEIn1Units.Name = "AuxSEIn1Units";
            this.AuxSEIn1Units.Size = new System.Drawing.Size(29, 13);
            this.AuxSEIn1Units.TabIndex = 9;
            this.AuxSEIn1Units.Text = "VDC";
            // 
            // AuxSEIn1Lbl
            // 
            this.AuxSEIn1Lbl.AutoSize = true;
            this.AuxSEIn1Lbl.Location = new System.Drawing.Point(9, 19);
            this.AuxSEIn1Lbl.Name = "AuxSEIn1Lbl";
            this.AuxSEIn1Lbl.Size = new System.Drawing.Size(87, 13);
            this.AuxSEIn1Lbl.TabIndex = 8;
            this.AuxSEIn1Lbl.Text = "Measured Value:";
            // 
            // AuxSEIn1Txt
            // 
            this.AuxSEIn1Txt.Location = new System.Drawing.Point(102, 16);
            this.AuxSEIn1Txt.Name = "AuxSEIn1Txt";
            this.AuxSEIn1Txt.ReadOnly = true;
            this.AuxSEIn1Txt.Size = new System.Drawing.Size(78, 20);
            this.AuxSEIn1Txt.TabIndex = 7;
            this.AuxSEIn1Txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AuxSEChan2DescLbl
            // 
            this.AuxSEChan2DescLbl.AutoSize = true;
            this.AuxSEChan2DescLbl.Location = new System.Drawing.Point(240, 169);
            this.AuxSEChan2DescLbl.Name = "AuxSEChan2DescLbl";
            this.AuxSEChan2DescLbl.Size = new System.Drawing.Size(155, 13);
            this.AuxSEChan2DescLbl.TabIndex = 6;
            this.AuxSEChan2DescLbl.Text = "Auxiliary Channel 2 Description:";
            // 
            // AuxSEChan2DescTxt
            // 
            this.AuxSEChan2DescTxt.Location = new System.Drawing.Point(240, 185);
            this.AuxSEChan2DescTxt.MaxLength = 15;
            this.AuxSEChan2DescTxt.Name = "AuxSEChan2DescTxt";
            this.AuxSEChan2DescTxt.Size = new System.Drawing.Size(227, 20);
            this.AuxSEChan2DescTxt.TabIndex = 5;
            this.AuxSEChan2DescTxt.TextChanged += new System.EventHandler(this.AuxSEChan2DescTxt_TextChanged);
            // 
            // AuxSEChan1DescLbl
            // 
            this.AuxSEChan1DescLbl.AutoSize = true;
            this.AuxSEChan1DescLbl.Location = new System.Drawing.Point(6, 169);
            this.AuxSEChan1DescLbl.Name = "AuxSEChan1DescLbl";
            this.AuxSEChan1DescLbl.Size = new System.Drawing.Size(155, 13);
            this.AuxSEChan1DescLbl.TabIndex = 4;
            this.AuxSEChan1DescLbl.Text = "Auxiliary Channel 1 Description:";
            // 
            // AuxSEChan1DescTxt
            // 
            this.AuxSEChan1DescTxt.Location = new System.Drawing.Point(6, 185);
            this.AuxSEChan1DescTxt.MaxLength = 15;
            this.AuxSEChan1DescTxt.Name = "AuxSEChan1DescTxt";
            this.AuxSEChan1DescTxt.Size = new System.Drawing.Size(227, 20);
            this.AuxSEChan1DescTxt.TabIndex = 3;
            this.AuxSEChan1DescTxt.TextChanged += new System.EventHandler(this.AuxSEChan1DescTxt_TextChanged);
            // 
            // AuxSEAssoc2Grp
            // 
            this.AuxSEAssoc2Grp.Controls.Add(this.AuxSEAssoc2SystemRad);
            this.AuxSEAssoc2Grp.Controls.Add(this.AuxSEAssoc2LaserRad);
            this.AuxSEAssoc2Grp.Controls.Add(this.AuxSEAssoc2TempRad);
            this.AuxSEAssoc2Grp.Location = new System.Drawing.Point(240, 211);
            this.AuxSEAssoc2Grp.Name = "AuxSEAssoc2Grp";
            this.AuxSEAssoc2Grp.Size = new System.Drawing.Size(227, 88);
            this.AuxSEAssoc2Grp.TabIndex = 1;
            this.AuxSEAssoc2Grp.TabStop = false;
            this.AuxSEAssoc2Grp.Text = "Display Aux Input 2 On Which Graph?";
            // 
            // AuxSEAssoc2SystemRad
            // 
            this.AuxSEAssoc2SystemRad.AutoSize = true;
            this.AuxSEAssoc2SystemRad.Location = new System.Drawing.Point(6, 65);
            this.AuxSEAssoc2SystemRad.Name = "AuxSEAssoc2SystemRad";
            this.AuxSEAssoc2SystemRad.Size = new System.Drawing.Size(97, 17);
            this.AuxSEAssoc2SystemRad.TabIndex = 5;
            this.AuxSEAssoc2SystemRad.TabStop = true;
            this.AuxSEAssoc2SystemRad.Text = "Not Associated";
            this.AuxSEAssoc2SystemRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc2SystemRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc2SystemRad_CheckedChanged);
            // 
            // AuxSEAssoc2LaserRad
            // 
            this.AuxSEAssoc2LaserRad.AutoSize = true;
            this.AuxSEAssoc2LaserRad.Location = new System.Drawing.Point(6, 42);
            this.AuxSEAssoc2LaserRad.Name = "AuxSEAssoc2LaserRad";
            this.AuxSEAssoc2LaserRad.Size = new System.Drawing.Size(113, 17);
            this.AuxSEAssoc2LaserRad.TabIndex = 4;
            this.AuxSEAssoc2LaserRad.TabStop = true;
            this.AuxSEAssoc2LaserRad.Text = "Laser Diode Driver";
            this.AuxSEAssoc2LaserRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc2LaserRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc2LaserRad_CheckedChanged);
            // 
            // AuxSEAssoc2TempRad
            // 
            this.AuxSEAssoc2TempRad.AutoSize = true;
            this.AuxSEAssoc2TempRad.Location = new System.Drawing.Point(6, 19);
            this.AuxSEAssoc2TempRad.Name = "AuxSEAssoc2TempRad";
            this.AuxSEAssoc2TempRad.Size = new System.Drawing.Size(132, 17);
            this.AuxSEAssoc2TempRad.TabIndex = 3;
            this.AuxSEAssoc2TempRad.TabStop = true;
            this.AuxSEAssoc2TempRad.Text = "Temperature Controller";
            this.AuxSEAssoc2TempRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc2TempRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc2TempRad_CheckedChanged);
            // 
            // AuxSEAssoc1Grp
            // 
            this.AuxSEAssoc1Grp.Controls.Add(this.AuxSEAssoc1SystemRad);
            this.AuxSEAssoc1Grp.Controls.Add(this.AuxSEAssoc1LaserRad);
            this.AuxSEAssoc1Grp.Controls.Add(this.AuxSEAssoc1TempRad);
            this.AuxSEAssoc1Grp.Location = new System.Drawing.Point(6, 211);
            this.AuxSEAssoc1Grp.Name = "AuxSEAssoc1Grp";
            this.AuxSEAssoc1Grp.Size = new System.Drawing.Size(227, 88);
            this.AuxSEAssoc1Grp.TabIndex = 0;
            this.AuxSEAssoc1Grp.TabStop = false;
            this.AuxSEAssoc1Grp.Text = "Display Aux Input 1 On Which Graph?";
            // 
            // AuxSEAssoc1SystemRad
            // 
            this.AuxSEAssoc1SystemRad.AutoSize = true;
            this.AuxSEAssoc1SystemRad.Location = new System.Drawing.Point(6, 65);
            this.AuxSEAssoc1SystemRad.Name = "AuxSEAssoc1SystemRad";
            this.AuxSEAssoc1SystemRad.Size = new System.Drawing.Size(97, 17);
            this.AuxSEAssoc1SystemRad.TabIndex = 5;
            this.AuxSEAssoc1SystemRad.TabStop = true;
            this.AuxSEAssoc1SystemRad.Text = "Not Associated";
            this.AuxSEAssoc1SystemRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc1SystemRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc1SystemRad_CheckedChanged);
            // 
            // AuxSEAssoc1LaserRad
            // 
            this.AuxSEAssoc1LaserRad.AutoSize = true;
            this.AuxSEAssoc1LaserRad.Location = new System.Drawing.Point(6, 42);
            this.AuxSEAssoc1LaserRad.Name = "AuxSEAssoc1LaserRad";
            this.AuxSEAssoc1LaserRad.Size = new System.Drawing.Size(113, 17);
            this.AuxSEAssoc1LaserRad.TabIndex = 4;
            this.AuxSEAssoc1LaserRad.TabStop = true;
            this.AuxSEAssoc1LaserRad.Text = "Laser Diode Driver";
            this.AuxSEAssoc1LaserRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc1LaserRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc1LaserRad_CheckedChanged);
            // 
            // AuxSEAssoc1TempRad
            // 
            this.AuxSEAssoc1TempRad.AutoSize = true;
            this.AuxSEAssoc1TempRad.Location = new System.Drawing.Point(6, 19);
            this.AuxSEAssoc1TempRad.Name = "AuxSEAssoc1TempRad";
            this.AuxSEAssoc1TempRad.Size = new System.Drawing.Size(132, 17);
            this.AuxSEAssoc1TempRad.TabIndex = 3;
            this.AuxSEAssoc1TempRad.TabStop = true;
            this.AuxSEAssoc1TempRad.Text = "Temperature Controller";
            this.AuxSEAssoc1TempRad.UseVisualStyleBackColor = true;
            this.AuxSEAssoc1TempRad.CheckedChanged += new System.EventHandler(this.AuxSEAssoc1TempRad_CheckedChanged);
            // 
            // AuxSERad
            // 
            this.AuxSERad.AutoSize = true;
            this.AuxSERad.Location = new System.Drawing.Point(251, 6);
            this.AuxSERad.Name = "AuxSERad";
            this.AuxSERad.Size = new System.Drawing.Size(293, 17);
            this.AuxSERad.TabIndex = 2;
            this.AuxSERad.TabStop = true;
            this.AuxSERad.Text = "Configure auxiliary input as two 13-bit single-ended inputs";
            this.AuxSERad.UseVisualStyleBackColor = true;
            this.AuxSERad.CheckedChanged += new System.EventHandler(this.AuxSERad_CheckedChanged);
            // 
            // AuxDiffRad
            // 
            this.AuxDiffRad.AutoSize = true;
            this.AuxDiffRad.Location = new System.Drawing.Point(6, 6);
            this.AuxDiffRad.Name = "AuxDiffRad";
            this.AuxDiffRad.Size = new System.Drawing.Size(230, 17);
            this.AuxDiffRad.TabIndex = 1;
            this.AuxDiffRad.TabStop = true;
            this.AuxDiffRad.Text = "Configure auxiliary input as 14-bit differential";
            this.AuxDiffRad.UseVisualStyleBackColor = true;
            this.AuxDiffRad.CheckedChanged += new System.EventHandler(this.AuxDiffRad_CheckedChanged);
            // 
            // AuxDiffGrp
            // 
            this.AuxDiffGrp.Controls.Add(this.AuxDiffImage);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffInUnits);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffInLbl);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffInTxt);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffChanDescLbl);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffChanDescTxt);
            this.AuxDiffGrp.Controls.Add(this.AuxDiffAssoc1Grp);
            this.AuxDiffGrp.Location = new System.Drawing.Point(6, 29);
            this.AuxDiffGrp.Name = "AuxDiffGrp";
            this.AuxDiffGrp.Size = new System.Drawing.Size(239, 305);
            this.AuxDiffGrp.TabIndex = 0;
            this.AuxDiffGrp.TabStop = false;
            this.AuxDiffGrp.Text = "Differential Configuration";
            // 
            // AuxDiffImage
            // 
            this.AuxDiffImage.Image = global::Fenlerio.UsbKit.Properties.Resources.USB_Kit_Aux;
            this.AuxDiffImage.Location = new System.Drawing.Point(23, 42);
            this.AuxDiffImage.Name = "AuxDiffImage";
            this.AuxDiffImage.Size = new System.Drawing.Size(183, 124);
            this.AuxDiffImage.TabIndex = 6;
            this.AuxDiffImage.TabStop = false;
            // 
            // AuxDiffInUnits
            // 
            this.AuxDiffInUnits.AutoSize = true;
            this.AuxDiffInUnits.Location = new System.Drawing.Point(186, 19);
            this.AuxDiffInUnits.Name = "AuxDiffInUnits";
            this.AuxDiffInUnits.Size = new System.Drawing.Size(29, 13);
            this.AuxDiffInUnits.TabIndex = 5;
            this.AuxDiffInUnits.Text = "VDC";
            // 
            // AuxDiffInLbl
            // 
            this.AuxDiffInLbl.AutoSize = true;
            this.AuxDiffInLbl.Location = new System.Drawing.Point(9, 19);
            this.AuxDiffInLbl.Name = "AuxDiffInLbl";
            this.AuxDiffInLbl.Size = new System.Drawing.Size(87, 13);
            this.AuxDiffInLbl.TabIndex = 4;
            this.AuxDiffInLbl.Text = "Measured Value:";
            // 
            // AuxDiffInTxt
            // 
            this.AuxDiffInTxt.Location = new System.Drawing.Point(102, 16);
            this.AuxDiffInTxt.Name = "AuxDiffInTxt";
            this.AuxDiffInTxt.ReadOnly = true;
            this.AuxDiffInTxt.Size = new System.Drawing.Size(78, 20);
            this.AuxDiffInTxt.TabIndex = 3;
            this.AuxDiffInTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AuxDiffChanDescLbl
            // 
            this.AuxDiffChanDescLbl.AutoSize = true;
            this.AuxDiffChanDescLbl.Location = new System.Drawing.Point(6, 169);
            this.AuxDiffChanDescLbl.Name = "AuxDiffChanDescLbl";
            this.AuxDiffChanDescLbl.Size = new System.Drawing.Size(146, 13);
            this.AuxDiffChanDescLbl.TabIndex = 2;
            this.AuxDiffChanDescLbl.Text = "Auxiliary Channel Description:";
            // 
            // AuxDiffChanDescTxt
            // 
            this.AuxDiffChanDescTxt.Location = new System.Drawing.Point(6, 185);
            this.AuxDiffChanDescTxt.MaxLength = 15;
            this.AuxDiffChanDescTxt.Name = "AuxDiffChanDescTxt";
            this.AuxDiffChanDescTxt.Size = new System.Drawing.Size(227, 20);
            this.AuxDiffChanDescTxt.TabIndex = 1;
            this.AuxDiffChanDescTxt.TextChanged += new System.EventHandler(this.AuxDiffChanDescTxt_TextChanged);
            // 
            // AuxDiffAssoc1Grp
            // 
            this.AuxDiffAssoc1Grp.Controls.Add(this.AuxDiffAssoc1SystemRad);
            this.AuxDiffAssoc1Grp.Controls.Add(this.AuxDiffAssoc1LaserRad);
            this.AuxDiffAssoc1Grp.Controls.Add(this.AuxDiffAssoc1TempRad);
            this.AuxDiffAssoc1Grp.Location = new System.Drawing.Point(6, 211);
            this.AuxDiffAssoc1Grp.Name = "AuxDiffAssoc1Grp";
            this.AuxDiffAssoc1Grp.Size = new System.Drawing.Size(227, 88);
            this.AuxDiffAssoc1Grp.TabIndex = 0;
            this.AuxDiffAssoc1Grp.TabStop = false;
            this.AuxDiffAssoc1Grp.Text = "Display Aux Input On Which Graph?";
            // 
            // AuxDiffAssoc1SystemRad
            // 
            this.AuxDiffAssoc1SystemRad.AutoSize = true;
            this.AuxDiffAssoc1SystemRad.Location = new System.Drawing.Point(6, 65);
            this.AuxDiffAssoc1SystemRad.Name = "AuxDiffAssoc1SystemRad";
            this.AuxDiffAssoc1SystemRad.Size = new System.Drawing.Size(97, 17);
            this.AuxDiffAssoc1SystemRad.TabIndex = 2;
            this.AuxDiffAssoc1SystemRad.TabStop = true;
            this.AuxDiffAssoc1SystemRad.Text = "Not Associated";
            this.AuxDiffAssoc1SystemRad.UseVisualStyleBackColor = true;
            this.AuxDiffAssoc1SystemRad.CheckedChanged += new System.EventHandler(this.AuxDiffAssoc1SystemRad_CheckedChanged);
            // 
            // AuxDiffAssoc1LaserRad
            // 
            this.AuxDiffAssoc1LaserRad.AutoSize = true;
            this.AuxDiffAssoc1LaserRad.Location = new System.Drawing.Point(6, 42);
            this.AuxDiffAssoc1LaserRad.Name = "AuxDiffAssoc1LaserRad";
            this.AuxDiffAssoc1LaserRad.Size = new System.Drawing.Size(113, 17);
            this.AuxDiffAssoc1LaserRad.TabIndex = 1;
            this.AuxDiffAssoc1LaserRad.TabStop = true;
            this.AuxDiffAssoc1LaserRad.Text = "Laser Diode Driver";
            this.AuxDiffAssoc1LaserRad.UseVisualStyleBackColor = true;
            this.AuxDiffAssoc1LaserRad.CheckedChanged += new System.EventHandler(this.AuxDiffAssoc1LaserRad_CheckedChanged);
            // 
            // AuxDiffAssoc1TempRad
            // 
            this.AuxDiffAssoc1TempRad.AutoSize = true;
            this.AuxDiffAssoc1TempRad.Location = new System.Drawing.Point(6, 19);
            this.AuxDiffAssoc1TempRad.Name = "AuxDiffAssoc1TempRad";
            this.AuxDiffAssoc1TempRad.Size = new System.Drawing.Size(132, 17);
            this.AuxDiffAssoc1TempRad.TabIndex = 0;
            this.AuxDiffAssoc1TempRad.TabStop = true;
            this.AuxDiffAssoc1TempRad.Text = "Temperature Controller";
            this.AuxDiffAssoc1TempRad.UseVisualStyleBackColor = true;
            this.AuxDiffAssoc1TempRad.CheckedChanged += new System.EventHandler(this.AuxDiffAssoc1TempRad_CheckedChanged);
            // 
            // PageGraph
            // 
            this.PageGraph.Controls.Add(this.GraphFldGrp);
            this.PageGraph.Controls.Add(this.GraphLaserPlot);
            this.PageGraph.Controls.Add(this.GraphTempPlot);
            this.PageGraph.Location = new System.Drawing.Point(4, 22);
            this.PageGraph.Name = "PageGraph";
            this.PageGraph.Padding = new System.Windows.Forms.Padding(3);
            this.PageGraph.Size = new System.Drawing.Size(730, 340);
            this.PageGraph.TabIndex = 3;
            this.PageGraph.Text = "Graphing and Data Logging";
            this.PageGraph.UseVisualStyleBackColor = true;
            // 
            // GraphFldGrp
            // 
            this.GraphFldGrp.Controls.Add(this.GraphResetBtn);
            this.GraphFldGrp.Controls.Add(this.GraphFileLbl);
            this.GraphFldGrp.Controls.Add(this.GraphEnableChk);
            this.GraphFldGrp.Controls.Add(this.LogFilePathTxt);
            this.GraphFldGrp.Controls.Add(this.BrowseBtn);
            this.GraphFldGrp.Controls.Add(this.GraphCadenceLbl);
            this.GraphFldGrp.Controls.Add(this.GraphCadenceUnits);
            this.GraphFldGrp.Controls.Add(this.GraphCadenceTxt);
            this.GraphFldGrp.Controls.Add(this.GraphFldLbl);
            this.GraphFldGrp.Controls.Add(this.GraphFldLst);
            this.GraphFldGrp.Location = new System.Drawing.Point(425, 6);
            this.GraphFldGrp.Name = "GraphFldGrp";
            this.GraphFldGrp.Size = new System.Drawing.Size(299, 328);
            this.GraphFldGrp.TabIndex = 4;
            this.GraphFldGrp.TabStop = false;
            this.GraphFldGrp.Text = "Data To Acquire/Display";
            // 
            // GraphResetBtn
            // 
            this.GraphResetBtn.Location = new System.Drawing.Point(6, 228);
            this.GraphResetBtn.Name = "GraphResetBtn";
            this.GraphResetBtn.Size = new System.Drawing.Size(75, 23);
            this.GraphResetBtn.TabIndex = 9;
            this.GraphResetBtn.Text = "Clear Graph";
            this.GraphResetBtn.UseVisualStyleBackColor = true;
            this.GraphResetBtn.Click += new System.EventHandler(this.GraphResetBtn_Click);
            // 
            // GraphFileLbl
            // 
            this.GraphFileLbl.AutoSize = true;
            this.GraphFileLbl.Location = new System.Drawing.Point(6, 257);
            this.GraphFileLbl.Name = "GraphFileLbl";
            this.GraphFileLbl.Size = new System.Drawing.Size(82, 13);
            this.GraphFileLbl.TabIndex = 8;
            this.GraphFileLbl.Text = "Output data file:";
            // 
            // GraphEnableChk
            // 
            this.GraphEnableChk.AutoSize = true;
            this.GraphEnableChk.Enabled = false;
            this.GraphEnableChk.Location = new System.Drawing.Point(6, 303);
            this.GraphEnableChk.Name = "GraphEnableChk";
            this.GraphEnableChk.Size = new System.Drawing.Size(126, 17);
            this.GraphEnableChk.TabIndex = 7;
            this.GraphEnableChk.Text = "Enable Data Logging";
            this.GraphEnableChk.UseVisualStyleBackColor = true;
            this.GraphEnableChk.CheckedChanged += new System.EventHandler(this.GraphEnableChk_CheckedChanged);
            // 
            // LogFilePathTxt
            // 
            this.LogFilePathTxt.Location = new System.Drawing.Point(6, 273);
            this.LogFilePathTxt.Name = "LogFilePathTxt";
            this.LogFilePathTxt.ReadOnly = true;
            this.LogFilePathTxt.Size = new System.Drawing.Size(287, 20);
            this.LogFilePathTxt.TabIndex = 6;
            // 
            // BrowseBtn
            // 
            this.BrowseBtn.Location = new System.Drawing.Point(218, 299);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.BrowseBtn.TabIndex = 5;
            this.BrowseBtn.Text = "&Browse...";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            this.BrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
            // 
            // GraphCadenceLbl
            // 
            this.GraphCadenceLbl.AutoSize = true;
            this.GraphCadenceLbl.Location = new System.Drawing.Point(104, 233);
            this.GraphCadenceLbl.Name = "GraphCadenceLbl";
            this.GraphCadenceLbl.Size = new System.Drawing.Size(107, 13);
            this.GraphCadenceLbl.TabIndex = 4;
            this.GraphCadenceLbl.Text = "Measurement Period:";
            // 
            // GraphCadenceUnits
            // 
            this.GraphCadenceUnits.AutoSize = true;
            this.GraphCadenceUnits.Location = new System.Drawing.Point(273, 233);
            this.GraphCadenceUnits.Name = "GraphCadenceUnits";
            this.GraphCadenceUnits.Size = new System.Drawing.Size(20, 13);
            this.GraphCadenceUnits.TabIndex = 3;
            this.GraphCadenceUnits.Text = "ms";
            // 
            // GraphCadenceTxt
            // 
            this.GraphCadenceTxt.Location = new System.Drawing.Point(217, 230);
            this.GraphCadenceTxt.Name = "GraphCadenceTxt";
            this.GraphCadenceTxt.Size = new System.Drawing.Size(50, 20);
            this.GraphCadenceTxt.TabIndex = 2;
            this.GraphCadenceTxt.Text = "100";
            this.GraphCadenceTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GraphCadenceTxt.Leave += new System.EventHandler(this.GraphCadenceTxt_Leave);
            // 
            // GraphFldLbl
            // 
            this.GraphFldLbl.AutoSize = true;
            this.GraphFldLbl.Location = new System.Drawing.Point(6, 16);
            this.GraphFldLbl.Name = "GraphFldLbl";
            this.GraphFldLbl.Size = new System.Drawing.Size(83, 13);
            this.GraphFldLbl.TabIndex = 1;
            this.GraphFldLbl.Text = "Available Fields:";
            // 
            // GraphFldLst
            // 
            this.GraphFldLst.CheckBoxes = true;
            this.GraphFldLst.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue,
            this.colDesc});
            this.GraphFldLst.FullRowSelect = true;
            this.GraphFldLst.Location = new System.Drawing.Point(6, 32);
            this.GraphFldLst.MultiSelect = false;
            this.GraphFldLst.Name = "GraphFldLst";
            this.GraphFldLst.Size = new System.Drawing.Size(287, 192);
            this.GraphFldLst.TabIndex = 0;
            this.GraphFldLst.UseCompatibleStateImageBehavior = false;
            this.GraphFldLst.View = System.Windows.Forms.View.Details;
            this.GraphFldLst.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.GraphFldLst_ItemChecked);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 75;
            // 
            // colDesc
            // 
            this.colDesc.Text = "Description";
            this.colDesc.Width = 143;
            // 
            // GraphLaserPlot
            // 
            this.GraphLaserPlot.LoadingBegin();
            laserChannel.Color = System.Drawing.Color.Red;
            laserChannel.LegendName = "LegendMain";
            laserChannel.Name = "Channel 1";
            laserChannel.TitleText = "Channel 1";
            laserChannel.XAxisName = "Time";
            laserChannel.YAxisName = "Current";
            this.GraphLaserPlot.Channels.Add(laserChannel);
            laserCursor.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            laserCursor.Name = "Data-Cursor 1";
            laserCursor.TitleText = "Data-Cursor 1";
            laserCursor.XAxisName = "Time";
            laserCursor.YAxisName = "Current";
            this.GraphLaserPlot.DataCursors.Add(laserCursor);
            laserView.CanFocus = false;
            laserView.Name = "viewMain";
            laserView.TitleText = "Data-View 1";
            laserView.UserCanEdit = false;
            this.GraphLaserPlot.DataViews.Add(laserView);
            this.GraphLaserPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            laserLegend.CanFocus = false;
            laserLegend.DockDataViewName = "viewMain";
            laserLegend.DockOrder = 0;
            laserLegend.DockStartDataViewName = "viewMain";
            laserLegend.DockStopDataViewName = "viewMain";
            laserLegend.Name = "LegendMain";
            laserLegend.TitleText = "Legend";
            laserLegend.UserCanEdit = false;
            this.GraphLaserPlot.Legends.Add(laserLegend);
            this.GraphLaserPlot.Location = new System.Drawing.Point(6, 174);
            this.GraphLaserPlot.Name = "GraphLaserPlot";
            this.GraphLaserPlot.Size = new System.Drawing.Size(413, 160);
            this.GraphLaserPlot.TabIndex = 3;
            laserXAxis.DockDataViewName = "viewMain";
            laserXAxis.DockOrder = 0;
            laserXAxis.Name = "Time";
            ((Iocomp.Classes.ScaleDisplay)laserXAxis.ScaleDisplay).TextFormatting.Style = Iocomp.Types.TextFormatDoubleStyle.DateTime;
            ((Iocomp.Classes.ScaleRange)laserXAxis.ScaleRange).Span = 0.00138888888614019;
            laserXAxis.Title.Text = "Time";
            this.GraphLaserPlot.XAxes.Add(laserXAxis);
            laserYAxis.CanFocus = false;
            laserYAxis.DockDataViewName = "viewMain";
            laserYAxis.DockOrder = 0;
            laserYAxis.Name = "Current";
            ((Iocomp.Classes.TextFormatDouble)((Iocomp.Classes.ScaleDisplay)laserYAxis.ScaleDisplay).TextFormatting).Precision = 2;
            laserYAxis.Title.Text = "Current";
            laserYAxis.Title.Visible = true;
            laserYAxis.Tracking.MaxMargin = 0.02;
            laserYAxis.Tracking.MinMargin = 0.02;
            laserYAxis.Tracking.Style = Iocomp.Types.PlotTrackingStyle.ScaleMinMax;
            laserYAxis.UserCanEdit = false;
            this.GraphLaserPlot.YAxes.Add(laserYAxis);
            this.GraphLaserPlot.LoadingEnd();
            // 
            // GraphTempPlot
            // 
            this.GraphTempPlot.LoadingBegin();
            tempChannel.Color = System.Drawing.Color.Red;
            tempChannel.LegendName = "LegendMain";
            tempChannel.Name = "Channel 1";
            tempChannel.TitleText = "Channel 1";
            tempChannel.XAxisName = "Time";
            tempChannel.YAxisName = "Temp";
            this.GraphTempPlot.Channels.Add(tempChannel);
            tempCursor.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            tempCursor.Name = "Data-Cursor 1";
            tempCursor.TitleText = "Data-Cursor 1";
            tempCursor.XAxisName = "Time";
            tempCursor.YAxisName = "Temp";
            this.GraphTempPlot.DataCursors.Add(tempCursor);
            tempView.CanFocus = false;
            tempView.Name = "viewMain";
            tempView.TitleText = "Data-View 1";
            tempView.UserCanEdit = false;
            this.GraphTempPlot.DataViews.Add(tempView);
            this.GraphTempPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tempLegend.CanFocus = false;
            tempLegend.DockDataViewName = "viewMain";
            tempLegend.DockOrder = 0;
            tempLegend.DockStartDataViewName = "viewMain";
            tempLegend.DockStopDataViewName = "viewMain";
            tempLegend.Name = "LegendMain";
            tempLegend.TitleText = "Legend";
            tempLegend.UserCanEdit = false;
            this.GraphTempPlot.Legends.Add(tempLegend);
            this.GraphTempPlot.Location = new System.Drawing.Point(6, 6);
            this.GraphTempPlot.Name = "GraphTempPlot";
            this.GraphTempPlot.Size = new System.Drawing.Size(413, 162);
            this.GraphTempPlot.TabIndex = 2;
            tempXAxis.DockDataViewName = "viewMain";
            tempXAxis.DockOrder = 0;
            tempXAxis.Name = "Time";
            ((Iocomp.Classes.ScaleDisplay)tempXAxis.ScaleDisplay).TextFormatting.Style = Iocomp.Types.TextFormatDoubleStyle.DateTime;
            ((Iocomp.Classes.ScaleRange)tempXAxis.ScaleRange).Span = 0.00138888888614019;
            tempXAxis.Title.Text = "Time";
            this.GraphTempPlot.XAxes.Add(tempXAxis);
            tempYAxis.CanFocus = false;
            tempYAxis.DockDataViewName = "viewMain";
            tempYAxis.DockOrder = 0;
            tempYAxis.Name = "Temp";
            ((Iocomp.Classes.TextFormatDouble)((Iocomp.Classes.ScaleDisplay)tempYAxis.ScaleDisplay).TextFormatting).Precision = 2;
            tempYAxis.Title.Text = "Temperature";
            tempYAxis.Title.Visible = true;
            tempYAxis.Tracking.MaxMargin = 0.02;
            tempYAxis.Tracking.MinMargin = 0.02;
            tempYAxis.Tracking.Style = Iocomp.Types.PlotTrackingStyle.ScaleMinMax;
            tempYAxis.UserCanEdit = false;
            this.GraphTempPlot.YAxes.Add(tempYAxis);
            this.GraphTempPlot.LoadingEnd();
            // 
            // WindowLabelTxt
            // 
            this.WindowLabelTxt.Location = new System.Drawing.Point(520, 384);
            this.WindowLabelTxt.Name = "WindowLabelTxt";
            this.WindowLabelTxt.Size = new System.Drawing.Size(230, 20);
            this.WindowLabelTxt.TabIndex = 1;
            this.WindowLabelTxt.TextChanged += new System.EventHandler(this.WindowLabelTxt_TextChanged);
            // 
            // WindowLabelLbl
            // 
            this.WindowLabelLbl.AutoSize = true;
            this.WindowLabelLbl.Location = new System.Drawing.Point(436, 387);
            this.WindowLabelLbl.Name = "WindowLabelLbl";
            this.WindowLabelLbl.Size = new System.Drawing.Size(78, 13);
            this.WindowLabelLbl.TabIndex = 2;
            this.WindowLabelLbl.Text = "Window Label:";
            // 
            // LoadConfigBtn
            // 
            this.LoadConfigBtn.Location = new System.Drawing.Point(12, 384);
            this.LoadConfigBtn.Name = "LoadConfigBtn";
            this.LoadConfigBtn.Size = new System.Drawing.Size(111, 26);
            this.LoadConfigBtn.TabIndex = 3;
            this.LoadConfigBtn.Text = "Load Configuration";
            this.LoadConfigBtn.UseVisualStyleBackColor = true;
            this.LoadConfigBtn.Click += new System.EventHandler(this.LoadConfigBtn_Click);
            // 
            // SaveConfigBtn
            // 
            this.SaveConfigBtn.Location = new System.Drawing.Point(129, 384);
            this.SaveConfigBtn.Name = "SaveConfigBtn";
            this.SaveConfigBtn.Size = new System.Drawing.Size(111, 26);
            this.SaveConfigBtn.TabIndex = 4;
            this.SaveConfigBtn.Text = "Save Configuration";
            this.SaveConfigBtn.UseVisualStyleBackColor = true;
            this.SaveConfigBtn.Click += new System.EventHandler(this.SaveConfigBtn_Click);
            // 
            // InterlockStatus
            // 
            this.InterlockStatus.BackColor = System.Drawing.Color.ForestGreen;
            this.InterlockStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InterlockStatus.ForeColor = System.Drawing.Color.White;
            this.InterlockStatus.Location = new System.Drawing.Point(267, 384);
            this.InterlockStatus.Name = "InterlockStatus";
            this.InterlockStatus.Size = new System.Drawing.Size(150, 26);
            this.InterlockStatus.TabIndex = 5;
            this.InterlockStatus.Text = "Temp In Range";
            this.InterlockStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IoTimer
            // 
            this.IoTimer.Tick += new System.EventHandler(this.IoTimer_Tick);
            // 
            // DocumentWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 416);
            this.Controls.Add(this.InterlockStatus);
            this.Controls.Add(this.SaveConfigBtn);
            this.Controls.Add(this.LoadConfigBtn);
            this.Controls.Add(this.WindowLabelLbl);
            this.Controls.Add(this.WindowLabelTxt);
            this.Controls.Add(this.DeviceTabs);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DocumentWnd";
            this.Text = "QuickConnect";
            this.Activated += new System.EventHandler(this.DocumentWnd_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentWnd_FormClosing);
            this.Load += new System.EventHandler(this.DocumentWnd_Load);
            this.DeviceTabs.ResumeLayout(false);
            this.PageTemp.ResumeLayout(false);
            this.TempConfigGrp.ResumeLayout(false);
            this.TempConfigGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TempImage)).EndInit();
            this.PageLaser.ResumeLayout(false);
            this.LaserConfigGrp.ResumeLayout(false);
            this.LaserConfigGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LaserImage)).EndInit();
            this.PageAux.ResumeLayout(false);
            this.PageAux.PerformLayout();
            this.AuxSEGrp.ResumeLayout(false);
            this.AuxSEGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxSEImg)).EndInit();
            this.AuxSEAssoc2Grp.ResumeLayout(false);
            this.AuxSEAssoc2Grp.PerformLayout();
            this.AuxSEAssoc1Grp.ResumeLayout(false);
            this.AuxSEAssoc1Grp.PerformLayout();
            this.AuxDiffGrp.ResumeLayout(false);
            this.AuxDiffGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuxDiffImage)).EndInit();
            this.AuxDiffAssoc1Grp.ResumeLayout(false);
            this.AuxDiffAssoc1Grp.PerformLayout();
            this.PageGraph.ResumeLayout(false);
            this.GraphFldGrp.ResumeLayout(false);
            this.GraphFldGrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl DeviceTabs;
        private System.Windows.Forms.TabPage PageTemp;
        private System.Windows.Forms.TabPage PageLaser;
        private System.Windows.Forms.TabPage PageAux;
        private System.Windows.Forms.TabPage PageGraph;
        private System.Windows.Forms.TextBox WindowLabelTxt;
        private System.Windows.Forms.Label WindowLabelLbl;
        private System.Windows.Forms.Button LoadConfigBtn;
        private System.Windows.Forms.Button SaveConfigBtn;
        private System.Windows.Forms.GroupBox TempConfigGrp;
        private System.Windows.Forms.Label TempModelLbl;
        private System.Windows.Forms.ComboBox TempModelCmb;
        private System.Windows.Forms.PictureBox TempImage;
        private System.Windows.Forms.Label InterlockStatus;
        private System.Windows.Forms.Timer IoTimer;
        private Iocomp.Instrumentation.Plotting.Plot GraphTempPlot;
        private Iocomp.Instrumentation.Plotting.Plot GraphLaserPlot;
        private System.Windows.Forms.GroupBox GraphFldGrp;
        private System.Windows.Forms.Label GraphFldLbl;
        private System.Windows.Forms.ListView GraphFldLst;
        private System.Windows.Forms.TextBox GraphCadenceTxt;
        private System.Windows.Forms.Label GraphCadenceUnits;
        private System.Windows.Forms.Label GraphCadenceLbl;
        private System.Windows.Forms.GroupBox LaserConfigGrp;
        private System.Windows.Forms.PictureBox LaserImage;
        private System.Windows.Forms.Label LaserModelLbl;
        private System.Windows.Forms.ComboBox LaserModelCmb;
        private System.Windows.Forms.Button BrowseBtn;
        private System.Windows.Forms.TextBox LogFilePathTxt;
        private System.Windows.Forms.CheckBox GraphEnableChk;
        private System.Windows.Forms.Label GraphFileLbl;
        private System.Windows.Forms.GroupBox AuxDiffGrp;
        private System.Windows.Forms.RadioButton AuxSERad;
        private System.Windows.Forms.RadioButton AuxDiffRad;
        private System.Windows.Forms.GroupBox AuxSEGrp;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ColumnHeader colDesc;
        private System.Windows.Forms.GroupBox AuxSEAssoc2Grp;
        private System.Windows.Forms.GroupBox AuxSEAssoc1Grp;
        private System.Windows.Forms.GroupBox AuxDiffAssoc1Grp;
        private System.Windows.Forms.RadioButton AuxDiffAssoc1SystemRad;
        private System.Windows.Forms.RadioButton AuxDiffAssoc1LaserRad;
        private System.Windows.Forms.RadioButton AuxDiffAssoc1TempRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc2SystemRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc2LaserRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc2TempRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc1SystemRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc1LaserRad;
        private System.Windows.Forms.RadioButton AuxSEAssoc1TempRad;
        private System.Windows.Forms.Label AuxDiffChanDescLbl;
        private System.Windows.Forms.TextBox AuxDiffChanDescTxt;
        private System.Windows.Forms.Label AuxSEChan2DescLbl;
        private System.Windows.Forms.TextBox AuxSEChan2DescTxt;
        private System.Windows.Forms.Label AuxSEChan1DescLbl;
        private System.Windows.Forms.TextBox AuxSEChan1DescTxt;
        private System.Windows.Forms.TextBox AuxDiffInTxt;
        private System.Windows.Forms.Label AuxDiffInUnits;
        private System.Windows.Forms.Label AuxDiffInLbl;
        private System.Windows.Forms.Label AuxSEIn2Units;
        private System.Windows.Forms.Label AuxSEIn2Lbl;
        private System.Windows.Forms.TextBox AuxSEIn2Txt;
        private System.Windows.Forms.Label AuxSEIn1Units;
        private System.Windows.Forms.Label AuxSEIn1Lbl;
        private System.Windows.Forms.TextBox AuxSEIn1Txt;
        private System.Windows.Forms.Button GraphResetBtn;
        private System.Windows.Forms.PictureBox AuxDiffImage;
        private System.Windows.Forms.PictureBox AuxSEImg;
    }
}
