/*
 * Runs the dialogue box, the found-treasure message and the credits captions, working from public
 * fields that other code can set. UpdateTextBox counts delayTextBox down, then turns a page on
 * each attack press from the player who opened the box. When the pages run out, it closes the box;
 * after a vendor or Charon talk it also hands control to the in-game menu. DrawTextBox reads the
 * same fields each frame, along with the event handler's credits stage and the save's clock.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class TextBox
    {
        Texture2D menuFrame;
        SpriteFont textFont;

        //State of the box (TextBoxState), the player who opened it, what it shows and for how long
        public int textBoxState = TextBoxState.Off;
        /// <summary>
        /// Player index for inputManager; only that player's attack presses turn pages.
        /// </summary>
        public int playerInitiateText = 0;
        /// <summary>
        /// Pages left in a talk; for a treasure message it holds the found item's index instead.
        /// </summary>
        public int numberTextBox = 0;
        /// <summary>
        /// Index of the page shown from the talker's array, one higher after each press.
        /// </summary>
        public int currentText = 0;
        /// <summary>
        /// Frames left before input is read or before the treasure message closes.
        /// </summary>
        public int delayTextBox = 0;
        /// <summary>
        /// 1 picks Bonehead's pages, 2 Jellybelly's and any other value Charon's; it also indexes
        /// talkerNames.
        /// </summary>
        public int currentNPCTalker = 0;

        //Pages by currentText. First talk, later talks, after a trade with the other vendor, and the line after the menu closes
        string[] boneheadText = { "", "Back again, pup? Let's see what bones you dug up.", "Come back when you have more bones to spare.",
            "Well, well. A three-headed pup on the banks of the Styx!", "Name's Bonehead. Don't mind the rattling,\nI'm a bit short on parts.",
            "Lost most of me to the river. Charon won't fish them out.", "But you look like a dog who can find a bone or two.",
            "Bring me the parts you dig up out there.\nSkulls, ribs, legs, I'll wear them all.", "In return I'll teach you a trick or two.",
            "I can also help you equip the tricks you already know.", "Just don't feed your bones to that slob Jellybelly.\nHe swallows everything.",
            "So, what'll it be?", "Go on then. And bring me back something to wear.",
            "", "", "", "", "", "", "", "", "You gave a part to that tub of jelly?\nThose were good bones, pup!", "Next time bring them to me. At least I wear them." };
        string[] jellybellyText = { "", "Mmm, hello again, doggy. Got anything tasty?", "Come back soon. My belly is never full.",
            "Ooh, a puppy with three heads. Three mouths to feed, like me!", "They call me Jellybelly. I eat whatever floats down the Styx.",
            "Bones, mostly. Crunchy, chewy bones.", "Bring me the parts you find out there and I'll swallow them up.",
            "In return I'll share what I learned from all the things I ate.", "Bonehead wants them too. He likes to wear them. Silly skeleton.",
            "In my belly they're safe forever. Well, mostly.", "Now, let's see what you've got.", "Burp. Thank you, doggy. Come back hungry.",
            "", "", "", "", "", "", "", "You gave Bonehead a bone? He'll only rattle it around.\nI would have eaten it!", "Bring the next one to me, doggy." };
        string[] charonText = { "", "Hold on tight, pup. The raft leaves now.", "", "Where to this time, pup?", "Suit yourself. The raft will wait.",
            "Ho there, hound. I am Charon, ferryman of the River Styx.", "Cerberus, on the wrong side of the river?\nThe Underworld has missed its guard dog.",
            "My raft can take you to the lands along the river.", "But no soul crosses the Styx for free.",
            "Bring me a copper coin and I'll take you beyond the Haunted Forest.", "Silver takes you past Hades' Castle,\ngold past the Path of Graves.",
            "And find the six lost bunnies.\nOnly then will I row you to the Underworld.", "Now, where shall we go?",
            "Come back when you are ready. The river is patient.", "", "", "", "", "", "", "",
            "So, you found all six bunnies. Well done, hound.", "Listen to them cheer! They missed you.",
            "Before we cross to the Underworld,\na little celebration is in order.", "Go on, pup. Dance!" };
        /// <summary>
        /// Treasure indices 19, 20 and 21 read from here as the index minus 19.
        /// </summary>
        string[] coinNames = { "Copper Coin", "Silver Coin", "Gold Coin" };
        /// <summary>
        /// Entry 0 is blank so that a talker number indexes its name directly.
        /// </summary>
        string[] talkerNames = { "", "Bonehead", "Jellybelly", "Charon" };

        //Captions of the credits, one per stage (12 is the fade to the title)
        string[] creditsText = { "", "Chasing Styx", "Starring Cerberus\nand Charon the Ferryman", "The Six Bunnies", "Bonehead and Jellybelly",
            "The Guardians of the River", "More Guardians of the River", "The Monsters", "More Monsters", "Even More Monsters", "...and a Few More", "Thanks for playing!", "" };

        public TextBox(Texture2D menuFrame, SpriteFont textFont)
        {
            this.menuFrame = menuFrame;
            this.textFont = textFont;
        }

        public void UpdateTextBox(InGameMenu inGameMenu, EventHandler eventHandler, InputManager inputManager)
        {
            //the treasure message runs out by itself, the talks wait out the guard so the opening press turns no page
            if (delayTextBox > 0)
            {
                delayTextBox--;
                // Only a treasure message closes on the timer; a talk just waits for input.
                if (delayTextBox == 0 && textBoxState == TextBoxState.Treasure)
                    textBoxState = TextBoxState.Off;
            }
            else if (textBoxState != TextBoxState.Treasure && inputManager.IsInputJustPressed(playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[playerInitiateText]]))
            {
                // Each press shows the next page and uses up one. Starting at page 5 with 3 pages,
                // the presses show pages 6 and 7, and the third press takes numberTextBox to 0 and
                // closes the box, so pages 5 to 7 were seen.
                currentText++;
                numberTextBox--;
                if (numberTextBox <= 0)
                {
                    //last page: vendors open their shop, Charon his level select (not after his final speech)
                    if (textBoxState == TextBoxState.Vendor)
                    {
                        // The game and menu states are set together, shopFrontEnd is reset to 0
                        // and the talker's number becomes the vendor, so the menu opens for the
                        // one just spoken to.
                        Game1.gameState = 2;
                        inGameMenu.gameMenuState = 2;
                        inGameMenu.shopFrontEnd = 0;
                        inGameMenu.currentVendor = currentNPCTalker;
                    }
                    else if (textBoxState == TextBoxState.Charon && !eventHandler.cutscene)
                    {
                        Game1.gameState = 2;
                        inGameMenu.gameMenuState = 6;
                    }
                    textBoxState = TextBoxState.Off;
                    // This is set on every close, whatever the box's state, giving the event
                    // handler 10 frames of input delay.
                    eventHandler.eventInputDelay = 10;
                }
            }
        }

        public void DrawTextBox(SpriteBatch spriteBatch, InGameMenu inGameMenu, EventHandler eventHandler, SaveLoad saveLoad, System.Diagnostics.Stopwatch stopwatch, MainAction mainAction)
        {
            if (textBoxState == TextBoxState.Treasure)
            {
                // Indices under 19 name a part from the menu's list, and 19 to 21 name a coin.
                string treasure = numberTextBox < 19 ? inGameMenu.partsStrings[numberTextBox] : coinNames[numberTextBox - 19];
                // A box 13 cells wide and 2 high, from x 336 to 960 and y 48 to 144 px, sits
                // behind the message line at y 85.
                DrawFrame(spriteBatch, 7, 1, 13, 2);
                DrawCentred(spriteBatch, "You found the " + treasure + "!", 85);
            }
            else if (textBoxState != TextBoxState.Off)
            {
                // The name and page are drawn inside a box from x 96 to 1200 and y 480 to 672 px.
                string[] pages = currentNPCTalker == 1 ? boneheadText : currentNPCTalker == 2 ? jellybellyText : charonText;
                DrawFrame(spriteBatch, 2, 10, 23, 4);
                DrawText(spriteBatch, talkerNames[currentNPCTalker], new Vector2(130, 508), Color.Gold);
                DrawText(spriteBatch, pages[currentText], new Vector2(130, 556), Color.White);
            }

            // Credits are drawn whatever the box's state, with levelTriggers[0] as the stage that
            // picks the caption.
            if (eventHandler.gameCredits)
            {
                DrawCentred(spriteBatch, creditsText[eventHandler.levelTriggers[0]], 100);
                if (eventHandler.levelTriggers[0] == 11)
                {
                    TimeSpan clock = saveLoad.currentClock;
                    // TotalHours is cast so hours do not wrap at a day: 26 hours, 5 minutes and 7
                    // seconds shows as 26:05:07.
                    DrawCentred(spriteBatch, string.Format("Completion Time  {0:0}:{1:00}:{2:00}", (int)clock.TotalHours, clock.Minutes, clock.Seconds), 300);
                    if (saveLoad.bestCompleteTime)
                        DrawCentred(spriteBatch, "New Best Time!", 350);
                    // The prompt shows only on frames where eventTimer equals 340.
                    if (eventHandler.eventTimer == 340)
                        DrawCentred(spriteBatch, "Press Attack", 500);
                }
            }
        }

        //A box of menu frame tiles, in cells of 48 px
        void DrawFrame(SpriteBatch spriteBatch, int x, int y, int width, int height)
        {
            for (int i = 0; i < width; i++)
                for (int j = 0; j < height; j++)
                {
                    // Edge cells use tile 2 and inner cells tile 1, both 16 px squares from row y
                    // 64, scaled up to 48 px.
                    int tile = (i == 0 || j == 0 || i == width - 1 || j == height - 1) ? 2 : 1;
                    spriteBatch.Draw(menuFrame, new Rectangle((x + i) * 48, (y + j) * 48, 48, 48), new Rectangle(tile * 16, 64, 16, 16), Color.White);
                }
        }

        void DrawText(SpriteBatch spriteBatch, string text, Vector2 position, Color color)
        {
            // A black copy 3 px down and to the right is drawn first as a shadow.
            spriteBatch.DrawString(textFont, text, position + new Vector2(3, 3), Color.Black);
            spriteBatch.DrawString(textFont, text, position, color);
        }

        void DrawCentred(SpriteBatch spriteBatch, string text, int y)
        {
            // The left edge is 640 minus half the measured width, cut to a whole pixel, which
            // centres the text on x 640.
            DrawText(spriteBatch, text, new Vector2((int)(640 - textFont.MeasureString(text).X / 2), y), Color.White);
        }
    }
}
