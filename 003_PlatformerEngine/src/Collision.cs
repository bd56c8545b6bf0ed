/*
 * Records one contact: the side, as one of the NONE to RIGHT constants, and the object touched;
 * both are read-only outside the class.
 */
using Microsoft.Xna.Framework;
using System;

namespace PlatformerEngine
{
    public class Collision
    {
        public const int NONE = 0, TOP = 1, BOTTOM = 2, LEFT = 3, RIGHT = 4;
        public int Side { get; private set; }
        public GameObject Object { get; private set; }

        public Collision(int side, GameObject obj)
        {
            this.Side = side;
            this.Object = obj;
        }
    }
}
