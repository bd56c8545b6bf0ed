/*
 * Holds the settings for one background image layer: its texture, offset, tiling on each axis and
 * how it scrolls.
 */
namespace PlatformerEngine
{
	using Microsoft.Xna.Framework.Graphics;
	
	public struct BackgroundLayer
	{
		public Texture2D Texture { get; set; }

		public float OffsetX { get; set; }

		public float OffsetY { get; set; }

		public bool RepeatX { get; set; }

		public bool RepeatY { get; set; }

		public bool Scrolling { get; set; }

		public float ScrollingSpeed { get; set; }

		public bool AutoScroll { get; set; }
	}
}
