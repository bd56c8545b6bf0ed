using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace GenericLevelEditor
{
	public static class ImageUtils
	{
		/// <summary>
		/// Reads an image into memory, so the file stays unlocked and can be copied or deleted.
		/// </summary>
		public static Image LoadImage(string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (Image image = Image.FromStream(fs))
			{
				return new Bitmap(image);
			}
		}

		/// <summary>
		/// Lets the user pick an image file; returns its path, or null when cancelled.
		/// </summary>
		public static string BrowseImage(IWin32Window owner)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Image Files(*.png;*.bmp;*.jpg;*.gif)|*.png;*.bmp;*.jpg;*.gif";
			return dlg.ShowDialog(owner) == DialogResult.OK ? dlg.FileName : null;
		}

		public static Image ResizeImage(Image image, Size size)
		{
			Bitmap result = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, 0, 0, size.Width, size.Height);
			}
			return result;
		}
	}
}
