/*
 * A sprite that collides with tiles and has optional gravity, constant walking, scripted jump
 * arcs, hit points and a death sequence. While alive, Update runs ApplyPhysics. Move sets velocity
 * from direction and speed, gravity is added, and DoJump may replace it. The sprite then moves, is
 * rounded to whole pixels and is pushed out of tiles by HandleCollisions, which also reverses
 * direction at walls and, with StayOnLedge, at edges. Once Destroy marks it dying, it either stays
 * put or, with DyingOffScreen, follows a fixed hop-and-fall curve.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PlatformerEngine
{
	public class BasicSprite : Sprite
	{
		private const float MAX_FALL_SPEED = 900f;
		private const float GRAVITY_ACCELERATION = 3500f;
		
		public bool Gravity { get; set; }
		public bool MovingHorizontally { get; set; }
		public bool MovingVertically { get; set; }
		
		public bool StayOnLedge { get; set; }
		public bool IgnoreSolidObjects { get; set; }
		
		protected bool isJumping = false;
		protected float jumpTime = 0f;
		protected float jumpCooldown;
		
		private float jumpWidth;
		private float maxJumpTime;
		private float jumpLaunchVelocity;
		
		public float MovingSpeed { get; set; }
		
		protected Vector2 direction = new Vector2(-1, 0);
		public Vector2 MovingDirection
		{
			get { return direction; }
			set { direction = value; }
		}
		
		public bool FaceDirection { get; set; }
		
		private int hp;
		public int HP {	
			get {return hp;}
			set {
				hp = value;
				// Every assignment flashes the sprite, heals included. Draw clears the flag after
				// one frame, and a value of zero or below destroys the sprite.
				hitFlashing = true;				
				if(hp <= 0)
					Destroy();
			}
		}
		
		private float dyingTime;
		
		private bool hitFlashing;
		
		public string DyingSoundEffect { get; set; }
		public Animation DyingAnimation { get; set; }
		public bool DyingOffScreen { get; set; }
		
		public BasicSprite (Vector2 position, int width, int height, Animation animation, Level level) : this(position, width, height, 0, 0, animation, level)
		{
		}
		
		public BasicSprite (Vector2 position, int width, int height, int collisionOffsetX, int collisionOffsetY, Animation animation, Level level) : base(position, width, height, collisionOffsetX, collisionOffsetY, level)
		{
			this.animation = animation;
		}

		public override void Update (GameTime gameTime)
		{
			if(!isDying)
			{
				ApplyPhysics(gameTime);
			}
			else if( DyingOffScreen )
			{
				ApplyDyingPhysics(gameTime);
			}
		
			if(animation != null)
				UpdateAnimation(gameTime);
		}
		
		public void ApplyPhysics(GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			var oldPos = position;

			//Add movement
			Move (gameTime);
			
			//Add gravity
			if (Gravity)
				velocity.Y = MathHelper.Clamp(velocity.Y + GRAVITY_ACCELERATION * elapsed, -MAX_FALL_SPEED, MAX_FALL_SPEED);
			
			//Add jump
			velocity = DoJump(gameTime);
			
			position += velocity * elapsed;
			// Whole-pixel positions let the oldPos comparisons below detect an axis that did not
			// move.
			position = new Vector2((float)Math.Round(position.X), (float)Math.Round(position.Y));

			//Handle level collisions
			if (!IgnoreSolidObjects)
				HandleCollisions();
			
			// An axis that ended where it started has its velocity cleared. This stops speed from
			// building up while the sprite rests against a floor or wall.
			if(position.X == oldPos.X)
			{
				velocity.X = 0; 
			}
			if(position.Y == oldPos.Y)
			{
				velocity.Y = 0; 
			}			
		}
		
		public void ApplyDyingPhysics(GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			dyingTime += elapsed;

			velocity.X = 20;
			// Vertical speed starts at -480 (upward) and reaches zero when (t / 0.6)² = 0.8, about
			// 0.54 s in. After that it grows steadily downward while the sprite drifts right at 20
			// pixels per second.
			velocity.Y = -600 * (0.8f - (float)Math.Pow((dyingTime / 0.6f), 2));

			position += velocity * elapsed;
		}
		
		public void Move(GameTime gameTime)
		{
			// Elapsed time is in milliseconds here, so velocity scales with frame length.
			// Direction 1, MovingSpeed 3 and a 16 ms frame give 48 pixels per second.
			float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
			
			if(MovingHorizontally)
				velocity.X = direction.X * elapsed * MovingSpeed;
			
			if(MovingVertically)
				velocity.Y = direction.Y * elapsed * MovingSpeed;
		}
		
		public virtual void HandleCollisions()
		{
			var rect = Rect;

			//Collision detection
			int leftTile = (int)Math.Floor((float)rect.Left / PlatformerGame.Tilesize);
			// Ceiling minus one keeps an edge lying exactly on a boundary out of the next tile.
			// With 32-pixel tiles, Right 64 gives tile 1 and Right 65 gives tile 2.
			int rightTile = (int)Math.Ceiling(((float)rect.Right / PlatformerGame.Tilesize)) - 1;
			int topTile = (int)Math.Floor((float)rect.Top / PlatformerGame.Tilesize);
			int bottomTile = (int)Math.Ceiling(((float)rect.Bottom / PlatformerGame.Tilesize)) - 1;

			bool turnedAround = false;
			isOnGround = false;
			
			for(int y = topTile; y <= bottomTile; ++y)
			{
				for(int x = leftTile; x <= rightTile; ++x)
				{
					int layer;
					int collision = level.GetCollision(x, y, out layer);
					
					if(collision != Blocks.Passable)
					{
						var tileRect = new Rectangle(x * PlatformerGame.Tilesize, y * PlatformerGame.Tilesize, PlatformerGame.Tilesize, PlatformerGame.Tilesize);
						var depth = rect.GetIntersectionDepth(tileRect);						
						var intersectdir = Collides(tileRect);
						
						if(depth != Vector2.Zero)
						{
							float absDepthX = Math.Abs(depth.X);
							float absDepthY = Math.Abs(depth.Y);
							
							// BOTTOM means the tile lies under the sprite. Any non-passable code
							// there counts as ground, ledges included.
							if (intersectdir == Collision.BOTTOM && collision != Blocks.Passable) isOnGround = true;
							// Only Solid tiles stop upward movement, so other codes can be passed
							// from below. Hitting one also cuts the jump arc short by zeroing
							// jumpTime.
							if (intersectdir == Collision.TOP && collision == Blocks.Solid)
							{
								position = new Vector2(position.X, position.Y + depth.Y);
								rect = Rect;
								jumpTime = 0;
							}
							// Once any tile sets isOnGround, each later overlapping tile in the
							// loop also pushes the sprite vertically by its own depth.
							if (isOnGround)
							{
								position = new Vector2(position.X, position.Y + depth.Y);
								rect = Rect;
							}
							if (collision != Blocks.Passable && (intersectdir == Collision.LEFT || intersectdir == Collision.RIGHT))
							{
								position = new Vector2(position.X + depth.X, position.Y);	
								rect = Rect;
								// A side hit reverses the walk and skips the ledge check below.
								direction.X *= -1;
								turnedAround = true;
							}
						}
					}
				}
			} 

			// Looks at the lowest row the sprite overlaps, under its left and right columns. If
			// either tile is neither Solid nor Ledge, the walk reverses.
			if (StayOnLedge && !turnedAround)
			{
				int colTopLeft = level.GetCollision(leftTile, bottomTile);
				int colTopRight = level.GetCollision(rightTile, bottomTile);
				
				if (colTopLeft != Blocks.Solid && colTopLeft != Blocks.Ledge)
					direction.X *= -1;
				else if(colTopRight != Blocks.Solid && colTopRight != Blocks.Ledge)
					direction.X *= -1;
			}
		}
		
		/// <summary>
		/// This only arms the arc. Its timer starts once the sprite is on the ground, as DoJump
		/// shows.
		/// </summary>
		public void Jump(float width, float launchVelocity, float maxJumpTime)
		{
			this.jumpLaunchVelocity = launchVelocity;
			this.jumpWidth = width;
			this.maxJumpTime = maxJumpTime;
			isJumping = true;
			jumpTime = 0;
		}
		
		Vector2 DoJump(GameTime gameTime)
		{
			Vector2 newVelocity = velocity;
			
			if (isJumping)
			{
				//Start or continue timer once on ground
				if(isOnGround || jumpTime > 0)
				{
					jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
				}

				// With launch velocity -800 and maxJumpTime 0.5, at 0.03 s the term is 0.06^0.25 ≈
				// 0.495, giving a Y velocity of about -404. Y velocity reaches 0 at maxJumpTime
				// and replaces the gravity-adjusted value. Nothing here clears isJumping, so after
				// jumpTime resets the arc starts again on the next grounded frame.
				if(0 < jumpTime && jumpTime <= maxJumpTime)
				{
					newVelocity.X = direction.X * jumpWidth;
					newVelocity.Y = jumpLaunchVelocity * (1 - (float)Math.Pow(jumpTime / maxJumpTime, 0.25));
				}
				else
				{	
					jumpTime = 0;
				}
			}
			
			return newVelocity;
		}
		
		public override void Destroy ()
		{
			base.Destroy ();
			// Swaps to the dying animation, if one is set, so Update keeps animating it during the
			// death sequence.
			if(DyingAnimation != null)
				animation = DyingAnimation;
			
			if(DyingSoundEffect != null)
				level.game.PlaySound(DyingSoundEffect, 1f);
		}
		
		public override void OnPlayerCollision (int collision, Player player)
		{
			if(!isDying)
			{
				// A TOP collision bounces the player and destroys this sprite. Any other side
				// costs the player one HP, and nothing happens while this sprite is already dying.
				if(collision == Collision.TOP)
				{
					player.Bounce();
					Destroy();
				}
				else
				{
					player.HP--;
				}
			}
		}
		
		public override void Draw (SpriteBatch spriteBatch)
		{
			// The frame is flipped horizontally when the sprite moves right, so its sheet is drawn
			// facing left.
			animation.Draw(spriteBatch, position, (hitFlashing) ? Color.Black : Color.White, direction.X > 0);
			hitFlashing = false;
		}
	}
}
