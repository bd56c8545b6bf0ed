/*
 * An object the player can pick up, carry and throw. Touching it while the pickup key is held
 * makes Player.Carry mark it Carried, after which each Update pins it to the player's carry
 * position. Releasing the key calls Throw, which clears Carried and sets throwing, and later
 * Updates launch the object through the base Jump with the stored force and spin it. While thrown,
 * landing, hitting a wall side-on or striking a damageable sprite ends it through Destroy. Destroy
 * swaps in the destroy animation, and Draw stops drawing once that animation has repeated.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace PlatformerEngine
{
    public class ThrowableSprite : BasicSprite
    {
        public bool Carried { get; set; }
        private bool throwing;
        /// <summary>
        /// Horizontal force handed to Jump; Player passes its run speed plus 200.
        /// </summary>
        private float throwingForce;
        private float throwingTime;
        /// <summary>
        /// Radians; it grows only while thrown.
        /// </summary>
        private float rotation;
        private Animation standardAnimation;
        private Animation destroyAnimation;

        public ThrowableSprite(Vector2 position, int width, int height, 
            Animation animation, Animation destroyAnimation, Level level)
            : this(position, width, height, 0, 0, animation, destroyAnimation, level)
        { }

        public ThrowableSprite(Vector2 position, int width, int height, int collisionOffsetX, int collisionOffsetY, 
            Animation animation, Animation destroyAnimation, Level level)
            : base(position, width, height, collisionOffsetX, collisionOffsetY, animation, level)
        {
            standardAnimation = animation;
            this.destroyAnimation = destroyAnimation;
            // Turns on the base class gravity.
            Gravity = true;
        }

        public void Throw(float force, int xDirection)
        {
            throwing = true;
            throwingTime = 0.0f;
            throwingForce = force;
            // direction.X takes the thrower's facing, -1 or 1, which also sets the spin direction.
            this.direction.X = xDirection;
            Carried = false;
        }

        public override void OnPlayerCollision(int collision, Player player)
        {
            // Every touch offers the object for pickup, and Carry decides from the key state and
            // current load whether to take it.
            player.Carry(this);
        }

        public override void OnSpriteCollision(int collision, Sprite otherSprite)
        {
            if (throwing)
            {
                // Only a thrown object does damage. Sprites of LOW or MEDIUM damage type are
                // destroyed, other damageable ones survive, and the thrown object is destroyed
                // either way.
                if (otherSprite.DamageType != DamageType.NONE)
                {
                    // Low damaged sprites are destroyed
                    if (otherSprite.DamageType == DamageType.LOW || otherSprite.DamageType == DamageType.MEDIUM)
                        otherSprite.Destroy();

                    Destroy();
                    animation = destroyAnimation;
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (Carried)
            {
                // Runs after the base update, so the carry position overrides whatever the base
                // movement did this frame.
                position = level.player.GetCarryPosition();
            }
            else
            {
                if (throwing)
                {
                    // Jump only once
                    if (!isJumping)
                    {
                        isOnGround = true;
                        Jump(throwingForce, -500f, 0.3f);
                    }

                    // Spin is 5 radians per second in the throw direction, so half a second of
                    // flight adds 2.5 rad.
                    float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                    rotation += elapsed * 5 * direction.X;
                }
            }
        }

        public override void HandleCollisions()
        {
            // Get the sprite's bounding rectangle and find neighboring tiles.
            Rectangle bounds = Rect;
            int leftTile = (int)Math.Floor((float)bounds.Left / (float)PlatformerGame.Tilesize);
            int rightTile = (int)Math.Ceiling(((float)bounds.Right / (float)PlatformerGame.Tilesize)) - 1;
            int topTile = (int)Math.Floor((float)bounds.Top / (float)PlatformerGame.Tilesize);
            int bottomTile = (int)Math.Ceiling(((float)bounds.Bottom / (float)PlatformerGame.Tilesize)) - 1;

            // Unlike Player, ground contact is rebuilt from false on each pass.
            isOnGround = false;

            // For each potentially colliding tile
            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    // If this tile is collidable,
                    int collision = level.GetCollision(x, y);
                    if (collision != (int)CollisionType.PASSABLE)
                    {
                        // Determine collision depth (with direction) and magnitude.
                        Rectangle tileBounds = new Rectangle(x * PlatformerGame.Tilesize, y * PlatformerGame.Tilesize, PlatformerGame.Tilesize, PlatformerGame.Tilesize);
                        Vector2 depth = bounds.GetIntersectionDepth(tileBounds);
                        int playerSide = Collides(tileBounds);

                        if (depth != Vector2.Zero)
                        {
                            if (collision == (int)CollisionType.IMPASSABLE || collision == (int)CollisionType.DEADLY)
                            {
                                // Any TOP contact counts as ground here, with no velocity check.
                                if (playerSide == (int)PlayerSide.TOP)
                                    isOnGround = true;
                            }

                            if (isOnGround)
                            {
                                // A thrown object breaks on its first ground contact; otherwise it
                                // is pushed out by the vertical depth and later tiles use the new
                                // box.
                                if (throwing)
                                {
                                    Destroy();
                                }
                                else
                                {
                                    position = new Vector2(position.X, position.Y + depth.Y);

                                    // Perform further collisions with the new bounds.
                                    bounds = Rect;
                                }
                            }

                            // Side-on contact with a solid tile also breaks a thrown object.
                            if ((throwing && collision == (int)CollisionType.IMPASSABLE)
                                && (playerSide == (int)PlayerSide.LEFT || playerSide == (int)PlayerSide.RIGHT))
                            {
                                Destroy();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only flags the sprite as dying and swaps the animation; Draw hides it once that
        /// animation has repeated.
        /// </summary>
        public override void Destroy()
        {
            isDying = true;
            animation = destroyAnimation;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (isDying && animation.Repeated)
                return;

            // When not carried, it mirrors with the level player's facing; when carried, it draws
            // with the stored rotation around its center.
            if(!Carried)
                animation.Draw(spriteBatch, position, Color.White, level.player.facingDirection < 0);
            else
                animation.Draw(spriteBatch, position, Color.White, rotation, new Vector2(width / 2, height / 2), SpriteEffects.None, 0.0f);
        }
    }
}
