namespace App.PanTiltUi
{
    partial class AutoRampOptionsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxRecalcProgramPlanOnBegin = new System.Windows.Forms.CheckBox();
            this.groupBoxExternalSwitch = new System.Windows.Forms.GroupBox();
            this.buttonTestSwitchToManual = new System.Windows.Forms.Button();
            this.buttonSwitchToManual = new System.Windows.Forms.Button();
            this.textBoxSwitchToManual = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonTestSwitchToBulb = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonSwitchToBulb = new System.Windows.Forms.Button();
            this.textBoxSwitchToBulb = new System.Windows.Forms.TextBox();
            this.buttonExplainExternallySwitchAEMode = new System.Windows.Forms.Button();
            this.checkBoxExternallySwitchAEMode = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownNonDiurnalDeltaStops = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinimumDiurnalChangeInterval = new System.Windows.Forms.NumericUpDown();
            this.buttonExplaindDiurnalMode = new System.Windows.Forms.Button();
            this.checkBoxDiurnalMode = new System.Windows.Forms.CheckBox();
            this.buttonExplainManuallySwitchAEMode = new System.Windows.Forms.Button();
            this.checkBoxManuallySwitchAEMode = new System.Windows.Forms.CheckBox();
            this.radioButtonUseCosineAvRamp = new System.Windows.Forms.RadioButton();
            this.radioButtonUseLogAvRamp = new System.Windows.Forms.RadioButton();
            this.radioButtonUseLinearAvRamp = new System.Windows.Forms.RadioButton();
            this.checkBoxUseAvSmallSteps = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownRamperMaxTwilightSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownRamperMinTwilightSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownMinimumTwilightInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseTwilightSensitivity = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWizard = new System.Windows.Forms.CheckBox();
            this.buttonExplainAvRamping = new System.Windows.Forms.Button();
            this.checkBoxEnableAvRamping = new System.Windows.Forms.CheckBox();
            this.checkBoxSkipRawInCameraHDR = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableAutoRampHDR = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTEVScriptControls = new System.Windows.Forms.CheckBox();
            this.checkBoxUseISOCalibrationTable = new System.Windows.Forms.CheckBox();
            this.checkBoxUseISOSmallSteps = new System.Windows.Forms.CheckBox();
            this.checkBoxUseISOWithNDFilters = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelAEModeMethod = new System.Windows.Forms.Panel();
            this.radioButtonRunProgram = new System.Windows.Forms.RadioButton();
            this.radioButtonSetRegistry = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBoxExternalSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNonDiurnalDeltaStops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumDiurnalChangeInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxTwilightSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMinTwilightSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumTwilightInterval)).BeginInit();
            this.panelAEModeMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelAEModeMethod);
            this.panel1.Controls.Add(this.checkBoxRecalcProgramPlanOnBegin);
            this.panel1.Controls.Add(this.groupBoxExternalSwitch);
            this.panel1.Controls.Add(this.buttonExplainExternallySwitchAEMode);
            this.panel1.Controls.Add(this.checkBoxExternallySwitchAEMode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.numericUpDownNonDiurnalDeltaStops);
            this.panel1.Controls.Add(this.numericUpDownMinimumDiurnalChangeInterval);
            this.panel1.Controls.Add(this.buttonExplaindDiurnalMode);
            this.panel1.Controls.Add(this.checkBoxDiurnalMode);
            this.panel1.Controls.Add(this.buttonExplainManuallySwitchAEMode);
            this.panel1.Controls.Add(this.checkBoxManuallySwitchAEMode);
            this.panel1.Controls.Add(this.radioButtonUseCosineAvRamp);
            this.panel1.Controls.Add(this.radioButtonUseLogAvRamp);
            this.panel1.Controls.Add(this.radioButtonUseLinearAvRamp);
            this.panel1.Controls.Add(this.checkBoxUseAvSmallSteps);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.numericUpDownRamperMaxTwilightSunAngle);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.numericUpDownRamperMinTwilightSunAngle);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.numericUpDownMinimumTwilightInterval);
            this.panel1.Controls.Add(this.checkBoxUseTwilightSensitivity);
            this.panel1.Controls.Add(this.checkBoxShowWizard);
            this.panel1.Controls.Add(this.buttonExplainAvRamping);
            this.panel1.Controls.Add(this.checkBoxEnableAvRamping);
            this.panel1.Controls.Add(this.checkBoxSkipRawInCameraHDR);
            this.panel1.Controls.Add(this.checkBoxEnableAutoRampHDR);
            this.panel1.Controls.Add(this.checkBoxShowTEVScriptControls);
            this.panel1.Controls.Add(this.checkBoxUseISOCalibrationTable);
            this.panel1.Controls.Add(this.checkBoxUseISOSmallSteps);
            this.panel1.Controls.Add(this.checkBoxUseISOWithNDFilters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(663, 382);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // checkBoxRecalcProgramPlanOnBegin
            // 
            this.checkBoxRecalcProgramPlanOnBegin.AutoSize = true;
            this.checkBoxRecalcProgramPlanOnBegin.Location = new System.Drawing.Point(308, 129);
            this.checkBoxRecalcProgramPlanOnBegin.Name = "checkBoxRecalcProgramPlanOnBegin";
            this.checkBoxRecalcProgramPlanOnBegin.Size = new System.Drawing.Size(263, 17);
            this.checkBoxRecalcProgramPlanOnBegin.TabIndex = 146;
            this.checkBoxRecalcProgramPlanOnBegin.Text = "Recalc program plan when beginning new session";
            this.checkBoxRecalcProgramPlanOnBegin.UseVisualStyleBackColor = true;
            // 
            // groupBoxExternalSwitch
            // 
            this.groupBoxExternalSwitch.Controls.Add(this.buttonTestSwitchToManual);
            this.groupBoxExternalSwitch.Controls.Add(this.buttonSwitchToManual);
            this.groupBoxExternalSwitch.Controls.Add(this.textBoxSwitchToManual);
            this.groupBoxExternalSwitch.Controls.Add(this.label5);
            this.groupBoxExternalSwitch.Controls.Add(this.buttonTestSwitchToBulb);
            this.groupBoxExternalSwitch.Controls.Add(this.label7);
            this.groupBoxExternalSwitch.Controls.Add(this.buttonSwitchToBulb);
            this.groupBoxExternalSwitch.Controls.Add(this.textBoxSwitchToBulb);
            this.groupBoxExternalSwitch.Location = new System.Drawing.Point(2, 281);
            this.groupBoxExternalSwitch.Name = "groupBoxExternalSwitch";
            this.groupBoxExternalSwitch.Size = new System.Drawing.Size(638, 83);
            this.groupBoxExternalSwitch.TabIndex = 145;
            this.groupBoxExternalSwitch.TabStop = false;
            this.groupBoxExternalSwitch.Text = "Externally switch AEMode programs";
            this.groupBoxExternalSwitch.Enter += new System.EventHandler(this.groupBoxExternalSwitch_Enter);
            // 
            // buttonTestSwitchToManual
            // 
            this.buttonTestSwitchToManual.Location = new System.Drawing.Point(560, 50);
            this.buttonTestSwitchToManual.Name = "buttonTestSwitchToManual";
            this.buttonTestSwitchToManual.Size = new System.Drawing.Size(62, 23);
            this.buttonTestSwitchToManual.TabIndex = 5;
            this.buttonTestSwitchToManual.Text = "Test";
            this.buttonTestSwitchToManual.UseVisualStyleBackColor = true;
            this.buttonTestSwitchToManual.Click += new System.EventHandler(this.buttonTestSwitchToManual_Click);
            // 
            // buttonSwitchToManual
            // 
            this.buttonSwitchToManual.Location = new System.Drawing.Point(491, 50);
            this.buttonSwitchToManual.Name = "buttonSwitchToManual";
            this.buttonSwitchToManual.Size = new System.Drawing.Size(63, 23);
            this.buttonSwitchToManual.TabIndex = 4;
            this.buttonSwitchToManual.Text = "Browse";
            this.buttonSwitchToManual.UseVisualStyleBackColor = true;
            this.buttonSwitchToManual.Click += new System.EventHandler(this.buttonSwitchToManual_Click);
            // 
            // textBoxSwitchToManual
            // 
            this.textBoxSwitchToManual.Location = new System.Drawing.Point(67, 52);
            this.textBoxSwitchToManual.Name = "textBoxSwitchToManual";
            this.textBoxSwitchToManual.ReadOnly = true;
            this.textBoxSwitchToManual.Size = new System.Drawing.Size(418, 20);
            this.textBoxSwitchToManual.TabIndex = 3;
            this.textBoxSwitchToManual.WordWrap = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 139;
            this.label5.Text = "To bulb";
            // 
            // buttonTestSwitchToBulb
            // 
            this.buttonTestSwitchToBulb.Location = new System.Drawing.Point(560, 20);
            this.buttonTestSwitchToBulb.Name = "buttonTestSwitchToBulb";
            this.buttonTestSwitchToBulb.Size = new System.Drawing.Size(62, 23);
            this.buttonTestSwitchToBulb.TabIndex = 2;
            this.buttonTestSwitchToBulb.Text = "Test";
            this.buttonTestSwitchToBulb.UseVisualStyleBackColor = true;
            this.buttonTestSwitchToBulb.Click += new System.EventHandler(this.buttonTestSwitchToBulb_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 140;
            this.label7.Text = "To manual";
            // 
            // buttonSwitchToBulb
            // 
            this.buttonSwitchToBulb.Location = new System.Drawing.Point(491, 20);
            this.buttonSwitchToBulb.Name = "buttonSwitchToBulb";
            this.buttonSwitchToBulb.Size = new System.Drawing.Size(63, 23);
            this.buttonSwitchToBulb.TabIndex = 1;
            this.buttonSwitchToBulb.Text = "Browse";
            this.buttonSwitchToBulb.UseVisualStyleBackColor = true;
            this.buttonSwitchToBulb.Click += new System.EventHandler(this.buttonSwitchToBulb_Click);
            // 
            // textBoxSwitchToBulb
            // 
            this.textBoxSwitchToBulb.Location = new System.Drawing.Point(67, 22);
            this.textBoxSwitchToBulb.Name = "textBoxSwitchToBulb";
            this.textBoxSwitchToBulb.ReadOnly = true;
            this.textBoxSwitchToBulb.Size = new System.Drawing.Size(418, 20);
            this.textBoxSwitchToBulb.TabIndex = 0;
            this.textBoxSwitchToBulb.WordWrap = false;
            // 
            // buttonExplainExternallySwitchAEMode
            // 
            this.buttonExplainExternallySwitchAEMode.Location = new System.Drawing.Point(167, 252);
            this.buttonExplainExternallySwitchAEMode.Name = "buttonExplainExternallySwitchAEMode";
            this.buttonExplainExternallySwitchAEMode.Size = new System.Drawing.Size(50, 23);
            this.buttonExplainExternallySwitchAEMode.TabIndex = 141;
            this.buttonExplainExternallySwitchAEMode.TabStop = false;
            this.buttonExplainExternallySwitchAEMode.Text = "?";
            this.buttonExplainExternallySwitchAEMode.UseVisualStyleBackColor = true;
            this.buttonExplainExternallySwitchAEMode.Click += new System.EventHandler(this.buttonExplainExternallySwitchAEMode_Click);
            // 
            // checkBoxExternallySwitchAEMode
            // 
            this.checkBoxExternallySwitchAEMode.AutoSize = true;
            this.checkBoxExternallySwitchAEMode.Location = new System.Drawing.Point(13, 256);
            this.checkBoxExternallySwitchAEMode.Name = "checkBoxExternallySwitchAEMode";
            this.checkBoxExternallySwitchAEMode.Size = new System.Drawing.Size(148, 17);
            this.checkBoxExternallySwitchAEMode.TabIndex = 22;
            this.checkBoxExternallySwitchAEMode.Text = "Externally switch AEMode";
            this.checkBoxExternallySwitchAEMode.UseVisualStyleBackColor = true;
            this.checkBoxExternallySwitchAEMode.CheckedChanged += new System.EventHandler(this.checkBoxExternallySwitchAEMode_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(470, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 137;
            this.label4.Text = "minutes";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 207);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 136;
            this.label3.Text = "stops every";
            this.label3.Visible = false;
            // 
            // numericUpDownNonDiurnalDeltaStops
            // 
            this.numericUpDownNonDiurnalDeltaStops.DecimalPlaces = 2;
            this.numericUpDownNonDiurnalDeltaStops.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownNonDiurnalDeltaStops.Location = new System.Drawing.Point(291, 205);
            this.numericUpDownNonDiurnalDeltaStops.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownNonDiurnalDeltaStops.Minimum = new decimal(new int[] {
            33,
            0,
            0,
            131072});
            this.numericUpDownNonDiurnalDeltaStops.Name = "numericUpDownNonDiurnalDeltaStops";
            this.numericUpDownNonDiurnalDeltaStops.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownNonDiurnalDeltaStops.TabIndex = 19;
            this.numericUpDownNonDiurnalDeltaStops.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNonDiurnalDeltaStops.Value = new decimal(new int[] {
            34,
            0,
            0,
            131072});
            this.numericUpDownNonDiurnalDeltaStops.Visible = false;
            // 
            // numericUpDownMinimumDiurnalChangeInterval
            // 
            this.numericUpDownMinimumDiurnalChangeInterval.Location = new System.Drawing.Point(419, 205);
            this.numericUpDownMinimumDiurnalChangeInterval.Name = "numericUpDownMinimumDiurnalChangeInterval";
            this.numericUpDownMinimumDiurnalChangeInterval.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownMinimumDiurnalChangeInterval.TabIndex = 20;
            this.numericUpDownMinimumDiurnalChangeInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimumDiurnalChangeInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownMinimumDiurnalChangeInterval.Visible = false;
            // 
            // buttonExplaindDiurnalMode
            // 
            this.buttonExplaindDiurnalMode.Location = new System.Drawing.Point(228, 202);
            this.buttonExplaindDiurnalMode.Name = "buttonExplaindDiurnalMode";
            this.buttonExplaindDiurnalMode.Size = new System.Drawing.Size(48, 23);
            this.buttonExplaindDiurnalMode.TabIndex = 133;
            this.buttonExplaindDiurnalMode.TabStop = false;
            this.buttonExplaindDiurnalMode.Text = "?";
            this.buttonExplaindDiurnalMode.UseVisualStyleBackColor = true;
            this.buttonExplaindDiurnalMode.Click += new System.EventHandler(this.buttonExplaindDiurnalMode_Click);
            // 
            // checkBoxDiurnalMode
            // 
            this.checkBoxDiurnalMode.AutoSize = true;
            this.checkBoxDiurnalMode.Location = new System.Drawing.Point(12, 206);
            this.checkBoxDiurnalMode.Name = "checkBoxDiurnalMode";
            this.checkBoxDiurnalMode.Size = new System.Drawing.Size(210, 17);
            this.checkBoxDiurnalMode.TabIndex = 18;
            this.checkBoxDiurnalMode.Text = "Limit counter-diurnal exposure changes";
            this.checkBoxDiurnalMode.UseVisualStyleBackColor = true;
            // 
            // buttonExplainManuallySwitchAEMode
            // 
            this.buttonExplainManuallySwitchAEMode.Location = new System.Drawing.Point(169, 226);
            this.buttonExplainManuallySwitchAEMode.Name = "buttonExplainManuallySwitchAEMode";
            this.buttonExplainManuallySwitchAEMode.Size = new System.Drawing.Size(48, 23);
            this.buttonExplainManuallySwitchAEMode.TabIndex = 131;
            this.buttonExplainManuallySwitchAEMode.TabStop = false;
            this.buttonExplainManuallySwitchAEMode.Text = "?";
            this.buttonExplainManuallySwitchAEMode.UseVisualStyleBackColor = true;
            this.buttonExplainManuallySwitchAEMode.Click += new System.EventHandler(this.buttonExplainManualSwitchAEMode_Click);
            // 
            // checkBoxManuallySwitchAEMode
            // 
            this.checkBoxManuallySwitchAEMode.AutoSize = true;
            this.checkBoxManuallySwitchAEMode.Enabled = false;
            this.checkBoxManuallySwitchAEMode.Location = new System.Drawing.Point(13, 230);
            this.checkBoxManuallySwitchAEMode.Name = "checkBoxManuallySwitchAEMode";
            this.checkBoxManuallySwitchAEMode.Size = new System.Drawing.Size(145, 17);
            this.checkBoxManuallySwitchAEMode.TabIndex = 21;
            this.checkBoxManuallySwitchAEMode.Text = "Manually switch AEMode";
            this.checkBoxManuallySwitchAEMode.UseVisualStyleBackColor = true;
            this.checkBoxManuallySwitchAEMode.CheckedChanged += new System.EventHandler(this.checkBoxManuallySwitchAEMode_CheckedChanged);
            // 
            // radioButtonUseCosineAvRamp
            // 
            this.radioButtonUseCosineAvRamp.AutoSize = true;
            this.radioButtonUseCosineAvRamp.Location = new System.Drawing.Point(419, 105);
            this.radioButtonUseCosineAvRamp.Name = "radioButtonUseCosineAvRamp";
            this.radioButtonUseCosineAvRamp.Size = new System.Drawing.Size(83, 17);
            this.radioButtonUseCosineAvRamp.TabIndex = 10;
            this.radioButtonUseCosineAvRamp.TabStop = true;
            this.radioButtonUseCosineAvRamp.Text = "Cosine ramp";
            this.radioButtonUseCosineAvRamp.UseVisualStyleBackColor = true;
            // 
            // radioButtonUseLogAvRamp
            // 
            this.radioButtonUseLogAvRamp.AutoSize = true;
            this.radioButtonUseLogAvRamp.Location = new System.Drawing.Point(308, 105);
            this.radioButtonUseLogAvRamp.Name = "radioButtonUseLogAvRamp";
            this.radioButtonUseLogAvRamp.Size = new System.Drawing.Size(105, 17);
            this.radioButtonUseLogAvRamp.TabIndex = 9;
            this.radioButtonUseLogAvRamp.TabStop = true;
            this.radioButtonUseLogAvRamp.Text = "Logarithmic ramp";
            this.radioButtonUseLogAvRamp.UseVisualStyleBackColor = true;
            // 
            // radioButtonUseLinearAvRamp
            // 
            this.radioButtonUseLinearAvRamp.AutoSize = true;
            this.radioButtonUseLinearAvRamp.Location = new System.Drawing.Point(222, 105);
            this.radioButtonUseLinearAvRamp.Name = "radioButtonUseLinearAvRamp";
            this.radioButtonUseLinearAvRamp.Size = new System.Drawing.Size(80, 17);
            this.radioButtonUseLinearAvRamp.TabIndex = 8;
            this.radioButtonUseLinearAvRamp.TabStop = true;
            this.radioButtonUseLinearAvRamp.Text = "Linear ramp";
            this.radioButtonUseLinearAvRamp.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseAvSmallSteps
            // 
            this.checkBoxUseAvSmallSteps.AutoSize = true;
            this.checkBoxUseAvSmallSteps.Location = new System.Drawing.Point(309, 35);
            this.checkBoxUseAvSmallSteps.Name = "checkBoxUseAvSmallSteps";
            this.checkBoxUseAvSmallSteps.Size = new System.Drawing.Size(194, 17);
            this.checkBoxUseAvSmallSteps.TabIndex = 2;
            this.checkBoxUseAvSmallSteps.Text = "AutoRamp use 1/3 stop Av settings";
            this.checkBoxUseAvSmallSteps.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(334, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 125;
            this.label2.Text = "seconds";
            // 
            // numericUpDownRamperMaxTwilightSunAngle
            // 
            this.numericUpDownRamperMaxTwilightSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperMaxTwilightSunAngle.Location = new System.Drawing.Point(275, 152);
            this.numericUpDownRamperMaxTwilightSunAngle.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownRamperMaxTwilightSunAngle.Name = "numericUpDownRamperMaxTwilightSunAngle";
            this.numericUpDownRamperMaxTwilightSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperMaxTwilightSunAngle.TabIndex = 14;
            this.numericUpDownRamperMaxTwilightSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperMaxTwilightSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(328, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 123;
            this.label6.Text = "°   to";
            // 
            // numericUpDownRamperMinTwilightSunAngle
            // 
            this.numericUpDownRamperMinTwilightSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperMinTwilightSunAngle.Location = new System.Drawing.Point(359, 153);
            this.numericUpDownRamperMinTwilightSunAngle.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperMinTwilightSunAngle.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperMinTwilightSunAngle.Name = "numericUpDownRamperMinTwilightSunAngle";
            this.numericUpDownRamperMinTwilightSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperMinTwilightSunAngle.TabIndex = 15;
            this.numericUpDownRamperMinTwilightSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperMinTwilightSunAngle.Value = new decimal(new int[] {
            11,
            0,
            0,
            -2147483648});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(409, 155);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 13);
            this.label11.TabIndex = 124;
            this.label11.Text = "°";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(147, 154);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(122, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "Twilight sun angle range";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(149, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Minimum twilight interval";
            // 
            // numericUpDownMinimumTwilightInterval
            // 
            this.numericUpDownMinimumTwilightInterval.Increment = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownMinimumTwilightInterval.Location = new System.Drawing.Point(275, 177);
            this.numericUpDownMinimumTwilightInterval.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownMinimumTwilightInterval.Name = "numericUpDownMinimumTwilightInterval";
            this.numericUpDownMinimumTwilightInterval.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownMinimumTwilightInterval.TabIndex = 17;
            this.numericUpDownMinimumTwilightInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimumTwilightInterval.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownMinimumTwilightInterval.ValueChanged += new System.EventHandler(this.numericUpDownMinimumTwilightInterval_ValueChanged);
            // 
            // checkBoxUseTwilightSensitivity
            // 
            this.checkBoxUseTwilightSensitivity.AutoSize = true;
            this.checkBoxUseTwilightSensitivity.Location = new System.Drawing.Point(13, 153);
            this.checkBoxUseTwilightSensitivity.Name = "checkBoxUseTwilightSensitivity";
            this.checkBoxUseTwilightSensitivity.Size = new System.Drawing.Size(128, 17);
            this.checkBoxUseTwilightSensitivity.TabIndex = 12;
            this.checkBoxUseTwilightSensitivity.Text = "Use twilight sensitivity";
            this.checkBoxUseTwilightSensitivity.UseVisualStyleBackColor = true;
            this.checkBoxUseTwilightSensitivity.CheckedChanged += new System.EventHandler(this.checkBoxUseTwilightSensitivity_CheckedChanged);
            // 
            // checkBoxShowWizard
            // 
            this.checkBoxShowWizard.AutoSize = true;
            this.checkBoxShowWizard.Location = new System.Drawing.Point(13, 129);
            this.checkBoxShowWizard.Name = "checkBoxShowWizard";
            this.checkBoxShowWizard.Size = new System.Drawing.Size(276, 17);
            this.checkBoxShowWizard.TabIndex = 11;
            this.checkBoxShowWizard.Text = "Show AutoRamp wizard when AutoRamp is checked";
            this.checkBoxShowWizard.UseVisualStyleBackColor = true;
            this.checkBoxShowWizard.CheckedChanged += new System.EventHandler(this.checkBoxShowWizard_CheckedChanged);
            // 
            // buttonExplainAvRamping
            // 
            this.buttonExplainAvRamping.Location = new System.Drawing.Point(160, 101);
            this.buttonExplainAvRamping.Name = "buttonExplainAvRamping";
            this.buttonExplainAvRamping.Size = new System.Drawing.Size(48, 23);
            this.buttonExplainAvRamping.TabIndex = 34;
            this.buttonExplainAvRamping.TabStop = false;
            this.buttonExplainAvRamping.Text = "?";
            this.buttonExplainAvRamping.UseVisualStyleBackColor = true;
            this.buttonExplainAvRamping.Click += new System.EventHandler(this.buttonExplainAvRamping_Click);
            // 
            // checkBoxEnableAvRamping
            // 
            this.checkBoxEnableAvRamping.AutoSize = true;
            this.checkBoxEnableAvRamping.Enabled = false;
            this.checkBoxEnableAvRamping.Location = new System.Drawing.Point(13, 105);
            this.checkBoxEnableAvRamping.Name = "checkBoxEnableAvRamping";
            this.checkBoxEnableAvRamping.Size = new System.Drawing.Size(141, 17);
            this.checkBoxEnableAvRamping.TabIndex = 7;
            this.checkBoxEnableAvRamping.Text = "Enable aperture ramping";
            this.checkBoxEnableAvRamping.UseVisualStyleBackColor = true;
            this.checkBoxEnableAvRamping.CheckedChanged += new System.EventHandler(this.checkBoxEnableAvRamping_CheckedChanged);
            // 
            // checkBoxSkipRawInCameraHDR
            // 
            this.checkBoxSkipRawInCameraHDR.AutoSize = true;
            this.checkBoxSkipRawInCameraHDR.Location = new System.Drawing.Point(160, 81);
            this.checkBoxSkipRawInCameraHDR.Name = "checkBoxSkipRawInCameraHDR";
            this.checkBoxSkipRawInCameraHDR.Size = new System.Drawing.Size(228, 17);
            this.checkBoxSkipRawInCameraHDR.TabIndex = 6;
            this.checkBoxSkipRawInCameraHDR.Text = "Don\'t download extra HDR images (debug)";
            this.checkBoxSkipRawInCameraHDR.UseVisualStyleBackColor = true;
            this.checkBoxSkipRawInCameraHDR.Visible = false;
            // 
            // checkBoxEnableAutoRampHDR
            // 
            this.checkBoxEnableAutoRampHDR.AutoSize = true;
            this.checkBoxEnableAutoRampHDR.Location = new System.Drawing.Point(13, 81);
            this.checkBoxEnableAutoRampHDR.Name = "checkBoxEnableAutoRampHDR";
            this.checkBoxEnableAutoRampHDR.Size = new System.Drawing.Size(139, 17);
            this.checkBoxEnableAutoRampHDR.TabIndex = 5;
            this.checkBoxEnableAutoRampHDR.Text = "Enable AutoRamp HDR";
            this.checkBoxEnableAutoRampHDR.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowTEVScriptControls
            // 
            this.checkBoxShowTEVScriptControls.AutoSize = true;
            this.checkBoxShowTEVScriptControls.Location = new System.Drawing.Point(309, 58);
            this.checkBoxShowTEVScriptControls.Name = "checkBoxShowTEVScriptControls";
            this.checkBoxShowTEVScriptControls.Size = new System.Drawing.Size(145, 17);
            this.checkBoxShowTEVScriptControls.TabIndex = 4;
            this.checkBoxShowTEVScriptControls.Text = "Enable AutoRamp scripts";
            this.checkBoxShowTEVScriptControls.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseISOCalibrationTable
            // 
            this.checkBoxUseISOCalibrationTable.AutoSize = true;
            this.checkBoxUseISOCalibrationTable.Location = new System.Drawing.Point(14, 58);
            this.checkBoxUseISOCalibrationTable.Name = "checkBoxUseISOCalibrationTable";
            this.checkBoxUseISOCalibrationTable.Size = new System.Drawing.Size(162, 17);
            this.checkBoxUseISOCalibrationTable.TabIndex = 3;
            this.checkBoxUseISOCalibrationTable.Text = "Use camera\'s ISO calibration";
            this.checkBoxUseISOCalibrationTable.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseISOSmallSteps
            // 
            this.checkBoxUseISOSmallSteps.AutoSize = true;
            this.checkBoxUseISOSmallSteps.Location = new System.Drawing.Point(14, 35);
            this.checkBoxUseISOSmallSteps.Name = "checkBoxUseISOSmallSteps";
            this.checkBoxUseISOSmallSteps.Size = new System.Drawing.Size(199, 17);
            this.checkBoxUseISOSmallSteps.TabIndex = 1;
            this.checkBoxUseISOSmallSteps.Text = "AutoRamp use 1/3 stop ISO settings";
            this.checkBoxUseISOSmallSteps.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseISOWithNDFilters
            // 
            this.checkBoxUseISOWithNDFilters.AutoSize = true;
            this.checkBoxUseISOWithNDFilters.Location = new System.Drawing.Point(14, 12);
            this.checkBoxUseISOWithNDFilters.Name = "checkBoxUseISOWithNDFilters";
            this.checkBoxUseISOWithNDFilters.Size = new System.Drawing.Size(287, 17);
            this.checkBoxUseISOWithNDFilters.TabIndex = 0;
            this.checkBoxUseISOWithNDFilters.Text = "AutoRamp adjust ISO when Adding/Removing ND filter";
            this.checkBoxUseISOWithNDFilters.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Set AEMode to Bulb";
            // 
            // panelAEModeMethod
            // 
            this.panelAEModeMethod.Controls.Add(this.radioButtonSetRegistry);
            this.panelAEModeMethod.Controls.Add(this.radioButtonRunProgram);
            this.panelAEModeMethod.Location = new System.Drawing.Point(237, 252);
            this.panelAEModeMethod.Name = "panelAEModeMethod";
            this.panelAEModeMethod.Size = new System.Drawing.Size(403, 23);
            this.panelAEModeMethod.TabIndex = 147;
            // 
            // radioButtonRunProgram
            // 
            this.radioButtonRunProgram.AutoSize = true;
            this.radioButtonRunProgram.Location = new System.Drawing.Point(6, 3);
            this.radioButtonRunProgram.Name = "radioButtonRunProgram";
            this.radioButtonRunProgram.Size = new System.Drawing.Size(130, 17);
            this.radioButtonRunProgram.TabIndex = 0;
            this.radioButtonRunProgram.TabStop = true;
            this.radioButtonRunProgram.Text = "Run AEMode program";
            this.radioButtonRunProgram.UseVisualStyleBackColor = true;
            this.radioButtonRunProgram.CheckedChanged += new System.EventHandler(this.panelAEModeMethod_Enter);
            // 
            // radioButtonSetRegistry
            // 
            this.radioButtonSetRegistry.AutoSize = true;
            this.radioButtonSetRegistry.Location = new System.Drawing.Point(154, 3);
            this.radioButtonSetRegistry.Name = "radioButtonSetRegistry";
            this.radioButtonSetRegistry.Size = new System.Drawing.Size(150, 17);
            this.radioButtonSetRegistry.TabIndex = 1;
            this.radioButtonSetRegistry.TabStop = true;
            this.radioButtonSetRegistry.Text = "Set AEMode registry value";
            this.radioButtonSetRegistry.UseVisualStyleBackColor = true;
            this.radioButtonSetRegistry.CheckedChanged += new System.EventHandler(this.panel3_Enter);
            // 
            // AutoRampOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "AutorampOptionsControl";
            this.Size = new System.Drawing.Size(663, 382);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxExternalSwitch.ResumeLayout(false);
            this.groupBoxExternalSwitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNonDiurnalDeltaStops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumDiurnalChangeInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxTwilightSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMinTwilightSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumTwilightInterval)).EndInit();
            this.panelAEModeMethod.ResumeLayout(false);
            this.panelAEModeMethod.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxSkipRawInCameraHDR;
        private System.Windows.Forms.CheckBox checkBoxEnableAutoRampHDR;
        private System.Windows.Forms.CheckBox checkBoxShowTEVScriptControls;
        private System.Windows.Forms.CheckBox checkBoxUseISOCalibrationTable;
        private System.Windows.Forms.CheckBox checkBoxUseISOSmallSteps;
        private System.Windows.Forms.CheckBox checkBoxUseISOWithNDFilters;
        private System.Windows.Forms.Button buttonExplainAvRamping;
        private System.Windows.Forms.CheckBox checkBoxEnableAvRamping;
        private System.Windows.Forms.CheckBox checkBoxShowWizard;
        private System.Windows.Forms.CheckBox checkBoxUseTwilightSensitivity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumTwilightInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownRamperMaxTwilightSunAngle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownRamperMinTwilightSunAngle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxUseAvSmallSteps;
        private System.Windows.Forms.RadioButton radioButtonUseCosineAvRamp;
        private System.Windows.Forms.RadioButton radioButtonUseLogAvRamp;
        private System.Windows.Forms.RadioButton radioButtonUseLinearAvRamp;
        private System.Windows.Forms.Button buttonExplainManuallySwitchAEMode;
        private System.Windows.Forms.CheckBox checkBoxManuallySwitchAEMode;
        private System.Windows.Forms.CheckBox checkBoxDiurnalMode;
        private System.Windows.Forms.Button buttonExplaindDiurnalMode;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumDiurnalChangeInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownNonDiurnalDeltaStops;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxExternallySwitchAEMode;
        private System.Windows.Forms.GroupBox groupBoxExternalSwitch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonExplainExternallySwitchAEMode;
        private System.Windows.Forms.Button buttonTestSwitchToBulb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonSwitchToBulb;
        private System.Windows.Forms.TextBox textBoxSwitchToBulb;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonTestSwitchToManual;
        private System.Windows.Forms.Button buttonSwitchToManual;
        private System.Windows.Forms.TextBox textBoxSwitchToManual;
        private System.Windows.Forms.CheckBox checkBoxRecalcProgramPlanOnBegin;
        private System.Windows.Forms.Panel panelAEModeMethod;
        private System.Windows.Forms.RadioButton radioButtonSetRegistry;
        private System.Windows.Forms.RadioButton radioButtonRunProgram;
    }
}
