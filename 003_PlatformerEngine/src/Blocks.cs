/*
 * Integer codes for how a tile behaves, matched against the level's collision lookup. In
 * BasicSprite, any code except Passable blocks sideways movement and supports from below. Only
 * Solid stops upward movement.
 */
namespace PlatformerEngine
{
	public class Blocks
	{
		public Blocks ()
		{
		}
		
		public const int Solid = 0;
		public const int Passable = 1;
		public const int Ledge = 2;
		public const int Death = 3;
		public const int Hurt = 4;
		public const int Cell = 5;
		public const int Water = 6;
		public const int SlopeLeft = 7;
		public const int SlopeRight = 8;
		public const int LadderVertical = 9;
		public const int LadderHorizontal = 10;
		public const int Bounce = 11;
		public const int BoostLeft = 12;
		public const int BoostRight = 13;
		public const int Sticky = 14;
		public const int Brick = 15;
	}
}
