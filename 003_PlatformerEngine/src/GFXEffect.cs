/*
 * An animated effect sprite that can wait a set delay before its animation starts. Every
 * constructor builds the Animation from the texture and frame layout, and Done reports the
 * animation's Repeated flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    public class GFXEffect : Sprite
    {
        private float delay, delayTimer;
        /// <summary>
        /// Reads the animation's Repeated flag; nothing in this class resets it.
        /// </summary>
        public bool Done
        {
            get
            {
                return animation.Repeated;
            }
        }

        /// <summary>
        /// The base gets the whole texture's size, not one frame's; delay stays 0, so animation
        /// starts on the first Update.
        /// </summary>
        public GFXEffect(Vector2 position, Texture2D texture, int frameCount, int frameWidth, int frameHeight)
            : base(position, texture.Width, texture.Height, null)
        {
            animation = new Animation(texture, frameCount, 0, frameWidth, frameHeight);
        }
        public GFXEffect(Vector2 position, Texture2D texture, int rowIndex, int frameCount, int startFrame, int frameWidth, int frameHeight)
            : base(position, texture.Width, texture.Height, null)
        {
            animation = new Animation(texture, rowIndex, frameCount, startFrame, frameWidth, frameHeight);
        }

        /// <summary>
        /// The delay is in milliseconds, matching how Update counts it.
        /// </summary>
        public GFXEffect(Vector2 position, Texture2D texture, int frameCount, int frameWidth, int frameHeight, float delay)
            : base(position, texture.Width, texture.Height, null)
        {
            animation = new Animation(texture, frameCount, 0, frameWidth, frameHeight);
            this.delay = delay;
        }
        public GFXEffect(Vector2 position, Texture2D texture, int rowIndex, int frameCount, int startFrame, int frameWidth, int frameHeight, float delay)
            : base(position, texture.Width, texture.Height, null)
        {
            animation = new Animation(texture, rowIndex, frameCount, startFrame, frameWidth, frameHeight);
            this.delay = delay;
        }

        public override void Update(GameTime gameTime)
        {
            if (delayTimer < delay)
                delayTimer += gameTime.ElapsedGameTime.Milliseconds;
            else
                UpdateAnimation(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            animation.Draw(spriteBatch, position, Color.White, false);
        }
    }
}
