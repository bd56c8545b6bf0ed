/*
 * A stationary 64-by-64 sprite that finishes its level whenever the player collides with it, from
 * any side, and draws its texture untinted over its bounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    public class GoalPoint : Sprite
    {
        public GoalPoint(Texture2D texture, Vector2 position, Level level) : base(position, 64, 64, level)
        {
            this.texture = texture;
        }

        public override void OnPlayerCollision(int collision, Player player)
        {
            level.Finish();
        }

        /// <summary>
        /// Left empty because the goal neither moves nor animates between frames.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Rect, Color.White);
        }
    }
}
