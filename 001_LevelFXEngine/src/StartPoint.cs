/*
 * Marks a level's start position with a fixed 128 by 64 textured sprite labelled with the level's
 * ID, and has no per-frame behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PlatformerEngine;

namespace LevelFXEngine
{
	public class StartPoint : Sprite
	{
		string text;

		public StartPoint(Vector2 position, Level level) : base(position, 128, 64, level)
		{
			texture = level.game.Content.Load<Texture2D>("Textures/start_point");
			text = level.LevelID;
		}

		public override void Update(GameTime gameTime)
		{
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(texture, Rect, null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.8f);
			// The label sits 10 by 20 pixels inside the sprite's top-left, at 0.6 scale, with
			// layer depth 0.2 against the texture's 0.8.
			spriteBatch.DrawString(level.hudFont, text, new Vector2(position.X + 10, position.Y + 20),
								   Color.Black, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0.2f);
		}
	}
}
