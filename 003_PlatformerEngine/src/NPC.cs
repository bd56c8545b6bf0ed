/*
 * A non-player character that either patrols a 120 px stretch or turns to face the player. It runs
 * a short dialog when the player touches it and presses Enter. A collision sets a focus flag that
 * Update reads and then clears, so an Enter press counts only while collisions keep arriving. Each
 * dialog is a list of lines of the form speaker;text. One dialog is picked at random per
 * conversation, and Enter steps through its lines, closing on the press after the last one.
 * Level.NPCDialog mirrors whether a conversation is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PlatformerEngine
{
    public class NPC : Sprite
    {
        private string name;
        /// <summary>
        /// There must be at least one dialog, each with at least one line. Every line must contain
        /// a ';' or the split in Update fails.
        /// </summary>
        private List<List<String>> dialogs;

        private int currentMessage = 0;
        private int currentDialog = 0;
        String currentSpeaker = "";
        String currentText = "";

        private bool walking = false;
        private float startXPos;

        Vector2 direction = new Vector2(1, 0);

        private Texture2D nameBoxTexture;
        private Texture2D textBoxTexture;

        private bool hasFocus = false;
        private bool isTalking = false;
        private bool wasTalking = false;
        private bool hasDialog = false;

        Vector2 nameBoxPosition;
        Vector2 textBoxPosition;

        public NPC(Vector2 position, int width, int height, String name, List<List<String>> dialogs, Animation animation, bool walking, Level level)
            : base(position, width, height, level)
        {
            this.animation = animation;
            this.name = name;
            this.dialogs = dialogs;
            this.walking = walking;

            startXPos = position.X;

            nameBoxTexture = level.LoadTexture("Sprites/namebox");
            textBoxTexture = level.LoadTexture("Sprites/textbox");

            // Box positions are fixed from the spawn point, so they do not follow a walking NPC.
            nameBoxPosition = new Vector2(position.X - 100, position.Y - 40);
            textBoxPosition = new Vector2(position.X - 100, position.Y - 300);
        }

        public override void OnPlayerCollision(int collision, Player player)
        {
            hasFocus = true;
        }

        public override void Update(GameTime gameTime)
        {

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (walking)
            {
                // Direction flips once the NPC leaves the range from startXPos to startXPos + 120.
                // At 200 px per second, each leg takes about 0.6 s.
                if (position.X > startXPos + 120 || position.X < startXPos)
                    direction.X *= -1;

                position.X += 200 * elapsed * direction.X;
            }
            else
            {
                // Only the sign matters: Draw mirrors the sprite when the player is to the left.
                direction.X = level.player.Position.X - position.X;
            }

            UpdateAnimation(gameTime);

            KeyboardState kbState = Keyboard.GetState();

            isTalking = kbState.IsKeyDown(Keys.Enter);

            if (hasFocus)
            {
                // Edge test, so holding Enter advances only one line.
                if (isTalking && !wasTalking)
                {
                    if (!hasDialog)
                    {
                        hasDialog = true;
                        level.NPCDialog = true;
                        currentDialog = level.Random.Next(dialogs.Count);
                        currentMessage = 0;
                    }
                    else
                    {
                        if (currentMessage + 1 >= dialogs[currentDialog].Count)
                        {
                            hasDialog = false;
                            level.NPCDialog = false;
                        }
                        else currentMessage++;
                    }

                    // For "Guard;Halt!" the speaker is Guard and the text is Halt!; anything after
                    // a second ';' is dropped. After closing, this re-reads the last line, which
                    // is not drawn because hasDialog is false.
                    String[] txt = dialogs[currentDialog][currentMessage].Split(';');
                    currentSpeaker = txt[0];
                    currentText = txt[1];
                }

            }

            wasTalking = isTalking;

            // Cleared every frame, so focus lapses as soon as collisions stop.
            hasFocus = false;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            animation.Draw(spriteBatch, position, Color.White, direction.X < 0);

            // The name tag shows only while focused and no conversation is open.
            if (hasFocus && !hasDialog)
            {
                spriteBatch.Draw(nameBoxTexture, new Rectangle((int)nameBoxPosition.X, (int)nameBoxPosition.Y, 200, 40), Color.White);
                spriteBatch.DrawString(level.dialogFont, name, nameBoxPosition + new Vector2(8, 5), Color.Black, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 1);
            }

            if (hasDialog)
            {
                spriteBatch.Draw(textBoxTexture, new Rectangle((int)textBoxPosition.X, (int)textBoxPosition.Y, 300, 225), Color.White);
                spriteBatch.DrawString(level.dialogFont, currentSpeaker, textBoxPosition + new Vector2(12, 12), Color.DarkGreen, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 1);
                // Dialog text wraps inside 285 px at 0.65 scale.
                FontHelper.DrawStringInBox(spriteBatch, level.dialogFont, currentText, textBoxPosition + new Vector2(12, 32), 285, 0.65f, Color.Black);
            }

        }
    }
}
