/*
 * Steps through frames of a sprite sheet and keeps the source rectangle of the frame to draw. Some
 * overloads also draw a second texture through the same rectangle. The constructors choose a
 * single-row strip, a block spanning several rows, or a fixed single frame (a grid cell or an
 * explicit rectangle) that Update leaves alone. Update rebuilds rect from the current counter
 * before advancing it, so the drawn frame lags the counter by one step. Repeated turns true
 * whenever the counter wraps, and with PlayOnce set that halts advancing until Reset.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PlatformerEngine
{
	public class Animation
	{
		Texture2D texture;
		Texture2D texture2;
		public Texture2D SecondaryTexture
		{
			get { return texture2; }
			set { texture2 = value; }
		}
		
		Rectangle rect;
		int currentFrame;
		int frameCount;
		int rowCount;
		int rowIndex;
		int startFrame;
		
		int frameWidth;
		int frameHeight;
		
		bool singleFrame;
		
		bool multiRow;
		
		public int CurrentFrame { 
			get
			{
				return currentFrame;
			}
			set
			{
				currentFrame = value;
				// Treats frameCount as the number of columns and ignores rowIndex. With frameCount
				// 4, frame 6 selects column 2 of row 1.
				rect = new Rectangle(currentFrame % frameCount * frameWidth, currentFrame / frameCount * frameHeight, frameWidth, frameHeight);
			}	
		}
		
		bool repeated = false;
		public bool Repeated
		{
			get{ return repeated; }
			set{ repeated = value; }
		}
		
		
		public bool PlayOnce { get ; set; }
		public bool Reverse { get ; set; }
		
		/// <summary>
		/// Setting this to true freezes Update as for a single frame, so frames change only through
		/// CurrentFrame.
		/// </summary>
		public bool ManualLoop { set { singleFrame = value; } }
		
		public Animation (Texture2D texture, int frameCount, int startFrame, int frameWidth, int frameHeight) : this(texture, 0, frameCount, startFrame, frameWidth, frameHeight)
		{
		}

		public Animation (Texture2D texture, int rowIndex, int frameCount, int startFrame, int frameWidth, int frameHeight)
		{
			this.texture = texture;
			this.frameHeight = frameHeight;
			this.frameWidth = frameWidth;
			
			this.frameCount = frameCount;
			this.startFrame = startFrame;
			this.rowIndex = rowIndex;
			
			currentFrame = startFrame;
			rowCount = 1;
			
			// The column is currentFrame % (frameCount + startFrame). With startFrame 2 and
			// frameCount 3, frames 2 to 4 land in columns 2 to 4 of row rowIndex.
			rect = new Rectangle(currentFrame % (frameCount + startFrame) * frameWidth, rowIndex * frameHeight, frameWidth, frameHeight);
		}
		
		
		public Animation (Texture2D texture, int rowIndex, int frameCount, int rowCount, int startFrame, int frameWidth, int frameHeight, bool multiRow)
		{
			this.texture = texture;
			this.frameHeight = frameHeight;
			this.frameWidth = frameWidth;
			
			this.frameCount = frameCount;
			this.rowCount = rowCount;
			this.startFrame = startFrame;
			this.rowIndex = rowIndex;
			
			currentFrame = startFrame;
			
			// Moves down one row for every frameCount frames. With rowIndex 1 and frameCount 4,
			// frame 5 is column 5 % 4 = 1 in row 1 + 5 / 4 = 2.
			rect = new Rectangle(currentFrame % (frameCount + startFrame) * frameWidth, (rowIndex + currentFrame / frameCount) * frameHeight, frameWidth, frameHeight);

			this.multiRow = true;
		}

		public Animation (Texture2D texture, Point framePos, int frameWidth, int frameHeight)
		{
			this.texture = texture;

			rect = new Rectangle(framePos.X * frameWidth, framePos.Y * frameHeight, frameWidth, frameHeight);
			
			// Single frames never advance. Repeated starts true, so a check for a finished play
			// passes at once.
			singleFrame = true;
			repeated = true;
		}

		public Animation (Texture2D texture, Rectangle rect)
		{
			this.texture = texture;

			this.rect = rect;
			
			singleFrame = true;
			repeated = true;
		}


		public void Reset()
		{
			// Only the counter is reset. rect still shows the old frame until the next Update
			// rebuilds it.
			currentFrame = startFrame;	
			repeated = false;
		}
		
		public void Update()
		{
			if( !singleFrame && !( repeated && PlayOnce ))
			{
				if(multiRow)
					rect = new Rectangle(currentFrame % (frameCount + startFrame) * frameWidth, (rowIndex + currentFrame / frameCount) * frameHeight, frameWidth, frameHeight);
				else
					rect = new Rectangle(currentFrame % (frameCount + startFrame) * frameWidth, rowIndex * frameHeight, frameWidth, frameHeight);
				
				if(Reverse)
				{
					currentFrame--;
					// In reverse the counter runs below startFrame; with startFrame 5, frameCount
					// 3 and rowCount 1 frames 5 to 3 play, and it resets once it passes 3.
					if (currentFrame < startFrame - (frameCount * rowCount - 1))
					{
						currentFrame = startFrame;
						repeated = true;
					}
				}
				else
				{
					currentFrame++;
					// With startFrame 0, frameCount 4 and rowCount 1, the counter runs 0 to 3. At
					// 4 it returns to 0 and marks the animation as repeated.
					if (currentFrame > startFrame + (frameCount * rowCount - 1))
					{
						currentFrame = startFrame;
						repeated = true;
					}
				}
			}	
		}

		public void Draw(SpriteBatch spriteBatch, Vector2 position)
		{
			Draw(spriteBatch,position,Color.White,false);
		}
		
		public void Draw(SpriteBatch spriteBatch, Vector2 position, Color color, bool flip)
		{
			spriteBatch.Draw(texture, position, rect, color, 0, Vector2.Zero, 1, flip ? SpriteEffects.FlipHorizontally : SpriteEffects.None, 0);
			// The second texture is drawn after the first with the same rect, tint and flip, so it
			// must share the first sheet's frame layout.
			if(SecondaryTexture != null)
				spriteBatch.Draw(SecondaryTexture, position, rect, color, 0, Vector2.Zero, 1, flip ? SpriteEffects.FlipHorizontally : SpriteEffects.None, 0);
		}
		
		/// <summary>
		/// Unlike the other overloads, this one draws the primary texture only.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, Vector2 position, Color color, float rotation, Vector2 origin, SpriteEffects effects, float layerDepth)
		{
			spriteBatch.Draw(texture, position, rect, color, rotation, origin, 1, effects, layerDepth);
		}
		public void Draw(SpriteBatch spriteBatch, Vector2 position, Color color, float rotation, Vector2 origin,  float scale, SpriteEffects effects, float layerDepth)
		{
			spriteBatch.Draw(texture, position, rect, color, rotation, origin, scale, effects, layerDepth);
			if(SecondaryTexture != null)
				spriteBatch.Draw(SecondaryTexture, position, rect, color, rotation, origin, scale, effects, layerDepth);
		}
	}
}
