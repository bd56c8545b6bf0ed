/*
 * Base class for particle emitters. Subclasses decide how one particle starts, while the engine
 * owns the list, spawns particles in bursts or on a timer, updates them and drops expired ones.
 * GenerateParticles adds a burst at once. Start turns on timed spawning of a fixed count per
 * interval and Stop turns it off; particles already alive keep updating until they expire. Update
 * must be called each frame for particles to move and expire.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine.ParticleEngine
{
    public abstract class ParticleEngine
    {
        protected Random random;
        private List<Particle> particles;
        protected Texture2D texture;
        protected int frameCount;
        protected int frameWidth;
        protected int frameHeight;
        private int particlesPerRound;
        private bool running = false;
        /// <summary>
        /// Milliseconds between timed rounds; Start replaces this value. Until Start is called
        /// particlesPerRound is 0, so no timed particles are spawned.
        /// </summary>
        private float spawnInterval = 300;
        private float spawnTimer = 0;

        private Vector2 _emitterLocation;
        public Vector2 EmitterLocation { get { return _emitterLocation; } set { _emitterLocation = value; } }




        public ParticleEngine(Texture2D texture,int frameCount,int frameWidth,int frameHeight, Vector2 location)
        {
            EmitterLocation = location;
            this.texture = texture;
            this.frameCount = frameCount;
            this.frameWidth = frameWidth;
            this.frameHeight = frameHeight;
            particles = new List<Particle>();
            random = new Random();
        }

        /// <summary>
        /// Treats the whole texture as a single frame.
        /// </summary>
        public ParticleEngine(Texture2D texture, Vector2 location) : this(texture,1,texture.Width,texture.Height,location)
        {

        }

        public void GenerateParticles(int particleCount, Vector2 position)
        {
            // Moves the emitter as well, so later timed rounds also come from this position.
            EmitterLocation = position;
            for (int i = 0; i < particleCount; i++)
            {
                particles.Add(GenerateNewParticle());
            }
        }

        public void GenerateParticles(int particleCount)
        {
            GenerateParticles(particleCount,EmitterLocation);
        }

        public void Start(int particlesPerRound, int spawnInterval)
        {
            this.particlesPerRound = particlesPerRound;
            this.spawnInterval = spawnInterval;
            running = true;
        }

        public void Stop()
        {
            running = false;
        }

        public void Update(GameTime gameTime)
        {
            if (running)
            {
                // The frame that spawns adds no time. With a 100 ms interval at about 16.7 ms per
                // frame, the timer first exceeds 100 after 7 frames, so a round spawns on the 8th.
                if (spawnTimer > spawnInterval)
                {
                    spawnTimer = 0;
                    for (int i = 0; i < particlesPerRound; i++)
                    {
                        particles.Add(GenerateNewParticle());
                    }
                }
                else
                {
                    spawnTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                }
            }

            for(int i=0;i<particles.Count;i++)
            {
                particles[i].Update();
                // Stepping i back after RemoveAt keeps the loop from skipping the particle that
                // slid into slot i.
                if (particles[i].TTL <= 0) 
                {
                    particles.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Drawn in list order, so newer particles appear on top.
            for (int i = 0; i < particles.Count; i++) particles[i].Draw(spriteBatch);
        }

        protected abstract Particle GenerateNewParticle();
    }

}
