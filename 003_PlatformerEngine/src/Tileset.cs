/*
 * Holds a texture together with a tile size and an offset, all given to the constructor and
 * replaceable through the public properties; the class itself does no slicing or drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    public class Tileset
    {
        private Texture2D texture;
        private int tilesize;
        private int offset;

        public Texture2D Texture
        {
            get { return texture; }
            set { texture = value; }
        }

        public int Tilesize
        {
            get { return tilesize; }
            set { tilesize = value; }
        }

        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public Tileset(Texture2D texture, int tilesize, int offset)
        {
            Texture = texture;
            Tilesize = tilesize;
            Offset = offset;
        }
    }
}
