/*
 * Supplies the player character: a default body sheet with its animations, a single handgun, and a
 * collision box smaller than the drawn frame. LevelFXGame may replace the bounds, five of the
 * animations and non-public physics fields through SetBounds, LoadAnimations and SetCustomPhysics
 * after construction. OnBlockCollision turns special tile types into kills, damage, bounces,
 * boosts or a stop, and tells the base engine how to treat each tile afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PlatformerEngine;
using System.Collections.Generic;
using System;
using System.Reflection;

namespace LevelFXEngine
{
    public class MyPlayer : Player
    {
        /// <summary>
        /// The collision box is offset inside the drawn frame. With position (100, 200) and height
        /// 128 standing, it is (120, 212, 40, 114). Ducked, it covers only the lower half: (118,
        /// 276, 40, 50).
        /// </summary>
        public override Rectangle Rect
        {
            get
            {
                if (isDucked)
                    return new Rectangle((int)position.X + 18,
                    (int)position.Y + 12 + (height / 2), width,
                    (height / 2) - 12 - 2);
                else
                    return new Rectangle((int)position.X + 20,
                    (int)position.Y + 12, width, height - 12 - 2);
            }
        }
        public MyPlayer(Level level, PlatformerGame game) : base(level, game)
        {
            // The collision width is half the 80-pixel frame width used by the animations below.
            width = 40;
            height = 128;
            texture = game.Content.Load<Texture2D>("Textures/Character/knuckle_body");
            armsTexture = game.Content.Load<Texture2D>("Textures/Character/knuckle_arms");
            bulletTexture = game.Content.Load<Texture2D>("Textures/Character/bullets");

            // Every default animation is cut in 80x128 frames from the same body sheet.
            idleAnimation = new Animation(texture, new Point(0, 0), 80, 128);
            runAnimation = new Animation(texture, 1, 6, 0, 80, 128);
            jumpAnimation = new Animation(texture, new Point(0, 2), 80, 128);
            fallAnimation = new Animation(texture, new Point(1, 2), 80, 128);
            duckAnimation = new Animation(texture, new Point(1, 0), 80, 128);
            carryRunningAnimation = new Animation(texture, 3, 6, 0, 80, 128);
            lookUpAnimation = new Animation(texture, new Point(5, 0), 80, 128);
            climbHorizontalAnimation = new Animation(texture, 2, 2, 2, 80, 128);
            climbVerticalAnimation = new Animation(texture, 2, 2, 4, 80, 128);
            climbIdleAnimation = new Animation(texture, new Point(2, 2), 80, 128);
            dieAnimation = new Animation(texture, new Point(4, 0), 80, 128);

            animation = idleAnimation;

            // Lives and HP are set here at construction. Init sets HP to 3 when it resets the
            // player.
            Lives = 5;
            HP = 5;
            CONTROL_JUMP = Keys.Space;
            CONTROL_SHOOT = Keys.LeftControl;
            CanDuck = true;
            CanShoot = true;
        }

        /// <summary>
        /// Puts the player back into a live, controllable state: no motion, facing right, no dying,
        /// bounce or boost, and weapons reloaded.
        /// </summary>
        public void Init()
        {
            velocity = Vector2.Zero;
            HP = 3;
            facingDirection = 1;
            isDying = false;
            Controllable = true;
            dyingRotation = 0f;
            isBouncing = false;
            isBoosting = false;
            LoadWeapons();
        }

        public void SetBounds(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Replaces only these five animations. The climbing, carrying, look-up and die animations
        /// stay on the default sheet.
        /// </summary>
        public void LoadAnimations(Dictionary<String, Animation> anims)
        {
            idleAnimation = anims["idle"];
            runAnimation = anims["run"];
            jumpAnimation = anims["jump"];
            fallAnimation = anims["fall"];
            duckAnimation = anims["duck"];
        }

        public void SetCustomPhysics(String property, float value)
        {
            try
            {
                // Looks up a non-public instance field by name and assigns the float. An unknown
                // name makes GetField return null, and a field of another type makes SetValue
                // throw; both are swallowed, so the call has no effect in either case.
                this.GetType().GetField(property, System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
            }
            catch (Exception)
            {
                // do nothing
            }
        }

        protected override void LoadWeapons()
        {
            base.LoadWeapons();

            // Bullets use a 10x4 frame and move horizontally at speed 45.
            Bullet bullet = new Bullet(bulletTexture, new Point(0, 0), 10, 4, Vector2.Zero, level);
            bullet.MovingHorizontally = true;
            bullet.MovingSpeed = 45;
            Weapon handgun = new Weapon("Handgun", 150, bullet, game.Content.Load<Texture2D>("Textures/Character/ammo_nineMM"));
            handgun.Ammo = 100;
            // The weapon list is replaced, so after this call the handgun is the only weapon,
            // whatever the base method added.
            weapons = new List<Weapon>();
            weapons.Add(handgun);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        /// <summary>
        /// The returned code tells the base engine how to treat the tile. NORMAL_COLLISION makes it
        /// behave like a plain block, and returning the incoming code keeps its special handling.
        /// </summary>
        protected override int OnBlockCollision(int xpos, int ypos, int collision, int side, Microsoft.Xna.Framework.Vector2 depth, int layer)
        {
            switch (collision)
            {
                case Level.LAVA_COLLISION:
                    Kill();
                    break;
                case Level.KILL_COLLISION:
                    // Each call removes one HP, and the tile then acts as a normal block.
                    HP -= 1;
                    return Level.NORMAL_COLLISION;
                case Level.BOUNCE_COLLISION:
                    // Bounce and boost tiles work only when the side is BOTTOM_COLLISION. On any
                    // other side they act as normal blocks.
                    if (side == Level.BOTTOM_COLLISION) Bounce();
                    else return Level.NORMAL_COLLISION;
                    break;
                case Level.BOOST_LEFT_COLLISION:
                    if (side == Level.BOTTOM_COLLISION) BoostLeft();
                    else return Level.NORMAL_COLLISION;
                    break;
                case Level.BOOST_RIGHT_COLLISION:
                    if (side == Level.BOTTOM_COLLISION) BoostRight();
                    else return Level.NORMAL_COLLISION;
                    break;
                case Level.ICE_COLLISION:
                    // Ice stops horizontal speed and acceleration entirely, then acts as a normal
                    // block.
                    acceleration = 0;
                    velocity.X = 0;
                    return Level.NORMAL_COLLISION;
            }
            // Lava after Kill, bounce and boost tiles that triggered, and all unlisted codes are
            // returned unchanged.
            return collision;
        }


        public Vector2 GetCarryPosition()
        {
            // The carry point sits 35 pixels ahead when facing right, 30 pixels behind position
            // when facing left, and 2 pixels down.
            if (facingDirection > 0)
                return new Vector2(position.X + 35, position.Y + 2);
            else
                return new Vector2(position.X - 30, position.Y + 2);
        }
        

        public override void Draw(SpriteBatch spriteBatch)
        {
            bool flipped = (facingDirection < 0);

            if (isDying)
            {
                // While dying, the sprite rotates by -dyingRotation around its bottom-center
                // origin and is drawn 5 pixels above the bottom of the box.
                animation.Draw(spriteBatch, new Vector2(position.X, position.Y+height-5), Color.White, -dyingRotation, new Vector2(width/2,height), 1.0f, flipped ? SpriteEffects.FlipHorizontally : SpriteEffects.None, 0);
            }
            else
            {
                Color color = Color.White;
                // During hit protection, the color alternates between white and black on every
                // Draw call, which makes the player flash.
                if (hitProtectionTimer < HIT_PROTECTION_DURATION)
                {
                    color = hitProtectionFlashing ? Color.White : Color.Black;
                    hitProtectionFlashing = !hitProtectionFlashing;
                }

                float scale = 1;

                animation.Draw(spriteBatch, position, color, 0, Vector2.Zero, scale, flipped ? SpriteEffects.FlipHorizontally : SpriteEffects.None, 0);
            }
        }
    }
}
