/*
 * Holds a sizeX by sizeY grid of game objects, all initially null.
 */
namespace PlatformerEngine
{
    public class ForegroundLayer
    {
        public GameObject[,] objects;
        public ForegroundLayer(int sizeX, int sizeY)
        {
            objects = new GameObject[sizeX, sizeY];
        }
    }
}
