using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    /// <summary>
    /// These are geometry helpers used by the tile collision code.
    /// </summary>
    public static class RectangleExtensions
    {
        /// <summary>
        /// This method calculates the amount that two rectangles are overlapping. For
        /// example, if rectA is overlapping rectB by 5 pixels on the left, but only 2
        /// pixels on the right, then the result will be (-2, 0).
        /// <para>This method is useful for calculating the depth of the collision.</para>
        /// </summary>
        /// <param name="rectA">The first (A) rectangle.</param>
        /// <param name="rectB">The second (B) rectangle.</param>
        /// <returns>The amount overlap between the two rectangles.</returns>
        public static Vector2 GetIntersectionDepth(this Rectangle rectA, Rectangle rectB)
        {
            // Calculate half sizes.
            float halfWidthA = rectA.Width / 2.0f;
            float halfHeightA = rectA.Height / 2.0f;
            float halfWidthB = rectB.Width / 2.0f;
            float halfHeightB = rectB.Height / 2.0f;

            // Calculate centers.
            Vector2 centerA = new Vector2(rectA.Left + halfWidthA, rectA.Top + halfHeightA);
            Vector2 centerB = new Vector2(rectB.Left + halfWidthB, rectB.Top + halfHeightB);

            // Calculate current and minimum-non-intersecting distances between centers.
            float distanceX = centerA.X - centerB.X;
            float distanceY = centerA.Y - centerB.Y;
            float minDistanceX = halfWidthA + halfWidthB;
            float minDistanceY = halfHeightA + halfHeightB;

            // If we are not intersecting at all, return (0, 0).
            if (Math.Abs(distanceX) >= minDistanceX || Math.Abs(distanceY) >= minDistanceY)
                return Vector2.Zero;

            // Calculate and return intersection depths.
            float depthX = distanceX > 0 ? minDistanceX - distanceX : -minDistanceX - distanceX;
            float depthY = distanceY > 0 ? minDistanceY - distanceY : -minDistanceY - distanceY;
            return new Vector2(depthX, depthY);
        }

        public static Vector2 GetBottomCenter(this Rectangle rect)
        {
            // This is a float midpoint, so odd widths give x.5.
            return new Vector2(rect.X + (rect.Width / 2.0f), (float)rect.Bottom);
        }
    }
}
