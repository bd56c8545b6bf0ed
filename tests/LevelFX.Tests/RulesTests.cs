/*
 * Tests the LevelFX engine's rules on level1 of a copied test project. A class fixture shares one
 * game for all tests, while each test builds its own player and MyLevel. Tests advance the player
 * frame by frame with a fixed 16 ms GameTime and check collisions, landing, damage, particle
 * drawing and the sprite presets. Because the game is shared, any test that changes it puts it
 * back.
 */
using System;
using LevelFXEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PlatformerEngine;
using PlatformerEngine.ParticleEngine;
using Xunit;

namespace LevelFX.Tests
{
    /// <summary>One LevelFX game on the test project; each test plays a fresh copy of level1.</summary>
    public class GameFixture : IDisposable
    {
        public LevelFXGame Game { get; private set; }

        /// <summary>
        /// The first RunOneFrame makes the game go through its initialisation before any test uses
        /// it.
        /// </summary>
        public GameFixture()
        {
            Game = new LevelFXGame(TestProject.Copy(), "level1");
            Game.RunOneFrame();
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    public class RulesTests : IClassFixture<GameFixture>
    {
        // level1: 40 x 12 tiles, solid ground (layer 0) on rows 10 and 11, passable decoration
        // (layer 1) on row 9, start at (3, 10)
        private readonly LevelFXGame game;
        private readonly Level level;
        private readonly MyPlayer player;
        /// <summary>
        /// Every update sees 16 ms elapsed, close to one frame at 60 frames per second, while total
        /// time stays at zero.
        /// </summary>
        private static readonly GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16));

        /// <summary>
        /// xUnit creates a new RulesTests for each test, so each test gets a fresh player and level
        /// while sharing the fixture's game.
        /// </summary>
        public RulesTests(GameFixture fixture)
        {
            game = fixture.Game;
            player = new MyPlayer(null, game);
            level = new MyLevel("level1", player, game);
        }

        /// <summary>
        /// Only the player is updated; the level and its sprites do not advance.
        /// </summary>
        private void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
                player.Update(frame);
        }

        private void SetTile(int x, int y, int onTouch)
        {
            // Replaces the tile on layer 0. The second GameObject argument is the touch value that
            // GetCollision reports.
            level.ForegroundLayers[0].objects[x, y] = new PlatformerEngine.GameObject(0, onTouch, 0);
        }

        [Fact]
        public void GetCollisionFollowsTheLayerOrder()
        {
            int layer;
            Assert.Equal(Blocks.Solid, level.GetCollision(5, 10, out layer));
            Assert.Equal(0, layer);
            // layer 1's passable decoration on row 9: nothing behind it
            Assert.Equal(Blocks.Passable, level.GetCollision(5, 9, out layer));
            Assert.Equal(3, layer);

            // With layer 0 passable, layer 2's water is the first kind that is not passable, so it
            // wins and layer 2 is reported.
            level.ForegroundLayers[0].objects[5, 9] = new PlatformerEngine.GameObject(0, Blocks.Passable, 0);
            level.ForegroundLayers[2].objects[5, 9] = new PlatformerEngine.GameObject(0, Blocks.Water, 0);
            Assert.Equal(Blocks.Water, level.GetCollision(5, 9, out layer));
            Assert.Equal(2, layer);

            // A hurt tile on layer 0 now comes before the water on layer 2.
            SetTile(5, 9, Blocks.Hurt);
            Assert.Equal(Blocks.Hurt, level.GetCollision(5, 9, out layer));
            Assert.Equal(0, layer);
        }

        [Fact]
        public void GetCollisionAtTheEdgesAndBelowTheLevel()
        {
            // Columns outside 0 to 39 count as solid, and rows above the level count as passable.
            Assert.Equal(Blocks.Solid, level.GetCollision(-1, 5));
            Assert.Equal(Blocks.Solid, level.GetCollision(40, 5));
            Assert.Equal(Blocks.Passable, level.GetCollision(5, -1));
            Assert.Equal(Blocks.Passable, level.GetCollision(5, 3));

            // Rows 12 to 14 below the 12-row level are still passable. Row 15 is death, and asking
            // about it also sets isFallingIntoDeath on the player.
            Assert.Equal(Blocks.Passable, level.GetCollision(5, 14));
            Assert.False(player.isFallingIntoDeath);
            Assert.Equal(Blocks.Death, level.GetCollision(5, 15));
            Assert.True(player.isFallingIntoDeath);
        }

