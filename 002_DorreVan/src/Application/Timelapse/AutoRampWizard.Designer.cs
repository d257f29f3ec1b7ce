using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TalmeVio;
using GBOptions;
using TordeVex;

namespace AutoRamp
{
    /// <summary>
    /// Summary description for AutoRampWizard.
    /// </summary>
    public partial class AutoRampWizard : Form
    {
        #region private data members
        CameraShutter autoRamper;
        App.Events.Commands.CameraSession camera = null;
        Options opts;
        public Project Project;
        private bool sunset;
        private bool sunrise;
        private bool custom;
        private bool _changing = true;
        private double lastA = 0d;
        private bool lastAisUsed = false;
        private double lastB = 0d;
        private bool lastBisUsed = false;
        private double lastC = 0d;
        private bool lastCisUsed = false;
        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonOk;
        private RadioButton radioButtonManualMode;
        private RadioButton radioButtonBulbMode;
        private RadioButton radioButtonSwitchMode;
        private CheckBox checkBoxLockAv;
        private NumericUpDown numericUpDownAvValue;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private NumericUpDown numericUpDownMaxISOReciprocityWithLargeNDFilter;
        private Label label3;
        private NumericUpDown numericUpDownMaxISOReciprocityWithNoNDFilter;
        private GroupBox groupBoxNDFilters;
        private Label label4;
        private ToolTip toolTip1;
        private CheckBox checkBoxAvRamp;
        private NumericUpDown numericUpDownNDFilterStopsA;
        private NumericUpDown numericUpDownNDFilterStopsB;
        private Label label13;
        private NumericUpDown numericUpDownNDFilterStopsC;
        private CheckBox checkBoxUseNDFilterC;
        private CheckBox checkBoxUseNDFilterB;
        private CheckBox checkBoxUseNDFilterA;
        private GroupBox groupBoxAEMode;
        private Label label2;
        private NumericUpDown numericUpDownSwitchTime;
        private RadioButton radioButtonSunset;
        private RadioButton radioButtonSunrise;
        private RadioButton radioButtonCustom;
        private Label label5;
        private NumericUpDown numericUpDownMinimumBulbTime;
        private NumericUpDown numericUpDownLargeNDFilterThreshold;
        private CheckBox checkBoxUseLargeNDFilterThreshold;
        private Label label6;
        private NumericUpDown numericUpDownMaximumManual;
        #endregion

        #region construction
        public AutoRampWizard()
        {
            InitializeComponent();
            Custom = true;
        }
        decimal Clamp(NumericUpDown n, decimal i)
        {
            return Math.Max(Math.Min(i, n.Maximum), n.Minimum);
        }
        #endregion

        #region properties
        public Options Opts
        {
            get
            {
                return opts;
            }
            set
            {
                opts = value;
            }
        }
        public CameraShutter Shutter
        {
            get
            {
                return autoRamper;
            }
            set
            {
                autoRamper = value;
                lastA = autoRamper.AutoRamper.NDFilterStopsA;
                lastB = autoRamper.AutoRamper.NDFilterStopsB;
                lastC = autoRamper.AutoRamper.NDFilterStopsC;
                lastAisUsed = autoRamper.AutoRamper.UseNDFilterA;
                lastBisUsed = autoRamper.AutoRamper.UseNDFilterB;
                lastCisUsed = autoRamper.AutoRamper.UseNDFilterC;
                SetNDFilterStops();
            }
        }
        public App.Events.Commands.CameraSession Camera
        {
            get
            {
                return camera;
            }
            set
            {
                camera = value;
            }
        }
        public bool Sunset
        {
            get
            {
                return sunset;
            }
            set
            {
                sunset = value;
                if (value)
                {
                    sunrise = false;
                    custom = false;
                }
            }
        }
        public bool Sunrise
        {
            get
            {
                return sunrise;
            }
            set
            {
                sunrise = value;
                if (value)
                {
                    sunset = false;
                    custom = false;
                }
            }
        }
        public bool Custom
        {
            get
            {
                return custom;
            }
            set
            {
                custom = value;
                if (value)
                {
                    sunrise = false;
                    sunset = false;
                }
            }
        }
        #endregion

