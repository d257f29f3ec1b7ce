namespace TordeVex
{
    partial class IntervalSettingsPanel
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

        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          this.panel1 = new System.Windows.Forms.Panel();
          this.labelIntervalNow = new System.Windows.Forms.Label();
          this.numericUpDownMinimumEvenIntervalMinutes = new System.Windows.Forms.NumericUpDown();
          this.checkBoxUseEvenIntervalTimes = new System.Windows.Forms.CheckBox();
          this.labelUseEvenIntervalTimes = new System.Windows.Forms.Label();
          this.labelStepCount = new System.Windows.Forms.Label();
          this.textBoxExplain = new System.Windows.Forms.TextBox();
          this.checkBoxUseVariableInterval = new System.Windows.Forms.CheckBox();
          this.groupBoxKnownIntervals = new System.Windows.Forms.GroupBox();
          this.buttonClear = new System.Windows.Forms.Button();
          this.label5 = new System.Windows.Forms.Label();
          this.listBoxKnownIntervals = new System.Windows.Forms.ListBox();
          this.buttonNewInterval = new System.Windows.Forms.Button();
          this.buttonDelete = new System.Windows.Forms.Button();
          this.groupBoxSelectedInterval = new System.Windows.Forms.GroupBox();
          this.groupBoxAEMode = new System.Windows.Forms.GroupBox();
          this.radioButtonNoChange = new System.Windows.Forms.RadioButton();
          this.checkBoxAutoRamp = new System.Windows.Forms.CheckBox();
          this.radioButtonManual = new System.Windows.Forms.RadioButton();
          this.radioButtonP = new System.Windows.Forms.RadioButton();
          this.radioButtonBulb = new System.Windows.Forms.RadioButton();
          this.radioButtonAv = new System.Windows.Forms.RadioButton();
          this.radioButtonTv = new System.Windows.Forms.RadioButton();
          this.groupBoxInterval = new System.Windows.Forms.GroupBox();
          this.numericUpDownHours = new System.Windows.Forms.NumericUpDown();
          this.label1 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.label3 = new System.Windows.Forms.Label();
          this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
          this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
          this.dateTimePickerTimeStart = new System.Windows.Forms.DateTimePicker();
          this.label4 = new System.Windows.Forms.Label();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          this.panel1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumEvenIntervalMinutes)).BeginInit();
          this.groupBoxKnownIntervals.SuspendLayout();
          this.groupBoxSelectedInterval.SuspendLayout();
          this.groupBoxAEMode.SuspendLayout();
          this.groupBoxInterval.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
          this.SuspendLayout();
          // 
          // panel1
          // 
          this.panel1.Controls.Add(this.labelIntervalNow);
          this.panel1.Controls.Add(this.numericUpDownMinimumEvenIntervalMinutes);
          this.panel1.Controls.Add(this.checkBoxUseEvenIntervalTimes);
          this.panel1.Controls.Add(this.labelUseEvenIntervalTimes);
          this.panel1.Controls.Add(this.labelStepCount);
          this.panel1.Controls.Add(this.textBoxExplain);
          this.panel1.Controls.Add(this.checkBoxUseVariableInterval);
          this.panel1.Controls.Add(this.groupBoxKnownIntervals);
          this.panel1.Controls.Add(this.groupBoxSelectedInterval);
          this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panel1.Location = new System.Drawing.Point(0, 0);
          this.panel1.Name = "panel1";
          this.panel1.Size = new System.Drawing.Size(610, 386);
          this.panel1.TabIndex = 0;
          // 
          // labelIntervalNow
          // 
          this.labelIntervalNow.AutoSize = true;
          this.labelIntervalNow.Location = new System.Drawing.Point(248, 213);
          this.labelIntervalNow.Name = "labelIntervalNow";
          this.labelIntervalNow.Size = new System.Drawing.Size(16, 13);
          this.labelIntervalNow.TabIndex = 8;
          this.labelIntervalNow.Text = "...";
          // 
          // numericUpDownMinimumEvenIntervalMinutes
          // 
          this.numericUpDownMinimumEvenIntervalMinutes.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
          this.numericUpDownMinimumEvenIntervalMinutes.Location = new System.Drawing.Point(438, 171);
          this.numericUpDownMinimumEvenIntervalMinutes.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
          this.numericUpDownMinimumEvenIntervalMinutes.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
          this.numericUpDownMinimumEvenIntervalMinutes.Name = "numericUpDownMinimumEvenIntervalMinutes";
          this.numericUpDownMinimumEvenIntervalMinutes.Size = new System.Drawing.Size(45, 20);
          this.numericUpDownMinimumEvenIntervalMinutes.TabIndex = 4;
          this.numericUpDownMinimumEvenIntervalMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.numericUpDownMinimumEvenIntervalMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
          this.numericUpDownMinimumEvenIntervalMinutes.ValueChanged += new System.EventHandler(this.EvenInterval_Changed);
          // 
          // checkBoxUseEvenIntervalTimes
          // 
          this.checkBoxUseEvenIntervalTimes.AutoSize = true;
          this.checkBoxUseEvenIntervalTimes.Location = new System.Drawing.Point(246, 172);
          this.checkBoxUseEvenIntervalTimes.Name = "checkBoxUseEvenIntervalTimes";
          this.checkBoxUseEvenIntervalTimes.Size = new System.Drawing.Size(197, 17);
          this.checkBoxUseEvenIntervalTimes.TabIndex = 3;
          this.checkBoxUseEvenIntervalTimes.Text = "Capture at times even to the nearest";
          this.checkBoxUseEvenIntervalTimes.UseVisualStyleBackColor = true;
          this.checkBoxUseEvenIntervalTimes.CheckedChanged += new System.EventHandler(this.EvenInterval_Changed);
          // 
          // labelUseEvenIntervalTimes
          // 
          this.labelUseEvenIntervalTimes.AutoSize = true;
          this.labelUseEvenIntervalTimes.Location = new System.Drawing.Point(489, 173);
          this.labelUseEvenIntervalTimes.Name = "labelUseEvenIntervalTimes";
          this.labelUseEvenIntervalTimes.Size = new System.Drawing.Size(43, 13);
          this.labelUseEvenIntervalTimes.TabIndex = 5;
          this.labelUseEvenIntervalTimes.Text = "minutes";
          // 
          // labelStepCount
          // 
          this.labelStepCount.AutoSize = true;
          this.labelStepCount.Location = new System.Drawing.Point(245, 192);
          this.labelStepCount.Name = "labelStepCount";
          this.labelStepCount.Size = new System.Drawing.Size(57, 13);
          this.labelStepCount.TabIndex = 6;
          this.labelStepCount.Text = "step count";
          // 
          // textBoxExplain
          // 
          this.textBoxExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.textBoxExplain.Location = new System.Drawing.Point(246, 243);
          this.textBoxExplain.Multiline = true;
          this.textBoxExplain.Name = "textBoxExplain";
          this.textBoxExplain.ReadOnly = true;
          this.textBoxExplain.Size = new System.Drawing.Size(316, 111);
          this.textBoxExplain.TabIndex = 7;
          // 
          // checkBoxUseVariableInterval
          // 
          this.checkBoxUseVariableInterval.AutoSize = true;
          this.checkBoxUseVariableInterval.Location = new System.Drawing.Point(20, 10);
          this.checkBoxUseVariableInterval.Name = "checkBoxUseVariableInterval";
          this.checkBoxUseVariableInterval.Size = new System.Drawing.Size(262, 17);
          this.checkBoxUseVariableInterval.TabIndex = 0;
          this.checkBoxUseVariableInterval.Text = "Use time-lapse interval schedule (Pro version only)";
          this.checkBoxUseVariableInterval.UseVisualStyleBackColor = true;
          this.checkBoxUseVariableInterval.CheckedChanged += new System.EventHandler(this.checkBoxUseIntervalSchedule_CheckedChanged);
          // 
          // groupBoxKnownIntervals
          // 
          this.groupBoxKnownIntervals.Controls.Add(this.buttonClear);
          this.groupBoxKnownIntervals.Controls.Add(this.label5);
          this.groupBoxKnownIntervals.Controls.Add(this.listBoxKnownIntervals);
          this.groupBoxKnownIntervals.Controls.Add(this.buttonNewInterval);
          this.groupBoxKnownIntervals.Controls.Add(this.buttonDelete);
          this.groupBoxKnownIntervals.Location = new System.Drawing.Point(14, 33);
          this.groupBoxKnownIntervals.Name = "groupBoxKnownIntervals";
          this.groupBoxKnownIntervals.Size = new System.Drawing.Size(225, 321);
          this.groupBoxKnownIntervals.TabIndex = 1;
          this.groupBoxKnownIntervals.TabStop = false;
          this.groupBoxKnownIntervals.Text = "Schedule ";
          // 
          // buttonClear
          // 
          this.buttonClear.Location = new System.Drawing.Point(83, 288);
          this.buttonClear.Name = "buttonClear";
          this.buttonClear.Size = new System.Drawing.Size(56, 23);
          this.buttonClear.TabIndex = 3;
          this.buttonClear.Text = "Clear";
          this.toolTip1.SetToolTip(this.buttonClear, "Clear all items from the list");
          this.buttonClear.UseVisualStyleBackColor = true;
          this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
          // 
          // label5
          // 
          this.label5.AutoSize = true;
          this.label5.Location = new System.Drawing.Point(6, 16);
          this.label5.Name = "label5";
          this.label5.Size = new System.Drawing.Size(164, 13);
          this.label5.TabIndex = 0;
          this.label5.Text = "Time of day / interval HH:MM:SS";
          // 
          // listBoxKnownIntervals
          // 
          this.listBoxKnownIntervals.FormattingEnabled = true;
          this.listBoxKnownIntervals.Location = new System.Drawing.Point(6, 38);
          this.listBoxKnownIntervals.Name = "listBoxKnownIntervals";
          this.listBoxKnownIntervals.Size = new System.Drawing.Size(211, 238);
          this.listBoxKnownIntervals.Sorted = true;
          this.listBoxKnownIntervals.TabIndex = 1;
          this.listBoxKnownIntervals.SelectedIndexChanged += new System.EventHandler(this.listBoxKnownIntervals_SelectedIndexChanged);
          // 
          // buttonNewInterval
          // 
          this.buttonNewInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.buttonNewInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.buttonNewInterval.Location = new System.Drawing.Point(6, 288);
          this.buttonNewInterval.Name = "buttonNewInterval";
          this.buttonNewInterval.Size = new System.Drawing.Size(51, 24);
          this.buttonNewInterval.TabIndex = 2;
          this.buttonNewInterval.TabStop = false;
          this.buttonNewInterval.Text = "New";
          this.toolTip1.SetToolTip(this.buttonNewInterval, "Add a new item to the end of the list");
          this.buttonNewInterval.Click += new System.EventHandler(this.buttonNewInterval_Click);
          // 
          // buttonDelete
          // 
          this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
          this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.buttonDelete.Location = new System.Drawing.Point(163, 288);
          this.buttonDelete.Name = "buttonDelete";
          this.buttonDelete.Size = new System.Drawing.Size(54, 23);
          this.buttonDelete.TabIndex = 4;
          this.buttonDelete.TabStop = false;
          this.buttonDelete.Text = "Delete";
          this.toolTip1.SetToolTip(this.buttonDelete, "Delete the selected list item");
          this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
          // 
          // groupBoxSelectedInterval
          // 
          this.groupBoxSelectedInterval.Controls.Add(this.groupBoxAEMode);
          this.groupBoxSelectedInterval.Controls.Add(this.groupBoxInterval);
          this.groupBoxSelectedInterval.Controls.Add(this.dateTimePickerTimeStart);
          this.groupBoxSelectedInterval.Controls.Add(this.label4);
          this.groupBoxSelectedInterval.Location = new System.Drawing.Point(246, 33);
          this.groupBoxSelectedInterval.Name = "groupBoxSelectedInterval";
          this.groupBoxSelectedInterval.Size = new System.Drawing.Size(343, 132);
          this.groupBoxSelectedInterval.TabIndex = 2;
          this.groupBoxSelectedInterval.TabStop = false;
          this.groupBoxSelectedInterval.Text = "Selected schedule item";
          // 
          // groupBoxAEMode
          // 
          this.groupBoxAEMode.Controls.Add(this.radioButtonNoChange);
          this.groupBoxAEMode.Controls.Add(this.checkBoxAutoRamp);
          this.groupBoxAEMode.Controls.Add(this.radioButtonManual);
          this.groupBoxAEMode.Controls.Add(this.radioButtonP);
          this.groupBoxAEMode.Controls.Add(this.radioButtonBulb);
          this.groupBoxAEMode.Controls.Add(this.radioButtonAv);
          this.groupBoxAEMode.Controls.Add(this.radioButtonTv);
          this.groupBoxAEMode.Location = new System.Drawing.Point(12, 72);
          this.groupBoxAEMode.Name = "groupBoxAEMode";
          this.groupBoxAEMode.Size = new System.Drawing.Size(325, 54);
          this.groupBoxAEMode.TabIndex = 11;
          this.groupBoxAEMode.TabStop = false;
          this.groupBoxAEMode.Text = "AEMode";
          // 
          // radioButtonNoChange
          // 
          this.radioButtonNoChange.AutoSize = true;
          this.radioButtonNoChange.Location = new System.Drawing.Point(15, 23);
          this.radioButtonNoChange.Name = "radioButtonNoChange";
          this.radioButtonNoChange.Size = new System.Drawing.Size(79, 17);
          this.radioButtonNoChange.TabIndex = 12;
          this.radioButtonNoChange.TabStop = true;
          this.radioButtonNoChange.Text = "No Change";
          this.radioButtonNoChange.UseVisualStyleBackColor = true;
          this.radioButtonNoChange.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // checkBoxAutoRamp
          // 
          this.checkBoxAutoRamp.AutoSize = true;
          this.checkBoxAutoRamp.Location = new System.Drawing.Point(237, 12);
          this.checkBoxAutoRamp.Name = "checkBoxAutoRamp";
          this.checkBoxAutoRamp.Size = new System.Drawing.Size(76, 17);
          this.checkBoxAutoRamp.TabIndex = 11;
          this.checkBoxAutoRamp.Text = "AutoRamp";
          this.checkBoxAutoRamp.UseVisualStyleBackColor = true;
          this.checkBoxAutoRamp.CheckedChanged += new System.EventHandler(this.checkBoxAutoRamp_CheckedChanged);
          // 
          // radioButtonManual
          // 
          this.radioButtonManual.AutoSize = true;
          this.radioButtonManual.Location = new System.Drawing.Point(123, 12);
          this.radioButtonManual.Name = "radioButtonManual";
          this.radioButtonManual.Size = new System.Drawing.Size(60, 17);
          this.radioButtonManual.TabIndex = 6;
          this.radioButtonManual.TabStop = true;
          this.radioButtonManual.Text = "Manual";
          this.radioButtonManual.UseVisualStyleBackColor = true;
          this.radioButtonManual.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // radioButtonP
          // 
          this.radioButtonP.AutoSize = true;
          this.radioButtonP.Location = new System.Drawing.Point(236, 31);
          this.radioButtonP.Name = "radioButtonP";
          this.radioButtonP.Size = new System.Drawing.Size(32, 17);
          this.radioButtonP.TabIndex = 10;
          this.radioButtonP.TabStop = true;
          this.radioButtonP.Text = "P";
          this.radioButtonP.UseVisualStyleBackColor = true;
          this.radioButtonP.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // radioButtonBulb
          // 
          this.radioButtonBulb.AutoSize = true;
          this.radioButtonBulb.Location = new System.Drawing.Point(184, 12);
          this.radioButtonBulb.Name = "radioButtonBulb";
          this.radioButtonBulb.Size = new System.Drawing.Size(46, 17);
          this.radioButtonBulb.TabIndex = 7;
          this.radioButtonBulb.TabStop = true;
          this.radioButtonBulb.Text = "Bulb";
          this.radioButtonBulb.UseVisualStyleBackColor = true;
          this.radioButtonBulb.Visible = false;
          this.radioButtonBulb.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // radioButtonAv
          // 
          this.radioButtonAv.AutoSize = true;
          this.radioButtonAv.Location = new System.Drawing.Point(123, 31);
          this.radioButtonAv.Name = "radioButtonAv";
          this.radioButtonAv.Size = new System.Drawing.Size(38, 17);
          this.radioButtonAv.TabIndex = 8;
          this.radioButtonAv.TabStop = true;
          this.radioButtonAv.Text = "Av";
          this.radioButtonAv.UseVisualStyleBackColor = true;
          this.radioButtonAv.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // radioButtonTv
          // 
          this.radioButtonTv.AutoSize = true;
          this.radioButtonTv.Location = new System.Drawing.Point(184, 31);
          this.radioButtonTv.Name = "radioButtonTv";
          this.radioButtonTv.Size = new System.Drawing.Size(38, 17);
          this.radioButtonTv.TabIndex = 9;
          this.radioButtonTv.TabStop = true;
          this.radioButtonTv.Text = "Tv";
          this.radioButtonTv.UseVisualStyleBackColor = true;
          this.radioButtonTv.CheckedChanged += new System.EventHandler(this.AEM_CheckedChanged);
          // 
          // groupBoxInterval
          // 
          this.groupBoxInterval.Controls.Add(this.numericUpDownHours);
          this.groupBoxInterval.Controls.Add(this.label1);
          this.groupBoxInterval.Controls.Add(this.label2);
          this.groupBoxInterval.Controls.Add(this.label3);
          this.groupBoxInterval.Controls.Add(this.numericUpDownSeconds);
          this.groupBoxInterval.Controls.Add(this.numericUpDownMinutes);
          this.groupBoxInterval.Location = new System.Drawing.Point(128, 11);
          this.groupBoxInterval.Name = "groupBoxInterval";
          this.groupBoxInterval.Size = new System.Drawing.Size(209, 59);
          this.groupBoxInterval.TabIndex = 2;
          this.groupBoxInterval.TabStop = false;
          this.groupBoxInterval.Text = "Interval";
          // 
          // numericUpDownHours
          // 
          this.numericUpDownHours.Location = new System.Drawing.Point(6, 32);
          this.numericUpDownHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
          this.numericUpDownHours.Name = "numericUpDownHours";
          this.numericUpDownHours.Size = new System.Drawing.Size(44, 20);
          this.numericUpDownHours.TabIndex = 3;
          this.numericUpDownHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.numericUpDownHours.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(3, 15);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(35, 13);
          this.label1.TabIndex = 0;
          this.label1.Text = "Hours";
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.Location = new System.Drawing.Point(61, 15);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(44, 13);
          this.label2.TabIndex = 1;
          this.label2.Text = "Minutes";
          // 
          // label3
          // 
          this.label3.AutoSize = true;
          this.label3.Location = new System.Drawing.Point(113, 15);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(49, 13);
          this.label3.TabIndex = 2;
          this.label3.Text = "Seconds";
          // 
          // numericUpDownSeconds
          // 
          this.numericUpDownSeconds.Location = new System.Drawing.Point(116, 32);
          this.numericUpDownSeconds.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
          this.numericUpDownSeconds.Name = "numericUpDownSeconds";
          this.numericUpDownSeconds.Size = new System.Drawing.Size(46, 20);
          this.numericUpDownSeconds.TabIndex = 5;
          this.numericUpDownSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.numericUpDownSeconds.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
          // 
          // numericUpDownMinutes
          // 
          this.numericUpDownMinutes.Location = new System.Drawing.Point(59, 32);
          this.numericUpDownMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
          this.numericUpDownMinutes.Name = "numericUpDownMinutes";
          this.numericUpDownMinutes.Size = new System.Drawing.Size(46, 20);
          this.numericUpDownMinutes.TabIndex = 4;
          this.numericUpDownMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.numericUpDownMinutes.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
          // 
          // dateTimePickerTimeStart
          // 
          this.dateTimePickerTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
          this.dateTimePickerTimeStart.Location = new System.Drawing.Point(12, 41);
          this.dateTimePickerTimeStart.Name = "dateTimePickerTimeStart";
          this.dateTimePickerTimeStart.ShowUpDown = true;
          this.dateTimePickerTimeStart.Size = new System.Drawing.Size(99, 20);
          this.dateTimePickerTimeStart.TabIndex = 1;
          this.dateTimePickerTimeStart.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
          // 
          // label4
          // 
          this.label4.AutoSize = true;
          this.label4.Location = new System.Drawing.Point(24, 20);
          this.label4.Name = "label4";
          this.label4.Size = new System.Drawing.Size(62, 13);
          this.label4.TabIndex = 0;
          this.label4.Text = "Time of day";
          // 
          // IntervalSettingsPanel
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.panel1);
          this.Name = "IntervalSettingsPanel";
          this.Size = new System.Drawing.Size(610, 386);
          this.panel1.ResumeLayout(false);
          this.panel1.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumEvenIntervalMinutes)).EndInit();
          this.groupBoxKnownIntervals.ResumeLayout(false);
          this.groupBoxKnownIntervals.PerformLayout();
          this.groupBoxSelectedInterval.ResumeLayout(false);
          this.groupBoxSelectedInterval.PerformLayout();
          this.groupBoxAEMode.ResumeLayout(false);
          this.groupBoxAEMode.PerformLayout();
          this.groupBoxInterval.ResumeLayout(false);
          this.groupBoxInterval.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
          this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.GroupBox groupBoxKnownIntervals;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBoxSelectedInterval;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePickerTimeStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownHours;
        private System.Windows.Forms.TextBox textBoxExplain;
        private System.Windows.Forms.Label labelStepCount;
        private System.Windows.Forms.CheckBox checkBoxUseVariableInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownMinimumEvenIntervalMinutes;
        private System.Windows.Forms.CheckBox checkBoxUseEvenIntervalTimes;
        private System.Windows.Forms.Label labelUseEvenIntervalTimes;
        private System.Windows.Forms.Label labelIntervalNow;
        private System.Windows.Forms.RadioButton radioButtonTv;
        private System.Windows.Forms.GroupBox groupBoxAEMode;
        private System.Windows.Forms.CheckBox checkBoxAutoRamp;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.RadioButton radioButtonP;
        private System.Windows.Forms.RadioButton radioButtonBulb;
        private System.Windows.Forms.RadioButton radioButtonAv;
        private System.Windows.Forms.Button buttonNewInterval;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ListBox listBoxKnownIntervals;
        private System.Windows.Forms.RadioButton radioButtonNoChange;

        /// <summary>
        /// To display a panel of controls needed for the Propsettings dialog box
        /// </summary>
        public System.Windows.Forms.Panel Panel
        {
            get { return panel1; }
        }
    }
}
