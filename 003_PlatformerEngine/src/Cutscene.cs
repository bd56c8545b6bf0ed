/*
 * Plays a scripted sequence of captions and images loaded from an XML file, then starts a level.
 * Load turns each child of the root into an event, and NextEvent shows the next one. Update fades
 * the display in and starts a fade-out when Enter is newly pressed. FadeOut advances once the fade
 * allows, and after the last event NextEvent swaps in the "temple1" level and switches the game
 * state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace PlatformerEngine
{
    public class Cutscene
    {
        private class CutsceneEvent
        {
            public string Type { get; set; }
            public string Value { get; set; }

            public CutsceneEvent(string type, string value)
            {
                Type = type;
                Value = value;
            }
        }

        private string cutsceneID;
        private List<CutsceneEvent> events;
        /// <summary>
        /// Index into events; it is -1 until the constructor's first NextEvent call.
        /// </summary>
        private int currentEvent;
        /// <summary>
        /// Keeps the previous frame's Enter state, so holding the key triggers only one fade-out.
        /// </summary>
        private bool isPressingEnter, wasPressingEnter;
        private bool fadingOut;

        //Displaying
        private string currentMessage;
        private float messageAlphaValue;
        private Texture2D currentTexture;
        private float textureAlphaValue;

        private PlatformerGame game;

        public Cutscene(string cutsceneID, PlatformerGame game)
        {
            this.cutsceneID = cutsceneID;
            this.game = game;
            Load();

            // Starting at -1 makes NextEvent show event 0; a file with no events switches to the
            // level straight away.
            currentEvent = -1;
            NextEvent();
        }

        private void Load()
        {
            XmlDocument doc = new XmlDocument();
            // Reads "Content/Levels/<cutsceneID>.cts" through the title container.
            using (var stream = TitleContainer.OpenStream("Content/Levels/" + cutsceneID + ".cts"))
                doc.Load(stream);

            events = new List<CutsceneEvent>();
            // Only the direct children of the document's first node become events, in document
            // order; the element name is the event type and its trimmed text the value.
            var nodes = doc.ChildNodes[0].ChildNodes;
            foreach (XmlNode node in nodes)
                events.Add(new CutsceneEvent(node.Name, node.InnerText.Trim()));
        }

        public void Update(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if(!fadingOut)
            {
                // Fading in adds one per second, so a caption reaches full opacity after about a
                // second and can overshoot 1 by one frame's time.
                if (messageAlphaValue < 1)
                {
                    messageAlphaValue += delta;
                }
                if (textureAlphaValue < 1)
                {
                    textureAlphaValue += delta;
                }
            }

            isPressingEnter = Keyboard.GetState().IsKeyDown(Keys.Enter);
            // Ignored while already fading out, so Enter cannot restart a fade.
            if (isPressingEnter && !wasPressingEnter && !fadingOut)
            {
                fadingOut = true;
            }

            if (fadingOut)
            {
                FadeOut(gameTime);
            }

            wasPressingEnter = isPressingEnter;
        }

        private void FadeOut(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Only "message" and "texture" events are handled here.
            CutsceneEvent currEvent = events[currentEvent];
            if (currEvent.Type == "message")
            {
                // The caption fades out over about a second, and only then is the next event
                // shown.
                if (messageAlphaValue > 0)
                    messageAlphaValue -= delta;
                else
                {
                    NextEvent();
                }
            }
            else if (currEvent.Type == "texture")
            {
                // A texture event advances in the same frame without waiting for its alpha to
                // reach zero. The old texture stays on screen until a later texture event replaces
                // it.
                if (textureAlphaValue > 0)
                    textureAlphaValue -= delta;

                NextEvent();
            }
        }

        /// <summary>
        /// moves to the next cutsceneEvent,
        /// if it is the last event it changes the game state to level
        /// </summary>
        private void NextEvent()
        {
            if (currentEvent + 1 < events.Count)
            {
                currentEvent++;
                CutsceneEvent currEvent = events[currentEvent];
                if (currEvent.Type == "message")
                {
                    currentMessage = currEvent.Value;
                    // A new caption starts fully transparent and fades in; the texture alpha is
                    // not reset here.
                    messageAlphaValue = 0;
                }
                else if (currEvent.Type == "texture")
                {
                    currentTexture = game.Content.Load<Texture2D>("Textures/Cutscene/" + currEvent.Value);
                }

                // Clears the fade so the new event can show and fade in.
                fadingOut = false;
            }
            else
            {
                // The level name is fixed, so every cutscene leads to the same level.
                game.Level = new Level("temple1", game.Player, game);
                game.GameState = PlatformerGame.State.Level;
            }
        }


        public void Draw(SpriteBatch spriteBatch)
        {
            if (currentTexture != null)
            {
                // The image fills the band between the black bars, from y 200 to 900.
                spriteBatch.Draw(currentTexture, new Rectangle(0, 200, PlatformerGame.Width, 700), Color.White * textureAlphaValue);
            }

            // Black bars are drawn over the image edges: the top one from 0 to 200, the bottom one
            // from 900 down.
            spriteBatch.Draw(game.blankTexture, new Rectangle(0, 0, PlatformerGame.Width, 200), Color.Black);
            spriteBatch.Draw(game.blankTexture, new Rectangle(0, 900, PlatformerGame.Width, 1080), Color.Black);

            if (currentMessage != null)
            {
                // The caption is wrapped and centered in a 1250-pixel box starting at x 350.
                FontHelper.DrawStringInBox(spriteBatch, game.fontDialog, currentMessage, new Vector2(350, 950), 1250, 1, Color.White * messageAlphaValue);
            }
        }
    }
}
