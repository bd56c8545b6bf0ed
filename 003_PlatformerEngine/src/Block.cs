/*
 * Records a grid cell position and the layer it belongs to.
 */
namespace PlatformerEngine
{
	public class Block
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int Layer { get; set; }
		
		public Block (int x, int y, int layer)
		{
			X = x;
			Y = y;
			Layer = layer;
		}
	}
}
