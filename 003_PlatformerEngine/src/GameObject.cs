/*
 * Pairs a tile graphic index with an on-touch code and an optional tileset index. ActionObject
 * cycles through parallel arrays of both, moving one step per Update and wrapping each array on
 * its own.
 */
namespace PlatformerEngine
{
	public class GameObject
	{
		protected int tile;
		protected int onTouch;

		public int Tile { get {return tile;} }
		public int OnTouch { get {return onTouch;} }
		public int TilesetIndex { get; set; }
		
		public GameObject (int tile, int onTouch)
		{
			this.tile = tile;
			this.onTouch = onTouch;
		}
		public GameObject (int tile, int onTouch, int tilesetIndex) : this(tile, onTouch)
		{
			this.TilesetIndex = tilesetIndex;
		}
	}
	public class ActionObject : GameObject
	{
		private int[] tiles;
		private int currentTileIndex;

		private int[] onTouchValues;
		private int currentOnTouchIndex;
		
		/// <summary>
		/// Both arrays need at least one entry, because their first values seed the base fields.
		/// Both indices start at 0, so the first Update moves to index 1.
		/// </summary>
		public ActionObject (int[] tiles, int[] onTouch) : base(tiles[0], onTouch[0])
		{
			this.tiles = tiles;
			onTouchValues = onTouch;
		}
		public ActionObject (int[] tiles, int[] onTouch, int tilesetIndex) : this(tiles, onTouch)
		{
			this.TilesetIndex = tilesetIndex;
		}
		
		public void Update()
		{
			// Arrays of different lengths drift out of step. With 3 tiles and 2 touch codes, the
			// index pairs go (1,1), (2,0), (0,1) over three updates.
			if (++currentTileIndex >= tiles.Length) currentTileIndex = 0;
			if (++currentOnTouchIndex >= onTouchValues.Length) currentOnTouchIndex = 0;
			
			tile = tiles[currentTileIndex];
			onTouch = onTouchValues[currentOnTouchIndex];
		}
	}
}
