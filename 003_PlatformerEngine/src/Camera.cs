/*
 * Scrolls the view to keep the player inside a screen dead zone. Update picks a new target offset
 * only when the player's screen position leaves the zone. It clamps that target so the view stays
 * inside the level, then eases the current offset toward it. GetMatrix turns the offset into a
 * translation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace PlatformerEngine
{
    public class Camera
    {
        public Vector2 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        /// <summary>
        /// Offset the camera eases toward. It keeps its last value while the player stays inside
        /// the zone, and is clamped between minus (level size minus screen size) and 0 on each
        /// axis.
        /// </summary>
        private Vector2 targetPosition;
        private Vector2 position;
        /// <summary>
        /// Dead-zone edges in screen pixels: left at about 37% of the width, right at half, top at
        /// about 22% and bottom at about 56% of the height.
        /// </summary>
        private int ScrollPosXLeft = (int)(PlatformerGame.Width / 2.67);
        private int ScrollPosXRight = PlatformerGame.Width / 2;
        private int ScrollPosYUp = (int)(PlatformerGame.Height / 4.5);
        private int ScrollPosYDown = (int)(PlatformerGame.Height / 1.8);
        private Level level;

        public Camera(Level level)
        {
            this.level = level;
            position = new Vector2(1, 1);
        }

        public void Update(GameTime gameTime)
        {
            // The position is a scroll offset, zero or negative once clamped, so adding it to a
            // world position gives screen coordinates.
            Vector2 playerCamPos = level.player.Position + position; //where the player is on the screen

            //X position
            if (playerCamPos.X > ScrollPosXRight)
                targetPosition.X = MathHelper.Clamp(-level.player.Position.X + ScrollPosXRight, -level.sizeX * PlatformerGame.Tilesize + PlatformerGame.Width, 0);
            else if (playerCamPos.X < ScrollPosXLeft)
                targetPosition.X = MathHelper.Clamp(-level.player.Position.X + ScrollPosXLeft, -level.sizeX * PlatformerGame.Tilesize + PlatformerGame.Width, 0);

            //Y position
            if (playerCamPos.Y > ScrollPosYDown)
                targetPosition.Y = MathHelper.Clamp(-level.player.Position.Y + ScrollPosYDown, -level.sizeY * PlatformerGame.Tilesize + PlatformerGame.Height, 0);
            else if (playerCamPos.Y < ScrollPosYUp)
                targetPosition.Y = MathHelper.Clamp(-level.player.Position.Y + ScrollPosYUp, -level.sizeY * PlatformerGame.Tilesize + PlatformerGame.Height, 0);

            // Moves twice the remaining gap per second, so the camera slows as it nears the
            // target; a 100-pixel gap at 1/60 s moves about 3.3 pixels.
            Vector2 positionDelta = new Vector2(targetPosition.X - position.X, targetPosition.Y - position.Y) * 2;

            position += positionDelta * (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Rounds to whole pixels, so movement ends once a frame's step is under half a pixel,
            // which is a gap under 15 pixels at 60 frames per second.
            position = new Vector2((float)Math.Round(position.X), (float)Math.Round(position.Y));
        }

        public Matrix GetMatrix()
        {
            return Matrix.CreateTranslation(new Vector3(position, 0));
        }
    }
}
