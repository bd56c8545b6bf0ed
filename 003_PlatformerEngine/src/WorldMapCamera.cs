/*
 * Scrolls the world map view so the player stays inside a screen band, and exposes the scroll
 * offset as a translation matrix. Update adds the offset to the player's map position and changes
 * the offset only after the player leaves the band.
 */
using Microsoft.Xna.Framework;

namespace PlatformerEngine
{
 public class WorldMapCamera
 {
     private Vector2 position;
     public Vector2 Position
     {
         get { return position; }
         set { position = value; }
     }
     private WorldMap map;

     private int ScrollPosXLeft = 599;
     private int ScrollPosXRight = 800;
     private int ScrollPosYUp = 200;
     private int ScrollPosYDown = 500;

     public WorldMapCamera( WorldMap map )
     {
         this.map = map;
     }

     //Cameras Position in Frame
     public void Update( GameTime gameTime )
     {

         var playerScreenPos = map.mapPlayer.Position + position;

         //Wenn hinter grünem Balken, dann bewege Kamera mit.
         if ( playerScreenPos.X > ScrollPosXRight )
         {
             // Pins the player to the right band edge, clamped between zero and the tile width
             // times 32 minus 1600; for example, sizeX 100 gives -1600 to 0.
             position.X = MathHelper.Clamp( -map.mapPlayer.Position.X + ScrollPosXRight, -map.sizeX * 32 + 1600, 0 );
         }
         else if ( playerScreenPos.X < ScrollPosXLeft )
         {
             position.X = MathHelper.Clamp( -map.mapPlayer.Position.X + ScrollPosXLeft, -map.sizeX * 32 + 1600, 0 );
         }

         if ( playerScreenPos.Y > ScrollPosYDown )
         {
             position.Y = MathHelper.Clamp( -map.mapPlayer.Position.Y + ScrollPosYDown, -map.sizeY * 32 + 900, 0 );
         }
         else if ( playerScreenPos.Y < ScrollPosYUp )
         {
             position.Y = MathHelper.Clamp( -map.mapPlayer.Position.Y + ScrollPosYUp, -map.sizeY * 32 + 900, 0 );
         }
     }

     public Matrix GetMatrix()
     {
         // Translates by the offset with zero depth, for use when drawing the map.
         return Matrix.CreateTranslation( new Vector3( position, 0.0f ) );
     }
 }
}
