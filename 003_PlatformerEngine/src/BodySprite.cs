/*
 * Builds a character out of separate pieces cut from one sprite sheet, each moved by a small
 * looping animation. The constructor creates every BodyPart with a sheet cell, an offset from the
 * sprite position, a rotation and a pivot. It gives each part a keyed set of BodyAnimations,
 * chains some parts to a SubPart and starts them all on "run". Each frame, BodySprite.Update runs
 * the base sprite update and then each top-level part, which advances its own animation and then
 * its sub-part's. Draw places every piece relative to the sprite's position and mirrors it while
 * the sprite moves right.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlatformerEngine
{
    public class BodySprite : BasicSprite
    {
        /// <summary>
        /// Holds only top-level parts. Sub-parts are reached through their parent's SubPart, so
        /// they are updated, drawn and given animations only through that parent.
        /// </summary>
        private List<BodyPart> bodyParts;
        private Texture2D texture;

        private class BodyPart
        {
            public Vector2 position;
            public Vector2 origin;
            public float rotation;
            /// <summary>
            /// Extra X pixels added to the draw position only while the sprite moves right, so the
            /// mirrored piece lines up. It is zero unless passed to the longer constructor.
            /// </summary>
            private int flipOffset;
            public Rectangle sourceRect;

            /// <summary>
            /// Must be set by SetAnimation before Update runs, since Update reads its States
            /// without a null check.
            /// </summary>
            private BodyAnimation currentAnimation;
            private int currentState;
            /// <summary>
            /// Seconds spent in the current state; going past 0.5 moves to the next state.
            /// </summary>
            private float nextStateTimer;

            private BodySprite sprite;
            public BodyPart SubPart { get; set; }
            public Dictionary<string, BodyAnimation> Animations { get; set; }

            public BodyPart(Rectangle sourceRect, Vector2 position, float rotation, Vector2 origin, BodySprite sprite) : this(sourceRect, position, rotation, origin, 0, sprite)
            {
            }
            public BodyPart(Rectangle sourceRect, Vector2 position, float rotation, Vector2 origin, int flipOffset, BodySprite sprite)
            {
                this.origin = origin;
                this.sourceRect = sourceRect;
                this.position = position;
                this.rotation = rotation;
                this.flipOffset = flipOffset;
                this.sprite = sprite;
                Animations = new Dictionary<string, BodyAnimation>();
            }

            public void SetAnimation(string name)
            {
                // The name must exist in this part's Animations, or the dictionary indexer throws
                // KeyNotFoundException. The state index and timer carry over from the previous
                // animation.
                currentAnimation = Animations[name];
            }

            public void Update(GameTime gameTime)
            {
                float timeDelta = (float)gameTime.ElapsedGameTime.TotalSeconds;
                // An animation with no states leaves the part still, and its sub-part is then not
                // updated either. This is how the "idle" entries and the empty "run" entries of
                // back and frontHand hold their pose.
                if (currentAnimation.States.Count > 0)
                {
                    nextStateTimer += timeDelta;
                    // The timer goes back to zero rather than being reduced by 0.5, so the
                    // overshoot from the frame is dropped.
                    if (nextStateTimer > 0.5f)
                    {
                        nextStateTimer = 0;
                        currentState++;
                        if (currentState >= currentAnimation.States.Count)
                            currentState = 0;
                    }
                    // The previous state wraps to the last one, so state 0 is entered from the
                    // final state.
                    int oldState = currentState - 1;
                    if (oldState < 0)
                        oldState = currentAnimation.States.Count - 1;


                    // State values are used only as differences: the part moves at ten times the
                    // gap between the current and previous state per second. For frontArm1, the
                    // states 0.8 and 0.7 give +0.1 rad, so it turns at 1 rad/s for half a second
                    // (+0.5 rad), then at -0.1 rad back. Two-state animations therefore swing to
                    // and fro.
                    var delta = currentAnimation.States[currentState] - currentAnimation.States[oldState];
                    position += delta.position * timeDelta * 10;
                    rotation += delta.rotation * timeDelta * 10;
                    if (SubPart != null)
                    {
                        // The sub-part turns by its parent's rotation change, then adds its own
                        // change in its Update. Its position does not follow the parent.
                        SubPart.rotation += delta.rotation * timeDelta * 10;
                        SubPart.Update(gameTime);
                    }
                }
            }

            public void Draw(SpriteBatch spriteBatch)
            {
                // Moving right mirrors the piece, so its rotation is negated and flipOffset is
                // added to X. A velocity of exactly 0 counts as unflipped.
                SpriteEffects effect = sprite.velocity.X > 0 ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
                float rot = sprite.velocity.X > 0 ? -rotation : rotation;
                // The part's position is an offset from the sprite's current position, drawn at
                // scale 1.
                spriteBatch.Draw(sprite.texture, sprite.position + position + (sprite.velocity.X > 0 ? new Vector2(flipOffset, 0) : Vector2.Zero), sourceRect, Color.White, rot, origin, 1, effect, 0);
                if (SubPart != null)
                {
                    float subRot = sprite.velocity.X > 0 ? -SubPart.rotation : SubPart.rotation;
                    // Sub-part is drawn about its own origin.
                    spriteBatch.Draw(sprite.texture, sprite.position + SubPart.position + (sprite.velocity.X > 0 ? new Vector2(SubPart.flipOffset, 0) : Vector2.Zero), SubPart.sourceRect, Color.White, subRot, SubPart.origin, 1, effect, 0);
                }
            }
        }

        private class BodyAnimation
        {
            public List<State> States { get; set; }
            public BodyAnimation()
            {
                States = new List<State>();
            }
        }

        /// <summary>
        /// One step of an animation: an offset and a rotation.
        /// </summary>
        private class State
        {
            public Vector2 position;
            public float rotation;

            public State(Vector2 position, float rotation)
            {
                this.position = position;
                this.rotation = rotation;
            }

            /// <summary>
            /// Component-wise difference, used by BodyPart.Update to get the change between two
            /// neighbouring states.
            /// </summary>
            public static State operator -(State s1, State s2)
            {
                return new State(s1.position - s2.position, s1.rotation - s2.rotation);
            }
        }

        /// <summary>
        /// Passes a null animation to the base, since this class draws its parts itself.
        /// </summary>
        public BodySprite(Vector2 position, Texture2D texture, int width, int height, Level level) : base(position, width, height, null, level)
        {
            this.texture = texture;

            // Width and height in pixels of one sheet cell; arms, heads and hats use half-width
            // cells.
            int cellSize = 64;

            BodyPart back = new BodyPart(new Rectangle(0, 0, cellSize, cellSize), new Vector2(30, 0), 0.1f, new Vector2(32, 0), 10, this);
            back.Animations.Add("idle", new BodyAnimation());
            BodyAnimation backRun = new BodyAnimation();
            back.Animations.Add("run", backRun);

            BodyPart frontHand = new BodyPart(new Rectangle(cellSize, 0, cellSize, cellSize), new Vector2(5, 50), 0, Vector2.Zero, this);
            frontHand.Animations.Add("run", new BodyAnimation());


            BodyPart frontArm1 = new BodyPart(new Rectangle(cellSize, cellSize, cellSize / 2, cellSize), new Vector2(40, 55), 0, new Vector2(16, 8), this);
            BodyAnimation frontArm1Run = new BodyAnimation();
            frontArm1Run.States.Add(new State(new Vector2(30, 55), 0.8f));
            frontArm1Run.States.Add(new State(new Vector2(30, 55), 0.7f));
            frontArm1.Animations.Add("run", frontArm1Run);

            BodyPart frontArm2 = new BodyPart(new Rectangle(cellSize, 2 * cellSize, cellSize / 2, cellSize), new Vector2(40, 85), 0, new Vector2(16, 8), this);
            BodyAnimation frontArm2Run = new BodyAnimation();
            frontArm2Run.States.Add(new State(new Vector2(35, 65), 0.5f));
            frontArm2Run.States.Add(new State(new Vector2(35, 65), 0.3f));
            frontArm2.Animations.Add("run", frontArm2Run);

            // frontArm2 is not added to bodyParts; it is updated, drawn and animated only through
            // frontArm1.
            frontArm1.SubPart = frontArm2;

            BodyPart backArm1 = new BodyPart(new Rectangle(cellSize + cellSize / 2, cellSize, cellSize / 2, cellSize), new Vector2(33, 57), 0, new Vector2(16, 8), this);
            backArm1.Animations.Add("idle", new BodyAnimation());
            BodyAnimation backArm1Run = new BodyAnimation();
            backArm1Run.States.Add(new State(new Vector2(30, 55), 0.7f));
            backArm1Run.States.Add(new State(new Vector2(30, 55), 0.8f));
            backArm1.Animations.Add("run", backArm1Run);

            BodyPart backArm2 = new BodyPart(new Rectangle(cellSize + cellSize / 2, 2 * cellSize, cellSize / 2, cellSize), new Vector2(35, 80), 1.5f, new Vector2(16, 8), this);
            BodyAnimation backArm2Run = new BodyAnimation();
            backArm2Run.States.Add(new State(new Vector2(35, 65), 0.3f));
            backArm2Run.States.Add(new State(new Vector2(35, 65), 0.4f));
            backArm2.Animations.Add("run", backArm2Run);

            backArm1.SubPart = backArm2;

            BodyPart head = new BodyPart(new Rectangle(2 * cellSize, cellSize, cellSize / 2, cellSize), new Vector2(30, 105), 0.5f, new Vector2(16, 8), 5, this);
            BodyAnimation headRun = new BodyAnimation();
            headRun.States.Add(new State(new Vector2(25, 80), 0.1f));
            headRun.States.Add(new State(new Vector2(25, 80), 0.3f));
            head.Animations.Add("run", headRun);


            BodyPart hat = new BodyPart(new Rectangle(2 * cellSize, 2 * cellSize, cellSize / 2, cellSize), new Vector2(15, 120), -0.0f, new Vector2(16, 30), 35, this);
            BodyAnimation hatRun = new BodyAnimation();
            hatRun.States.Add(new State(new Vector2(30, 80), 0));
            hatRun.States.Add(new State(new Vector2(30, 80), 0.1f));
            hat.Animations.Add("run", hatRun);

            head.SubPart = hat;

            BodyPart backHead = new BodyPart(new Rectangle(2 * cellSize + cellSize / 2, cellSize, cellSize / 2, cellSize), new Vector2(35, 100), 0, new Vector2(16, 8), 5, this);
            BodyAnimation backHeadRun = new BodyAnimation();
            backHeadRun.States.Add(new State(new Vector2(25, 80), 0.5f));
            backHeadRun.States.Add(new State(new Vector2(25, 80), 0.3f));
            backHead.Animations.Add("run", backHeadRun);

            BodyPart backHat = new BodyPart(new Rectangle(2 * cellSize + cellSize / 2, 2 * cellSize, cellSize / 2, cellSize), new Vector2(10, 116), -1.5f, new Vector2(16, 30), 50, this);
            BodyAnimation backHatRun = new BodyAnimation();
            backHatRun.States.Add(new State(new Vector2(30, 80), 0.2f));
            backHatRun.States.Add(new State(new Vector2(30, 80), 0.1f));
            backHat.Animations.Add("run", backHatRun);

            backHead.SubPart = backHat;

            BodyPart body = new BodyPart(new Rectangle(0, cellSize, cellSize, cellSize), new Vector2(20, 58), 0.2f, new Vector2(30, 0), 30, this);
            BodyAnimation bodyRun = new BodyAnimation();
            bodyRun.States.Add(new State(new Vector2(5, 80), 0));
            bodyRun.States.Add(new State(new Vector2(5, 80), 0.22f));
            body.Animations.Add("run", bodyRun);

            // The order of this list is the order in which Draw issues the pieces, each followed
            // by its sub-part.
            bodyParts = new List<BodyPart>();
            bodyParts.Add(frontArm1);
            bodyParts.Add(head);
            bodyParts.Add(back);
            bodyParts.Add(backHead);
            bodyParts.Add(frontHand);
            bodyParts.Add(body);
            bodyParts.Add(backArm1);


            // Every part and sub-part has a "run" entry, so this lookup succeeds; "idle" exists
            // only on back and backArm1.
            SetAnimation("run");

            Gravity = true;
            StayOnLedge = true;
            MovingHorizontally = true;
            MovingSpeed = 10;
        }

        /// <summary>
        /// Switches every part and its sub-part to the named animation. The name must be present in
        /// all of them, so with the parts built above only "run" is accepted.
        /// </summary>
        public void SetAnimation(string name)
        {
            foreach (BodyPart part in bodyParts)
            {
                part.SetAnimation(name);
                if (part.SubPart != null)
                    part.SubPart.SetAnimation(name);
            }
        }

        public override void Update(GameTime gameTime)
        {
            // The base update runs first, then the parts; the parts read the sprite's position and
            // velocity only in Draw.
            base.Update(gameTime);

            foreach (BodyPart part in bodyParts)
                part.Update(gameTime);
        }

        /// <summary>
        /// base.Draw is not called; all drawing comes from the parts.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            foreach (BodyPart part in bodyParts)
                part.Draw(spriteBatch);
        }
    }
}
