/*
 * Holds a pixel width and height together with their width-to-height ratio.
 */
namespace App.Camera
{
	public class ImageSize
	{
		private int width;
		private int height;
		private float aspectRatio;
		public int Width
		{
			set { width = value; }
			get { return width; }
		}
		public int Height
		{
			set { height = value; }
			get { return height; }
		}
		public float AspectRatio
		{
			set { aspectRatio = value; }
			get { return aspectRatio; }
		}
		public ImageSize(int width, int height)
		{
			this.width = width;
			this.height = height;
			// Float division keeps the fraction, so 1920x1080 gives about 1.778; the Width and
			// Height setters do not recompute it.
			aspectRatio = (float)width / (float)height;
		}
		public override string ToString()
		{
			return string.Format("{0}x{1}", width, height);
		}
	}
}
