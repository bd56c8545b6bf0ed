/*
 * Adapts the engine's Level to a game project on disk. Level files, textures and sprite presets
 * come from the folder in LevelFXGame.GamePath and from the presets table built by LevelFXGame.
 * After the base loader runs, start and goal markers are added at the level's entry and goal
 * tiles. Each level ends by closing the whole game, whether the player fails or finishes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PlatformerEngine;
using System;
using System.IO;
using System.Xml;

namespace LevelFXEngine
{
    public class MyLevel : Level
    {
        public MyLevel(String id, Player player, PlatformerGame game)
            : base(id, player, game)
        {
            hudFont = game.Content.Load<SpriteFont>("uiFont");
        }

        protected override void LoadLevel()
        {
            base.LoadLevel();
            // Entry and goal points are stored in tiles and converted to pixels. For example, tile
            // (3, 5) with Tilesize 32 lands at (96, 160).
            sprites.Add(new StartPoint(new Vector2(startEntryPoint.X * PlatformerGame.Tilesize, startEntryPoint.Y * PlatformerGame.Tilesize), this));
            sprites.Add(new GoalPoint(game.Content.Load<Texture2D>("Textures/goal_point"), new Vector2(goalPoint.X * PlatformerGame.Tilesize, goalPoint.Y * PlatformerGame.Tilesize), this));
        }

        protected override Stream LoadLevelStream(string fileName)
        {
            // Level files are opened from the Levels folder of the project, shared for writing
            // like the other project files.
            return new FileStream(LevelFXGame.GamePath+"Levels/" + fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        public override Song LoadSong(string name)
        {
            // No music is loaded for levels; every song request gets null.
            return null;
        }

        public override Texture2D LoadTexture(string name)
        {
            using (FileStream stream = new FileStream(LevelFXGame.GamePath + "Textures/" + name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return Texture2D.FromStream(game.GraphicsDevice, stream);
            }
        }

        protected override void LoadSprite(String type, Vector2 position, XmlNode node)
        {
            // Search in sprite presets for the corresponding one and add a new sprite from that preset
            SpritePreset preset = ((LevelFXGame)game).SpritePresets[type];

            // The indexer throws a KeyNotFoundException when the level uses a sprite type the
            // profile did not define.
            sprites.Add(preset.CreateSprite(position, this));
        }

        protected override void DoLevelCancelling()
        {
            // After the character dies the window closes about two seconds later; this timer
            // counts in milliseconds.
            if (levelCancelingTimer > 2000.0f)
            {
                game.Exit();
            }
        }

        protected override void DoLevelEnding()
        {
            // The game exits once levelEndingTimer passes 2.0.
            if (levelEndingTimer > 2.0f)
            {
                game.Exit();
            }

        }

        public override void DrawHUD(SpriteBatch spriteBatch)
        {
            if (LevelEnding)
            {
                // A half-transparent black rectangle covers the whole screen, and the text is
                // drawn on top of it.
                spriteBatch.Draw(game.blankTexture, new Rectangle(0, 0, PlatformerGame.Width, PlatformerGame.Height), Color.Black * 0.5f);
                // The text is centered horizontally. With Width 1920 and text 400 pixels wide, it
                // starts at x = 960 - 200 = 760.
                spriteBatch.DrawString(hudFont, "LEVEL COMPLETED", new Vector2(PlatformerGame.Width / 2 - hudFont.MeasureString("LEVEL COMPLETED").X / 2, PlatformerGame.Height / 2), Color.White);
            }
        }
    }
}
