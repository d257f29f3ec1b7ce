/*
 * Edits a PreviewSettings object through WinForms controls grouped into history, newest-image and
 * guide sections. Assigning Settings copies each value into its control and rebuilds the width and
 * crop-size lists. Reading Settings writes the controls back into the same object and returns it,
 * so the setter must run before the getter or the color buttons are used. The three color buttons
 * are the exception: they write their chosen color into the held object at once. The crop-size
 * list is backed by a seven-slot array whose last slot holds any size that is not one of the six
 * presets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TordeVex
{
    public class PreviewSettingsPanel : UserControl
    {
        /// <summary>
        /// Object being edited. It stays null until Settings is assigned, and the getter and all
        /// three color handlers read and write it.
        /// </summary>
        PreviewSettings settings = null;

        /// <summary>
        /// Crop sizes shown by comboBoxSizeCrop, index for index. Slots 0 to 5 are fixed presets
        /// and slot 6 holds a non-preset size, so the combo has six or seven items.
        /// </summary>
        System.Drawing.Size[] sizeCrop;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxHistory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownFramesPerSecond;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumImageCount;
        private System.Windows.Forms.ComboBox comboBoxWidthPreview;
        private System.Windows.Forms.CheckBox checkBoxSaveCopyOfNewestImage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxNewest;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxWidthNewest;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownJpegQualityNewest;
        private System.Windows.Forms.CheckBox checkBoxOverlayDateTimeStamp;
        private System.Windows.Forms.GroupBox groupGuidelines;
        private System.Windows.Forms.Button buttonColorMask;
        private System.Windows.Forms.Button buttonColorCrop;
        private System.Windows.Forms.Button buttonColorGrid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxSizeCrop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownGridX;
        private System.Windows.Forms.CheckBox checkBoxShowMask;
        private System.Windows.Forms.CheckBox checkBoxShowCrop;
        private System.Windows.Forms.CheckBox checkBoxShowGrid;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.NumericUpDown numericUpDownGridY;

        public PreviewSettings Settings
        {
            set
            {
                settings = value;

                numericUpDownMaximumImageCount.Value = settings.MaximumImageCount;
                numericUpDownFramesPerSecond.Value = settings.FramesPerSecond;

                // Replaces the designer's space-padded items with plain strings, so the ToString
                // of the stored width can match an item exactly and the getter can int.Parse the
                // selection. A width not in the list leaves no item selected.
                comboBoxWidthPreview.Items.Clear();
                comboBoxWidthPreview.Items.Add("160");
                comboBoxWidthPreview.Items.Add("320");
                comboBoxWidthPreview.Items.Add("640");
                comboBoxWidthPreview.Items.Add("720");
                comboBoxWidthPreview.Items.Add("1280");
                comboBoxWidthPreview.Items.Add("1920");
                comboBoxWidthPreview.SelectedItem = settings.WidthPreview.ToString();

                checkBoxSaveCopyOfNewestImage.Checked = settings.SaveCopyOfNewestImage;
                numericUpDownJpegQualityNewest.Value = settings.JpegQualityNewest;
                checkBoxOverlayDateTimeStamp.Checked = settings.OverlayDateTimeStamp;

                comboBoxWidthNewest.Items.Clear();
                comboBoxWidthNewest.Items.Add("160");
                comboBoxWidthNewest.Items.Add("320");
                comboBoxWidthNewest.Items.Add("640");
                comboBoxWidthNewest.Items.Add("720");
                comboBoxWidthNewest.Items.Add("1280");
                comboBoxWidthNewest.Items.Add("1920");
                comboBoxWidthNewest.SelectedItem = settings.WidthNewest.ToString();

                checkBoxShowGrid.Checked = settings.ImageGuidelines.showGrid;
                checkBoxShowCrop.Checked = settings.ImageGuidelines.showCrop;
                checkBoxShowMask.Checked = settings.ImageGuidelines.showMask;
                numericUpDownGridX.Value = settings.ImageGuidelines.gridX;
                numericUpDownGridY.Value = settings.ImageGuidelines.gridY;
                buttonColorGrid.BackColor = settings.ImageGuidelines.ColorGrid;
                buttonColorCrop.BackColor = settings.ImageGuidelines.ColorCrop;
                buttonColorMask.BackColor = settings.ImageGuidelines.ColorMask;
                // The array is rebuilt on every assignment, which drops any custom size from an
                // earlier call.
                sizeCrop = new Size[7];
                sizeCrop[0] = new Size(320, 240);
                sizeCrop[1] = new Size(640, 480);
                sizeCrop[2] = new Size(720, 576);
                sizeCrop[3] = new Size(740, 480);
                sizeCrop[4] = new Size(1280, 720);
                sizeCrop[5] = new Size(1920, 1080);
                sizeCrop[6] = new Size(0, 0);
                this.comboBoxSizeCrop.Items.Clear();
                // Only the six presets are listed here; slot 6 is added below only when the stored
                // size needs it.
                for (int i = 0; i < sizeCrop.Length - 1; i++)
                    this.comboBoxSizeCrop.Items.Add(SizeToString(sizeCrop[i]));
                bool flagFound = false;
                int iIndex = 0;
                Size sizeTest = settings.ImageGuidelines.sizeCrop;
                // Linear search of the presets, where iIndex stops at the match or runs on to 6.
                // For example, 640x480 gives iIndex 1. A size of 800x600 matches nothing and
                // leaves iIndex at 6, so it goes into slot 6, becomes the seventh item, and index
                // 6 selects it.
                while (!flagFound && iIndex < sizeCrop.Length - 1)
                {
                    if (sizeCrop[iIndex].Equals(sizeTest))
                        flagFound = true;
                    else
                        iIndex++;
                }
                if (!flagFound)
                {
                    sizeCrop[sizeCrop.Length - 1] = sizeTest;
                    this.comboBoxSizeCrop.Items.Add(SizeToString(sizeTest));
                }
                this.comboBoxSizeCrop.SelectedIndex = iIndex;
            }

            get
            {
                // Commits the control values into the object held since the setter. The getter
                // mutates and returns that same instance.
                settings.MaximumImageCount = (int)numericUpDownMaximumImageCount.Value;
                settings.FramesPerSecond = (int)numericUpDownFramesPerSecond.Value;
                settings.WidthPreview = int.Parse((string)comboBoxWidthPreview.SelectedItem);
                settings.SaveCopyOfNewestImage = checkBoxSaveCopyOfNewestImage.Checked;
                settings.JpegQualityNewest = (long)numericUpDownJpegQualityNewest.Value;
                settings.WidthNewest = int.Parse((string)comboBoxWidthNewest.SelectedItem);
                settings.OverlayDateTimeStamp = checkBoxOverlayDateTimeStamp.Checked;
                settings.ImageGuidelines.showGrid = checkBoxShowGrid.Checked;
                settings.ImageGuidelines.showCrop = checkBoxShowCrop.Checked;
                settings.ImageGuidelines.showMask = checkBoxShowMask.Checked;
                settings.ImageGuidelines.gridX = (int)numericUpDownGridX.Value;
                settings.ImageGuidelines.gridY = (int)numericUpDownGridY.Value;
                // SelectedIndex maps straight into the array because the combo items are kept in
                // the same order as sizeCrop.
                settings.ImageGuidelines.sizeCrop = sizeCrop[comboBoxSizeCrop.SelectedIndex];

                return settings;
            }
        }

        /// <summary>
        /// Formats a size as "W x H", for example "1280 x 720". Every crop item uses this format,
        /// so the list text always matches the array.
        /// </summary>
        private string SizeToString(Size size)
        {
            return string.Format("{0} x {1}", size.Width, size.Height);
        }

        public Size SizeCrop
        {
            get
            {
                return sizeCrop[comboBoxSizeCrop.SelectedIndex];
            }
            // Unlike the Settings setter, this keeps the existing array and list and relies on the
            // setter having built them first. A non-preset value overwrites slot 6, and any
            // existing seventh item is removed before the new one is added, so the list never
            // grows past seven. A preset value leaves slot 6 and any custom item untouched.
            set
            {
                //
                // Find the index of the crop that matches that requested
                //
                bool flagFound = false;
                int iIndex = 0;
                while (!flagFound && iIndex < sizeCrop.Length - 1)
                {
                    if (sizeCrop[iIndex].Equals(value))
                        flagFound = true;
                    else
                        iIndex++;
                }
                //
                // Put this size in the last slot of the crop array
                //
                if (!flagFound)
                {
                    Size sizeNew = value;
                    sizeCrop[sizeCrop.Length - 1] = sizeNew;
                    if (this.comboBoxSizeCrop.Items.Count >= sizeCrop.Length)
                        this.comboBoxSizeCrop.Items.RemoveAt(sizeCrop.Length - 1);
                    this.comboBoxSizeCrop.Items.Add(SizeToString(sizeNew));
                }
                this.comboBoxSizeCrop.SelectedIndex = iIndex;
            }
        }

        /// <summary>
        /// Exposes the inner panel that holds all three group boxes, so a host can place it in its
        /// own container.
        /// </summary>
        public Panel Panel
        {
            get
            {
                return panel1;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public PreviewSettingsPanel()
        {
            InitializeComponent();
        }

        private void comboBoxWidthPreview_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Seeds the dialog with the current grid color. If the dialog is cancelled, its Color
        /// keeps that seed and the write-back leaves the value unchanged. The choice goes straight
        /// into the held settings instead of waiting for the getter.
        /// </summary>
        private void buttonColorGrid_Click(object sender, EventArgs e)
        {
            colorDialog.Color = settings.ImageGuidelines.ColorGrid;
            colorDialog.AnyColor = false;
            colorDialog.ShowDialog();
            settings.ImageGuidelines.ColorGrid = colorDialog.Color;
            buttonColorGrid.BackColor = colorDialog.Color;
        }

        /// <summary>
        /// Same flow as the grid button, for the crop color.
        /// </summary>
        private void buttonColorCrop_Click(object sender, EventArgs e)
        {
            colorDialog.Color = settings.ImageGuidelines.ColorCrop;
            colorDialog.AnyColor = false;
            colorDialog.ShowDialog();
            settings.ImageGuidelines.ColorCrop = colorDialog.Color;
            buttonColorCrop.BackColor = colorDialog.Color;
        }

        /// <summary>
        /// Same flow as the grid button, for the mask color.
        /// </summary>
        private void buttonColorMask_Click(object sender, EventArgs e)
        {
            colorDialog.Color = settings.ImageGuidelines.ColorMask;
            colorDialog.AnyColor = false;
            colorDialog.ShowDialog();
            settings.ImageGuidelines.ColorMask = colorDialog.Color;
            buttonColorMask.BackColor = colorDialog.Color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, including the ranges the Settings setter's values must fall inside:
        /// grid 2 to 20, frames per second 1 to 30, and image count 10 to 9900 in steps of 100.
        /// NumericUpDown throws when Value is set outside Minimum to Maximum.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            groupGuidelines = new System.Windows.Forms.GroupBox();
            numericUpDownGridY = new System.Windows.Forms.NumericUpDown();
            buttonColorMask = new System.Windows.Forms.Button();
            buttonColorCrop = new System.Windows.Forms.Button();
            buttonColorGrid = new System.Windows.Forms.Button();
            label8 = new System.Windows.Forms.Label();
            comboBoxSizeCrop = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            numericUpDownGridX = new System.Windows.Forms.NumericUpDown();
            checkBoxShowMask = new System.Windows.Forms.CheckBox();
            checkBoxShowCrop = new System.Windows.Forms.CheckBox();
            checkBoxShowGrid = new System.Windows.Forms.CheckBox();
            groupBoxNewest = new System.Windows.Forms.GroupBox();
            checkBoxOverlayDateTimeStamp = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            comboBoxWidthNewest = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            numericUpDownJpegQualityNewest = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            checkBoxSaveCopyOfNewestImage = new System.Windows.Forms.CheckBox();
            groupBoxHistory = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            comboBoxWidthPreview = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            numericUpDownFramesPerSecond = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            numericUpDownMaximumImageCount = new System.Windows.Forms.NumericUpDown();
            colorDialog = new System.Windows.Forms.ColorDialog();
            panel1.SuspendLayout();
            groupGuidelines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownGridY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownGridX).BeginInit();
            groupBoxNewest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownJpegQualityNewest).BeginInit();
            groupBoxHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownFramesPerSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMaximumImageCount).BeginInit();
            SuspendLayout();
            //
            // panel1
            //
            panel1.BackColor = System.Drawing.SystemColors.Window;
            panel1.Controls.Add(groupGuidelines);
            panel1.Controls.Add(groupBoxNewest);
            panel1.Controls.Add(groupBoxHistory);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(636, 267);
            panel1.TabIndex = 0;
            //
            // groupBox3
            //
            groupGuidelines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            groupGuidelines.Controls.Add(numericUpDownGridY);
            groupGuidelines.Controls.Add(buttonColorMask);
            groupGuidelines.Controls.Add(buttonColorCrop);
            groupGuidelines.Controls.Add(buttonColorGrid);
            groupGuidelines.Controls.Add(label8);
            groupGuidelines.Controls.Add(comboBoxSizeCrop);
            groupGuidelines.Controls.Add(label7);
            groupGuidelines.Controls.Add(numericUpDownGridX);
            groupGuidelines.Controls.Add(checkBoxShowMask);
            groupGuidelines.Controls.Add(checkBoxShowCrop);
            groupGuidelines.Controls.Add(checkBoxShowGrid);
            groupGuidelines.Location = new System.Drawing.Point(264, 4);
            groupGuidelines.Name = "groupBox3";
            groupGuidelines.Size = new System.Drawing.Size(369, 110);
            groupGuidelines.TabIndex = 1;
            groupGuidelines.TabStop = false;
            groupGuidelines.Text = "Guides";
            //
            // numericUpDownGridY
            //
            numericUpDownGridY.Location = new System.Drawing.Point(158, 19);
            numericUpDownGridY.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numericUpDownGridY.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            numericUpDownGridY.Name = "numericUpDownGridY";
            numericUpDownGridY.Size = new System.Drawing.Size(39, 20);
            numericUpDownGridY.TabIndex = 4;
            numericUpDownGridY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDownGridY.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            //
            // buttonColorMask
            //
            buttonColorMask.BackColor = System.Drawing.Color.Red;
            buttonColorMask.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonColorMask.Location = new System.Drawing.Point(58, 71);
            buttonColorMask.Name = "buttonColorMask";
            buttonColorMask.Size = new System.Drawing.Size(25, 23);
            buttonColorMask.TabIndex = 9;
            buttonColorMask.UseVisualStyleBackColor = false;
            buttonColorMask.Click += new System.EventHandler(buttonColorMask_Click);
            //
            // buttonColorCrop
            //
            buttonColorCrop.BackColor = System.Drawing.Color.Red;
            buttonColorCrop.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonColorCrop.Location = new System.Drawing.Point(58, 45);
            buttonColorCrop.Name = "buttonColorCrop";
            buttonColorCrop.Size = new System.Drawing.Size(25, 23);
            buttonColorCrop.TabIndex = 6;
            buttonColorCrop.UseVisualStyleBackColor = false;
            buttonColorCrop.Click += new System.EventHandler(buttonColorCrop_Click);
            //
            // buttonColorGrid
            //
            buttonColorGrid.BackColor = System.Drawing.Color.Red;
            buttonColorGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonColorGrid.Location = new System.Drawing.Point(58, 16);
            buttonColorGrid.Name = "buttonColorGrid";
            buttonColorGrid.Size = new System.Drawing.Size(25, 23);
            buttonColorGrid.TabIndex = 1;
            buttonColorGrid.UseVisualStyleBackColor = false;
            buttonColorGrid.Click += new System.EventHandler(buttonColorGrid_Click);
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(89, 76);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(190, 13);
            label8.TabIndex = 10;
            label8.Text = "(Aspect ratio defined by crop selection)";
            //
            // comboBoxSizeCrop
            //
            comboBoxSizeCrop.FormattingEnabled = true;
            comboBoxSizeCrop.Location = new System.Drawing.Point(89, 46);
            comboBoxSizeCrop.Name = "comboBoxSizeCrop";
            comboBoxSizeCrop.Size = new System.Drawing.Size(121, 21);
            comboBoxSizeCrop.TabIndex = 7;
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(134, 21);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(18, 13);
            label7.TabIndex = 3;
            label7.Text = "by";
            //
            // numericUpDownGridX
            //
            numericUpDownGridX.Location = new System.Drawing.Point(89, 19);
            numericUpDownGridX.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numericUpDownGridX.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            numericUpDownGridX.Name = "numericUpDownGridX";
            numericUpDownGridX.Size = new System.Drawing.Size(39, 20);
            numericUpDownGridX.TabIndex = 2;
            numericUpDownGridX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDownGridX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            //
            // checkBoxShowMask
            //
            checkBoxShowMask.AutoSize = true;
            checkBoxShowMask.Location = new System.Drawing.Point(7, 75);
            checkBoxShowMask.Name = "checkBoxShowMask";
            checkBoxShowMask.Size = new System.Drawing.Size(52, 17);
            checkBoxShowMask.TabIndex = 8;
            checkBoxShowMask.Text = "Mask";
            checkBoxShowMask.UseVisualStyleBackColor = true;
            //
            // checkBoxShowCrop
            //
            checkBoxShowCrop.AutoSize = true;
            checkBoxShowCrop.Location = new System.Drawing.Point(7, 48);
            checkBoxShowCrop.Name = "checkBoxShowCrop";
            checkBoxShowCrop.Size = new System.Drawing.Size(48, 17);
            checkBoxShowCrop.TabIndex = 5;
            checkBoxShowCrop.Text = "Crop";
            checkBoxShowCrop.UseVisualStyleBackColor = true;
            //
            // checkBoxShowGrid
            //
            checkBoxShowGrid.AutoSize = true;
            checkBoxShowGrid.Location = new System.Drawing.Point(6, 20);
            checkBoxShowGrid.Name = "checkBoxShowGrid";
            checkBoxShowGrid.Size = new System.Drawing.Size(45, 17);
            checkBoxShowGrid.TabIndex = 0;
            checkBoxShowGrid.Text = "Grid";
            checkBoxShowGrid.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            groupBoxNewest.Controls.Add(checkBoxOverlayDateTimeStamp);
            groupBoxNewest.Controls.Add(label5);
            groupBoxNewest.Controls.Add(comboBoxWidthNewest);
            groupBoxNewest.Controls.Add(label6);
            groupBoxNewest.Controls.Add(numericUpDownJpegQualityNewest);
            groupBoxNewest.Controls.Add(label4);
            groupBoxNewest.Controls.Add(checkBoxSaveCopyOfNewestImage);
            groupBoxNewest.Location = new System.Drawing.Point(3, 120);
            groupBoxNewest.Name = "groupBox2";
            groupBoxNewest.Size = new System.Drawing.Size(255, 144);
            groupBoxNewest.TabIndex = 2;
            groupBoxNewest.TabStop = false;
            groupBoxNewest.Text = "Newest image";
            //
            // checkBoxOverlayDateTimeStamp
            //
            checkBoxOverlayDateTimeStamp.AutoSize = true;
            checkBoxOverlayDateTimeStamp.Location = new System.Drawing.Point(7, 96);
            checkBoxOverlayDateTimeStamp.Name = "checkBoxOverlayDateTimeStamp";
            checkBoxOverlayDateTimeStamp.Size = new System.Drawing.Size(110, 17);
            checkBoxOverlayDateTimeStamp.TabIndex = 5;
            checkBoxOverlayDateTimeStamp.Text = "Overlay date/time";
            checkBoxOverlayDateTimeStamp.UseVisualStyleBackColor = true;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(71, 71);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(104, 13);
            label5.TabIndex = 4;
            label5.Text = "Image width in pixels";
            //
            // comboBoxWidthNewest
            //
            comboBoxWidthNewest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxWidthNewest.FormattingEnabled = true;
            comboBoxWidthNewest.Items.AddRange(new object[] {
            "  160",
            "  320",
            "  480",
            "  640",
            "  720",
            "1280",
            "1920"});
            comboBoxWidthNewest.Location = new System.Drawing.Point(6, 68);
            comboBoxWidthNewest.Name = "comboBoxWidthNewest";
            comboBoxWidthNewest.Size = new System.Drawing.Size(59, 21);
            comboBoxWidthNewest.TabIndex = 3;
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(71, 44);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 13);
            label6.TabIndex = 2;
            label6.Text = "Jpeg image quality ";
            //
            // numericUpDownJpegQualityNewest
            //
            numericUpDownJpegQualityNewest.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numericUpDownJpegQualityNewest.Location = new System.Drawing.Point(6, 42);
            numericUpDownJpegQualityNewest.Name = "numericUpDownJpegQualityNewest";
            numericUpDownJpegQualityNewest.Size = new System.Drawing.Size(59, 20);
            numericUpDownJpegQualityNewest.TabIndex = 1;
            numericUpDownJpegQualityNewest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDownJpegQualityNewest.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 128);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(229, 13);
            label4.TabIndex = 6;
            label4.Text = "* not recommended for short timelapse intervals";
            //
            // checkBoxSaveCopyOfNewestImage
            //
            checkBoxSaveCopyOfNewestImage.AutoSize = true;
            checkBoxSaveCopyOfNewestImage.Location = new System.Drawing.Point(6, 19);
            checkBoxSaveCopyOfNewestImage.Name = "checkBoxSaveCopyOfNewestImage";
            checkBoxSaveCopyOfNewestImage.Size = new System.Drawing.Size(161, 17);
            checkBoxSaveCopyOfNewestImage.TabIndex = 0;
            checkBoxSaveCopyOfNewestImage.Text = "Save copy of newest image*";
            checkBoxSaveCopyOfNewestImage.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            groupBoxHistory.Controls.Add(label3);
            groupBoxHistory.Controls.Add(comboBoxWidthPreview);
            groupBoxHistory.Controls.Add(label2);
            groupBoxHistory.Controls.Add(numericUpDownFramesPerSecond);
            groupBoxHistory.Controls.Add(label1);
            groupBoxHistory.Controls.Add(numericUpDownMaximumImageCount);
            groupBoxHistory.Location = new System.Drawing.Point(4, 4);
            groupBoxHistory.Name = "groupBox1";
            groupBoxHistory.Size = new System.Drawing.Size(254, 110);
            groupBoxHistory.TabIndex = 0;
            groupBoxHistory.TabStop = false;
            groupBoxHistory.Text = "History";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(71, 74);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(138, 13);
            label3.TabIndex = 5;
            label3.Text = "History image width in pixels";
            //
            // comboBoxWidthPreview
            //
            comboBoxWidthPreview.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxWidthPreview.FormattingEnabled = true;
            comboBoxWidthPreview.Items.AddRange(new object[] {
            "  160",
            "  320",
            "  480",
            "  640",
            "  720",
            "1280",
            "1920"});
            comboBoxWidthPreview.Location = new System.Drawing.Point(6, 71);
            comboBoxWidthPreview.Name = "comboBoxWidthPreview";
            comboBoxWidthPreview.Size = new System.Drawing.Size(59, 21);
            comboBoxWidthPreview.TabIndex = 4;
            comboBoxWidthPreview.SelectedIndexChanged += new System.EventHandler(comboBoxWidthPreview_SelectedIndexChanged);
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(71, 47);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(149, 13);
            label2.TabIndex = 3;
            label2.Text = "Play rate in frames per second";
            //
            // numericUpDownFramesPerSecond
            //
            numericUpDownFramesPerSecond.Location = new System.Drawing.Point(6, 45);
            numericUpDownFramesPerSecond.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            numericUpDownFramesPerSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownFramesPerSecond.Name = "numericUpDownFramesPerSecond";
            numericUpDownFramesPerSecond.Size = new System.Drawing.Size(59, 20);
            numericUpDownFramesPerSecond.TabIndex = 2;
            numericUpDownFramesPerSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDownFramesPerSecond.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(71, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(148, 13);
            label1.TabIndex = 1;
            label1.Text = "Number of images per camera";
            //
            // numericUpDownMaximumImageCount
            //
            numericUpDownMaximumImageCount.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            numericUpDownMaximumImageCount.Location = new System.Drawing.Point(6, 19);
            numericUpDownMaximumImageCount.Maximum = new decimal(new int[] {
            9900,
            0,
            0,
            0});
            numericUpDownMaximumImageCount.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numericUpDownMaximumImageCount.Name = "numericUpDownMaximumImageCount";
            numericUpDownMaximumImageCount.Size = new System.Drawing.Size(59, 20);
            numericUpDownMaximumImageCount.TabIndex = 0;
            numericUpDownMaximumImageCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDownMaximumImageCount.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            //
            // PreviewSettingsPanel
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel1);
            Name = "PreviewSettingsPanel";
            Size = new System.Drawing.Size(636, 267);
            panel1.ResumeLayout(false);
            groupGuidelines.ResumeLayout(false);
            groupGuidelines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownGridY).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownGridX).EndInit();
            groupBoxNewest.ResumeLayout(false);
            groupBoxNewest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownJpegQualityNewest).EndInit();
            groupBoxHistory.ResumeLayout(false);
            groupBoxHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownFramesPerSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownMaximumImageCount).EndInit();
            ResumeLayout(false);
        }
    }
}
