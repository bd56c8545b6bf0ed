using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GenericLevelEditor
{
	/// <summary>
	/// A sprite of the project (name, image, frames, behaviour and property names) or, placed in a
	/// level, a copy of one with its tile position and property values.
	/// </summary>
	public class GameSprite
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public int FrameWidth { get; set; }
		public int FrameHeight { get; set; }
		public bool HasAnimation { get; set; }
		public int FrameCount { get; set; }
		public int StartFrame { get; set; }
		public int RowCount { get; set; }
		public string Behavior { get; set; }
		public List<SpriteProperty> Properties { get; set; }
		public int PositionX { get; set; }
		public int PositionY { get; set; }
		public bool Selected { get; set; }

		private string imagePath;
		/// <summary>
		/// Setting it loads Image; an image that cannot be read leaves the placeholder.
		/// </summary>
		public string ImagePath
		{
			get { return imagePath; }
			set
			{
				imagePath = value;
				image = null;
				try
				{
					if (value != null) image = ImageUtils.LoadImage(value);
				}
				catch (Exception) { }
			}
		}

		public string ImageName
		{
			get { return imagePath == null ? null : Path.GetFileName(imagePath); }
		}

		// The resource getter makes a new bitmap on every call, and the level reads Image on
		// every paint, so the placeholder is fetched once.
		private static Image unknownSprite;

		private Image image;
		public Image Image
		{
			get { return image ?? (unknownSprite ?? (unknownSprite = GenericLevelEditor.Properties.Resources.unknown_sprite)); }
		}

		public GameSprite(string name)
		{
			Name = name;
			Properties = new List<SpriteProperty>();
		}

		public GameSprite Clone()
		{
			GameSprite clone = (GameSprite)MemberwiseClone();
			clone.Properties = new List<SpriteProperty>();
			foreach (SpriteProperty property in Properties)
				clone.Properties.Add(new SpriteProperty(property.Name) { Value = property.Value });
			return clone;
		}

		public void SetProperty(string name, string value)
		{
			foreach (SpriteProperty property in Properties)
			{
				if (property.Name == name)
					property.Value = value;
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
