/*
 * Lays out a fixed pool of ImageCanvas panels, created once in the constructor, as an evenly
 * divided grid that fills the parent. Setting NumPanels swaps which leading panels sit in the
 * control collection, and the Layout handler then resizes every visible panel so rows times
 * columns covers the count.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.Capture
{
    public class PreviewGrid : FlowLayoutPanel
    {
        int maxPanels;
        int numPanels;
        public ImageCanvas[] panels;

        public int NumPanels
        {
            get { return numPanels; }
            set
            {
                // The comparison uses the raw value before clamping, so for example assigning 0
                // while one panel is shown still removes and re-adds that panel.
                if (value != numPanels)
                {
                    for (int i = 0; i < numPanels; i++)
                        this.Controls.Remove(panels[i]);

                    // The count is clamped to 1..maxPanels: with four panels built, 10 becomes 4
                    // and 0 or a negative value becomes 1.
                    if (value > maxPanels)
                        numPanels = maxPanels;
                    else if (value > 0)
                        numPanels = value;
                    else
                        numPanels = 1;

                    for (int i = 0; i < numPanels; i++)
                    {
                        this.Controls.Add(panels[i]);
                        panels[i].Invalidate();
                    }
                }
            }
        }

        public PreviewGrid(int NumPanels)
        {
            // The constructor always adds panels[0], so the count passed in must be at least 1.
            maxPanels = NumPanels;

            this.BackColor = Color.AliceBlue;
            this.Dock = DockStyle.Fill;

            panels = new ImageCanvas[NumPanels];
            for (int i = 0; i < NumPanels; i++)
            {
                panels[i] = new ImageCanvas();
                panels[i].BackColor = Color.Black;
                panels[i].Size = new Size(240, 160);
                panels[i].Tag = i;
                panels[i].Margin = new Padding(0);
                panels[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }

            this.Controls.Add(panels[0]);
            numPanels = 1;

            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);

        }

        private void OnLayout(object sender, LayoutEventArgs args)
        {
            Size FLPsize = this.Size;
            Size DPsize = new Size(FLPsize.Width  - this.Margin.Left - this.Margin.Right - panels[0].Margin.Left - panels[0].Margin.Right,
                                   FLPsize.Height - this.Margin.Top - this.Margin.Bottom - panels[0].Margin.Top - panels[0].Margin.Bottom);
            // find rows and columns
            int rows = 1;
            int cols = 1;
            // Columns grow first, then rows alternate, until the grid holds every panel: 5 panels
            // go 1x1, 1x2, 2x2, 2x3, giving 2 rows and 3 columns.
            while (numPanels > rows * cols)
            {
                if (rows >= cols)
                    cols++;
                else
                    rows++;
            }
            // now set the size of the displaypanel
            for (int i = 0; i < numPanels; i++)
            {
                panels[i].Size = new Size(DPsize.Width / cols, DPsize.Height / rows);
            }
        }

        public void RefreshAll()
        {
            this.Invalidate();
            foreach (ImageCanvas ep in panels)
                ep.Invalidate();
        }
    }
}
