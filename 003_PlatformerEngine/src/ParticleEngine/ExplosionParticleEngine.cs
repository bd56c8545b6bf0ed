/*
 * Particle engine for bursts: each particle starts at the emitter, drifts in a random direction
 * and fades out over its life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine.ParticleEngine
{
    public class ExplosionParticleEngine : ParticleEngine
    {


        public ExplosionParticleEngine(Texture2D texture, int frameCount, int frameWidth, int frameHeight, Vector2 location) : base(texture, frameCount, frameWidth, frameHeight, location)
        {

        }

        public ExplosionParticleEngine(Texture2D texture, Vector2 location)
            : base(texture,1,texture.Width,texture.Height,location)
        {

        }


        protected override Particle GenerateNewParticle()
        {
            // Picks a random frame from a horizontal strip of frames, each frameWidth wide.
            int frame = random.Next(frameCount);
            Rectangle sourceRect = new Rectangle(frame * frameWidth, 0, frameWidth, frameHeight);
            Vector2 position = EmitterLocation;
            // Each velocity component is uniform in [-1, 1) px per update, so particles spread out
            // on all sides.
            Vector2 velocity = new Vector2(1f * (float)(random.NextDouble() * 2 - 1), 1f * (float)(random.NextDouble() * 2 - 1));

            float angle = 0;
            float angularVelocity = 0.01f * (float)(random.NextDouble() * 2 - 1);

            Color color = Color.White;
            float size = 1;

            // Lifetime is 50 to 89 updates, so the particles vanish at staggered times.
            int ttl = 50 + random.Next(40);

            return new Particle(texture, position, sourceRect, velocity, angle, angularVelocity, color, size, ttl,true);
        }

    }
}