        #region event handlers
        void radioButtonSunset_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Sunset = true;
        }
        void radioButtonSunrise_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Sunrise = true;
        }
        void radioButtonCustom_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Custom = true;
        }
        void checkBoxLockAv_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownAvValue.Enabled = this.checkBoxLockAv.Checked;
        }
        void numericUpDownAvValue_ValueChanged(object sender, EventArgs e)
        {
        }
        void buttonCancel_Click(object sender, EventArgs e)
        {
        }
        void numericUpDownMaxISO_ValueChanged(object sender, EventArgs e)
        {

        }
        void numericUpDownMaxISOReciprocityWithNoNDFilter_ValueChanged(object sender, EventArgs e)
        {
        }
        void checkBoxUseLargeNDFilterThreshold_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Enabled = this.checkBoxUseLargeNDFilterThreshold.Checked;
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Enabled = this.checkBoxUseLargeNDFilterThreshold.Checked;
        }
        void numericUpDownNDFilterAStops_ValueChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastA = (double)((NumericUpDown)sender).Value;
                SetNDFilterStops();
            }
        }
        void numericUpDownNDFilterBStops_ValueChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastB = (double)((NumericUpDown)sender).Value;
                SetNDFilterStops();
            }
        }
        void numericUpDownNDFilterCStops_ValueChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastC = (double)((NumericUpDown)sender).Value;
                SetNDFilterStops();
            }
        }
        void checkBoxUseNDFilterA_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastAisUsed = this.checkBoxUseNDFilterA.Checked;
                SetNDFilterStops();
            }
        }
        void checkBoxUseNDFilterB_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastBisUsed = this.checkBoxUseNDFilterB.Checked;
                SetNDFilterStops();
            }
        }
        void checkBoxUseNDFilterC_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._changing)
            {
                lastCisUsed = this.checkBoxUseNDFilterC.Checked;
                SetNDFilterStops();
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// dispose of resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.radioButtonSunset = new System.Windows.Forms.RadioButton();
            this.radioButtonSunrise = new System.Windows.Forms.RadioButton();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            this.checkBoxLockAv = new System.Windows.Forms.CheckBox();
            this.numericUpDownAvValue = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownMinimumBulbTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAvRamp = new System.Windows.Forms.CheckBox();
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownMaxISOReciprocityWithNoNDFilter = new System.Windows.Forms.NumericUpDown();
            this.groupBoxNDFilters = new System.Windows.Forms.GroupBox();
            this.checkBoxUseNDFilterC = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownLargeNDFilterThreshold = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseNDFilterB = new System.Windows.Forms.CheckBox();
            this.checkBoxUseNDFilterA = new System.Windows.Forms.CheckBox();
            this.checkBoxUseLargeNDFilterThreshold = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownNDFilterStopsC = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNDFilterStopsB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownNDFilterStopsA = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxAEMode = new System.Windows.Forms.GroupBox();
            this.numericUpDownMaximumManual = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownSwitchTime = new System.Windows.Forms.NumericUpDown();
            this.radioButtonManualMode = new System.Windows.Forms.RadioButton();
            this.radioButtonSwitchMode = new System.Windows.Forms.RadioButton();
            this.radioButtonBulbMode = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAvValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumBulbTime)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithLargeNDFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithNoNDFilter)).BeginInit();
            this.groupBoxNDFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeNDFilterThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsA)).BeginInit();
            this.groupBoxAEMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(262, 377);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(181, 377);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // radioButtonSunset
            // 
            this.radioButtonSunset.AutoSize = true;
            this.radioButtonSunset.Location = new System.Drawing.Point(6, 21);
            this.radioButtonSunset.Name = "radioButtonSunset";
            this.radioButtonSunset.Size = new System.Drawing.Size(58, 17);
            this.radioButtonSunset.TabIndex = 0;
            this.radioButtonSunset.Text = "Sunset";
            this.radioButtonSunset.UseVisualStyleBackColor = true;
            this.radioButtonSunset.CheckedChanged += new System.EventHandler(this.radioButtonSunset_CheckedChanged);
            // 
            // radioButtonSunrise
            // 
            this.radioButtonSunrise.AutoSize = true;
            this.radioButtonSunrise.Location = new System.Drawing.Point(119, 21);
            this.radioButtonSunrise.Name = "radioButtonSunrise";
            this.radioButtonSunrise.Size = new System.Drawing.Size(60, 17);
            this.radioButtonSunrise.TabIndex = 3;
            this.radioButtonSunrise.Text = "Sunrise";
            this.radioButtonSunrise.UseVisualStyleBackColor = true;
            this.radioButtonSunrise.CheckedChanged += new System.EventHandler(this.radioButtonSunrise_CheckedChanged);
            // 
            // radioButtonCustom
            // 
            this.radioButtonCustom.AutoSize = true;
            this.radioButtonCustom.Checked = true;
            this.radioButtonCustom.Location = new System.Drawing.Point(250, 21);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new System.Drawing.Size(60, 17);
            this.radioButtonCustom.TabIndex = 4;
            this.radioButtonCustom.TabStop = true;
            this.radioButtonCustom.Text = "Custom";
            this.radioButtonCustom.UseVisualStyleBackColor = true;
            this.radioButtonCustom.CheckedChanged += new System.EventHandler(this.radioButtonCustom_CheckedChanged);
            // 
            // checkBoxLockAv
            // 
            this.checkBoxLockAv.AutoSize = true;
            this.checkBoxLockAv.Location = new System.Drawing.Point(6, 19);
            this.checkBoxLockAv.Name = "checkBoxLockAv";
            this.checkBoxLockAv.Size = new System.Drawing.Size(102, 17);
            this.checkBoxLockAv.TabIndex = 6;
            this.checkBoxLockAv.Text = "Av is locked at f";
            this.checkBoxLockAv.UseVisualStyleBackColor = true;
            this.checkBoxLockAv.CheckedChanged += new System.EventHandler(this.checkBoxLockAv_CheckedChanged);
            // 
            // numericUpDownAvValue
            // 
            this.numericUpDownAvValue.DecimalPlaces = 1;
            this.numericUpDownAvValue.Location = new System.Drawing.Point(111, 18);
            this.numericUpDownAvValue.Maximum = new decimal(new int[] {
            910,
            0,
            0,
            65536});
            this.numericUpDownAvValue.Name = "numericUpDownAvValue";
            this.numericUpDownAvValue.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownAvValue.TabIndex = 7;
            this.numericUpDownAvValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAvValue.Value = new decimal(new int[] {
            160,
            0,
            0,
            65536});
            this.numericUpDownAvValue.ValueChanged += new System.EventHandler(this.numericUpDownAvValue_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonSunrise);
            this.groupBox1.Controls.Add(this.radioButtonSunset);
            this.groupBox1.Controls.Add(this.radioButtonCustom);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 51);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Program";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "seconds Tv minimum";
            // 
            // numericUpDownMinimumBulbTime
            // 
            this.numericUpDownMinimumBulbTime.DecimalPlaces = 3;
            this.numericUpDownMinimumBulbTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMinimumBulbTime.Location = new System.Drawing.Point(136, 18);
            this.numericUpDownMinimumBulbTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownMinimumBulbTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownMinimumBulbTime.Name = "numericUpDownMinimumBulbTime";
            this.numericUpDownMinimumBulbTime.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownMinimumBulbTime.TabIndex = 8;
            this.numericUpDownMinimumBulbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimumBulbTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxAvRamp);
            this.groupBox2.Controls.Add(this.checkBoxLockAv);
            this.groupBox2.Controls.Add(this.numericUpDownAvValue);
            this.groupBox2.Location = new System.Drawing.Point(12, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(325, 55);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Lens Aperture";
            // 
            // checkBoxAvRamp
            // 
            this.checkBoxAvRamp.AutoSize = true;
            this.checkBoxAvRamp.Location = new System.Drawing.Point(169, 19);
            this.checkBoxAvRamp.Name = "checkBoxAvRamp";
            this.checkBoxAvRamp.Size = new System.Drawing.Size(106, 17);
            this.checkBoxAvRamp.TabIndex = 8;
            this.checkBoxAvRamp.Text = "Aperture ramping";
            this.checkBoxAvRamp.UseVisualStyleBackColor = true;
            // 
            // numericUpDownMaxISOReciprocityWithLargeNDFilter
            // 
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.DecimalPlaces = 1;
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Location = new System.Drawing.Point(6, 69);
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Name = "numericUpDownMaxISOReciprocityWithLargeNDFilter";
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.TabIndex = 18;
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Value = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithLargeNDFilter.ValueChanged += new System.EventHandler(this.numericUpDownMaxISO_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Shift ISO Tv with a large ND filter attached";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Shift ISO Tv with no ND filter attached";
            // 
            // numericUpDownMaxISOReciprocityWithNoNDFilter
            // 
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.DecimalPlaces = 1;
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Location = new System.Drawing.Point(6, 94);
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Name = "numericUpDownMaxISOReciprocityWithNoNDFilter";
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.TabIndex = 20;
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.Value = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            this.numericUpDownMaxISOReciprocityWithNoNDFilter.ValueChanged += new System.EventHandler(this.numericUpDownMaxISOReciprocityWithNoNDFilter_ValueChanged);
            // 
            // groupBoxNDFilters
            // 
            this.groupBoxNDFilters.Controls.Add(this.checkBoxUseNDFilterC);
            this.groupBoxNDFilters.Controls.Add(this.label1);
            this.groupBoxNDFilters.Controls.Add(this.checkBoxUseNDFilterB);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownLargeNDFilterThreshold);
            this.groupBoxNDFilters.Controls.Add(this.checkBoxUseNDFilterA);
            this.groupBoxNDFilters.Controls.Add(this.checkBoxUseLargeNDFilterThreshold);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownNDFilterStopsC);
            this.groupBoxNDFilters.Controls.Add(this.label4);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownNDFilterStopsB);
            this.groupBoxNDFilters.Controls.Add(this.label3);
            this.groupBoxNDFilters.Controls.Add(this.label13);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownNDFilterStopsA);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownMaxISOReciprocityWithNoNDFilter);
            this.groupBoxNDFilters.Controls.Add(this.numericUpDownMaxISOReciprocityWithLargeNDFilter);
            this.groupBoxNDFilters.Location = new System.Drawing.Point(12, 237);
            this.groupBoxNDFilters.Name = "groupBoxNDFilters";
            this.groupBoxNDFilters.Size = new System.Drawing.Size(325, 124);
            this.groupBoxNDFilters.TabIndex = 12;
            this.groupBoxNDFilters.TabStop = false;
            this.groupBoxNDFilters.Text = "ND Filters";
            // 
            // checkBoxUseNDFilterC
            // 
            this.checkBoxUseNDFilterC.AutoSize = true;
            this.checkBoxUseNDFilterC.Location = new System.Drawing.Point(195, 21);
            this.checkBoxUseNDFilterC.Name = "checkBoxUseNDFilterC";
            this.checkBoxUseNDFilterC.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUseNDFilterC.TabIndex = 44;
            this.toolTip1.SetToolTip(this.checkBoxUseNDFilterC, "Checked filter 3 begins on lens");
            this.checkBoxUseNDFilterC.UseVisualStyleBackColor = true;
            this.checkBoxUseNDFilterC.CheckedChanged += new System.EventHandler(this.checkBoxUseNDFilterC_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(268, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "stops";
            // 
            // numericUpDownLargeNDFilterThreshold
            // 
            this.numericUpDownLargeNDFilterThreshold.DecimalPlaces = 1;
            this.numericUpDownLargeNDFilterThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownLargeNDFilterThreshold.Location = new System.Drawing.Point(216, 45);
            this.numericUpDownLargeNDFilterThreshold.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLargeNDFilterThreshold.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            65536});
            this.numericUpDownLargeNDFilterThreshold.Name = "numericUpDownLargeNDFilterThreshold";
            this.numericUpDownLargeNDFilterThreshold.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownLargeNDFilterThreshold.TabIndex = 23;
            this.numericUpDownLargeNDFilterThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownLargeNDFilterThreshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxUseNDFilterB
            // 
            this.checkBoxUseNDFilterB.AutoSize = true;
            this.checkBoxUseNDFilterB.Location = new System.Drawing.Point(125, 21);
            this.checkBoxUseNDFilterB.Name = "checkBoxUseNDFilterB";
            this.checkBoxUseNDFilterB.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUseNDFilterB.TabIndex = 43;
            this.toolTip1.SetToolTip(this.checkBoxUseNDFilterB, "Checked filter 2 begins on lens");
            this.checkBoxUseNDFilterB.UseVisualStyleBackColor = true;
            this.checkBoxUseNDFilterB.CheckedChanged += new System.EventHandler(this.checkBoxUseNDFilterB_CheckedChanged);
            // 
            // checkBoxUseNDFilterA
            // 
            this.checkBoxUseNDFilterA.AutoSize = true;
            this.checkBoxUseNDFilterA.Location = new System.Drawing.Point(55, 21);
            this.checkBoxUseNDFilterA.Name = "checkBoxUseNDFilterA";
            this.checkBoxUseNDFilterA.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUseNDFilterA.TabIndex = 42;
            this.toolTip1.SetToolTip(this.checkBoxUseNDFilterA, "Checked filter 1 begins on lens");
            this.checkBoxUseNDFilterA.UseVisualStyleBackColor = true;
            this.checkBoxUseNDFilterA.CheckedChanged += new System.EventHandler(this.checkBoxUseNDFilterA_CheckedChanged);
            // 
            // checkBoxUseLargeNDFilterThreshold
            // 
            this.checkBoxUseLargeNDFilterThreshold.AutoSize = true;
            this.checkBoxUseLargeNDFilterThreshold.Location = new System.Drawing.Point(6, 46);
            this.checkBoxUseLargeNDFilterThreshold.Name = "checkBoxUseLargeNDFilterThreshold";
            this.checkBoxUseLargeNDFilterThreshold.Size = new System.Drawing.Size(204, 17);
            this.checkBoxUseLargeNDFilterThreshold.TabIndex = 22;
            this.checkBoxUseLargeNDFilterThreshold.Text = "Auto adjust ISO shift Tv for filters over";
            this.checkBoxUseLargeNDFilterThreshold.UseVisualStyleBackColor = true;
            this.checkBoxUseLargeNDFilterThreshold.CheckedChanged += new System.EventHandler(this.checkBoxUseLargeNDFilterThreshold_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 39;
            this.label13.Text = "Values:";
            this.toolTip1.SetToolTip(this.label13, "Enter filter values you plan to use");
            // 
            // numericUpDownNDFilterStopsC
            // 
            this.numericUpDownNDFilterStopsC.DecimalPlaces = 2;
            this.numericUpDownNDFilterStopsC.Location = new System.Drawing.Point(213, 18);
            this.numericUpDownNDFilterStopsC.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            65536});
            this.numericUpDownNDFilterStopsC.Name = "numericUpDownNDFilterCStops";
            this.numericUpDownNDFilterStopsC.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownNDFilterStopsC.TabIndex = 41;
            this.numericUpDownNDFilterStopsC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownNDFilterStopsC, "# f-stops of neutral density filter 3");
            this.numericUpDownNDFilterStopsC.ValueChanged += new System.EventHandler(this.numericUpDownNDFilterCStops_ValueChanged);
            // 
            // numericUpDownNDFilterStopsB
            // 
            this.numericUpDownNDFilterStopsB.DecimalPlaces = 2;
            this.numericUpDownNDFilterStopsB.Location = new System.Drawing.Point(143, 18);
            this.numericUpDownNDFilterStopsB.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            65536});
            this.numericUpDownNDFilterStopsB.Name = "numericUpDownNDFilterBStops";
            this.numericUpDownNDFilterStopsB.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownNDFilterStopsB.TabIndex = 40;
            this.numericUpDownNDFilterStopsB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownNDFilterStopsB, "# f-stops of neutral density filter 2");
            this.numericUpDownNDFilterStopsB.ValueChanged += new System.EventHandler(this.numericUpDownNDFilterBStops_ValueChanged);
            // 
            // numericUpDownNDFilterStopsA
            // 
            this.numericUpDownNDFilterStopsA.DecimalPlaces = 2;
            this.numericUpDownNDFilterStopsA.Location = new System.Drawing.Point(73, 18);
            this.numericUpDownNDFilterStopsA.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            65536});
            this.numericUpDownNDFilterStopsA.Name = "numericUpDownNDFilterAStops";
            this.numericUpDownNDFilterStopsA.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownNDFilterStopsA.TabIndex = 38;
            this.numericUpDownNDFilterStopsA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownNDFilterStopsA, "# f-stops of neutral density filter 1");
            this.numericUpDownNDFilterStopsA.ValueChanged += new System.EventHandler(this.numericUpDownNDFilterAStops_ValueChanged);
            // 
            // groupBoxAEMode
            // 
            this.groupBoxAEMode.Controls.Add(this.numericUpDownMaximumManual);
            this.groupBoxAEMode.Controls.Add(this.label6);
            this.groupBoxAEMode.Controls.Add(this.label2);
            this.groupBoxAEMode.Controls.Add(this.numericUpDownSwitchTime);
            this.groupBoxAEMode.Controls.Add(this.radioButtonManualMode);
            this.groupBoxAEMode.Controls.Add(this.radioButtonSwitchMode);
            this.groupBoxAEMode.Controls.Add(this.radioButtonBulbMode);
            this.groupBoxAEMode.Controls.Add(this.label5);
            this.groupBoxAEMode.Controls.Add(this.numericUpDownMinimumBulbTime);
            this.groupBoxAEMode.Location = new System.Drawing.Point(12, 69);
            this.groupBoxAEMode.Name = "groupBoxAEMode";
            this.groupBoxAEMode.Size = new System.Drawing.Size(325, 101);
            this.groupBoxAEMode.TabIndex = 13;
            this.groupBoxAEMode.TabStop = false;
            this.groupBoxAEMode.Text = "AEMode";
            // 
            // numericUpDownMaximumManual
            // 
            this.numericUpDownMaximumManual.Location = new System.Drawing.Point(136, 41);
            this.numericUpDownMaximumManual.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownMaximumManual.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMaximumManual.Name = "numericUpDownMaximumManual";
            this.numericUpDownMaximumManual.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownMaximumManual.TabIndex = 16;
            this.numericUpDownMaximumManual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMaximumManual.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "seconds Tv maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "seconds switch to bulb";
            // 
            // numericUpDownSwitchTime
            // 
            this.numericUpDownSwitchTime.DecimalPlaces = 3;
            this.numericUpDownSwitchTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwitchTime.Location = new System.Drawing.Point(136, 65);
            this.numericUpDownSwitchTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownSwitchTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownSwitchTime.Name = "numericUpDownSwitchTime";
            this.numericUpDownSwitchTime.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownSwitchTime.TabIndex = 13;
            this.numericUpDownSwitchTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSwitchTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // radioButtonManualMode
            // 
            this.radioButtonManualMode.AutoSize = true;
            this.radioButtonManualMode.Location = new System.Drawing.Point(9, 41);
            this.radioButtonManualMode.Name = "radioButtonManualMode";
            this.radioButtonManualMode.Size = new System.Drawing.Size(111, 17);
            this.radioButtonManualMode.TabIndex = 12;
            this.radioButtonManualMode.TabStop = true;
            this.radioButtonManualMode.Text = "Manual mode only";
            this.radioButtonManualMode.UseVisualStyleBackColor = true;
            // 
            // radioButtonSwitchMode
            // 
            this.radioButtonSwitchMode.AutoSize = true;
            this.radioButtonSwitchMode.Location = new System.Drawing.Point(9, 65);
            this.radioButtonSwitchMode.Name = "radioButtonSwitchMode";
            this.radioButtonSwitchMode.Size = new System.Drawing.Size(121, 17);
            this.radioButtonSwitchMode.TabIndex = 11;
            this.radioButtonSwitchMode.TabStop = true;
            this.radioButtonSwitchMode.Text = "Switch Manual/Bulb";
            this.radioButtonSwitchMode.UseVisualStyleBackColor = true;
            // 
            // radioButtonBulbMode
            // 
            this.radioButtonBulbMode.AutoSize = true;
            this.radioButtonBulbMode.Location = new System.Drawing.Point(9, 18);
            this.radioButtonBulbMode.Name = "radioButtonBulbMode";
            this.radioButtonBulbMode.Size = new System.Drawing.Size(97, 17);
            this.radioButtonBulbMode.TabIndex = 10;
            this.radioButtonBulbMode.TabStop = true;
            this.radioButtonBulbMode.Text = "Bulb mode only";
            this.radioButtonBulbMode.UseVisualStyleBackColor = true;
            // 
            // AutoRampWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 412);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxAEMode);
            this.Controls.Add(this.groupBoxNDFilters);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MaximumSize = new System.Drawing.Size(365, 450);
            this.MinimumSize = new System.Drawing.Size(365, 450);
            this.Name = "AutoRampWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AutoRamp Setting Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAvValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumBulbTime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithLargeNDFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithNoNDFilter)).EndInit();
            this.groupBoxNDFilters.ResumeLayout(false);
            this.groupBoxNDFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeNDFilterThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNDFilterStopsA)).EndInit();
            this.groupBoxAEMode.ResumeLayout(false);
            this.groupBoxAEMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwitchTime)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
