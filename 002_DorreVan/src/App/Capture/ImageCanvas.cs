using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// A panel that is painted on: images, histograms and graphs.
    /// </summary>
    public class ImageCanvas : Panel
    {
        public ImageCanvas()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// A canvas in the place of a placeholder panel (host) of parent.
        /// </summary>
        public ImageCanvas(Panel host, Panel parent) : this()
        {
            Bounds = host.Bounds;
            Anchor = host.Anchor;
            Dock = host.Dock;
            parent.Controls.Add(this);
            BringToFront();
            // hidden, as Mono may stack it over the canvas beside a sibling with no size (an empty label)
            host.Visible = false;
        }
    }
}
