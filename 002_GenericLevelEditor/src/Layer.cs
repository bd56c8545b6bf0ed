using System;
using System.Drawing;
using System.IO;

namespace GenericLevelEditor
{
	/// <summary>
	/// A tile layer (objects) or, built without a size, a scrolling background slot.
	/// </summary>
	public class Layer
	{
		public GameObject[,] objects;

		private string backgroundImagePath;
		/// <summary>
		/// Null marks an empty background slot. Setting it loads BackgroundImage; an image that
		/// cannot be read leaves BackgroundImage null.
		/// </summary>
		public string BackgroundImagePath
		{
			get { return backgroundImagePath; }
			set
			{
				backgroundImagePath = value;
				BackgroundImage = null;
				try
				{
					if (value != null) BackgroundImage = ImageUtils.LoadImage(value);
				}
				catch (Exception) { }
			}
		}
		public Image BackgroundImage { get; private set; }
		public string BackgroundName { get; set; }
		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
		public bool RepeatX { get; set; }
		public bool RepeatY { get; set; }
		public bool Scrolling { get; set; }
		public bool AutoScroll { get; set; }
		public float ScrollingSpeed { get; set; }

		public Layer(int sizeX, int sizeY)
		{
			objects = new GameObject[sizeX, sizeY];
		}

		public Layer()
		{
			BackgroundName = "";
			Scrolling = true;
			ScrollingSpeed = 1;
		}
	}
}
