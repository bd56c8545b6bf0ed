/*
 * Base for everything placed in a level. It holds the position, public velocity, a collision box
 * offset from the position, the dying flag and the animation timer. Subclasses implement Update
 * and Draw. UpdateAnimation advances the Animation one step each time more than AnimationInterval
 * milliseconds (80 by default) have built up. Collides reports which side of this sprite meets
 * another rectangle, and isOnScreen tests the position against the view plus a margin.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PlatformerEngine
{
	public abstract class Sprite
	{
		public static class CollisionResult
		{
			public const int NONE = 0;
		}

		protected Texture2D texture;
		protected Animation animation;
		
		protected float animationTimer;
		protected int AnimationInterval = 80;
		
		protected bool wasOnGround = false;
		
		protected Vector2 position;
		public Vector2 Position { get { return position; } set { position = value; } }

		protected int width;
		protected int height;
		
		protected int collisionOffsetX;
		protected int collisionOffsetY;

		public bool isOnGround;
		protected bool carryable;

		protected bool isDying;
		public bool Dead{ get { return isDying; } }
		
		public Vector2 velocity;

		protected Level level;
		public Level Level { set { level = value; } }
		
		public virtual Rectangle Rect
		{
			get
			{
				// The hitbox is the truncated position plus the offsets, sized by width and
				// height, so it can differ from the drawn frame.
				return new Rectangle((int)position.X + collisionOffsetX, (int)position.Y + collisionOffsetY, width, height);
			}
		}
		
		public bool IsPlayerInRange
		{
			get
			{
				// Only horizontal distance counts. The player is in range when less than 200
				// pixels away on X, at any height.
				float xDiff = Math.Abs(position.X - level.player.Position.X);
				if( xDiff < 200 )
					return true;
				return false;
			}
		}
		
		public DamageType DamageType { get ; set; }
		
		public Sprite(Vector2 position, int width, int height, Level level) : this(position,width,height,0,0,level)
		{
		}
		
		public Sprite(Vector2 position, int width, int height, int collisionOffsetX, int collisionOffsetY, Level level)
		{
			this.position = position;
			this.width = width;
			this.height = height;
			this.level = level;

			this.collisionOffsetX = collisionOffsetX;
			this.collisionOffsetY = collisionOffsetY;
			this.DamageType = DamageType.NONE;
		}
		
		public bool isOnScreen(int onScreenStartX, int onScreenStartY)
		{
			// The margin runs from 2 tiles before the view start to 4 tiles past its far edge.
			// With 32-pixel tiles, a start X of 10 and a width of 800, X passes from 256 up to but
			// not including 1248.
			return Position.X >= (onScreenStartX - 2) * PlatformerGame.Tilesize &&
				Position.X < (onScreenStartX + 4) * PlatformerGame.Tilesize + PlatformerGame.Width &&
				Position.Y >= (onScreenStartY - 2) * PlatformerGame.Tilesize &&
				Position.Y < (onScreenStartY + 4) * PlatformerGame.Tilesize + PlatformerGame.Height;
		}
		
		public int Collides(Rectangle otherRect)
		{
			var rect = Rect;
			
			float halfWidths = 0.5f * (rect.Width + otherRect.Width);
			float halfHeights = 0.5f * (rect.Height + otherRect.Height);

			float deltaX = rect.Center.X - otherRect.Center.X;
			float deltaY = rect.Center.Y - otherRect.Center.Y;

			// Uses <=, so boxes that merely touch edges still report a side.
			if ((Math.Abs(deltaX) <= halfWidths) && (Math.Abs(deltaY) <= halfHeights))
			{
				// Splits the combined box along its diagonals. A positive deltaY means this sprite
				// is lower, so TOP means the other rectangle is above. For two 32-pixel boxes with
				// deltaX 0 and deltaY -20, rotatedX is -640 and rotatedY is 0, which returns
				// BOTTOM.
				float rotatedX = halfWidths * deltaY;
				float rotatedY = halfHeights * deltaX;
				
				if (rotatedX > rotatedY)
				{
					if (rotatedX > -rotatedY)
						return Collision.TOP;
					else
						return Collision.LEFT;
				}
				else
				{
					if (rotatedX > -rotatedY)
						return Collision.RIGHT;
					else
						return Collision.BOTTOM;
				}
			}
			
			return Collision.NONE;
		}
		
		public virtual void Destroy()
		{
			isDying = true;
		}
		public void Revive()
		{
			isDying = false;
		}
		
		public virtual void OnPlayerCollision(int collision, Player player)
		{
		}
		public virtual void OnSpriteCollision(int collision, Sprite otherSprite)
		{
		}
		
		protected void UpdateAnimation(GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
			animationTimer += elapsed;

			if( animationTimer > AnimationInterval )
			{
				// The timer resets to 0 instead of subtracting the interval, so leftover time is
				// dropped. With 16 ms frames, a step comes every sixth frame, since 96 > 80.
				animationTimer = 0;
				animation.Update();
			}
		}
		
		public abstract void Update(GameTime gameTime);
		public abstract void Draw(SpriteBatch spriteBatch);
	}
}
