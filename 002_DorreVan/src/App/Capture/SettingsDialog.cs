using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// Settings pages on tabs, each the inner Panel of a settings panel, with OK and Cancel buttons.
    /// </summary>
    public class SettingsDialog : Form
    {
        private System.Windows.Forms.TabControl tabControlPages;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public SettingsDialog(string title)
        {
            InitializeComponent();
            Text = title;
        }

        /// <summary>
        /// Adds a page showing a settings panel's inner Panel.
        /// </summary>
        public void AddPage(string title, Panel panel)
        {
            TabPage page = new TabPage(title);
            page.AutoScroll = true;
            page.Controls.Add(panel);
            tabControlPages.TabPages.Add(page);
        }

        private void InitializeComponent()
        {
            this.tabControlPages = new System.Windows.Forms.TabControl();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPages
            // 
            this.tabControlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPages.Name = "tabControlPages";
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(720, 34);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(720, 600);
            this.Controls.Add(this.tabControlPages);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Name = "SettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
