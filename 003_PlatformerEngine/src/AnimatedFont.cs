/*
 * Animates a string letter by letter. Each character starts at one point, flies toward its own
 * slot along a row and grows to a target scale, and once it arrives it turns by small random
 * steps. After an optional delay it then scatters. The constructor precomputes one unit direction
 * per letter. Update advances per-letter timers that start at staggered times, and Draw renders
 * each letter with an outline at its own position and scale.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PlatformerEngine
{
	public class AnimatedFont : Sprite
	{
		SpriteFont font;
		char[] letters;
		float[] scaleValues;
		Vector2[] positionValues;
		float[] rotationValues;
		float[] startTimers;
		Vector2[] directions;
		Color color;
		
		Vector2 initPosition;
		Vector2 targetPosition;
		float targetScale;
		float disappear;
		
		public AnimatedFont (SpriteFont font, string text, Color color, Vector2 initPosition, Vector2 targetPosition, float targetScale, float disappear, Level level) : base(initPosition,0,0,level)
		{
			this.font = font;
			this.color = color;
			this.initPosition = initPosition;
			this.targetPosition = targetPosition;
			this.targetScale = targetScale;
			this.disappear = disappear;
			
			this.letters = text.ToCharArray();
			this.scaleValues = new float[letters.Length];
			positionValues = new Vector2[letters.Length];
			rotationValues = new float[letters.Length];
			startTimers = new float[letters.Length];
			directions = new Vector2[letters.Length];
			
			for (int i = 0; i < letters.Length; i++) 
			{
				positionValues[i] = initPosition;
				// Each letter aims 50 pixels further right than the one before, so letter 2 heads
				// for targetPosition.X + 100 at targetPosition.Y.
				directions[i] = new Vector2(targetPosition.X + i * 50, targetPosition.Y) - initPosition;
				directions[i].Normalize();
			}
		}
		
		public override void Update (GameTime gameTime)
		{
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			for (int i = 0; i < letters.Length; i++) 
			{
				startTimers[i] += elapsed;
				
				// Letter i waits i * 0.05 seconds before it starts, so the fourth letter (i = 3)
				// begins after 0.15 s.
				if(startTimers[i] > i * 0.05)
				{
					if(scaleValues[i] < targetScale)
						scaleValues[i] += elapsed * 10;
					
					// A letter keeps flying only while its Y is greater than the target's, that
					// is, below it on screen. After that its rotation steps by -1, 0 or +1 radian
					// per second of elapsed time.
					if(positionValues[i].Y > targetPosition.Y)
					{
						positionValues[i] += 700 * directions[i] * elapsed;
					}
					else
					{
						rotationValues[i] += level.Random.Next(-1,2) * elapsed;
					}

					if(disappear != 0 && startTimers[i] > i * 0.05 + disappear)
					{
						// Spreads the letters over -1 to just under 1. With 4 letters, i = 0, 1,
						// 2, 3 give -1, -0.5, 0 and 0.5, so earlier letters scatter up-left and
						// later ones down-right.
						float direction = (float)(i / (letters.Length / 2.0)) - 1;

						directions[i] = new Vector2(direction, direction);
						// The letter whose value works out to exactly zero would not move, so it
						// is sent straight up instead.
						if(directions[i] == Vector2.Zero)
							directions[i] = new Vector2(0, -1);
							
						positionValues[i] += 1000 * directions[i] * elapsed;
					}
				}
			}
		}
		
		public override void Draw (SpriteBatch spriteBatch)
		{
			for (int i = 0; i < letters.Length; i++) 
			{
				FontHelper.DrawStringWithOutline(
					spriteBatch,font, 
					letters[i].ToString(),
					positionValues[i],Color.Black, 
					color, 0, Vector2.Zero, 
					scaleValues[i], 
					SpriteEffects.None,
					3);
			}
		}
	}
}
