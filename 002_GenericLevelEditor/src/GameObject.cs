using System;

namespace GenericLevelEditor
{
	/// <summary>
	/// A tile of a tileset: its tile number, its touch event and the tileset it comes from. The
	/// engine's GameObject is its counterpart in the game.
	/// </summary>
	[Serializable()]
	public class GameObject
	{
		protected int tile;
		protected int onTouch;

		public int Tile { get { return tile; } }
		public int OnTouch { get { return onTouch; } set { onTouch = value; } }
		public int TilesetIndex { get; set; }
		public bool Selected { get; set; }

		public GameObject(int tile, int onTouch, int tilesetIndex)
		{
			this.tile = tile;
			this.onTouch = onTouch;
			this.TilesetIndex = tilesetIndex;
		}

		public virtual GameObject Clone()
		{
			return new GameObject(tile, onTouch, TilesetIndex);
		}
	}

	/// <summary>
	/// A tile that steps through several tiles and touch events, as the engine's ActionObject does.
	/// </summary>
	[Serializable()]
	public class ActionObject : GameObject
	{
		private int[] tiles;
		private int currentTileIndex;

		private int[] onTouchValues;
		private int currentOnTouchIndex;

		/// <summary>
		/// The flat index of the tileset cell that defines this object.
		/// </summary>
		public int Index { get; set; }

		public ActionObject(int[] tiles, int[] onTouch, int tilesetIndex) : base(tiles[0], onTouch[0], tilesetIndex)
		{
			this.tiles = tiles;
			onTouchValues = onTouch;
		}

		public string GetTilesString()
		{
			return String.Join(";", tiles);
		}

		public string GetTouchEventsString()
		{
			return String.Join(";", onTouchValues);
		}

		public void Update()
		{
			if (++currentTileIndex >= tiles.Length) currentTileIndex = 0;
			if (++currentOnTouchIndex >= onTouchValues.Length) currentOnTouchIndex = 0;

			tile = tiles[currentTileIndex];
			onTouch = onTouchValues[currentOnTouchIndex];
		}

		public override GameObject Clone()
		{
			ActionObject clone = (ActionObject)MemberwiseClone();
			clone.Selected = false;
			return clone;
		}
	}
}
