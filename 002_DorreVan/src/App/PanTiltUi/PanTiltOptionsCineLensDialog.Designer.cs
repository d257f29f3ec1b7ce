namespace App.PanTiltUi
{
    partial class CineLensDialog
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

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxKnownLenses = new System.Windows.Forms.ComboBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.numericUpDownMinFStop = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownMaxFStop = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownGearTeeth = new System.Windows.Forms.NumericUpDown();
            this.buttonNewLens = new System.Windows.Forms.Button();
            this.buttonDeleteLens = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelMaxDegrees = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonDebug = new System.Windows.Forms.Button();
            this.labelMaxSteps = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinFStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearTeeth)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(431, 209);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(8, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "Name:";
            // 
            // comboBoxKnownLenses
            // 
            this.comboBoxKnownLenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxKnownLenses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBoxKnownLenses.FormattingEnabled = true;
            this.comboBoxKnownLenses.Location = new System.Drawing.Point(6, 19);
            this.comboBoxKnownLenses.Name = "comboBoxKnownLenses";
            this.comboBoxKnownLenses.Size = new System.Drawing.Size(173, 124);
            this.comboBoxKnownLenses.Sorted = false;
            this.comboBoxKnownLenses.TabIndex = 116;
            this.comboBoxKnownLenses.SelectedIndexChanged += new System.EventHandler(this.IrisDialog_CineLensList);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(45, 17);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(221, 20);
            this.textBoxName.TabIndex = 117;
            this.textBoxName.TextChanged += new System.EventHandler(this.CineLensAttribute_Changed);
            // 
            // numericUpDownMinFStop
            // 
            this.numericUpDownMinFStop.DecimalPlaces = 1;
            this.numericUpDownMinFStop.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownMinFStop.Location = new System.Drawing.Point(70, 45);
            this.numericUpDownMinFStop.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownMinFStop.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownMinFStop.Name = "numericUpDownMinFStop";
            this.numericUpDownMinFStop.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownMinFStop.TabIndex = 118;
            this.numericUpDownMinFStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinFStop.Value = new decimal(new int[] { 35, 0, 0, 65536 });
            this.numericUpDownMinFStop.ValueChanged += new System.EventHandler(this.CineLensAttribute_Changed);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(145, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 16);
            this.label24.TabIndex = 121;
            this.label24.Text = "f maximum";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownMaxFStop
            // 
            this.numericUpDownMaxFStop.DecimalPlaces = 1;
            this.numericUpDownMaxFStop.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownMaxFStop.Location = new System.Drawing.Point(211, 45);
            this.numericUpDownMaxFStop.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownMaxFStop.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownMaxFStop.Name = "numericUpDownMaxFStop";
            this.numericUpDownMaxFStop.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownMaxFStop.TabIndex = 119;
            this.numericUpDownMaxFStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaxFStop.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDownMaxFStop.ValueChanged += new System.EventHandler(this.CineLensAttribute_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 13);
            this.label1.TabIndex = 123;
            this.label1.Text = "gear teeth between f min and max";
            // 
            // numericUpDownGearTeeth
            // 
            this.numericUpDownGearTeeth.DecimalPlaces = 1;
            this.numericUpDownGearTeeth.Location = new System.Drawing.Point(11, 73);
            this.numericUpDownGearTeeth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGearTeeth.Name = "numericUpDownGearTeeth";
            this.numericUpDownGearTeeth.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownGearTeeth.TabIndex = 120;
            this.numericUpDownGearTeeth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownGearTeeth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownGearTeeth.ValueChanged += new System.EventHandler(this.CineLensAttribute_Changed);
            // 
            // buttonNewLens
            // 
            this.buttonNewLens.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNewLens.Location = new System.Drawing.Point(30, 148);
            this.buttonNewLens.Name = "buttonNewLens";
            this.buttonNewLens.Size = new System.Drawing.Size(56, 24);
            this.buttonNewLens.TabIndex = 126;
            this.buttonNewLens.TabStop = false;
            this.buttonNewLens.Text = "New";
            this.buttonNewLens.Click += new System.EventHandler(this.buttonNewLens_Click);
            // 
            // buttonDeleteLens
            // 
            this.buttonDeleteLens.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDeleteLens.Location = new System.Drawing.Point(122, 149);
            this.buttonDeleteLens.Name = "buttonDeleteLens";
            this.buttonDeleteLens.Size = new System.Drawing.Size(56, 23);
            this.buttonDeleteLens.TabIndex = 125;
            this.buttonDeleteLens.TabStop = false;
            this.buttonDeleteLens.Text = "Delete";
            this.buttonDeleteLens.Click += new System.EventHandler(this.buttonDeleteLens_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxKnownLenses);
            this.groupBox1.Controls.Add(this.buttonNewLens);
            this.groupBox1.Controls.Add(this.buttonDeleteLens);
            this.groupBox1.Location = new System.Drawing.Point(321, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 186);
            this.groupBox1.TabIndex = 127;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Known Lenses";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelMaxSteps);
            this.groupBox2.Controls.Add(this.labelMaxDegrees);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxName);
            this.groupBox2.Controls.Add(this.labelName);
            this.groupBox2.Controls.Add(this.numericUpDownGearTeeth);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.numericUpDownMaxFStop);
            this.groupBox2.Controls.Add(this.numericUpDownMinFStop);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(303, 184);
            this.groupBox2.TabIndex = 128;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current Lens";
            // 
            // labelMaxDegrees
            // 
            this.labelMaxDegrees.AutoSize = true;
            this.labelMaxDegrees.Location = new System.Drawing.Point(11, 146);
            this.labelMaxDegrees.Name = "labelMaxDegrees";
            this.labelMaxDegrees.Size = new System.Drawing.Size(82, 13);
            this.labelMaxDegrees.TabIndex = 126;
            this.labelMaxDegrees.Text = "Stepper rotation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "f minimum";
            // 
            // buttonDebug
            // 
            this.buttonDebug.Location = new System.Drawing.Point(12, 209);
            this.buttonDebug.Name = "buttonDebug";
            this.buttonDebug.Size = new System.Drawing.Size(75, 23);
            this.buttonDebug.TabIndex = 126;
            this.buttonDebug.Text = "Debug";
            this.buttonDebug.UseVisualStyleBackColor = true;
            this.buttonDebug.Visible = false;
            this.buttonDebug.Click += new System.EventHandler(this.buttonDebug_Click);
            // 
            // labelMaxSteps
            // 
            this.labelMaxSteps.AutoSize = true;
            this.labelMaxSteps.Location = new System.Drawing.Point(11, 163);
            this.labelMaxSteps.Name = "labelMaxSteps";
            this.labelMaxSteps.Size = new System.Drawing.Size(34, 13);
            this.labelMaxSteps.TabIndex = 127;
            this.labelMaxSteps.Text = "Steps";
            // 
            // CineLensDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 244);
            this.ControlBox = false;
            this.Controls.Add(this.buttonDebug);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Name = "PanTiltOptionsCineLensDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lens";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinFStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearTeeth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ComboBox comboBoxKnownLenses;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.NumericUpDown numericUpDownMinFStop;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxFStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownGearTeeth;
        private System.Windows.Forms.Button buttonNewLens;
        private System.Windows.Forms.Button buttonDeleteLens;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonDebug;
        private System.Windows.Forms.Label labelMaxDegrees;
        private System.Windows.Forms.Label labelMaxSteps;
    }
}
