using System;
using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// Lets the user choose the camera SDK group (1, 2 or 3); each choice lists the camera models of its group.
    /// </summary>
    public class ApiGroupSelection : Form
    {
        /// <summary>
        /// The chosen group, 1 to 3. Setting it checks the matching radio button;
        /// the value only changes to the checked button when the dialog is closed with OK.
        /// </summary>
        public int ApiGroup
        {
            get { return apiGroup; }
            set
            {
                apiGroup = value;
                radioButtonGroup1.Checked = apiGroup == 1;
                radioButtonGroup2.Checked = apiGroup == 2;
                radioButtonGroup3.Checked = apiGroup == 3;
            }
        }

        /// <summary>
        /// Text shown above the choices
        /// </summary>
        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        /// <summary>
        /// Text of the group 1 choice
        /// </summary>
        public string TextGroup1
        {
            get { return radioButtonGroup1.Text; }
            set { radioButtonGroup1.Text = value; }
        }

        /// <summary>
        /// Text of the group 2 choice
        /// </summary>
        public string TextGroup2
        {
            get { return radioButtonGroup2.Text; }
            set { radioButtonGroup2.Text = value; }
        }

        /// <summary>
        /// Text of the group 3 choice
        /// </summary>
        public string TextGroup3
        {
            get { return radioButtonGroup3.Text; }
            set { radioButtonGroup3.Text = value; }
        }

        private int apiGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGroups;
        private System.Windows.Forms.RadioButton radioButtonGroup1;
        private System.Windows.Forms.RadioButton radioButtonGroup2;
        private System.Windows.Forms.RadioButton radioButtonGroup3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.flowLayoutPanelGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonGroup1 = new System.Windows.Forms.RadioButton();
            this.radioButtonGroup2 = new System.Windows.Forms.RadioButton();
            this.radioButtonGroup3 = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanelGroups.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.labelMessage, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelGroups, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelButtons, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(9);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(384, 109);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.labelMessage.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(0, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.UseMnemonic = false;
            // 
            // flowLayoutPanelGroups
            // 
            this.flowLayoutPanelGroups.AutoSize = true;
            this.flowLayoutPanelGroups.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelGroups.Controls.Add(this.radioButtonGroup1);
            this.flowLayoutPanelGroups.Controls.Add(this.radioButtonGroup2);
            this.flowLayoutPanelGroups.Controls.Add(this.radioButtonGroup3);
            this.flowLayoutPanelGroups.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelGroups.Name = "flowLayoutPanelGroups";
            this.flowLayoutPanelGroups.Size = new System.Drawing.Size(375, 32);
            this.flowLayoutPanelGroups.TabIndex = 1;
            this.flowLayoutPanelGroups.WrapContents = false;
            // 
            // radioButtonGroup1
            // 
            this.radioButtonGroup1.AutoSize = true;
            this.radioButtonGroup1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup1.Margin = new System.Windows.Forms.Padding(3, 3, 12, 12);
            this.radioButtonGroup1.MinimumSize = new System.Drawing.Size(110, 0);
            this.radioButtonGroup1.Name = "radioButtonGroup1";
            this.radioButtonGroup1.Size = new System.Drawing.Size(110, 17);
            this.radioButtonGroup1.TabIndex = 0;
            this.radioButtonGroup1.TabStop = true;
            this.radioButtonGroup1.Text = "Group 1";
            this.radioButtonGroup1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup1.UseMnemonic = false;
            this.radioButtonGroup1.UseVisualStyleBackColor = true;
            // 
            // radioButtonGroup2
            // 
            this.radioButtonGroup2.AutoSize = true;
            this.radioButtonGroup2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup2.Margin = new System.Windows.Forms.Padding(3, 3, 12, 12);
            this.radioButtonGroup2.MinimumSize = new System.Drawing.Size(110, 0);
            this.radioButtonGroup2.Name = "radioButtonGroup2";
            this.radioButtonGroup2.Size = new System.Drawing.Size(110, 17);
            this.radioButtonGroup2.TabIndex = 1;
            this.radioButtonGroup2.TabStop = true;
            this.radioButtonGroup2.Text = "Group 2";
            this.radioButtonGroup2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup2.UseMnemonic = false;
            this.radioButtonGroup2.UseVisualStyleBackColor = true;
            // 
            // radioButtonGroup3
            // 
            this.radioButtonGroup3.AutoSize = true;
            this.radioButtonGroup3.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.radioButtonGroup3.MinimumSize = new System.Drawing.Size(110, 0);
            this.radioButtonGroup3.Name = "radioButtonGroup3";
            this.radioButtonGroup3.Size = new System.Drawing.Size(110, 17);
            this.radioButtonGroup3.TabIndex = 2;
            this.radioButtonGroup3.TabStop = true;
            this.radioButtonGroup3.Text = "Group 3";
            this.radioButtonGroup3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonGroup3.UseMnemonic = false;
            this.radioButtonGroup3.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(162, 29);
            this.flowLayoutPanelButtons.TabIndex = 2;
            this.flowLayoutPanelButtons.WrapContents = false;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ApiGroupSelection
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 109);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApiGroupSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Camera Group";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelGroups.ResumeLayout(false);
            this.flowLayoutPanelGroups.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null; // Required by designer

        public ApiGroupSelection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (radioButtonGroup1.Checked)
                apiGroup = 1;
            else if (radioButtonGroup2.Checked)
                apiGroup = 2;
            else if (radioButtonGroup3.Checked)
                apiGroup = 3;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
