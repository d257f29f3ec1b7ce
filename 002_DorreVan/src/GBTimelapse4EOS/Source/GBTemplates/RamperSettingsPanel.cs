/*
 * A settings editor that copies a RamperSettings object into form controls and reads them back
 * out. It also maintains that object's lens correction table as editable "X, Y" text. Assigning
 * Settings fills every control while skipUpdates holds back the change handlers. Reading Settings
 * writes the control values into the same stored object and returns it. Edits to the table text
 * are parsed back into me.Lens.Table as they happen. The ND filter controls write straight into
 * the stored object, then RefreshLabels re-syncs the dependent controls. Settings must be assigned
 * before any handler runs, because they all dereference the stored object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using TordeVex;
using TalmeVio;

namespace TordeVex
{
	public class RamperSettingsPanel : System.Windows.Forms.UserControl
	{
    /// <summary>
    /// The object being edited. The getter mutates and returns this same instance rather than
    /// building a new one.
    /// </summary>
    private RamperSettings me;
		/// <summary>
		/// True while the Settings setter fills the controls, so the change handlers ignore the
		/// events those assignments raise. Without it, the handlers would write half-loaded values
		/// back into me or re-parse the table mid-load.
		/// </summary>
		private bool skipUpdates = false;
    public ProgramSettings programSettings;
    public GBOptions.Options opts;
    public Project project;
    /// <summary>
    /// Script text restored by Reset. Both defaults start empty in the constructor and are left for
    /// the host to set.
    /// </summary>
    public string DefaultFStops;
    public string DefaultISOStops;
    /// <summary>
    /// Starting folder for both file dialogs. Loading a table replaces it with that file's folder.
    /// </summary>
    public string lensFolder;

    private System.Windows.Forms.Panel panelSettings;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numericUpDownRamperSensitivity;
		private System.Windows.Forms.NumericUpDown numericUpDownRamperSunFactor;
		private System.Windows.Forms.NumericUpDown numericUpDownRamperMaxDeltaStop;
		private System.Windows.Forms.CheckBox checkBoxRamperUseFStopCorrection;
		private System.Windows.Forms.TextBox textBoxFStopTable;
		private System.Windows.Forms.Label labelLensDescription;
		private System.Windows.Forms.Button buttonLoadNewTable;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown numericUpDownStepsEach;
    private System.Windows.Forms.CheckBox checkBoxFollowScript;
    private System.Windows.Forms.TextBox textBoxFStopScript;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.Button buttonSaveTable;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.GroupBox groupBoxNDFilters;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.NumericUpDown numericUpDownLargeNDFilterThreshold;
    private System.Windows.Forms.CheckBox checkBoxUseLargeNDFilterThreshold;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.NumericUpDown numericUpDownMaxISOReciprocityWithNoNDFilter;
    private System.Windows.Forms.NumericUpDown numericUpDownMaxISOReciprocityWithLargeNDFilter;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.NumericUpDown numericUpDownTwilightSensitivity;
    private System.Windows.Forms.GroupBox groupBoxAutoRampDebug;
    private System.Windows.Forms.NumericUpDown numericUpDownScriptEVSpeedSimulation;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown numericUpDownSceneEVNightSimulation;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.NumericUpDown numericUpDownSceneEVDaylightSimulation;
    private System.Windows.Forms.GroupBox groupBoxLensCalibration;
    private System.Windows.Forms.CheckBox checkBoxAdjustISODuringFStopScript;
    private System.ComponentModel.IContainer components = null;

    public RamperSettings Settings
    {
      get
      {
        // Every control value is copied into me here, with decimals converted to double. The lens
        // table is not read here; GetFStops keeps me.Lens.Table current as the text changes.
        me.RamperMaxDeltaStop = (double)numericUpDownRamperMaxDeltaStop.Value;
        me.RamperSensitivity = (double)numericUpDownRamperSensitivity.Value;
        me.RamperSunFactor = (double)numericUpDownRamperSunFactor.Value;
        me.TwilightSensitivity = (double)numericUpDownTwilightSensitivity.Value;
        me.SceneEVDaylightSimulation = (double)numericUpDownSceneEVDaylightSimulation.Value;
        me.SceneEVNightSimulation = (double)numericUpDownSceneEVNightSimulation.Value;
        me.ScriptEVSpeedSimulation = (double)numericUpDownScriptEVSpeedSimulation.Value;
        me.UseLargeNDFilterThreshold = checkBoxUseLargeNDFilterThreshold.Checked;
        me.LargeNDFilterThreshold = (double)numericUpDownLargeNDFilterThreshold.Value;
        me.MaxISOReciprocityWithLargeNDFilter = (double)numericUpDownMaxISOReciprocityWithLargeNDFilter.Value;
        me.MaxISOReciprocityWithNoNDFilter = (double)numericUpDownMaxISOReciprocityWithNoNDFilter.Value;
        me.RamperUseFStopCorrection = checkBoxRamperUseFStopCorrection.Checked;
        me.StepsEach = (int)numericUpDownStepsEach.Value;
        // One script box and one follow checkbox serve both modes. TestISOCalibration decides
        // whether they land in the ISO fields or the f-stop fields.
        if (me.TestISOCalibration)
        {
          me.ISOStopScript = textBoxFStopScript.Text;
          me.FollowISOStopScript = checkBoxFollowScript.Checked;
        }
        else
        {
          me.FStopScript = textBoxFStopScript.Text;
          me.FollowFStopScript = checkBoxFollowScript.Checked;
        }
        me.AdjustISODuringFStopScript = checkBoxAdjustISODuringFStopScript.Checked;
        return me;
      }
      set
      {
        // Set before anything is assigned, because every Value, Checked and Text change below can
        // raise an event.
        skipUpdates = true;
        me = value;
        numericUpDownRamperMaxDeltaStop.Enabled = me.AllowLensCalibration;
        // NumericUpDown throws if Value is set outside Minimum..Maximum, so stored values are
        // clamped first. An out-of-range setting therefore shows as the nearest limit.
        numericUpDownRamperMaxDeltaStop.Value = Constrain(numericUpDownRamperMaxDeltaStop, (decimal)me.RamperMaxDeltaStop);
        numericUpDownRamperSensitivity.Value = Constrain(numericUpDownRamperSensitivity, (decimal)me.RamperSensitivity);
        numericUpDownTwilightSensitivity.Value = Constrain(numericUpDownTwilightSensitivity, (decimal)me.TwilightSensitivity);
        numericUpDownRamperSunFactor.Value = Constrain(numericUpDownRamperSunFactor, (decimal)me.RamperSunFactor);

        // The debug group is hidden here. Its three values are still loaded and still read back by
        // the getter.
        groupBoxAutoRampDebug.Visible = false;
        numericUpDownSceneEVDaylightSimulation.Value = Constrain(numericUpDownSceneEVDaylightSimulation, (decimal)me.SceneEVDaylightSimulation);
        numericUpDownSceneEVNightSimulation.Value = Constrain(numericUpDownSceneEVNightSimulation, (decimal)me.SceneEVNightSimulation);
        numericUpDownScriptEVSpeedSimulation.Value = Constrain(numericUpDownScriptEVSpeedSimulation, (decimal)me.ScriptEVSpeedSimulation);

        groupBoxLensCalibration.Enabled = me.AllowLensCalibration;
        checkBoxRamperUseFStopCorrection.Checked = me.RamperUseFStopCorrection;
        textBoxFStopTable.ReadOnly = !me.AllowLensCalibration;
        buttonReset.Enabled = me.AllowLensCalibration;
        // The f-stop values are loaded first. In ISO mode the block below overwrites the checkbox
        // and the script box with the ISO values.
        checkBoxFollowScript.Checked = me.FollowFStopScript;
        checkBoxAdjustISODuringFStopScript.Checked = me.AdjustISODuringFStopScript;
        numericUpDownStepsEach.Value = Constrain(numericUpDownStepsEach, (decimal)me.StepsEach);
        textBoxFStopScript.Text = me.FStopScript;
        if (me.TestISOCalibration)
        {
          checkBoxFollowScript.Checked = me.FollowISOStopScript;
          checkBoxFollowScript.Text = "Follow ISO script";
          // An empty ISO script is replaced with a copy of DefaultISOStops and written back into
          // me, not only into the box.
          if (string.IsNullOrEmpty(me.ISOStopScript))
            me.ISOStopScript = string.Copy(DefaultISOStops);
          textBoxFStopScript.Text = me.ISOStopScript;
        }

        // UpdateText runs while skipUpdates is still true, so writing the table text does not
        // trigger a re-parse. RefreshLabels then syncs the ND controls, and the guard is released
        // only at the end.
        UpdateText();
        RefreshLabels();
        skipUpdates = false;
      }
    }
    #region Form code

    /// <summary>
    /// Writes one line per table entry, with X to one decimal and Y to three, using invariant
    /// culture so GetFStops can parse the text back. For example, X 2.8 and Y 2.85 become "2.8,
    /// 2.850".
    /// </summary>
    void UpdateText()
    {
      StringBuilder sb = new StringBuilder();
      foreach (CameraLens.AvSetting a in me.Lens.Table)
      { sb.AppendLine(string.Format("{0}, {1}", a.X.ToString("#0.0", System.Globalization.CultureInfo.InvariantCulture), a.Y.ToString("#0.000", System.Globalization.CultureInfo.InvariantCulture))); }
      textBoxFStopTable.Text = sb.ToString();
      labelLensDescription.Text = string.Format("Correction table: {0}", me.Lens.Description);
    }

    /// <summary>
    /// Clamps Value into the control's range. For a control with Minimum 1 and Maximum 9: 12.5
    /// gives 9, 0.4 gives 1, and 5 stays 5.
    /// </summary>
    decimal Constrain(NumericUpDown n, decimal Value)
    {
      return Math.Max(Math.Min(Value, n.Maximum), n.Minimum);
    }

    #endregion
    /// <summary>
    /// me stays null until Settings is assigned.
    /// </summary>
    public RamperSettingsPanel()
    {
      InitializeComponent();
      DefaultFStops = "";
      DefaultISOStops = "";
    }

    /// <summary>
    /// Exposes the inner docked panel so a host can place the controls elsewhere.
    /// </summary>
    public System.Windows.Forms.Panel Panel
    {
      get
      {
        return panelSettings;
      }
    }
    private void buttonLoadNewTable_Click(object sender, System.EventArgs e)
    {
      openFileDialog1.InitialDirectory = lensFolder;
      openFileDialog1.RestoreDirectory = true;
      openFileDialog1.FileName = "";
      openFileDialog1.DefaultExt = ".csv";
      openFileDialog1.Filter = string.Format("Text Files (*{0})|*{0}|All files (*.*)|*.*", ".csv");
      if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // The folder is remembered even if reading the file then fails.
        lensFolder = string.Copy(System.IO.Path.GetDirectoryName(openFileDialog1.FileName));
        // ReadSeries returns an error text; an empty result is treated as success. UpdateText runs
        // in both cases. Because skipUpdates is false at that point, the new text also goes
        // through GetFStops.
        string temp = me.Lens.ReadSeries(openFileDialog1.FileName);
        if (temp.Length > 0)
        { MessageBox.Show(string.Format("{0}", temp), "Load new table"); }
        else
        { me.Lens.Description = System.IO.Path.GetFileName(openFileDialog1.FileName); }
        UpdateText();
      }
    }

    private void buttonReset_Click(object sender, System.EventArgs e)
    {
      me.FStopScript = string.Copy(DefaultFStops);
      textBoxFStopScript.Text = me.FStopScript;
      if (me.TestISOCalibration)
      {
        me.ISOStopScript = string.Copy(DefaultISOStops);
        textBoxFStopScript.Text = me.ISOStopScript;
      }
    }

    private void buttonSaveTable_Click(object sender, System.EventArgs e)
    {
      // Parses and validates the text first, storing the table as a side effect. Nothing is saved
      // unless no error came back.
      string errors = GetFStops();
      if (errors.Length == 0)
      {
        // Rewrites the box in sorted, normalized form, so the file gets that form rather than the
        // user's raw typing.
        UpdateText();
        saveFileDialog1.FileName = "";
        saveFileDialog1.DefaultExt = ".csv";
        saveFileDialog1.Filter = string.Format("Text Files (*{0})|*{0}|All files (*.*)|*.*", ".csv");
        saveFileDialog1.InitialDirectory = lensFolder;
        // Tries to create the starting folder. A failure is ignored and the dialog opens wherever
        // it falls back to.
        if (!Directory.Exists(saveFileDialog1.InitialDirectory))
        {
          try
          { Directory.CreateDirectory(saveFileDialog1.InitialDirectory); }
          catch
          { }
        }
        saveFileDialog1.AddExtension = true;
        saveFileDialog1.RestoreDirectory = true;
        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog1.FileName);
          try
          {
						// CreateText replaces any existing file. Any exception from writing is
						// shown to the user, and the table in memory is unchanged.
						System.IO.StreamWriter stream = fi.CreateText();
						stream.Write(textBoxFStopTable.Text);
						stream.Close();
          }
          catch (Exception ex)
          { MessageBox.Show(string.Format("{0}", ex.Message), "Save table"); }
        }
      }
      else MessageBox.Show(errors);
    }
    
    /// <summary>
    /// Splitting on '\n' leaves a trailing '\r' on Windows lines. The default number style allows
    /// trailing white space, so "1.4, 1.5\r" still parses. Lines that do not split into exactly two
    /// parts, such as blank lines, are skipped without an error.
    /// </summary>
    string GetFStops()
    {
      string errors = "";
      ArrayList a = new ArrayList();
      string[] p = new string[2] { "?", "?" };
      string[] d = textBoxFStopTable.Text.Split('\n');
      foreach (string c in d)
      {
        p = c.Split(',');
        try
        {
          if (p.Length == 2)
          {
            double x = double.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture);
            double y = double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture);
            // Both values must lie in 1..90. The first out-of-range line returns at once and
            // leaves me.Lens.Table untouched. For example, "0.5, 1.0" returns "Av value can't be
            // less than 1.0".
            if (x < 1 || y < 1) errors = "Av value can't be less than 1.0";
            if (x > 90 || y > 90) errors = "Av value can't be more than 90.0";
            if (errors.Length > 0) return errors;
            a.Add(new CameraLens.AvSetting(x, y));
          }
        }
        catch (Exception x)
        { errors = x.Message; }
      }
      // ArrayList.Sort orders the entries through AvSetting's own comparison. Empty text produces
      // an empty table.
      a.Sort();
      me.Lens.Table = a;
      return errors;
    }
    private void textBoxFStopTable_TextChanged(object sender, System.EventArgs e)
    {
      if (!skipUpdates)
      {
        // The returned errors are discarded here. They surface only when Save runs GetFStops
        // again.
        GetFStops();
      }
    }

    private void UseLargeNDFilterThreshold_CheckChanged(object sender, System.EventArgs e)
    {
      if (!skipUpdates)
      {
        // Writes straight into me, then RefreshLabels pushes me back into the controls. The values
        // already match, so no further change events follow.
        me.UseLargeNDFilterThreshold = checkBoxUseLargeNDFilterThreshold.Checked;
        RefreshLabels();
      }
    }

    private void LargeNDFilterThreshold_ValueChanged(object sender, System.EventArgs e)
    {
      if (!skipUpdates)
      {
        me.LargeNDFilterThreshold = (double)numericUpDownLargeNDFilterThreshold.Value;
        RefreshLabels();
      }
    }

    private void MaxISOReciprocityWithLargeNDFilter_ValueChanged(object sender, System.EventArgs e)
    {
      if (!skipUpdates)
      {
        me.MaxISOReciprocityWithLargeNDFilter = (double)numericUpDownMaxISOReciprocityWithLargeNDFilter.Value;
        RefreshLabels();
      }
    }
    private void MaxISOReciprocityWithNoNDFilter_ValueChanged(object sender, System.EventArgs e)
    {
      if (!skipUpdates)
      {
        me.MaxISOReciprocityWithNoNDFilter = (double)numericUpDownMaxISOReciprocityWithNoNDFilter.Value;
        RefreshLabels();
      }
    }
    public void RefreshLabels()
    {
      // Shows a wait cursor while the ND controls are updated, then restores the default cursor.
      Cursor.Current = Cursors.WaitCursor;
      checkBoxUseLargeNDFilterThreshold.Checked = me.UseLargeNDFilterThreshold;
      numericUpDownLargeNDFilterThreshold.Value = Constrain(numericUpDownLargeNDFilterThreshold, (decimal)me.LargeNDFilterThreshold);
      // Both reciprocity fields are editable only while the threshold checkbox is ticked. Their
      // values are still loaded when they are disabled.
      numericUpDownMaxISOReciprocityWithLargeNDFilter.Enabled = checkBoxUseLargeNDFilterThreshold.Checked;
      numericUpDownMaxISOReciprocityWithNoNDFilter.Enabled = checkBoxUseLargeNDFilterThreshold.Checked;
      numericUpDownMaxISOReciprocityWithLargeNDFilter.Value = Constrain(numericUpDownMaxISOReciprocityWithLargeNDFilter, (decimal)me.MaxISOReciprocityWithLargeNDFilter);
      numericUpDownMaxISOReciprocityWithNoNDFilter.Value = Constrain(numericUpDownMaxISOReciprocityWithNoNDFilter, (decimal)me.MaxISOReciprocityWithNoNDFilter);
      Cursor.Current = Cursors.Default;
    }

    private void RefreshLabels_Event(object sender, System.EventArgs e)
    {
      RefreshLabels();
    }


    private void numericUpDownRamperMaxDeltaStop_Click(object sender, System.EventArgs e)
    {
    }

    private void numericUpDownRamperSensitivity_ValueChanged(object sender, System.EventArgs e)
    {
    }

    private void numericUpDownRamperSunFactor_ValueChanged(object sender, System.EventArgs e)
    {
    }

		/// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components owns toolTip1, so disposing it releases the tooltip.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.panelSettings = new System.Windows.Forms.Panel();
      this.groupBoxAutoRampDebug = new System.Windows.Forms.GroupBox();
      this.label12 = new System.Windows.Forms.Label();
      this.numericUpDownScriptEVSpeedSimulation = new System.Windows.Forms.NumericUpDown();
      this.label8 = new System.Windows.Forms.Label();
      this.numericUpDownSceneEVNightSimulation = new System.Windows.Forms.NumericUpDown();
      this.label10 = new System.Windows.Forms.Label();
      this.numericUpDownSceneEVDaylightSimulation = new System.Windows.Forms.NumericUpDown();
      this.groupBoxNDFilters = new System.Windows.Forms.GroupBox();
      this.label27 = new System.Windows.Forms.Label();
      this.numericUpDownLargeNDFilterThreshold = new System.Windows.Forms.NumericUpDown();
      this.checkBoxUseLargeNDFilterThreshold = new System.Windows.Forms.CheckBox();
      this.label28 = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.numericUpDownMaxISOReciprocityWithNoNDFilter = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter = new System.Windows.Forms.NumericUpDown();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label30 = new System.Windows.Forms.Label();
      this.numericUpDownTwilightSensitivity = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.numericUpDownRamperSensitivity = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownRamperSunFactor = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownRamperMaxDeltaStop = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.buttonSaveTable = new System.Windows.Forms.Button();
      this.checkBoxRamperUseFStopCorrection = new System.Windows.Forms.CheckBox();
      this.labelLensDescription = new System.Windows.Forms.Label();
      this.textBoxFStopTable = new System.Windows.Forms.TextBox();
      this.buttonLoadNewTable = new System.Windows.Forms.Button();
      this.groupBoxLensCalibration = new System.Windows.Forms.GroupBox();
      this.checkBoxAdjustISODuringFStopScript = new System.Windows.Forms.CheckBox();
      this.buttonReset = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.numericUpDownStepsEach = new System.Windows.Forms.NumericUpDown();
      this.checkBoxFollowScript = new System.Windows.Forms.CheckBox();
      this.textBoxFStopScript = new System.Windows.Forms.TextBox();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.panelSettings.SuspendLayout();
      this.groupBoxAutoRampDebug.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScriptEVSpeedSimulation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSceneEVNightSimulation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSceneEVDaylightSimulation)).BeginInit();
      this.groupBoxNDFilters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeNDFilterThreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithNoNDFilter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithLargeNDFilter)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTwilightSensitivity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSensitivity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSunFactor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxDeltaStop)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.groupBoxLensCalibration.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepsEach)).BeginInit();
      this.SuspendLayout();
      // 
      // panelSettings
      // 
      this.panelSettings.BackColor = System.Drawing.SystemColors.Window;
      this.panelSettings.Controls.Add(this.groupBoxAutoRampDebug);
      this.panelSettings.Controls.Add(this.groupBoxNDFilters);
      this.panelSettings.Controls.Add(this.groupBox3);
      this.panelSettings.Controls.Add(this.groupBox2);
      this.panelSettings.Controls.Add(this.groupBoxLensCalibration);
      this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSettings.Location = new System.Drawing.Point(0, 0);
      this.panelSettings.Name = "panel1";
      this.panelSettings.Size = new System.Drawing.Size(630, 516);
      this.panelSettings.TabIndex = 0;
      // 
      // groupBoxAutoRampDebug
      // 
      this.groupBoxAutoRampDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxAutoRampDebug.Controls.Add(this.label12);
      this.groupBoxAutoRampDebug.Controls.Add(this.numericUpDownScriptEVSpeedSimulation);
      this.groupBoxAutoRampDebug.Controls.Add(this.label8);
      this.groupBoxAutoRampDebug.Controls.Add(this.numericUpDownSceneEVNightSimulation);
      this.groupBoxAutoRampDebug.Controls.Add(this.label10);
      this.groupBoxAutoRampDebug.Controls.Add(this.numericUpDownSceneEVDaylightSimulation);
      this.groupBoxAutoRampDebug.Location = new System.Drawing.Point(305, 294);
      this.groupBoxAutoRampDebug.Name = "groupBoxAutoRampDebug";
      this.groupBoxAutoRampDebug.Size = new System.Drawing.Size(307, 102);
      this.groupBoxAutoRampDebug.TabIndex = 4;
      this.groupBoxAutoRampDebug.TabStop = false;
      this.groupBoxAutoRampDebug.Text = "AutoRamp Debug";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(116, 20);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(38, 13);
      this.label12.TabIndex = 2;
      this.label12.Text = "Speed";
      // 
      // numericUpDownScriptEVSpeedSimulation
      // 
      this.numericUpDownScriptEVSpeedSimulation.DecimalPlaces = 1;
      this.numericUpDownScriptEVSpeedSimulation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownScriptEVSpeedSimulation.Location = new System.Drawing.Point(156, 18);
      this.numericUpDownScriptEVSpeedSimulation.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.numericUpDownScriptEVSpeedSimulation.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
      this.numericUpDownScriptEVSpeedSimulation.Name = "numericUpDownScriptEVSpeedSimulation";
      this.numericUpDownScriptEVSpeedSimulation.Size = new System.Drawing.Size(49, 20);
      this.numericUpDownScriptEVSpeedSimulation.TabIndex = 3;
      this.numericUpDownScriptEVSpeedSimulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(6, 42);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(32, 13);
      this.label8.TabIndex = 4;
      this.label8.Text = "Night";
      // 
      // numericUpDownSceneEVNightSimulation
      // 
      this.numericUpDownSceneEVNightSimulation.DecimalPlaces = 1;
      this.numericUpDownSceneEVNightSimulation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownSceneEVNightSimulation.Location = new System.Drawing.Point(52, 40);
      this.numericUpDownSceneEVNightSimulation.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            65536});
      this.numericUpDownSceneEVNightSimulation.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            65536});
      this.numericUpDownSceneEVNightSimulation.Name = "numericUpDownSceneEVNightSimulation";
      this.numericUpDownSceneEVNightSimulation.Size = new System.Drawing.Size(54, 20);
      this.numericUpDownSceneEVNightSimulation.TabIndex = 5;
      this.numericUpDownSceneEVNightSimulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.numericUpDownSceneEVNightSimulation, "Expected night exposure value in stops");
      this.numericUpDownSceneEVNightSimulation.Value = new decimal(new int[] {
            120,
            0,
            0,
            65536});
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(6, 20);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(45, 13);
      this.label10.TabIndex = 0;
      this.label10.Text = "Daylight";
      // 
      // numericUpDownSceneEVDaylightSimulation
      // 
      this.numericUpDownSceneEVDaylightSimulation.DecimalPlaces = 1;
      this.numericUpDownSceneEVDaylightSimulation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownSceneEVDaylightSimulation.Location = new System.Drawing.Point(52, 18);
      this.numericUpDownSceneEVDaylightSimulation.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            65536});
      this.numericUpDownSceneEVDaylightSimulation.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147418112});
      this.numericUpDownSceneEVDaylightSimulation.Name = "numericUpDownSceneEVDaylightSimulation";
      this.numericUpDownSceneEVDaylightSimulation.Size = new System.Drawing.Size(54, 20);
      this.numericUpDownSceneEVDaylightSimulation.TabIndex = 1;
      this.numericUpDownSceneEVDaylightSimulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.toolTip1.SetToolTip(this.numericUpDownSceneEVDaylightSimulation, "Expected daylight exposure value in stops");
      // 
      // groupBoxNDFilters
      // 
      this.groupBoxNDFilters.Controls.Add(this.label27);
      this.groupBoxNDFilters.Controls.Add(this.numericUpDownLargeNDFilterThreshold);
      this.groupBoxNDFilters.Controls.Add(this.checkBoxUseLargeNDFilterThreshold);
      this.groupBoxNDFilters.Controls.Add(this.label28);
      this.groupBoxNDFilters.Controls.Add(this.label29);
      this.groupBoxNDFilters.Controls.Add(this.numericUpDownMaxISOReciprocityWithNoNDFilter);
      this.groupBoxNDFilters.Controls.Add(this.numericUpDownMaxISOReciprocityWithLargeNDFilter);
      this.groupBoxNDFilters.Location = new System.Drawing.Point(3, 294);
      this.groupBoxNDFilters.Name = "groupBoxNDFilters";
      this.groupBoxNDFilters.Size = new System.Drawing.Size(286, 102);
      this.groupBoxNDFilters.TabIndex = 3;
      this.groupBoxNDFilters.TabStop = false;
      this.groupBoxNDFilters.Text = "Large Value ND Filter";
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(250, 20);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(32, 13);
      this.label27.TabIndex = 2;
      this.label27.Text = "stops";
      // 
      // numericUpDownLargeNDFilterThreshold
      // 
      this.numericUpDownLargeNDFilterThreshold.DecimalPlaces = 1;
      this.numericUpDownLargeNDFilterThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownLargeNDFilterThreshold.Location = new System.Drawing.Point(200, 18);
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
      this.numericUpDownLargeNDFilterThreshold.TabIndex = 1;
      this.numericUpDownLargeNDFilterThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownLargeNDFilterThreshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDownLargeNDFilterThreshold.ValueChanged += new System.EventHandler(this.LargeNDFilterThreshold_ValueChanged);
      // 
      // checkBoxUseLargeNDFilterThreshold
      // 
      this.checkBoxUseLargeNDFilterThreshold.AutoSize = true;
      this.checkBoxUseLargeNDFilterThreshold.Location = new System.Drawing.Point(6, 19);
      this.checkBoxUseLargeNDFilterThreshold.Name = "checkBoxUseLargeNDFilterThreshold";
      this.checkBoxUseLargeNDFilterThreshold.Size = new System.Drawing.Size(196, 17);
      this.checkBoxUseLargeNDFilterThreshold.TabIndex = 0;
      this.checkBoxUseLargeNDFilterThreshold.Text = "Auto adjust ISO shift Tv for ND over";
      this.checkBoxUseLargeNDFilterThreshold.UseVisualStyleBackColor = true;
      this.checkBoxUseLargeNDFilterThreshold.CheckedChanged += new System.EventHandler(this.UseLargeNDFilterThreshold_CheckChanged);
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(61, 69);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(188, 13);
      this.label28.TabIndex = 6;
      this.label28.Text = "Shift ISO Tv with no ND filter attached";
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(61, 44);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(208, 13);
      this.label29.TabIndex = 4;
      this.label29.Text = "Shift ISO Tv with a large ND filter attached";
      // 
      // numericUpDownMaxISOReciprocityWithNoNDFilter
      // 
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.DecimalPlaces = 1;
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.Location = new System.Drawing.Point(6, 67);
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
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.TabIndex = 5;
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.Value = new decimal(new int[] {
            600,
            0,
            0,
            65536});
      this.numericUpDownMaxISOReciprocityWithNoNDFilter.ValueChanged += new System.EventHandler(this.MaxISOReciprocityWithNoNDFilter_ValueChanged);
      // 
      // numericUpDownMaxISOReciprocityWithLargeNDFilter
      // 
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.DecimalPlaces = 1;
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Location = new System.Drawing.Point(6, 42);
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
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.TabIndex = 3;
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.Value = new decimal(new int[] {
            600,
            0,
            0,
            65536});
      this.numericUpDownMaxISOReciprocityWithLargeNDFilter.ValueChanged += new System.EventHandler(this.MaxISOReciprocityWithLargeNDFilter_ValueChanged);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label30);
      this.groupBox3.Controls.Add(this.numericUpDownTwilightSensitivity);
      this.groupBox3.Controls.Add(this.label4);
      this.groupBox3.Controls.Add(this.numericUpDownRamperSensitivity);
      this.groupBox3.Controls.Add(this.numericUpDownRamperSunFactor);
      this.groupBox3.Controls.Add(this.numericUpDownRamperMaxDeltaStop);
      this.groupBox3.Controls.Add(this.label3);
      this.groupBox3.Controls.Add(this.label9);
      this.groupBox3.Location = new System.Drawing.Point(3, 224);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(286, 64);
      this.groupBox3.TabIndex = 2;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "AutoRamp parameters";
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(134, 18);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(91, 13);
      this.label30.TabIndex = 2;
      this.label30.Text = "Twilight sensitivity";
      // 
      // numericUpDownTwilightSensitivity
      // 
      this.numericUpDownTwilightSensitivity.DecimalPlaces = 2;
      this.numericUpDownTwilightSensitivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericUpDownTwilightSensitivity.Location = new System.Drawing.Point(231, 16);
      this.numericUpDownTwilightSensitivity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numericUpDownTwilightSensitivity.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
      this.numericUpDownTwilightSensitivity.Name = "numericUpDownTwilightSensitivity";
      this.numericUpDownTwilightSensitivity.Size = new System.Drawing.Size(49, 20);
      this.numericUpDownTwilightSensitivity.TabIndex = 3;
      this.numericUpDownTwilightSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownTwilightSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(10, 41);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(55, 13);
      this.label4.TabIndex = 4;
      this.label4.Text = "Max stops";
      // 
      // numericUpDownRamperSensitivity
      // 
      this.numericUpDownRamperSensitivity.DecimalPlaces = 2;
      this.numericUpDownRamperSensitivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericUpDownRamperSensitivity.Location = new System.Drawing.Point(72, 16);
      this.numericUpDownRamperSensitivity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numericUpDownRamperSensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.numericUpDownRamperSensitivity.Name = "numericUpDownRamperSensitivity";
      this.numericUpDownRamperSensitivity.Size = new System.Drawing.Size(49, 20);
      this.numericUpDownRamperSensitivity.TabIndex = 1;
      this.numericUpDownRamperSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownRamperSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownRamperSensitivity.ValueChanged += new System.EventHandler(this.numericUpDownRamperSensitivity_ValueChanged);
      // 
      // numericUpDownRamperSunFactor
      // 
      this.numericUpDownRamperSunFactor.DecimalPlaces = 2;
      this.numericUpDownRamperSunFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numericUpDownRamperSunFactor.Location = new System.Drawing.Point(231, 38);
      this.numericUpDownRamperSunFactor.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
      this.numericUpDownRamperSunFactor.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.numericUpDownRamperSunFactor.Name = "numericUpDownRamperSunFactor";
      this.numericUpDownRamperSunFactor.Size = new System.Drawing.Size(49, 20);
      this.numericUpDownRamperSunFactor.TabIndex = 7;
      this.numericUpDownRamperSunFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownRamperSunFactor.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numericUpDownRamperSunFactor.ValueChanged += new System.EventHandler(this.numericUpDownRamperSunFactor_ValueChanged);
      // 
      // numericUpDownRamperMaxDeltaStop
      // 
      this.numericUpDownRamperMaxDeltaStop.DecimalPlaces = 2;
      this.numericUpDownRamperMaxDeltaStop.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.numericUpDownRamperMaxDeltaStop.Location = new System.Drawing.Point(73, 39);
      this.numericUpDownRamperMaxDeltaStop.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numericUpDownRamperMaxDeltaStop.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numericUpDownRamperMaxDeltaStop.Name = "numericUpDownRamperMaxDeltaStop";
      this.numericUpDownRamperMaxDeltaStop.Size = new System.Drawing.Size(49, 20);
      this.numericUpDownRamperMaxDeltaStop.TabIndex = 5;
      this.numericUpDownRamperMaxDeltaStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownRamperMaxDeltaStop.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
      this.numericUpDownRamperMaxDeltaStop.ValueChanged += new System.EventHandler(this.numericUpDownRamperMaxDeltaStop_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 18);
      this.label3.Name = "label11";
      this.label3.Size = new System.Drawing.Size(54, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "Sensitivity";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(152, 41);
      this.label9.Name = "label5";
      this.label9.Size = new System.Drawing.Size(73, 13);
      this.label9.TabIndex = 6;
      this.label9.Text = "Twilight factor";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.buttonSaveTable);
      this.groupBox2.Controls.Add(this.checkBoxRamperUseFStopCorrection);
      this.groupBox2.Controls.Add(this.labelLensDescription);
      this.groupBox2.Controls.Add(this.textBoxFStopTable);
      this.groupBox2.Controls.Add(this.buttonLoadNewTable);
      this.groupBox2.Location = new System.Drawing.Point(3, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(286, 215);
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Lens correction";
      // 
      // buttonSaveTable
      // 
      this.buttonSaveTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonSaveTable.Location = new System.Drawing.Point(114, 183);
      this.buttonSaveTable.Name = "buttonSaveTable";
      this.buttonSaveTable.Size = new System.Drawing.Size(75, 23);
      this.buttonSaveTable.TabIndex = 4;
      this.buttonSaveTable.Text = "Save Table";
      this.buttonSaveTable.UseVisualStyleBackColor = true;
      this.buttonSaveTable.Click += new System.EventHandler(this.buttonSaveTable_Click);
      // 
      // checkBoxRamperUseFStopCorrection
      // 
      this.checkBoxRamperUseFStopCorrection.AutoSize = true;
      this.checkBoxRamperUseFStopCorrection.Location = new System.Drawing.Point(6, 19);
      this.checkBoxRamperUseFStopCorrection.Name = "checkBoxRamperUseFStopCorrection";
      this.checkBoxRamperUseFStopCorrection.Size = new System.Drawing.Size(146, 17);
      this.checkBoxRamperUseFStopCorrection.TabIndex = 0;
      this.checkBoxRamperUseFStopCorrection.Text = "Use lens f-stop correction";
      this.checkBoxRamperUseFStopCorrection.UseVisualStyleBackColor = true;
      // 
      // labelLensDescription
      // 
      this.labelLensDescription.AutoSize = true;
      this.labelLensDescription.Location = new System.Drawing.Point(6, 41);
      this.labelLensDescription.Name = "labelLensDescription";
      this.labelLensDescription.Size = new System.Drawing.Size(81, 13);
      this.labelLensDescription.TabIndex = 1;
      this.labelLensDescription.Text = "Correction table";
      // 
      // textBoxFStopTable
      // 
      this.textBoxFStopTable.AcceptsReturn = true;
      this.textBoxFStopTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.textBoxFStopTable.Location = new System.Drawing.Point(9, 62);
      this.textBoxFStopTable.Multiline = true;
      this.textBoxFStopTable.Name = "textBoxFStopTable";
      this.textBoxFStopTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxFStopTable.Size = new System.Drawing.Size(201, 116);
      this.textBoxFStopTable.TabIndex = 2;
      this.textBoxFStopTable.TextChanged += new System.EventHandler(this.textBoxFStopTable_TextChanged);
      // 
      // buttonLoadNewTable
      // 
      this.buttonLoadNewTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonLoadNewTable.Location = new System.Drawing.Point(6, 184);
      this.buttonLoadNewTable.Name = "buttonLoadNewTable";
      this.buttonLoadNewTable.Size = new System.Drawing.Size(101, 23);
      this.buttonLoadNewTable.TabIndex = 3;
      this.buttonLoadNewTable.Text = "Load New Table";
      this.buttonLoadNewTable.UseVisualStyleBackColor = true;
      this.buttonLoadNewTable.Click += new System.EventHandler(this.buttonLoadNewTable_Click);
      // 
      // groupBoxLensCalibration
      // 
      this.groupBoxLensCalibration.Controls.Add(this.checkBoxAdjustISODuringFStopScript);
      this.groupBoxLensCalibration.Controls.Add(this.buttonReset);
      this.groupBoxLensCalibration.Controls.Add(this.label2);
      this.groupBoxLensCalibration.Controls.Add(this.label1);
      this.groupBoxLensCalibration.Controls.Add(this.numericUpDownStepsEach);
      this.groupBoxLensCalibration.Controls.Add(this.checkBoxFollowScript);
      this.groupBoxLensCalibration.Controls.Add(this.textBoxFStopScript);
      this.groupBoxLensCalibration.Location = new System.Drawing.Point(296, 3);
      this.groupBoxLensCalibration.Name = "groupBoxLensCalibration";
      this.groupBoxLensCalibration.Size = new System.Drawing.Size(316, 140);
      this.groupBoxLensCalibration.TabIndex = 1;
      this.groupBoxLensCalibration.TabStop = false;
      this.groupBoxLensCalibration.Text = "Lens calibration";
      // 
      // checkBoxAdjustISODuringFStopScript
      // 
      this.checkBoxAdjustISODuringFStopScript.AutoSize = true;
      this.checkBoxAdjustISODuringFStopScript.Location = new System.Drawing.Point(125, 115);
      this.checkBoxAdjustISODuringFStopScript.Name = "checkBoxAdjustISODuringFStopScript";
      this.checkBoxAdjustISODuringFStopScript.Size = new System.Drawing.Size(181, 17);
      this.checkBoxAdjustISODuringFStopScript.TabIndex = 6;
      this.checkBoxAdjustISODuringFStopScript.Text = "Adjust ISO during lens calibration";
      this.checkBoxAdjustISODuringFStopScript.UseVisualStyleBackColor = true;
      // 
      // buttonReset
      // 
      this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonReset.Location = new System.Drawing.Point(6, 111);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(75, 23);
      this.buttonReset.TabIndex = 5;
      this.buttonReset.Text = "Reset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 39);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(148, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "f-stop script (comma delimited)";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(218, 20);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(59, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "steps each";
      // 
      // numericUpDownStepsEach
      // 
      this.numericUpDownStepsEach.Location = new System.Drawing.Point(167, 18);
      this.numericUpDownStepsEach.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownStepsEach.Name = "numericUpDownStepsEach";
      this.numericUpDownStepsEach.Size = new System.Drawing.Size(45, 20);
      this.numericUpDownStepsEach.TabIndex = 1;
      this.numericUpDownStepsEach.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownStepsEach.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      // 
      // checkBoxFollowScript
      // 
      this.checkBoxFollowScript.AutoSize = true;
      this.checkBoxFollowScript.Location = new System.Drawing.Point(6, 19);
      this.checkBoxFollowScript.Name = "checkBoxFollowScript";
      this.checkBoxFollowScript.Size = new System.Drawing.Size(164, 17);
      this.checkBoxFollowScript.TabIndex = 0;
      this.checkBoxFollowScript.Text = "Follow f-stop calibration script";
      this.checkBoxFollowScript.UseVisualStyleBackColor = true;
      // 
      // textBoxFStopScript
      // 
      this.textBoxFStopScript.Location = new System.Drawing.Point(6, 55);
      this.textBoxFStopScript.Multiline = true;
      this.textBoxFStopScript.Name = "textBoxFStopScript";
      this.textBoxFStopScript.Size = new System.Drawing.Size(300, 50);
      this.textBoxFStopScript.TabIndex = 4;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // RamperSettingsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelSettings);
      this.Name = "RamperSettingsPanel";
      this.Size = new System.Drawing.Size(630, 516);
      this.panelSettings.ResumeLayout(false);
      this.groupBoxAutoRampDebug.ResumeLayout(false);
      this.groupBoxAutoRampDebug.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScriptEVSpeedSimulation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSceneEVNightSimulation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSceneEVDaylightSimulation)).EndInit();
      this.groupBoxNDFilters.ResumeLayout(false);
      this.groupBoxNDFilters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLargeNDFilterThreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithNoNDFilter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxISOReciprocityWithLargeNDFilter)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTwilightSensitivity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSensitivity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSunFactor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxDeltaStop)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBoxLensCalibration.ResumeLayout(false);
      this.groupBoxLensCalibration.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepsEach)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion
	}
}
