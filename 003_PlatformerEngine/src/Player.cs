/*
 * Models the keyboard- and gamepad-controlled hero. Each Update reads input into per-frame flags,
 * and ApplyPhysics turns those flags into velocity and position. ApplyPhysics then pushes the
 * player out of tiles in HandleCollisions and lets every level sprite react in
 * HandleSpriteCollisions. After physics, Update runs Shoot, UpdateAnimations and the carry/throw
 * check. xDirection, isJumping and isBoosting last one frame and are cleared at the end of Update,
 * while Standing, isOnPlatform and the spring board fields are set from outside and read during
 * physics. Init must run before the first Update, because it builds the weapon list that Shoot and
 * CurrentWeapon index into.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PlatformerEngine
{
    public class Player : Sprite
    {
        protected int xDirection = 0;       // -1 for left, 1 for right
        public int facingDirection = 1;     // sprite facing direction; -1 for left, 1 for right
        /// <summary>
        /// Current horizontal acceleration per second. ApplyPhysics ramps it by 2800 per second,
        /// clamped between STANDARD_ACCELERATION and MAX_ACCELERATION, so going from 4800 to 6500
        /// takes about 0.6 s of uninterrupted movement.
        /// </summary>
        public float acceleration;

        // magic values (physics stuff)
        protected float STANDARD_ACCELERATION = 4800.0f;
        protected float MAX_ACCELERATION = 6500.0f;
        protected float MAX_SPEED = 1800.0f;
        protected float GROUND_DRAG = 0.82f;
        protected float AIR_DRAG = 0.85f;
        protected float MAX_FALL_SPEED = 1200.0f;
        protected float GRAVITY_ACCELERATION = 4500.0f;
        protected float CLIMBING_SPEED = 250.0f;
        /// <summary>
        /// Seconds of jump ascent: DoJump lets jumpTime run up to this value, and releasing the
        /// jump key earlier cuts the rise short.
        /// </summary>
        protected float MAX_JUMP_TIME = 0.64f;
        protected float JUMP_LAUNCH_VELOCITY = -(4500.0f - 2500.0f); // -2000
        protected float GRAVITY_IN_WATER = 10.0f;
        protected float WATER_RAISE_VELOCITY = -(10500.0f + 4500.0f); // -15000
        protected float MAX_WATER_ACCELERATION = 100.0f;
        protected int HIT_PROTECTION_DURATION = 1000;         // in ms

        // control constants
        protected Keys CONTROL_JUMP = Keys.S;
        protected Keys CONTROL_SHOOT = Keys.W;
        protected Keys CONTROL_ACCELERATE = Keys.A;
        
        protected bool isAccelerating = false;
        protected int previousXDirection = 0;
        protected bool isDucked = false;
        protected bool wasDucked = false;
        protected bool isPressingDown = false;
        protected bool isPressingUp = false;
        protected bool isBoosting = false;
        protected float boostValue = 0;
        public bool isOnPlatform = false;
        protected float dyingRotation = 0.0f;
        public bool isFallingIntoDeath = false;

        /// <summary>
        /// Seconds of running on the ground; UpdateAnimations wraps it to zero every 0.2 s.
        /// </summary>
        protected float footStepsTimer = 0.0f;

        // Spring Board variables
        public bool isOnSpringBoard;
        public float springBoardDepth;
        /// <summary>
        /// Seconds spent on a spring board without a break. It is reset whenever isOnSpringBoard is
        /// false, so the upward push restarts from zero on each new contact.
        /// </summary>
        private float onSpringBoardTime;
        
        // Ladder variables
        protected bool isOnLadder = false;

        // Swimming variables
        protected bool isSwimming = false;

        public bool isJumping = false;
        protected bool wasJumping = false;
        protected float jumpTime = 0.0f;
        /// <summary>
        /// Set by Bounce for one physics step; ApplyPhysics turns it into a fixed upward kick and
        /// then clears it.
        /// </summary>
        protected bool isBouncing = false;

        protected bool isShooting = false;
        /// <summary>
        /// Milliseconds since the last shot or empty-gun click, compared against the weapon's
        /// Cooldown.
        /// </summary>
        protected float shootTimer = 0.0f;

        // Weapon
        public Weapon CurrentWeapon
        {
            get { return weapons[currentWeaponIndex]; }
        }
        private int currentWeaponIndex;
        protected List<Weapon> weapons;

        // Carrying Management
        private bool isCarrying = false;
        /// <summary>
        /// Carry casts the sprite to ThrowableSprite, so anything stored here has that type.
        /// </summary>
        private Sprite carriedSprite;

        // Push Sprites Management
        
        private float standingTime;
        /// <summary>
        /// Read at the start of HandleCollisions as the initial ground state, so code outside this
        /// class can mark the player as grounded on something that is not a tile.
        /// </summary>
        public bool Standing { get; set; }

        // Hit Protection
        protected float hitProtectionTimer = 0.0f;
        /// <summary>
        /// Toggled on every Draw call during hit protection, which produces the white/black
        /// flicker.
        /// </summary>
        protected bool hitProtectionFlashing = false;

        private KeyboardState prevKbState;

        // Hit Points
        private int hp;
        
        // Collectibles
        private int stars;
        private int lives;

        // Textures
        protected Texture2D armsTexture;
        protected Texture2D bulletTexture;

        // Animations
        protected Animation idleAnimation;
        protected Animation runAnimation;
        protected Animation jumpAnimation;
        protected Animation duckAnimation;
        protected Animation getUpAnimation;
        protected Animation fallAnimation;
        protected Animation carryRunningAnimation;
        protected Animation lookUpAnimation;
        protected Animation climbVerticalAnimation;
        protected Animation climbHorizontalAnimation;
        protected Animation climbIdleAnimation;
        protected Animation dieAnimation;
        protected Animation shootAnimation;

        public Texture2D Texture {
            get{
                return texture;
            }
        }

        /// <summary>
        /// While ducked, the box keeps its bottom edge but covers only the lower half: with height
        /// 128, the top moves down 64 and the height becomes 64.
        /// </summary>
        public override Rectangle Rect
        {
            get
            {
                if (isDucked)
                    return new Rectangle((int)position.X + collisionOffsetX, (int)position.Y + collisionOffsetY + (height / 2),
                        width, height / 2);
                else
                    return new Rectangle((int)position.X + collisionOffsetX, (int)position.Y + collisionOffsetY,
                        width, height);
            }
        }

        public Level Level
        {
            get { return level; }
            set { level = value; }
        }

        public int HP
        {
            get { return hp; }
            set
            {
                //Player is hit, so a lower amount of hitpoints will be inputted as value
                if (hp > value)
                {
                    // A lower value counts as a hit, and it is dropped entirely while the
                    // protection window from the last accepted hit is still open. Raising HP never
                    // goes through this check.
                    if (hitProtectionTimer < HIT_PROTECTION_DURATION)
                        return;
                    
                    // Restarting the timer opens a new 1000 ms window, which also makes Draw
                    // flicker for that long.
                    hitProtectionTimer = 0.0f;
                    game.PlaySound("hurt", 0.5f);
                }

                hp = value;

                // Healing is capped at MAX_HIT_POINTS, so 4 HP plus 3 gives 5. Any value at or
                // below zero calls Kill, which returns early on repeat calls while dying.
                if (hp >= MAX_HIT_POINTS)
                    hp = MAX_HIT_POINTS;
                else if (hp <= 0)
                {
                    Kill();
                }
            }
        }

        public int Stars
        {
            get { return stars; }

            set
            {
                stars = value;
                // Reaching 100 or more stars turns the count into one extra life: 99 + 1 becomes 0
                // stars and Lives + 1, and a jump from 98 to 103 also resets to 0.
                if (stars >= 100)
                {
                    stars = 0;
                    Lives++;
                }
            }
        }

        public int Lives
        {
            get { return lives; }
            set
            {
                lives = value;
            }
        }

        /// <summary>
        /// Upper bound enforced by the HP setter; it is a public field, so raising it lets later
        /// heals go higher.
        /// </summary>
        public int MAX_HIT_POINTS = 5;

        /// <summary>
        /// When false, Update skips GetInput. xDirection and isJumping then stay cleared, while
        /// isPressingUp, isPressingDown, isAccelerating and isShooting keep their last values. Kill
        /// sets this to false.
        /// </summary>
        public bool Controllable { get; set; }
        public bool CanShoot { get; set; }
        public bool CanDuck { get; set; }

        protected PlatformerGame game;

        /// <summary>
        /// Starts at the origin with a 64 by 128 box; health and weapons are not set up until Init
        /// is called.
        /// </summary>
        public Player(Level level, PlatformerGame game)
            : base(Vector2.Zero, 64, 128, level)
        {
            this.game = game;
            this.prevKbState = Keyboard.GetState();
        }

        /// <summary>
        /// Resets the per-life state and rebuilds the weapon list. Position, lives, stars and the
        /// carry state are left as they were.
        /// </summary>
        public void Init()
        {
            velocity = Vector2.Zero;
            HP = 3;
            facingDirection = 1;
            isDying = false;
            Controllable = true;
            dyingRotation = 0.0f;
            isBouncing = false;
            isBoosting = false;

            LoadWeapons();
        }

        /// <summary>
        /// Creates an empty list and selects index 0. Subclasses override this to add weapons;
        /// Shoot and CurrentWeapon need an entry at currentWeaponIndex whenever CanShoot is true.
        /// </summary>
        protected virtual void LoadWeapons()
        {
            weapons = new List<Weapon>();
            currentWeaponIndex = 0;
        }

        public override void Update(GameTime gameTime)
        {
            wasDucked = isDucked;

            if(Controllable)
                GetInput(Keyboard.GetState(), GamePad.GetState(PlayerIndex.One));

            // Physics stops once dying, so the body stays where Kill was triggered, while
            // UpdateAnimations still switches to dieAnimation.
            if(!isDying)
                ApplyPhysics(gameTime);

            if(CanShoot)
                Shoot(gameTime);

            UpdateAnimations(gameTime);

            if (isCarrying)
            {
                // Releasing A throws the carried sprite with force equal to the run speed plus
                // 200. Running right at 300 gives 500, standing still gives 200, and running left
                // at -300 gives -100.
                if (!Keyboard.GetState().IsKeyDown(Keys.A))
                {
                    if (carriedSprite is ThrowableSprite)
                    {
                        ((ThrowableSprite)carriedSprite).Throw(velocity.X + 200.0f, facingDirection);
                        isCarrying = false;
                        carriedSprite = null;
                    }
                }
            }

            float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Hit protection is counted in milliseconds, in the same unit as
            // HIT_PROTECTION_DURATION, and it keeps growing after the window ends.
            hitProtectionTimer += elapsed;

            if (isDying)
            {
                // The tilt grows faster the larger it already is, and it stops once past a quarter
                // turn. At 16.7 ms frames, the first step adds about 0.0067 rad.
                if (dyingRotation < (MathHelper.PiOver2))
                    dyingRotation += elapsed / 500.0f * (0.2f + dyingRotation);
            }

            // These clears make direction, jump and boost single-frame signals that are true next
            // frame only if GetInput or a boost call sets them again. previousXDirection keeps
            // this frame's direction for the turn check in ApplyPhysics.
            previousXDirection = xDirection;
            xDirection = 0;
            isJumping = false;
            isBoosting = false;
        }

        /// <summary>
        /// Right is tested after Left, so holding both moves right. facingDirection only changes
        /// while a direction is held, so the sprite keeps its last facing when idle.
        /// </summary>
        private void GetInput(KeyboardState kbState, GamePadState gamePadState)
        {
            // Input direction
            if (kbState.IsKeyDown(Keys.Left) || gamePadState.IsButtonDown(Buttons.DPadLeft))
                xDirection = -1;
            if (kbState.IsKeyDown(Keys.Right) || gamePadState.IsButtonDown(Buttons.DPadRight))
                xDirection = 1;
            if (xDirection != 0)
                facingDirection = xDirection;

            isAccelerating = kbState.IsKeyDown(CONTROL_ACCELERATE) || gamePadState.IsButtonDown(Buttons.X);
            isJumping = kbState.IsKeyDown(CONTROL_JUMP) || gamePadState.IsButtonDown(Buttons.A);
            isPressingDown = kbState.IsKeyDown(Keys.Down) || gamePadState.IsButtonDown(Buttons.DPadDown);
            isPressingUp = kbState.IsKeyDown(Keys.Up) || gamePadState.IsButtonDown(Buttons.DPadUp);
            isShooting = kbState.IsKeyDown(CONTROL_SHOOT) || gamePadState.IsButtonDown(Buttons.RightTrigger);
        }

        /// <summary>
        /// Runs one step in a fixed order: input acceleration and gravity; then the jump, spring
        /// board, bounce and ladder overrides; then drag, speed cap, movement, rounding and
        /// collisions; and finally cleanup based on how far the player really moved. Later steps
        /// overwrite earlier ones; for example, a ladder discards the jump result.
        /// </summary>
        private void ApplyPhysics(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            Vector2 previousPosition = position;

            // Don't accelerate when we're NOT trying to go left/right..
            if (xDirection != 0)
                velocity.X += xDirection * acceleration * elapsed;

            // Gravity adds 4500 per second, so at 60 frames per second a fall gains 75 per frame
            // and reaches the 1200 cap after 16 frames.
            velocity.Y = MathHelper.Clamp(velocity.Y + GRAVITY_ACCELERATION * elapsed, -MAX_FALL_SPEED, MAX_FALL_SPEED);

            if (isSwimming)
            {
                // In water, the vertical speed just updated is clamped again to ±100, which keeps
                // sinking and rising slow.
                velocity.Y = MathHelper.Clamp(velocity.Y + GRAVITY_IN_WATER * elapsed, -MAX_WATER_ACCELERATION, MAX_WATER_ACCELERATION);                
            }

            // DoJump returns the current vertical speed unchanged unless a jump, bounce or swim
            // stroke is active; in those cases it replaces the speed.
            velocity.Y = DoJump(gameTime);

            if (isOnSpringBoard)
            {
                onSpringBoardTime += elapsed;
                // The upward push grows with both time on the board and its depth: depth 10 after
                // 0.5 s subtracts 500 from the vertical speed in that frame.
                velocity.Y -= onSpringBoardTime * springBoardDepth * 100;
            }
            else
                onSpringBoardTime = 0;

            if (isBouncing)
            {
                // A bounce is a fixed kick of -1000, or -2000 when jump is held, and it overrides
                // the DoJump result for this step.
                velocity.Y = -1000.0f;

                if (isJumping)
                    velocity.Y -= 1000.0f;

                isBouncing = false;
            }

            if (isOnLadder)
            {
                // On a ladder, gravity and momentum are discarded and only one axis moves.
                // Priority goes to up, then down, then left, then right.
                velocity = Vector2.Zero;
                if (isPressingUp)
                    velocity.Y = -CLIMBING_SPEED;
                else if (isPressingDown)
                    velocity.Y = CLIMBING_SPEED;
                else if (xDirection < 0)
                    velocity.X = -CLIMBING_SPEED;
                else if (xDirection > 0)
                    velocity.X = CLIMBING_SPEED;

                // Jumping off calls Bounce, so the next step launches with the bounce kick instead
                // of the ladder speeds.
                if (isJumping)
                {
                    isOnLadder = false;
                    Bounce();
                }
            }

            // The ramp comes after this step's velocity change. A value cut by the turn check
            // below is therefore used for one step before this clamp lifts it back to at least
            // STANDARD_ACCELERATION.
            acceleration = MathHelper.Clamp(acceleration + 2800.0f * elapsed, STANDARD_ACCELERATION, MAX_ACCELERATION);

            // Prevent the player from running faster than his top speed.            
            if (isOnGround)
                velocity.X *= GROUND_DRAG;
            else
                velocity.X *= AIR_DRAG;

            // Drag is a per-frame factor that is not scaled by elapsed time. At 60 frames per
            // second on the ground, drag alone holds speed near 364 at acceleration 4800 and about
            // 493 at 6500, both below this cap.
            velocity.X = MathHelper.Clamp(velocity.X, -MAX_SPEED, MAX_SPEED);

            position += velocity * elapsed;
            // Positions are rounded to whole pixels. A frame's movement under half a pixel is
            // lost, which then counts as not moving in the checks below: 20 per second at 60
            // frames per second is 0.33 pixels, which rounds away and zeroes velocity.X.
            position = new Vector2((float)Math.Round(position.X), (float)Math.Round(position.Y));

            // Tiles are resolved before sprites, so sprite callbacks see the position after it has
            // been pushed out of walls and floors.
            HandleCollisions();
            HandleSpriteCollisions();

            // When nothing moved the player horizontally, horizontal speed is dropped and idle
            // time builds up; after 0.5 s of it, acceleration falls back to the standard value.
            if (position.X == previousPosition.X)
            {
                velocity.X = 0;
                standingTime += elapsed;
            }
            else
                standingTime = 0;

            if (position.Y == previousPosition.Y)
            {
                velocity.Y = 0;
            }

            // Turning, or starting or stopping directional input, cuts acceleration by 20%: 6500
            // becomes 5200 for the next step.
            if (xDirection != previousXDirection)
            {
                acceleration *= 0.8f;
            }
            
            if (standingTime > 0.5)
            {
                acceleration = STANDARD_ACCELERATION;
            }

            if (CanDuck)
            {
                // Ducking needs down held, ground contact and a horizontal speed under 200 in
                // either direction; otherwise the duck ends on the same step.
                if (isPressingDown && isOnGround && (velocity.X > -200.0f && velocity.X < 200.0f))
                    isDucked = true;
                else
                    isDucked = false;
            }

            // The landing sound plays only when grounded with downward speed left after the checks
            // above, and never on a platform. isOnPlatform is cleared right after, so whatever
            // sets it must set it again before each step.
            if (isOnGround && velocity.Y > 0 && !isOnPlatform)
                game.PlaySound("landing", 0.5f);

            isOnPlatform = false;
        }

        /// <summary>
        /// Full-strength form used by ApplyPhysics.
        /// </summary>
        private float DoJump(GameTime gameTime)
        {
            return DoJump(gameTime, 1);
        }

        /// <summary>
        /// Computes this step's vertical speed from the jump state and returns it multiplied by
        /// speed. jumpTime is the shared clock, and wasJumping lets a jump start only on a fresh
        /// press.
        /// </summary>
        private float DoJump(GameTime gameTime, int speed)
        {
            float result = velocity.Y;

            if (isJumping || isBouncing)
            {
                isDucked = false;
                if (isSwimming)
                {
                    // While swimming, each held jump frame sets a small upward speed scaled by
                    // frame time, about -250 at 60 frames per second, unless the jump curve below
                    // replaces it.
                    result = WATER_RAISE_VELOCITY * (float)gameTime.ElapsedGameTime.TotalSeconds;
                }

                // Begin or continue a jump
                if (!wasJumping && isOnGround || jumpTime > 0.0f || isBouncing)
                {
                    // A fresh press on the ground starts the clock and plays the sound. A held key
                    // keeps the clock running only while jumpTime is above zero, and a bounce
                    // advances the clock even in the air.
                    if (!wasJumping && isOnGround)
                        game.PlaySound("jump", 0.5f);

                    jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                }

                // The curve starts near full launch speed and eases to zero at MAX_JUMP_TIME.
                // After one 1/60 s frame, the ratio is about 0.026 and its 0.3 power about 0.33,
                // giving about -1330. At 0.32 s the result is about -376.
                if (0.0f < jumpTime && jumpTime <= MAX_JUMP_TIME)
                {
                    // Reduce velocity each frame

                    // Alternative math: Do exponential decay by factoring
                    // in elapsed seconds since the start of the jump:
                    // Velocity(y) = (Initial Velocity) * (1 - (Elapsed Jump Time / Full Jump Time))^ExponentialDecay

                    result = JUMP_LAUNCH_VELOCITY * (1.0f - (float)Math.Pow(jumpTime / MAX_JUMP_TIME, 0.3f));
                }
                else
                {
                    // Reached the apex of the jump
                    jumpTime = 0.0f;
                    isBouncing = false;
                }
            }
            else
            {
                // Continues not jumping OR cancels a jump in progress
                jumpTime = 0.0f;
                
            }

            // Stored before Update clears isJumping, so the next step can tell a held key from a
            // new press.
            wasJumping = isJumping;


            return result * speed;
        }

        /// <summary>
        /// Scans every tile cell the box touches and resolves overlaps one tile at a time,
        /// re-reading the box after each push. The span uses floor for left/top and ceiling minus
        /// one for right/bottom, because Right and Bottom lie one past the last covered pixel. For
        /// example, with a tile size of 64, a box from x = 130 to 194 spans tiles 2 and 3.
        /// </summary>
        private void HandleCollisions()
        {
            // Get the player's bounding rectangle and find neighboring tiles.
            Rectangle bounds = Rect;
            int leftTile = (int)Math.Floor((float)bounds.Left / (float)PlatformerGame.Tilesize);
            int rightTile = (int)Math.Ceiling(((float)bounds.Right / (float)PlatformerGame.Tilesize)) - 1;
            int topTile = (int)Math.Floor((float)bounds.Top / (float)PlatformerGame.Tilesize);
            int bottomTile = (int)Math.Ceiling(((float)bounds.Bottom / (float)PlatformerGame.Tilesize)) - 1;

            // Ground contact starts from Standing rather than false, and swimming is recomputed
            // from the water tiles found in this pass.
            isOnGround = Standing;
            isSwimming = false;

            // For each potentially colliding tile
            for (int y = topTile; y <= bottomTile; ++y)
            {
                for (int x = leftTile; x <= rightTile; ++x)
                {
                    // If this tile is collidable,
                    int layer;
                    // The layer from this lookup is only passed on to OnBlockCollision.
                    int collision = level.GetCollision(x, y, out layer);
                    if (collision != (int)CollisionType.PASSABLE)
                    {
                        // Determine collision depth (with direction) and magnitude.
                        Rectangle tileBounds = new Rectangle(x * PlatformerGame.Tilesize, y * PlatformerGame.Tilesize, PlatformerGame.Tilesize, PlatformerGame.Tilesize);
                        Vector2 depth = bounds.GetIntersectionDepth(tileBounds);
                        int playerSide = Collides(tileBounds);

                        // Only tile types other than IMPASSABLE reach the override, and its return
                        // value is the type used by every check below for this tile.
                        if (collision != (int)CollisionType.IMPASSABLE)
                            collision = OnBlockCollision(x, y, collision, playerSide, depth, layer);

                        if (depth != Vector2.Zero)
                        {
                            float absDepthX = Math.Abs(depth.X);

                            // Water
                            if (collision == (int)CollisionType.WATER)
                                isSwimming = true;

                            if (collision == (int)CollisionType.IMPASSABLE || collision == (int)CollisionType.DEADLY)
                            {
                                // A solid or deadly tile counts as ground only on a TOP contact
                                // while moving down, so rising into a tile does not land.
                                if (playerSide == (int)PlayerSide.TOP && velocity.Y > 0)
                                    isOnGround = true;
                            }
                            if(collision == (int)CollisionType.SLOPE_LEFT && !isJumping) {
                                // The surface height comes from how far position.X + 55 reaches
                                // into the tile, clamped to the tile size, and the player is
                                // pushed down by the remainder. With tile size 64, tile x = 3 and
                                // position.X = 160, h = 23 and position.Y grows by 41.
                                float h = position.X + 55 - x * PlatformerGame.Tilesize;
                                h = MathHelper.Clamp(h, 0, PlatformerGame.Tilesize);
                                int newY = (int)(PlatformerGame.Tilesize - h);
                                position.Y += newY;
                                isOnGround = true;
                            } else if(collision == (int)CollisionType.SLOPE_RIGHT && !isJumping) {
                                // The mirrored slope uses position.X + 10 and adds h itself: with
                                // tile x = 3 and position.X = 200, h = 18 and position.Y grows by
                                // 18.
                                float h = position.X + 10 - x * PlatformerGame.Tilesize;
                                h = MathHelper.Clamp(h, 0, PlatformerGame.Tilesize);
                                int newY = (int)(h);
                                position.Y += newY;
                                isOnGround = true;
                            }

                            // Ladders
                            if (collision == (int)CollisionType.LADDER)
                            {
                                // A ladder tile only takes hold of the player when climbing is
                                // already under way or up or down is held; walking past it with
                                // neither key does nothing.
                                if (isOnLadder || isPressingDown || isPressingUp ||
                                    (isOnLadder && xDirection != 0))
                                {
                                    isOnLadder = true;
                                }
                            }

                            // The player is pushed down from a ceiling only when the horizontal
                            // overlap exceeds 9. Brushing a corner leaves the jump running, while
                            // a real hit clears jumpTime and the bounce.
                            if (collision == (int)CollisionType.IMPASSABLE && playerSide == (int)PlayerSide.BOTTOM && absDepthX > 9.0f)
                            {
                                position = new Vector2(position.X, position.Y + depth.Y);

                                // Perform further collisions with the new bounds.
                                bounds = Rect;

                                jumpTime = 0.0f;
                                isBouncing = false;
                            }

                            if(isOnGround)
                            {
                                // Every overlapping tile processed while isOnGround is true snaps
                                // the player vertically by that tile's depth and ends climbing.
                                // Because isOnGround can come from Standing or an earlier tile,
                                // later tiles in the pass are snapped against too.
                                position = new Vector2(position.X, position.Y + depth.Y);

                                isOnLadder = false;
                                bounds = Rect;
                            }

                            // Side contact with a solid tile pushes the player out horizontally
                            // and resets acceleration to standard, so running into a wall loses
                            // the ramp.
                            if (collision == (int)CollisionType.IMPASSABLE &&
                                (playerSide == (int)PlayerSide.LEFT || playerSide == (int)PlayerSide.RIGHT))
                            {
                                // Resolve the collision along the X axis.
                                position = new Vector2(position.X + depth.X, position.Y);
                                acceleration = STANDARD_ACCELERATION;

                                // Perform further collisions with the new bounds.
                                bounds = Rect;
                            }
                        }
                    }
                    else
                    {
                        // Any passable tile in the span clears the ladder state; a ladder tile
                        // visited later in the scan can set it again only if up or down is held.
                        isOnLadder = false;
                    }
                }
            }
        }

        private void HandleSpriteCollisions()
        {
            // Get the player's bounding rectangle.
            Rectangle bounds = Rect;

            // Count is re-read on every iteration, so sprites appended to level.Sprites during a
            // callback are also checked in this loop.
            for (int i = 0; i < level.Sprites.Count; i++)
            {
                Sprite sprite = level.Sprites[i];
                int playerSide = sprite.Collides(bounds);

                if (playerSide != (int)PlayerSide.NONE)
                {
                    // The sprite decides what a touch means; ThrowableSprite, for one, calls back
                    // into Carry.
                    sprite.OnPlayerCollision(playerSide, this);
                }
            }
        }

        /// <summary>
        /// By default the tile type comes back unchanged; subclasses can return a different type
        /// based on position, side, depth and layer.
        /// </summary>
        protected virtual int OnBlockCollision(int xpos, int ypos, int collision, int side, Vector2 depth, int layer)
        {
            return collision;
        }

        /// <summary>
        /// isBoosting is cleared at the end of every Update, so a boost call marks only the current
        /// frame.
        /// </summary>
        public void BoostLeft()
        {
            boostValue = -5000.0f;
            isBoosting = true;
        }

        public void BoostRight()
        {
            boostValue = 5000.0f;
            isBoosting = true;
        }

        private void UpdateAnimations(GameTime gameTime)
        {
            // Cleared only for a player holding still on a ladder, which freezes the climb frame.
            bool isAnimating = true;

            // When fully stopped, the switch to idle or look-up waits until the current animation
            // has completed a cycle, so the clip playing is not cut short.
            if (velocity.X == 0 && velocity.Y == 0)
            {
                // Go back to wait animation automatically
                if (animation.Repeated)
                {
                    // Look up
                    if (isPressingUp)
                        animation = lookUpAnimation;
                    else
                        animation = idleAnimation;
                }
            }
            else
            {
                // Upward motion picks the jump clip and other airborne motion the fall clip;
                // running on the ground, checked next, takes priority over both.
                if (velocity.Y < 0)
                {
                    // Jump
                    animation = jumpAnimation;
                }
                else if (!isOnGround)
                {
                    // Fall
                    animation = fallAnimation;
                }

                // Run animation
                if (velocity.X != 0 && isOnGround)
                {
                    if (isCarrying)
                        animation = carryRunningAnimation;
                    else
                        animation = runAnimation;
                    // The footstep timer wraps after more than 0.2 s of running.
                    footStepsTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                    if (footStepsTimer > 0.2f)
                    {
                        footStepsTimer = 0.0f;
                    }
                }
            }

            // Duck
            if (isDucked)
                animation = duckAnimation;

            // Duck, ladder and death are checked in that order after the motion clips, so death
            // overrides every other choice. On a ladder, the climb clip plays only while moving.
            if (isOnLadder)
            {
                animation = climbVerticalAnimation;
                isAnimating = false;
                if (velocity.Y != 0)
                {
                    animation = climbVerticalAnimation;
                    isAnimating = true;
                }
                else if (velocity.X != 0)
                {
                    animation = climbHorizontalAnimation;
                    isAnimating = true;
                }
            }

            // Dead
            if (isDying)
                animation = dieAnimation;

            if (isAnimating)
                UpdateAnimation(gameTime);
        }

        /// <summary>
        /// Also used by the ladder jump. Resetting jumpTime lets DoJump start a fresh ascent curve
        /// from the next step, even in the air.
        /// </summary>
        public void Bounce()
        {
            isBouncing = true;
            jumpTime = 0;
        }

        public void Carry(Sprite spriteToCarry)
        {
            // Picks up only while A is held and nothing is carried. Update throws as soon as A is
            // released, so pickup and throw share one button.
            if (!isCarrying && Keyboard.GetState().IsKeyDown(Keys.A))
            {
                isCarrying = true;
                carriedSprite = spriteToCarry;
                ((ThrowableSprite)spriteToCarry).Carried = true;
            }
        }

        /// <summary>
        /// With position.X = 100, the carried sprite sits at x = 135 when facing right or at 70
        /// when facing left, always 2 below the top.
        /// </summary>
        public Vector2 GetCarryPosition()
        {
            if(facingDirection > 0)
                return new Vector2(position.X + 35, position.Y + 2);
            else
                return new Vector2(position.X - 30, position.Y + 2);
        }

        /// <summary>
        /// shootTimer counts milliseconds while CanShoot is set. Every trigger, fired or empty,
        /// restarts it, so the empty click is limited by the same Cooldown.
        /// </summary>
        private void Shoot(GameTime gameTime)
        {
            shootTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            if (isShooting && shootTimer > weapons[currentWeaponIndex].Cooldown)
            {
                Weapon weapon = weapons[currentWeaponIndex];

                if(weapon.Ammo > 0)
                {
                    weapon.Ammo--;
                    // The bullet starts 75 to the right when facing right and at position.X when
                    // facing left. It starts lower when ducked (60 instead of 32) to match the
                    // shorter box.
                    float posX = facingDirection > 0 ? position.X + 75 : position.X;
                    float posY = isDucked ? position.Y + 60 : position.Y + 32;

                    level.Sprites.Add(weapon.GetBulletInstance(new Vector2(posX, posY), new Vector2(facingDirection, 0)));

                    game.PlaySound("gunshot", 0.7f);
                }
                else
                {
                    game.PlaySound("gun_empty", 1.0f);
                }

                shootTimer = 0.0f;
            }
        }

        /// <summary>
        /// Runs at most once per life, because repeat calls while dying return early; Lives
        /// therefore drops by exactly one before level.Cancel is called.
        /// </summary>
        public void Kill()
        {
            if (isDying)
                return;

            if (isFallingIntoDeath)
            {
                game.PlaySound("falling_into_death", 0.5f);                
            }

            isDying = true;
            Controllable = false;
            Lives--;

            level.Cancel();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            bool flip = facingDirection < 0;

            Color color = Color.White;
            // During hit protection the tint alternates between white and black on every Draw
            // call, giving a per-frame flicker.
            if (hitProtectionTimer < HIT_PROTECTION_DURATION)
            {
                color = hitProtectionFlashing ? Color.White : Color.Black;
                hitProtectionFlashing = !hitProtectionFlashing;
            }

            // Rotation is always 0 here; facing left mirrors the texture.
            animation.Draw(spriteBatch, new Vector2(position.X, position.Y), color, 0.0f, Vector2.Zero, 1.0f, flip ? SpriteEffects.FlipHorizontally : SpriteEffects.None, 1.0f);
        }
    }
}
