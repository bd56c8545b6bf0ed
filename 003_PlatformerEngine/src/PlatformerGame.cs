/*
 * Runs the engine's game loop: the constructor sets up the graphics manager, the content root and
 * empty level and tileset collections, Initialize sizes the back buffer from the static screen
 * size, and Update and Draw dispatch on GameState to either the current Level or the Cutscene.
 * Sound effects are loaded on first request and cached by name. Because GameState starts as Ready,
 * Level must be set before the first Update or Draw, and Cutscene before switching to the Cutscene
 * state.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace PlatformerEngine
{
    /// <summary>
    /// Basis aller Spiele der Engine: hält Level, Spieler, Tilesets und den Spielzustand und
    /// zeichnet je nach Zustand das Level oder die Cutscene.
    /// </summary>
    public class PlatformerGame : Game
    {
        public enum State { Ready, Cutscene, Level }

        /// <summary>
        /// Static screen and tile sizes shared by all games; Width and Height only reach the back
        /// buffer when Initialize runs, so changes must come before it.
        /// </summary>
        public static int Width = 1280;
        public static int Height = 720;
        public static int Tilesize = 64;

        public GraphicsDeviceManager graphics;
        protected SpriteBatch spriteBatch;

        public Texture2D blankTexture;
        public SpriteFont fontMain;
        public SpriteFont fontDialog;
        public SpriteFont menuFontSmall;

        public State GameState { get; set; }
        public Level Level { get; set; }
        protected Player player;
        public Player Player { get { return player; } set { player = value; } }
        public Cutscene Cutscene { get; set; }

        public Dictionary<string, LevelInfo> LevelInfos { get; set; }
        public List<Tileset> Tilesets { get; set; }

        public bool PlaySFX { get; set; }
        // Geladene Soundeffekte; null merkt sich einen, der nicht geladen werden konnte
        private Dictionary<string, SoundEffect> soundEffects = new Dictionary<string, SoundEffect>();

        public PlatformerGame()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            LevelInfos = new Dictionary<string, LevelInfo>();
            Tilesets = new List<Tileset>();
            PlaySFX = true;
        }

        protected override void Initialize()
        {
            graphics.PreferredBackBufferWidth = Width;
            graphics.PreferredBackBufferHeight = Height;
            graphics.ApplyChanges();
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        /// <summary>
        /// Loads an effect from Audio/SFX on first use and caches the result, so a sound that
        /// failed to load is looked up only once and afterwards skipped without error; playback
        /// errors are swallowed too.
        /// </summary>
        public void PlaySound(string name, float volume)
        {
            if (!PlaySFX)
                return;
            SoundEffect effect;
            if (!soundEffects.TryGetValue(name, out effect))
            {
                try { effect = Content.Load<SoundEffect>("Audio/SFX/" + name); }
                catch (Exception) { effect = null; }
                soundEffects[name] = effect;
            }
            try
            {
                if (effect != null)
                    effect.Play(volume, 0f, 0f);
            }
            catch (Exception) { }
        }

        protected override void Update(GameTime gameTime)
        {
            switch (GameState)
            {
                // Ready and Level both update the level; only the Cutscene state hands updates to
                // the cutscene.
                case State.Ready:
                case State.Level:
                    Level.Update(gameTime);
                    break;
                case State.Cutscene:
                    Cutscene.Update(gameTime);
                    break;
            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            if (GameState == State.Cutscene)
            {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                Cutscene.Draw(spriteBatch);
                spriteBatch.End();
            }
            else
            {
                GraphicsDevice.Clear(Level.BackgroundColor);
                spriteBatch.Begin();
                // Level.Draw beendet diesen Batch selbst und kehrt mit dem Batch der Kamera offen zurück
                Level.Draw(spriteBatch);
                // Closes the camera batch that Level.Draw left open; the HUD then gets a fresh
                // batch with no camera transform, so it stays fixed on screen.
                spriteBatch.End();
                spriteBatch.Begin();
                Level.DrawHUD(spriteBatch);
                spriteBatch.End();
            }
            base.Draw(gameTime);
        }
    }
}