        [Fact]
        public void PlayerLandsOnSolidGroundAndIsStoppedByAWall()
        {
            // Dropped from tile (3, 2), the player falls for 90 frames. Its bottom comes to rest
            // at 640, the top of ground row 10.
            player.Position = new Vector2(3 * 64, 2 * 64);
            Step(90);
            Assert.Equal(10 * 64, player.Rect.Bottom);
            Assert.True(player.isOnGround);

            // A two-tile wall in column 7 stands on the ground, on rows 8 and 9.
            SetTile(7, 8, Blocks.Solid);
            SetTile(7, 9, Blocks.Solid);
            for (int i = 0; i < 90; i++)
            {
                // The push is set again before every step so it lasts all 90 frames. The player's
                // right edge must stop at 448, the left side of column 7.
                player.velocity.X = 1000;
                Step(1);
            }
            Assert.Equal(7 * 64, player.Rect.Right);
            Assert.Equal(10 * 64, player.Rect.Bottom);
        }

        [Fact]
        public void LavaKillsAndHurtTilesCostOneHP()
        {
            // past the hit protection that follows the start
            Step(70);
            int hp = player.HP;
            // Tiles 3 and 4 of row 10 lie under the start point at (3, 10).
            SetTile(3, 10, Blocks.Hurt);
            SetTile(4, 10, Blocks.Hurt);
            Step(1);
            Assert.Equal(hp - 1, player.HP);
            // Ten more frames on the same tiles cost nothing more, so one hit is taken, not one
            // per frame.
            Step(10);
            Assert.Equal(hp - 1, player.HP);
            Assert.False(player.Dead);

            SetTile(3, 10, Blocks.Death);
            SetTile(4, 10, Blocks.Death);
            Step(1);
            Assert.True(player.Dead);
            Assert.True(level.levelCanceling);
        }

        [Fact]
        public void ParticleFromASheetIsDrawnCentredOnItsPosition()
        {
            GraphicsDevice device = game.GraphicsDevice;
            // four 8 x 8 frames side by side, the second one white
            Texture2D sheet = new Texture2D(device, 32, 8);
            Color[] pixels = new Color[32 * 8];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = i % 32 / 8 == 1 ? Color.White : Color.Transparent;
            sheet.SetData(pixels);

            using (RenderTarget2D target = new RenderTarget2D(device, 64, 64))
            using (SpriteBatch batch = new SpriteBatch(device))
            {
                device.SetRenderTarget(target);
                device.Clear(Color.Transparent);
                batch.Begin();
                // Frame 1 of the sheet, at (32, 32), is drawn centred. Its 8 pixels therefore span
                // from 32 minus 4 to 32 plus 3 on each axis.
                new Particle(sheet, new Vector2(32, 32), new Rectangle(8, 0, 8, 8), Vector2.Zero, 0, 0, Color.White, 1, 10, false).Draw(batch);
                batch.End();
                device.SetRenderTarget(null);

                Color[] drawn = new Color[64 * 64];
                target.GetData(drawn);
                // the frame covers 28 to 35 on both axes
                Assert.Equal(Color.White, drawn[28 * 64 + 28]);
                Assert.Equal(Color.White, drawn[35 * 64 + 35]);
                Assert.Equal(Color.Transparent, drawn[28 * 64 + 27]);
                Assert.Equal(Color.Transparent, drawn[28 * 64 + 36]);
            }
        }

        [Fact]
        public void SpritePresetsTakeTheirBehaviour()
        {
            // The walker is placed at tile (10, 9), on the ground, and the flyer at tile (10, 3),
            // in the air.
            BasicSprite walker = (BasicSprite)game.SpritePresets["Walker"].CreateSprite(new Vector2(10 * 64, 9 * 64), level);
            Assert.True(walker.MovingHorizontally && walker.Gravity && !walker.IgnoreSolidObjects && !walker.StayOnLedge);
            BasicSprite flyer = (BasicSprite)game.SpritePresets["Flyer"].CreateSprite(new Vector2(10 * 64, 3 * 64), level);
            Assert.True(flyer.MovingHorizontally && !flyer.Gravity && flyer.IgnoreSolidObjects);
            Assert.Equal(new Vector2(-1, 0), flyer.MovingDirection);

            // The behaviour change is reverted straight after the sprite is created, because the
            // fixture's game is shared by every test.
            game.SpritePresets["Walker"].Behavior = "Walk_StayOnLedge";
            BasicSprite careful = (BasicSprite)game.SpritePresets["Walker"].CreateSprite(Vector2.Zero, level);
            game.SpritePresets["Walker"].Behavior = "Walk";
            Assert.True(careful.StayOnLedge && careful.Gravity);

            for (int i = 0; i < 30; i++)
            {
                walker.Update(frame);
                flyer.Update(frame);
            }
            // After 30 frames both sprites have moved left. The walker stays on the ground with
            // its bottom at 640, and the flyer keeps its height of 192.
            Assert.True(walker.Position.X < 10 * 64);
            Assert.Equal(10 * 64, walker.Rect.Bottom);
            Assert.True(flyer.Position.X < 10 * 64);
            Assert.Equal(3 * 64, flyer.Position.Y);
        }
    }
}
