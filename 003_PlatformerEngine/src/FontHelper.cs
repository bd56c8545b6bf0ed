/*
 * Text helpers for SpriteBatch. One fakes an outline by stamping back-colored copies offset in
 * four directions under a foreground copy; the other wraps words to a width and centers each line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace PlatformerEngine
{
    public class FontHelper
    {
        public static void DrawStringWithOutline(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, Color backColor, Color foreColor, float rotation, Vector2 origin, float scale, SpriteEffects effects, float stroke)
        {
            // Four back-colored copies, shifted by stroke left, up, right and down, at layer depth
            // 0.1; the diagonals are not covered.
            spriteBatch.DrawString(font, text, new Vector2(position.X - stroke, position.Y), backColor, rotation, origin, scale, effects, 0.1f);
            spriteBatch.DrawString(font, text, new Vector2(position.X, position.Y - stroke), backColor, rotation, origin, scale, effects, 0.1f);
            spriteBatch.DrawString(font, text, new Vector2(position.X + stroke, position.Y), backColor, rotation, origin, scale, effects, 0.1f);
            spriteBatch.DrawString(font, text, new Vector2(position.X, position.Y + stroke), backColor, rotation, origin, scale, effects, 0.1f);

            // Drawn last, so under SpriteBatch's default deferred sort, where draw order decides,
            // this copy lands on top.
            spriteBatch.DrawString(font, text, position, foreColor, rotation, origin, scale, effects, 0);
        }

        /// <summary>
        /// Draws a text that fits in a specific width.
        /// </summary>
        public static void DrawStringInBox(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, int lineWidth, float scale, Color color)
        {
            // Splits on single spaces only. Each word is appended with a trailing space, which
            // counts toward the width checks.
            string[] words = text.Split(' ');

            List<string> lines = new List<string>();
            int lineCount = 0;
            lines.Add("");

            foreach (string word in words)
            {
                float wordWidth = font.MeasureString(word).X * scale;
                float lineWidth2 = font.MeasureString(lines[lineCount]).X * scale;
                // Greedy wrap: a word that would push the line past lineWidth starts a new line,
                // and a word wider than the box is still placed whole. For example, in a 100-pixel
                // box, a 70-pixel line plus a 40-pixel word gives 110 > 100, so a new line starts.
                if (lineWidth2 + wordWidth > lineWidth)
                {
                    lineCount++;
                    lines.Add("");
                }

                lines[lineCount] += word + " ";
            }

            // The line height is taken from the height of "A", scaled.
            float fontYSpace = font.MeasureString("A").Y * scale;
            for (int i = 0; i < lines.Count; i++)
            {
                float lineWidth2 = font.MeasureString(lines[i]).X;
                // Centers each line: a 1000-pixel line in a 1250-pixel box shifts 125 pixels
                // right.
                float spaceDelta = (lineWidth - lineWidth2) / 2;

                spriteBatch.DrawString(font, lines[i], new Vector2(position.X + spaceDelta, position.Y + fontYSpace * i), color, 0, Vector2.Zero, scale, SpriteEffects.None, 1);
            }
        }
    }
}
