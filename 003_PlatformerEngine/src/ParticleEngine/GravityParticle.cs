/*
 * Particle that shoots upward and then falls. It lives 50 updates without fading, easing its rise
 * over 15 updates before gravity takes over.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine.ParticleEngine
{
    public class GravityParticle : Particle
    {

        float launchVelocity;

        int jumpTime = 0;
        int maxJumpTime = 15;

        public GravityParticle(Texture2D texture, Vector2 position, Rectangle sourceRect, Vector2 velocity,
                        float angle, float angularVelocity, Color color, float size, float launchVelocity)
            : base(texture, position, sourceRect, velocity, angle, angularVelocity, color, size, 50,false)
        {
            this.launchVelocity = launchVelocity;
        }


        public override void Update()
        {
            // Velocity is a struct property, so it is copied, changed and written back.
            Vector2 velocity = Velocity;

            jumpTime++;

            // Upward speed eases from the launch speed to zero: at update 1 it is about -0.51 ×
            // launchVelocity, and at update 15 it is 0.
            if (jumpTime <= maxJumpTime)
            {
                velocity.Y = -launchVelocity*(1f-(float) Math.Pow((float)jumpTime/maxJumpTime,.25));
            }
            else
            {
                // After the rise, the fall speed grows by 0.5 px per update.
                velocity.Y += .5f;
            }

            Velocity = velocity;
            base.Update();
        }
    }

   

}
