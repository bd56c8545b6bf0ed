/*
 * A 64 by 64 pickup that plays its animation each frame and draws itself unflipped. Its
 * PowerupType is stored, but touching the player has no effect in this class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace PlatformerEngine
{
    public class Powerup : Sprite
    {
        public enum PowerupType
        {
            HP
        };

        private PowerupType type;

        public Powerup(PowerupType type, Vector2 position, Level level)
            : base(position, 64, 64, level)
        {
            this.type = type;
        }

        /// <summary>
        /// Empty, so contact with the player changes nothing.
        /// </summary>
        public override void OnPlayerCollision(int collision, Player player)
        {
            
        }

        public override void Update(GameTime gameTime)
        {
            UpdateAnimation(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            animation.Draw(spriteBatch, position, Color.White, false);
        }
    }
}
