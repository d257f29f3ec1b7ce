using System;
using System.Collections;
using System.Windows.Forms;

namespace TordeVex
{
    partial class ShutterSettingsPanel
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ShutterSettings settings;

        public ShutterSettings Settings
        {
            set
            {
                settings = value;
                checkedListBoxExposure.Items.Clear();
                Type propType = typeof(SOLDAFEN.EDSDK.EdsExposureCompensation);
                foreach(uint v in Enum.GetValues(propType))
                {
                    checkedListBoxExposure.Items.Add(App.Events.Core.PropertyContext.LabelOf(propType, propType.GetEnumName(v)));
                }
                foreach(String s in settings.exposures)
                {
                    int item = checkedListBoxExposure.Items.IndexOf(s);
                    checkedListBoxExposure.SetItemChecked(item, true);
                }

                checkedListBoxWhiteBalance.Items.Clear();
                propType = typeof(SOLDAFEN.EDSDK.EdsWhiteBalance);
                foreach (uint v in Enum.GetValues(propType))
                {
                    if (v <= 9u)
                        checkedListBoxWhiteBalance.Items.Add(App.Events.Core.PropertyContext.LabelOf(propType, propType.GetEnumName(v)));
                }
                foreach (String s in settings.whitebalances)
                {
                    int item = checkedListBoxWhiteBalance.Items.IndexOf(s);
                    checkedListBoxWhiteBalance.SetItemChecked(item, true);
                }

                numericUpDownFStops.Value = settings.hdrFStops;
                numericUpDownHDRCount.Value = settings.hdrCount;

                groupBoxExposureCompensation.Enabled = TalmeVio.CameraShutter.customShutterEnabled;
                groupBoxWhiteBalanceBracketing.Enabled = TalmeVio.CameraShutter.customShutterEnabled;
                groupBoxHDRBracketing.Enabled = TalmeVio.CameraShutter.customShutterEnabled;
            }

            get
            {
                settings.exposures = new ArrayList();
                foreach (String s in checkedListBoxExposure.CheckedItems)
                    settings.exposures.Add(s);

                settings.whitebalances = new ArrayList();
                foreach (String s in checkedListBoxWhiteBalance.CheckedItems)
                    settings.whitebalances.Add(s);

                settings.hdrCount = (int)numericUpDownHDRCount.Value;
                settings.hdrFStops = (int)numericUpDownFStops.Value;

                settings.RebuildSequences();
                return settings;
            }
        }

