/*
 * Edits the auxiliary stepper list kept in a PanTiltOptions. Assigning Options calls
 * PopulateFromOptions, which makes sure a current stepper exists in the known list, binds the
 * combo box to that list and copies the selected stepper into the controls. The name and
 * description boxes and all four numeric fields share textBoxName_TextChanged, which writes every
 * control value back into the current stepper and then repopulates. FormInitializing starts true
 * and is raised while controls are being filled, so the change events this causes do not write
 * half-loaded values back. Options must be set before any handler runs, because each one
 * dereferences it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace App.PanTiltUi
{
	/// <summary>
	/// Dialog for editing the known auxiliary axis steppers.
	/// </summary>
	public class AuxStepperDialog : System.Windows.Forms.Form
	{
		public	GBOptions.PanTiltOptions Options
		{
			get	{return m_options;}
			set	{	m_options = value;		PopulateFromOptions();		}
		}
		//==============================================================================================
		// Components

		private System.Windows.Forms.Button	buttonOK;
		private System.Windows.Forms.Label		labelName;
		private System.Windows.Forms.ComboBox		comboBoxKnownAuxSteppers;
		private System.Windows.Forms.TextBox		textBoxName;
		private System.Windows.Forms.NumericUpDown numericUpDownMotorSteps;
		private System.Windows.Forms.Label		label24;
		private System.Windows.Forms.NumericUpDown numericUpDownMicroStepping;
		private System.Windows.Forms.Label		label1;
		private System.Windows.Forms.NumericUpDown numericUpDownGearCircumference;
		private System.Windows.Forms.Button		buttonNewLens;
		private System.Windows.Forms.Button		buttonDeleteLens;
		private System.Windows.Forms.GroupBox		groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelDiameter;
		private System.Windows.Forms.Button buttonDebug;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownGearRatio;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelMaxSteps;
		private ToolTip toolTip1;
		private TextBox textBoxDescription;

		//==============================================================================================
		// Fields

		private bool				FormInitializing = true;
		GBOptions.PanTiltOptions	m_options;
		private System.ComponentModel.IContainer components = null;

		//==============================================================================================
		// Constructor 
		public	AuxStepperDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clamps d into the control's Minimum..Maximum so that assigning Value never goes out of
		/// range; e.g. MotorSteps 1000 with Maximum 800 gives Min(1000,800)=800, then
		/// Max(800,50)=800.
		/// </summary>
		private decimal goodValue(NumericUpDown numUD, decimal d)
		{
			return Math.Max(Math.Min(d, numUD.Maximum), numUD.Minimum);
		}

		/// <summary>
		/// Reads the current setup's stepper rather than the combo item; e.g. 200 motor steps * 16
		/// micro steps * gear ratio 10 shows 32000 driver steps per revolution.
		/// </summary>
		void motorCountsAndCircumference()
		{
			GBOptions.AuxStepper aux = Options.CurrentSetup.AuxStepper;

			double stepCount = aux.MotorSteps * aux.MicroStepping * aux.GearRatio;

			labelDiameter.Text = string.Format("Drive pulley or gear diameter is {0:n3}", aux.GearDiameter);

			labelMaxSteps.Text = String.Format("{0} driver steps per 360° gear revolution", stepCount);

		}
		//==============================================================================================
		// Set from Options (...options)

		public void PopulateFromOptions()
		{
			// Seeds the list with defaults when it is empty, so the combo box has something to
			// select.
			if (Options.knownAuxSteppers.Count <= 0)
				Options.AddDefaultAuxSteppers();

			GBOptions.AuxStepper stepper = Options.CurrentSetup.AuxStepper;

			FormInitializing = true;

			// Falls back to the first known stepper; the Add covers the case where
			// AddDefaultAuxSteppers still left the list empty.
			if (Options.CurrentSetup.AuxStepper == null)
			{
				if (Options.knownAuxSteppers.Count == 0)
					Options.knownAuxSteppers.Add( new GBOptions.AuxStepper() );
				Options.CurrentSetup.AuxStepper = (GBOptions.AuxStepper)Options.knownAuxSteppers[0];
			}

			IEnumerator en = Options.knownAuxSteppers.GetEnumerator();
			bool found = false;
			// Matches by case-insensitive name, so another object with the same name counts as
			// present and the current stepper is not appended a second time.
			while ( en.MoveNext() && !found)
			{
				stepper = (GBOptions.AuxStepper)en.Current;

				if ( String.Compare(Options.CurrentSetup.AuxStepper.Name, stepper.Name, true ) == 0 )
				{
					found=true;
				}
			}

			if ( !found ) 
			{
				Options.knownAuxSteppers.Add(Options.CurrentSetup.AuxStepper);
			}

			// Clearing DataSource first forces the combo box to rebind, so added or removed list
			// items show up.
			comboBoxKnownAuxSteppers.DataSource = null;
			comboBoxKnownAuxSteppers.DataSource = Options.knownAuxSteppers;
			comboBoxKnownAuxSteppers.DisplayMember = "Name";

			// Selects by reference first, then by exact display text, and falls back to the first
			// item when neither is found.
			int index = comboBoxKnownAuxSteppers.Items.IndexOf(Options.CurrentSetup.AuxStepper);
			comboBoxKnownAuxSteppers.SelectedIndex = index >= 0 ? index : comboBoxKnownAuxSteppers.FindStringExact(Options.CurrentSetup.AuxStepper.Name);
			if ( comboBoxKnownAuxSteppers.SelectedIndex < 0 )
			{
				comboBoxKnownAuxSteppers.SelectedIndex = 0;
			}

			// From here on, the controls reflect the combo's selected item.
			stepper = (GBOptions.AuxStepper)comboBoxKnownAuxSteppers.Items[ this.comboBoxKnownAuxSteppers.SelectedIndex ];
			textBoxName.Text = String.Copy(stepper.Name);

			numericUpDownMicroStepping.Enabled = true;

			numericUpDownMotorSteps.Value		= goodValue(numericUpDownMotorSteps,		(decimal)stepper.MotorSteps);
			numericUpDownMicroStepping.Value	= goodValue(numericUpDownMicroStepping,		(decimal)stepper.MicroStepping);
			numericUpDownGearRatio.Value        = goodValue(numericUpDownGearRatio,		(decimal)stepper.GearRatio);
			numericUpDownGearCircumference.Value= goodValue(numericUpDownGearCircumference,	(decimal)(stepper.GearDiameter * 3.14159));

			textBoxDescription.Text = String.Copy(stepper.Description);

			motorCountsAndCircumference();

			buttonDebug.Visible = false;
						
			// Only now do user edits reach the stepper again.
			FormInitializing = false;
		}

		//==============================================================================================
		// Event Handlers - Form- related

		private void comboBoxKnownAuxSteppers_SelectedIndexChanged (object sender, System.EventArgs e)
		{
			if (!FormInitializing)
			{
				// A user pick makes that item the current stepper, and the refill then loads its
				// values.
				Options.CurrentSetup.AuxStepper = (GBOptions.AuxStepper)this.comboBoxKnownAuxSteppers.SelectedItem;
				PopulateFromOptions();
			}
		}

		private void buttonNewLens_Click (object sender, System.EventArgs e)
		{
			GBOptions.AuxStepper ld = new GBOptions.AuxStepper();

			Options.knownAuxSteppers.Add(ld);
			Options.CurrentSetup.AuxStepper = ld;

			// Suppresses the selection-changed handler, which would otherwise set the current
			// stepper back to the old selected item.
			FormInitializing = true;

			comboBoxKnownAuxSteppers.SelectedIndex = comboBoxKnownAuxSteppers.FindStringExact(Options.CurrentSetup.AuxStepper.Name);

			PopulateFromOptions();
		}

		/// <summary>
		/// Removes the selected stepper and makes the first remaining one current; any exception is
		/// ignored so the refill still runs. If the list ends up empty, PopulateFromOptions refills
		/// it and appends the current stepper again when no entry shares its name.
		/// </summary>
		private void buttonDeleteLens_Click (object sender, System.EventArgs e)
		{
			try
			{
				GBOptions.AuxStepper ld = (GBOptions.AuxStepper)this.comboBoxKnownAuxSteppers.SelectedItem;
	
				Options.knownAuxSteppers.Remove(ld);

				if ( Options.knownAuxSteppers.Count > 0 )
				{
					Options.CurrentSetup.AuxStepper = (GBOptions.AuxStepper)(Options.knownAuxSteppers[0]);
					comboBoxKnownAuxSteppers.SelectedIndex = comboBoxKnownAuxSteppers.FindStringExact(Options.CurrentSetup.AuxStepper.Name);
				}
			} 
			catch
			{}
			PopulateFromOptions();
		}

		private void textBoxName_TextChanged (object sender, System.EventArgs e)
		{
			if (!FormInitializing)
			{
				GBOptions.AuxStepper stepper = Options.CurrentSetup.AuxStepper;

				// A changed name updates the stepper, and ResetText makes the combo box redraw the
				// new display name.
				if (stepper.Name.CompareTo(textBoxName.Text) != 0)
				{
					stepper.Name = String.Copy( textBoxName.Text );

					this.comboBoxKnownAuxSteppers.ResetText();
				}

				// Every field is copied on every change, so this single handler serves all six
				// edit controls.
				stepper.MotorSteps = (double)numericUpDownMotorSteps.Value;
				stepper.MicroStepping = (double)numericUpDownMicroStepping.Value;
				stepper.GearRatio = (double)numericUpDownGearRatio.Value;
				stepper.GearDiameter = (double)numericUpDownGearCircumference.Value / 3.14159;
				stepper.Description = String.Copy(textBoxDescription.Text);

				// Refills the controls and labels; FormInitializing is true during the refill, so
				// the value changes it makes do not re-enter here.
				PopulateFromOptions();
			}
		}

		private void buttonDebug_Click(object sender, EventArgs e)
		{
			double d;

			d = 0.0;
			while (d < 90.0) d += 5.0;

			for (double f = 2.8; f < 22.0; f += 0.1)
			{
			}

		}

		#region Windows Forms Designer generated code
		//================================================================================
		// Dispose - Clean up any resources being used.
		//

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelName = new System.Windows.Forms.Label();
			this.comboBoxKnownAuxSteppers = new System.Windows.Forms.ComboBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.numericUpDownMotorSteps = new System.Windows.Forms.NumericUpDown();
			this.label24 = new System.Windows.Forms.Label();
			this.numericUpDownMicroStepping = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownGearCircumference = new System.Windows.Forms.NumericUpDown();
			this.buttonNewLens = new System.Windows.Forms.Button();
			this.buttonDeleteLens = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelMaxSteps = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownGearRatio = new System.Windows.Forms.NumericUpDown();
			this.labelDiameter = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonDebug = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotorSteps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMicroStepping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearCircumference)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearRatio)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(431, 264);
			this.buttonOK.Name = "button1";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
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
			// comboBoxKnownAuxSteppers
			// 
			this.comboBoxKnownAuxSteppers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxKnownAuxSteppers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.comboBoxKnownAuxSteppers.FormattingEnabled = true;
			this.comboBoxKnownAuxSteppers.Location = new System.Drawing.Point(6, 19);
			this.comboBoxKnownAuxSteppers.Name = "comboBoxKnownAuxSteppers";
			this.comboBoxKnownAuxSteppers.Size = new System.Drawing.Size(173, 176);
			this.comboBoxKnownAuxSteppers.Sorted = false;
			this.comboBoxKnownAuxSteppers.TabIndex = 116;
			this.comboBoxKnownAuxSteppers.SelectedIndexChanged += new System.EventHandler(this.comboBoxKnownAuxSteppers_SelectedIndexChanged);
			// 
			// textBoxName
			// 
			this.textBoxName.AcceptsTab = true;
			this.textBoxName.Location = new System.Drawing.Point(45, 17);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(243, 20);
			this.textBoxName.TabIndex = 117;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// numericUpDownMotorSteps
			// 
			this.numericUpDownMotorSteps.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericUpDownMotorSteps.Location = new System.Drawing.Point(28, 101);
			this.numericUpDownMotorSteps.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
			this.numericUpDownMotorSteps.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericUpDownMotorSteps.Name = "numericUpDownMotorSteps";
			this.numericUpDownMotorSteps.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownMotorSteps.TabIndex = 118;
			this.numericUpDownMotorSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownMotorSteps, "Normally 200 motor steps per revoultion");
			this.numericUpDownMotorSteps.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.numericUpDownMotorSteps.ValueChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(106, 127);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(128, 16);
			this.label24.TabIndex = 121;
			this.label24.Text = "Controller micro steps";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownMicroStepping
			// 
			this.numericUpDownMicroStepping.Location = new System.Drawing.Point(28, 127);
			this.numericUpDownMicroStepping.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.numericUpDownMicroStepping.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMicroStepping.Name = "numericUpDownMicroStepping";
			this.numericUpDownMicroStepping.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownMicroStepping.TabIndex = 122;
			this.numericUpDownMicroStepping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownMicroStepping, "Normally 16 micro steps per motor step");
			this.numericUpDownMicroStepping.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
			this.numericUpDownMicroStepping.ValueChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(106, 181);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 13);
			this.label1.TabIndex = 123;
			this.label1.Text = "Drive pulley or gear circumference";
			// 
			// numericUpDownGearCircumference
			// 
			this.numericUpDownGearCircumference.DecimalPlaces = 3;
			this.numericUpDownGearCircumference.Location = new System.Drawing.Point(28, 179);
			this.numericUpDownGearCircumference.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownGearCircumference.Name = "numericUpDownGearCircumference";
			this.numericUpDownGearCircumference.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownGearCircumference.TabIndex = 124;
			this.numericUpDownGearCircumference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownGearCircumference, "Pulley teeth times tooth spacing or gear diameter times Pi");
			this.numericUpDownGearCircumference.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownGearCircumference.ValueChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// buttonNewLens
			// 
			this.buttonNewLens.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonNewLens.Location = new System.Drawing.Point(6, 210);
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
			this.buttonDeleteLens.Location = new System.Drawing.Point(123, 210);
			this.buttonDeleteLens.Name = "buttonDeleteLens";
			this.buttonDeleteLens.Size = new System.Drawing.Size(56, 23);
			this.buttonDeleteLens.TabIndex = 125;
			this.buttonDeleteLens.TabStop = false;
			this.buttonDeleteLens.Text = "Delete";
			this.buttonDeleteLens.Click += new System.EventHandler(this.buttonDeleteLens_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBoxKnownAuxSteppers);
			this.groupBox1.Controls.Add(this.buttonNewLens);
			this.groupBox1.Controls.Add(this.buttonDeleteLens);
			this.groupBox1.Location = new System.Drawing.Point(321, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(185, 246);
			this.groupBox1.TabIndex = 127;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Known Steppers";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.textBoxDescription);
			this.groupBox2.Controls.Add(this.labelMaxSteps);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.numericUpDownGearRatio);
			this.groupBox2.Controls.Add(this.labelDiameter);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.textBoxName);
			this.groupBox2.Controls.Add(this.labelName);
			this.groupBox2.Controls.Add(this.numericUpDownGearCircumference);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.numericUpDownMicroStepping);
			this.groupBox2.Controls.Add(this.numericUpDownMotorSteps);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(303, 246);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current Stepper";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(28, 47);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxDescription.Size = new System.Drawing.Size(260, 48);
			this.textBoxDescription.TabIndex = 130;
			this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// labelMaxSteps
			// 
			this.labelMaxSteps.AutoSize = true;
			this.labelMaxSteps.Location = new System.Drawing.Point(8, 221);
			this.labelMaxSteps.Name = "labelMaxSteps";
			this.labelMaxSteps.Size = new System.Drawing.Size(73, 13);
			this.labelMaxSteps.TabIndex = 129;
			this.labelMaxSteps.Text = "Steps per 360";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(106, 155);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 128;
			this.label3.Text = "Gear ratio";
			// 
			// numericUpDownGearRatio
			// 
			this.numericUpDownGearRatio.DecimalPlaces = 3;
			this.numericUpDownGearRatio.Location = new System.Drawing.Point(28, 153);
			this.numericUpDownGearRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownGearRatio.Name = "numericUpDownGearRatio";
			this.numericUpDownGearRatio.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownGearRatio.TabIndex = 123;
			this.numericUpDownGearRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownGearRatio, "Motor revolutions per one output revolution");
			this.numericUpDownGearRatio.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownGearRatio.ValueChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// labelDiameter
			// 
			this.labelDiameter.AutoSize = true;
			this.labelDiameter.Location = new System.Drawing.Point(8, 204);
			this.labelDiameter.Name = "labelDiameter";
			this.labelDiameter.Size = new System.Drawing.Size(49, 13);
			this.labelDiameter.TabIndex = 126;
			this.labelDiameter.Text = "Diameter";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(106, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(129, 13);
			this.label2.TabIndex = 125;
			this.label2.Text = "Motor steps per revolution";
			// 
			// buttonDebug
			// 
			this.buttonDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDebug.Location = new System.Drawing.Point(12, 264);
			this.buttonDebug.Name = "buttonDebug";
			this.buttonDebug.Size = new System.Drawing.Size(75, 23);
			this.buttonDebug.TabIndex = 126;
			this.buttonDebug.Text = "Debug";
			this.buttonDebug.UseVisualStyleBackColor = true;
			this.buttonDebug.Visible = false;
			this.buttonDebug.Click += new System.EventHandler(this.buttonDebug_Click);
			// 
			// AuxStepperDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(518, 299);
			this.ControlBox = false;
			this.Controls.Add(this.buttonDebug);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Name = "PanTiltOptionsAuxStepperDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Aux Axis Stepper";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotorSteps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMicroStepping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearCircumference)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGearRatio)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
