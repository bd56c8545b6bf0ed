/*
 * Particle engine for a trail: particles leave the emitter moving left at a fixed speed with a
 * small vertical jitter. They are drawn at one fifth size and fade over 50 updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine.ParticleEngine
{
    public class FireTrailParticleEngine : ParticleEngine
    {

        public FireTrailParticleEngine(Texture2D texture, int frameCount, int frameWidth, int frameHeight, Vector2 location) : base(texture, frameCount, frameWidth, frameHeight, location)
        {

        }

        public FireTrailParticleEngine(Texture2D texture, Vector2 location)
            : base(texture,1,texture.Width,texture.Height,location)
        {

        }


        protected override Particle GenerateNewParticle()
        {
            int frame = random.Next(frameCount);
            Rectangle sourceRect = new Rectangle(frame*frameWidth,0,frameWidth,frameHeight);
            Vector2 position = EmitterLocation;
            // X is -5 px per update. random.Next(-5, 6) yields -5 to 5, so Y runs from -0.5 to 0.5
            // in steps of 0.1.
            Vector2 velocity = new Vector2(-5, random.Next(-5,6)/10f);

            float angle = 0;
            // Spin is at most 0.01 radians per update in either direction.
            float angularVelocity = 0.01f * (float)(random.NextDouble() * 2 - 1);

            Color color = Color.White;
            float size = 0.2f;

            int ttl = 50;

            return new Particle(texture, position, sourceRect, velocity, angle, angularVelocity, color, size, ttl,true);
        }

    }
}