        private decimal Clip(NumericUpDown n, decimal f)
        {
            return Math.Max(Math.Min(f, n.Maximum), n.Minimum);
        }

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxWhiteBalanceBracketing = new System.Windows.Forms.GroupBox();
            this.checkedListBoxWhiteBalance = new System.Windows.Forms.CheckedListBox();
            this.groupBoxHDRBracketing = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownFStops = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownHDRCount = new System.Windows.Forms.NumericUpDown();
            this.groupBoxExposureCompensation = new System.Windows.Forms.GroupBox();
            this.checkedListBoxExposure = new System.Windows.Forms.CheckedListBox();
            this.panel1.SuspendLayout();
            this.groupBoxWhiteBalanceBracketing.SuspendLayout();
            this.groupBoxHDRBracketing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFStops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHDRCount)).BeginInit();
            this.groupBoxExposureCompensation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.groupBoxWhiteBalanceBracketing);
            this.panel1.Controls.Add(this.groupBoxHDRBracketing);
            this.panel1.Controls.Add(this.groupBoxExposureCompensation);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(611, 374);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxWhiteBalanceBracketing
            // 
            this.groupBoxWhiteBalanceBracketing.Controls.Add(this.checkedListBoxWhiteBalance);
            this.groupBoxWhiteBalanceBracketing.Location = new System.Drawing.Point(356, 7);
            this.groupBoxWhiteBalanceBracketing.Name = "groupBoxWhiteBalanceBracketing";
            this.groupBoxWhiteBalanceBracketing.Size = new System.Drawing.Size(236, 181);
            this.groupBoxWhiteBalanceBracketing.TabIndex = 2;
            this.groupBoxWhiteBalanceBracketing.TabStop = false;
            this.groupBoxWhiteBalanceBracketing.Text = "WB - White balance bracketing";
            // 
            // checkedListBoxWhiteBalance
            // 
            this.checkedListBoxWhiteBalance.FormattingEnabled = true;
            this.checkedListBoxWhiteBalance.Items.AddRange(new object[] {
            "Daylight",
            "Shade",
            "Cloudy",
            "Tungsten",
            "Flourescent"});
            this.checkedListBoxWhiteBalance.Location = new System.Drawing.Point(6, 19);
            this.checkedListBoxWhiteBalance.Name = "checkedListBoxWhiteBalance";
            this.checkedListBoxWhiteBalance.Size = new System.Drawing.Size(188, 154);
            this.checkedListBoxWhiteBalance.TabIndex = 0;
            // 
            // groupBoxHDRBracketing
            // 
            this.groupBoxHDRBracketing.Controls.Add(this.label2);
            this.groupBoxHDRBracketing.Controls.Add(this.numericUpDownFStops);
            this.groupBoxHDRBracketing.Controls.Add(this.label1);
            this.groupBoxHDRBracketing.Controls.Add(this.numericUpDownHDRCount);
            this.groupBoxHDRBracketing.Location = new System.Drawing.Point(9, 194);
            this.groupBoxHDRBracketing.Name = "groupBoxHDRBracketing";
            this.groupBoxHDRBracketing.Size = new System.Drawing.Size(338, 95);
            this.groupBoxHDRBracketing.TabIndex = 1;
            this.groupBoxHDRBracketing.TabStop = false;
            this.groupBoxHDRBracketing.Text = "HDR - High Dynamic Range bracketing";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "f-stops apart";
            // 
            // numericUpDownFStops
            // 
            this.numericUpDownFStops.Location = new System.Drawing.Point(7, 46);
            this.numericUpDownFStops.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownFStops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFStops.Name = "numericUpDownFStops";
            this.numericUpDownFStops.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownFStops.TabIndex = 2;
            this.numericUpDownFStops.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownFStops.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(60, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Exposures";
            // 
            // numericUpDownHDRCount
            // 
            this.numericUpDownHDRCount.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownHDRCount.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownHDRCount.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDownHDRCount.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownHDRCount.Name = "numericUpDownHDRCount";
            this.numericUpDownHDRCount.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownHDRCount.TabIndex = 0;
            this.numericUpDownHDRCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownHDRCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // groupBoxExposureCompensation
            // 
            this.groupBoxExposureCompensation.Controls.Add(this.checkedListBoxExposure);
            this.groupBoxExposureCompensation.Location = new System.Drawing.Point(3, 7);
            this.groupBoxExposureCompensation.Name = "groupBoxExposureCompensation";
            this.groupBoxExposureCompensation.Size = new System.Drawing.Size(344, 181);
            this.groupBoxExposureCompensation.TabIndex = 0;
            this.groupBoxExposureCompensation.TabStop = false;
            this.groupBoxExposureCompensation.Text = "Exp bracket - Exposure compensation bracketing";
            // 
            // checkedListBoxExposure
            // 
            this.checkedListBoxExposure.ColumnWidth = 60;
            this.checkedListBoxExposure.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxExposure.FormattingEnabled = true;
            this.checkedListBoxExposure.Items.AddRange(new object[] {
            "-2",
            "-1 2/3",
            "-1 1/3",
            "-1",
            "- 2/3",
            "- 1/3",
            "Zero",
            "1/3",
            "2/3",
            "1",
            "1 1/3",
            "1 2/3",
            "2"});
            this.checkedListBoxExposure.Location = new System.Drawing.Point(6, 19);
            this.checkedListBoxExposure.MultiColumn = true;
            this.checkedListBoxExposure.Name = "checkedListBoxExposures";
            this.checkedListBoxExposure.Size = new System.Drawing.Size(332, 154);
            this.checkedListBoxExposure.TabIndex = 0;
            // 
            // ShutterSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ShutterSettingsPanel";
            this.Size = new System.Drawing.Size(611, 374);
            this.panel1.ResumeLayout(false);
            this.groupBoxWhiteBalanceBracketing.ResumeLayout(false);
            this.groupBoxHDRBracketing.ResumeLayout(false);
            this.groupBoxHDRBracketing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFStops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHDRCount)).EndInit();
            this.groupBoxExposureCompensation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public System.Windows.Forms.Panel Panel
        {
            get
            {
                return panel1;
            }
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxExposureCompensation;
        private System.Windows.Forms.CheckedListBox checkedListBoxExposure;
        private System.Windows.Forms.GroupBox groupBoxWhiteBalanceBracketing;
        private System.Windows.Forms.CheckedListBox checkedListBoxWhiteBalance;
        private System.Windows.Forms.GroupBox groupBoxHDRBracketing;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownFStops;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownHDRCount;
    }
}
