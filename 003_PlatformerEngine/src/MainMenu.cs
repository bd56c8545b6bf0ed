/*
 * Builds the title screen: five buttons laid out in a row, navigated with Left and Right. The
 * selected button grows and shows a description under it. Update samples the keyboard on a
 * press-or-repeat rule, sets Selected on one item and clears the rest, and reacts to a fresh
 * Enter. It then lets every item animate its scale each frame. Draw paints a dimmed background and
 * a border, then the buttons from the outside in, and the selected one last. Only the start_game
 * item triggers anything here, a pre-story cutscene.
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
    public class MainMenu
    {
        /// <summary>
        /// Held-arrow repeat delay in milliseconds.
        /// </summary>
        private const float INPUT_INTERVAL = 250;
        
        protected class MenuItem : Sprite
        {
            public String Text { get; set; }
            public String Description { get; set; }
            private float standardScale = 0.55f;
            private float maxScale;
            private float scale;

            public bool Selected { get; set; }

            public String ID { get; set; }

            private Color color;
            private MainMenu menu;

            public MenuItem(int x, int y, float standardScale, Color color, String id, String text, String description, MainMenu menu)
                : base(new Vector2(x, y),485,165, null)
                
            {
                animation = new Animation(menu.buttonTexture,1,0,485,165);
                this.standardScale = standardScale;
                // Selected buttons grow up to 0.3 above their resting scale, so the centre button
                // goes from 0.65 to 0.95.
                this.maxScale = standardScale + 0.3f;
                ID = id;
                Text = text;
                Description = description;
                this.color = color;
                scale = standardScale;
                this.menu = menu;
            }

            public override void Update(GameTime gameTime)
            {
                if (Selected)
                {
                    // Scale moves 5 units per second, about 0.083 per frame at 60 fps, so the 0.3
                    // change takes roughly four frames. The check comes before the step, so the
                    // last step can pass the limit slightly.
                    if (scale < maxScale) scale += (float)gameTime.ElapsedGameTime.TotalSeconds * 5;
                }
                else if (scale > standardScale)
                {
                    scale -= (float)gameTime.ElapsedGameTime.TotalSeconds * 5;
                }
            }

            public override void Draw(SpriteBatch spriteBatch)
            {
                // The origin is the frame centre, so position marks the button's centre and the
                // button grows around it.
                animation.Draw(spriteBatch, position, color, 0, new Vector2(width / 2, height / 2), scale, SpriteEffects.None, 1);
                FontHelper.DrawStringInBox(spriteBatch, menu.game.fontMain, Text, position-new Vector2(70,0), 200, scale + 0.1f, Color.SandyBrown);
                // The description appears only on the selected button, 80 px below its centre.
                if (Selected) FontHelper.DrawStringInBox(spriteBatch, menu.game.fontMain, Description, position + new Vector2(-50, 80), 350, 0.5f, Color.Bisque);
            }
        }

        private Texture2D backgroundTexture;
        private Texture2D borderTexture;
        private Texture2D buttonTexture;

        private List<MenuItem> menuItems;

        private float inputTimer = 0;

        private int selectedItemIndex = 0;

        KeyboardState previousKbState;

        private bool enterPressed = false;

        protected PlatformerGame game;

        public MainMenu(PlatformerGame game)
        {

            // buttonTexture must be loaded before the items are built, because each MenuItem
            // constructor reads it from the menu.
            backgroundTexture = game.Content.Load<Texture2D>("Textures/UI/title_screen");
            borderTexture = game.Content.Load<Texture2D>("Textures/UI/main_menu_border");
            buttonTexture = game.Content.Load<Texture2D>("Textures/UI/main_menu_button");

            menuItems = new List<MenuItem>();

            // Buttons sit 220 px apart starting at x = 500, giving 500, 720, 940, 1160 and 1380,
            // all at y = 850. Resting scales rise toward the middle: 0.45, 0.53, 0.65, 0.53, 0.45.
            const int spread = 220;
            int posX = 500;

            menuItems.Add(new MenuItem(posX + spread * 0, 850, 0.45f, Color.LightGray, "credits", "Credits", "Honor the genius who made this game", this));
            menuItems.Add(new MenuItem(posX + spread * 1, 850, 0.55f- 0.02f, new Color(230, 230, 230), "bonus", "Bonus Area", "All kind of unlocked stuff is waiting here", this));
            menuItems.Add(new MenuItem(posX + spread * 2, 850, 0.55f+0.1f, Color.White, "start_game", "Start Game", "Continue your adventure", this));
            menuItems.Add(new MenuItem(posX + spread * 3, 850, 0.55f - 0.02f, new Color(230, 230, 230), "options", "Options", "The place for smart-alecs", this));
            menuItems.Add(new MenuItem(posX + spread * 4, 850, 0.45f, Color.LightGray, "quit", "Quit", "Come back soon!", this));

            // game is set last. The items read menu.game only when drawing, so it is already in
            // place by the first Draw.
            this.game = game;
        }

        public void Update(GameTime gameTime)
        {

            inputTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // A new Left or Right press acts at once; a held arrow repeats only after the timer
            // passes 250 ms.
            if (inputTimer > INPUT_INTERVAL ||
                !(previousKbState.IsKeyDown(Keys.Left) || previousKbState.IsKeyDown(Keys.Right)))
            {
                inputTimer = 0;

                KeyboardState kbState = Keyboard.GetState();

                if (kbState.IsKeyDown(Keys.Right)) selectedItemIndex++;
                else if (kbState.IsKeyDown(Keys.Left)) selectedItemIndex--;

                if (selectedItemIndex < 0) selectedItemIndex = 0;
                else if (selectedItemIndex >= menuItems.Count) selectedItemIndex = menuItems.Count - 1;

                for (int i = 0; i < menuItems.Count; i++)
                {
                    menuItems[i].Selected = i == selectedItemIndex;
                }

                enterPressed = kbState.IsKeyDown(Keys.Enter);

                // Enter counts only on the sample where it goes down compared with the last
                // sampled state.
                if (enterPressed && !previousKbState.IsKeyDown(Keys.Enter))
                {
                    MenuItem itemSelected = menuItems[selectedItemIndex];
                    if (itemSelected.ID == "start_game")
                    {
                        game.Cutscene = new Cutscene("pre_story_cutscene",game);
                        game.GameState = PlatformerGame.State.Cutscene;
                    }
                    enterPressed = false;
                }

                previousKbState = kbState;
            }

            // Runs every frame, outside the input gate, so the grow and shrink animation stays
            // smooth between keyboard samples.
            foreach (MenuItem item in menuItems)
            {
                item.Update(gameTime);
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Multiplying white by 0.7 draws the background at 70% opacity.
            spriteBatch.Draw(backgroundTexture, new Rectangle(0, 0, PlatformerGame.Width, PlatformerGame.Height), Color.White * 0.7f);
            spriteBatch.Draw(borderTexture, new Rectangle(0, 0, PlatformerGame.Width, PlatformerGame.Height), Color.White);
            // Outer buttons go first, then the inner ones, then the centre, so buttons nearer the
            // middle cover the outer ones. Drawing the selected item again puts it above all the
            // others.
            menuItems[0].Draw(spriteBatch);
            menuItems[4].Draw(spriteBatch);
            menuItems[1].Draw(spriteBatch);
            menuItems[3].Draw(spriteBatch);
            menuItems[2].Draw(spriteBatch);
            menuItems[selectedItemIndex].Draw(spriteBatch);
        }
    }
}
