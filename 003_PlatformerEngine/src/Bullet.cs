/*
 * A projectile that moves along its direction and, on reaching a solid tile or hitting another
 * BasicSprite, marks itself dying and spawns impact particles. The three constructors differ only
 * in how the Animation is built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PlatformerEngine
{
    public class Bullet : BasicSprite
    {
        public Bullet(Texture2D texture, Point framePos, int frameWidth, int frameHeight, Vector2 position, Level level) : 
            base(position, frameWidth, frameHeight, new Animation(texture, framePos, frameWidth, frameHeight), level)
        {

        }

        public Bullet(Texture2D texture, int frameCount, int frameStart, int frameWidth, int frameHeight, Vector2 position, Level level) :
            base(position, frameWidth, frameHeight, new Animation(texture, frameCount, frameStart, frameWidth, frameHeight), level)
        {

        }

        public Bullet(Animation animation, int width, int height, Vector2 position, Level level) :
            base(position, width, height, animation, level)
        {

        }

        public override void Update(GameTime gameTime)
        {
            // Milliseconds, so the velocity below scales with frame time; the displacement per
            // frame is direction × MovingSpeed × dt² / 1000. At dt 16 ms and MovingSpeed 10, the
            // velocity is 160 and the move is 2.56 pixels before rounding.
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // Horizontal movement wins: if both flags are set, only the X velocity is updated.
            if (MovingHorizontally)
                velocity.X = direction.X * deltaTime * MovingSpeed;
            else if (MovingVertically)
                velocity.Y = direction.Y * deltaTime * MovingSpeed;

            position += velocity * (deltaTime / 1000); //change into sec

            position = new Vector2((float)Math.Round(position.X), (float)Math.Round(position.Y));

            // Tests only the tile under the bullet's position point, with the int cast truncating
            // toward zero.
            int collision = level.GetCollision((int)(position.X / PlatformerGame.Tilesize), (int)(position.Y / PlatformerGame.Tilesize));
            if (collision == Blocks.Solid)
            {
                isDying = true;
                // Particles appear only if the level has registered an engine named "impact".
                if (level.ParticleEngines.ContainsKey("impact"))
                    level.ParticleEngines["impact"].GenerateParticles(10, position);
            }
        }

        public override void OnSpriteCollision(int collision, Sprite otherSprite)
        {
            // Any BasicSprite loses one HP per hit, whatever the side of the contact; other
            // sprites are left untouched.
            if (otherSprite is BasicSprite)
            {
                ((BasicSprite)otherSprite).HP -= 1;

                // The target's dying sound plays on every hit, not only when its HP reaches zero.
                string sound = ((BasicSprite)otherSprite).DyingSoundEffect;
                if (sound != null)
                    level.game.PlaySound(sound, 1);

                isDying = true;
                if (level.ParticleEngines.ContainsKey("impact"))
                    level.ParticleEngines["impact"].GenerateParticles(10, position);
            }
        }


        public Bullet Clone()
        {
            // A shallow copy: value fields such as position and velocity are copied, and reference
            // fields are shared with the original.
            return (Bullet)this.MemberwiseClone();
        }
    }
}
