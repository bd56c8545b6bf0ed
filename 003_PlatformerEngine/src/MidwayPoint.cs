/*
 * Checkpoint sprite: a stick drawn as five stacked 64 px segments, and a flag that appears once
 * the player touches it and rises to 256 px above the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    public class MidwayPoint : Sprite
    {
        const int StickHeight = 256;

        Animation stickAnimation;
        bool activated = false;

        float flagPosition = 0;

        public MidwayPoint(Vector2 position, Level level) : base(position, 64, 64, level) {
        }

       public override void OnPlayerCollision(int collision, Player player)
        {

            // Stays true after the first touch; later collisions change nothing.
            activated = true;

        }

       public override void Update(GameTime gameTime)
        {

            if (activated)
            {
                // At 700 px per second the flag reaches the top in about 0.37 s; the last step may
                // overshoot slightly.
                if (flagPosition < StickHeight)
                    flagPosition += (float)gameTime.ElapsedGameTime.TotalSeconds * 700;

                UpdateAnimation(gameTime);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {      
                // Segments stack upward from position, with i = 0 at the base and i = 4 at 256 px
                // above it.
                for (int i = 0; i < 5; i++)
                    stickAnimation.Draw(spriteBatch, new Vector2(position.X, position.Y - i * 64));

                if (activated)
                    animation.Draw(spriteBatch, position - new Vector2(0, flagPosition));
    

          
        }
    }
}
