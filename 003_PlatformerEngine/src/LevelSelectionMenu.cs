/*
 * Runs a vertical list of levels driven by the keyboard. Update reads Up and Down to move a
 * clamped selection index, marks the item at that index as selected and clears the rest. On a
 * fresh Enter press it builds a Level from that item's ID and switches the game into the Level
 * state. Each LevelItem is a 500 by 50 row that takes its name from the game's level info table
 * and draws it with an optional medal and a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PlatformerEngine
{
    public class LevelSelectionMenu
    {
        /// <summary>
        /// Auto-repeat delay in milliseconds while Up or Down stays held.
        /// </summary>
        private const float INPUT_INTERVAL = 250;

        protected class LevelItem : Sprite
        {
            private String levelID;

            public String ID
            {
                get { return levelID; }
            }

            private bool selected;

            public bool Selected
            {
                get { return selected; }
                // Swapping the animation here is what shows the highlight; Draw just renders
                // whichever animation is current.
                set 
                {
                    selected = value; 
                    if (selected) animation = selectedAnimation;
                    else animation = normalAnimation;
                }
            }

            private Animation normalAnimation;
            private Animation selectedAnimation;
            private LevelInfo info;
            private TimeSpan timeSpan;
            private Texture2D medalTexture = null;
            private LevelSelectionMenu menu;

            /// <summary>
            /// Passes no level to the base Sprite. The row reads its info from game.LevelInfos
            /// under levelID, so the ID must be a key there.
            /// </summary>
            public LevelItem(Vector2 position, String levelID, LevelSelectionMenu menu)
                : base(position, 500, 50, null)
            {
                this.levelID = levelID;
                this.menu = menu;
                info = menu.game.LevelInfos[levelID];
            }

            public override void Update(GameTime gameTime)
            {

            }

            public override void Draw(SpriteBatch spriteBatch)
            {
                animation.Draw(spriteBatch, position);
                spriteBatch.DrawString(menu.game.menuFontSmall, info.Name, new Vector2(position.X+7,position.Y+4), Color.Black);
                if (medalTexture != null) spriteBatch.Draw(medalTexture, new Rectangle((int)position.X+400,(int)position.Y+4,30,30), Color.White);
                // The custom format escapes the colons and prints minutes, seconds and hundredths,
                // so 1 min 5.25 s shows as 01:05:25.
                spriteBatch.DrawString(menu.game.menuFontSmall, timeSpan.ToString("mm\\:ss\\:ff"), new Vector2(position.X+450, position.Y + 4), Color.Black);

            }
        }

        private List<LevelItem> levelItems;

        protected Texture2D bronzeMedalTexture;
        protected Texture2D silverMedalTexture;
        protected Texture2D goldMedalTexture;

        private float inputTimer = 0;

        private int selectedItemIndex = 0;

        KeyboardState previousKbState;

        private bool enterPressed = false;

        protected PlatformerGame game;

        public LevelSelectionMenu(PlatformerGame game)
        {
            this.game = game;
        }

        public void Update(GameTime gameTime)
        {

            inputTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // A fresh press, with neither arrow held at the last sample, is handled at once. While
            // an arrow stays held, the keyboard is sampled again only after the timer passes 250
            // ms, so at 60 fps a held Down moves about once every 16 frames.
            if (inputTimer > INPUT_INTERVAL ||
                !(previousKbState.IsKeyDown(Keys.Up) || previousKbState.IsKeyDown(Keys.Down)))
            {
                inputTimer = 0;

                KeyboardState kbState = Keyboard.GetState();

                if (kbState.IsKeyDown(Keys.Down)) selectedItemIndex++;
                else if (kbState.IsKeyDown(Keys.Up)) selectedItemIndex--;

                // The index is clamped rather than wrapped. Pressing Down on the last row
                // increments the index and then snaps it back, so the selection stays put.
                if (selectedItemIndex < 0) selectedItemIndex = 0;
                else if (selectedItemIndex >= levelItems.Count) selectedItemIndex = levelItems.Count - 1;

                for (int i = 0; i < levelItems.Count; i++)
                {
                    levelItems[i].Selected = i == selectedItemIndex;
                }

                enterPressed = kbState.IsKeyDown(Keys.Enter);

                // Edge test against the last sampled state, so holding Enter starts one level
                // rather than one per frame.
                if (enterPressed && !previousKbState.IsKeyDown(Keys.Enter))
                {
                    LevelItem itemSelected = levelItems[selectedItemIndex];

                    game.Level = new Level(itemSelected.ID, game.Player, game);
                    game.GameState = PlatformerGame.State.Level;
                    enterPressed = false;
                }

                // Stored only inside the gate, so previousKbState is the last sampled frame, not
                // necessarily the previous frame.
                previousKbState = kbState;
            }
        }
    }
}
