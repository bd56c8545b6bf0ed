/*
 * A single particle with position, rotation, tint and scale. Each Update moves it by its velocity
 * and spins it by its angular velocity per call, not per second, and counts TTL down. The owning
 * engine removes it once TTL reaches zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine.ParticleEngine
{
    public class Particle
    {

        /// <summary>
        /// Initial TTL, kept so Draw can fade by the share of life left.
        /// </summary>
        protected int startTime;

        public Texture2D Texture { get; set; }
        public Vector2 Position { get; set; }
        public Rectangle SourceRect { get; set; }
        public Vector2 Velocity { get; set; }
        public float Angle { get; set; }
        public float AngularVelocity { get; set; }
        public Color Color { get; set; }
        public float Size { get; set; }
        public int TTL { get; set; }
        public bool Fade { get; set; }

        public Particle(Texture2D texture, Vector2 position, Rectangle sourceRect, Vector2 velocity, 
                        float angle, float angularVelocity, Color color, float size, int ttl,bool fade)
        {
            Texture = texture;
            Position = position;
            SourceRect = sourceRect;
            Velocity = velocity;
            Angle = angle;
            AngularVelocity = angularVelocity;
            Color = color;
            Size = size;
            TTL = ttl;
            Fade = fade;
            startTime = ttl;
        }


        public virtual void Update()
        {
            // One tick of life is used up per call.
            TTL--;
            Position += Velocity;
            Angle += AngularVelocity;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The origin lies in the drawn frame, so the particle is centred on its position.
            Vector2 origin = new Vector2(SourceRect.Width / 2, SourceRect.Height / 2);
            // With ttl 50, after 25 updates the tint is multiplied by 0.5, halving all channels
            // including alpha.
            Color color = Fade ? Color * ((float) TTL/(float) startTime) : Color;
            spriteBatch.Draw(Texture, Position, SourceRect, color,Angle,origin,Size,SpriteEffects.None,1);
        }
    }
}
