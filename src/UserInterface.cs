/*
 * Draws a two-player game's heads-up display and advances the counters that time it.
 * UpdateUserInterface moves arrowCounter, UITimer, titleFade and MainAction's heart spin timers by
 * one step per call. DrawUserInterface then reads those values, along with state from
 * EventHandler, MainAction, BossHandler, InGameMenu and a Stopwatch. It draws blinking arrows, the
 * boss-rush or survival clock, fading level and boss titles, boss health bars, and each player's
 * souls, weapons, hearts and special meters, all cut from the menuUI texture. Drawing also changes
 * state: it steps the special-meter flash countdowns and can play Game1.gaugeFull. Calling it more
 * than once per frame therefore speeds up the flash timing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    /// <summary>
    /// Holds the HUD's fonts, texture and counters; the game state it shows is passed in on each
    /// call rather than stored.
    /// </summary>
    class UserInterface
    {
        SpriteFont fontUI;
        Texture2D menuUI;
        SpriteFont levelTitle;

        /// <summary>
        /// DrawUserInterface indexes the first dimension by meter (0 for the first meter, 1 for the
        /// second) and the second dimension by player i. While true, a full meter is drawn from the
        /// flash strip instead of the full strip.
        /// </summary>
        public bool[,] specialFlash = new bool[2, 2];//[0 = j1, 1 = j2], [0 = meter1, 1 = meter2]
        /// <summary>
        /// Indexed the same way as specialFlash. The value is held at 5 while a meter is still
        /// charging. Once the meter is full it drops by one per draw, and reaching 0 clears the
        /// flash.
        /// </summary>
        public int[,] specialFlashTimer = new int[2, 2];//[0 = j1, 1 = j2], [0 = meter1, 1 = meter2]

        /// <summary>
        /// Screen x offset of each player's HUD block: player one at 0, player two at 700. Any
        /// totalPlayer above 2 would index past this array.
        /// </summary>
        int[] playerUIPosition = new int[2] { 0, 700 };

        /// <summary>
        /// Counts up once per update for each of levelStart, bossBattle and gameStart that is true.
        /// Nothing here resets it, so the caller must zero it before each title sequence.
        /// </summary>
        public float UITimer;
        /// <summary>
        /// Alpha multiplier for the title text, recomputed from UITimer only during its fade-in and
        /// fade-out windows. Between those windows it keeps its last value.
        /// </summary>
        public float titleFade;

        /// <summary>
        /// Only 0, 2, 4 and 6 get a screen position in DrawUserInterface. Any other value draws at
        /// the 48-by-48 default rectangle in the top-left corner.
        /// </summary>
        public int[] arrowDirection = new int[2];//0-8 (8 = center, clockwise)
        /// <summary>
        /// Slot along the chosen screen edge, spaced 96 pixels apart.
        /// </summary>
        public int[] arrowLocation = new int[2];
        /// <summary>
        /// Frames the arrows have been on. It drives the blink and switches the arrows off at 180.
        /// </summary>
        public int arrowCounter;

        private bool arrowShown;
        /// <summary>
        /// Plain wrapper over arrowShown; setting it true starts the arrow display on the next
        /// update.
        /// </summary>
        public bool arrowOn{get{return arrowShown;}set{arrowShown = value;}}

        /// <summary>
        /// Shared alpha for most HUD elements. The souls multiplier fade also scales from it.
        /// </summary>
        public float UITransparency = 0.7f;

        /// <summary>
        /// The current player's multiplier, formatted to two decimals; it is overwritten for each
        /// player in the loop.
        /// </summary>
        public string uiSoulsMultiplier;

        /// <summary>
        /// Copy of the stopwatch's elapsed time, refreshed on every draw in both boss-rush and
        /// survival mode.
        /// </summary>
        public TimeSpan bossRushTimer;
        /// <summary>
        /// Survival length, set to four minutes by the constructor. The displayed countdown is this
        /// minus the stopwatch time.
        /// </summary>
        public TimeSpan survivalTime;
        public TimeSpan survivalTimeLeft;
        /// <summary>
        /// Reused by both timer modes; it holds the last formatted clock text.
        /// </summary>
        string timerString;
        
        /// <summary>
        /// Two rows of eight names indexed by level. DrawUserInterface reads only row 0 with
        /// eventHandler.currentLevel, so that level must stay within 0–7.
        /// </summary>
        public string[,] bossNames = { 
                                       { "" /*Game Start*/,
                                         "Forest Chortlings" /*1*/,
                                         "Hades - Summoner of the Dead" /*2*/, 
                                         "Jeff the Gorgon" /*3*/, 
                                         "Muckety Muck" /*4*/, 
                                         "Dark Cerberus (and Dark Bunny)" /*5*/, 
                                         "Acheron Idols" /*6*/, 
                                         "Neo Hades"/*MAX*/},
                                       { "" /*Game Start*/,
                                         "Forest Chortlings" /*1*/,
                                         "Summoner Hades" /*2*/, 
                                         "Jeff the Gorgon" /*3*/, 
                                         "Muckety Muck" /*4*/, 
                                         "Dark Cerberus" /*5*/, 
                                         "Acheron Idols" /*6*/, 
                                         "Neo Hades"/*MAX*/} };
        
        /// <summary>
        /// Stores the assets and sets the four-minute survival length. Every other field starts at
        /// its default, except UITransparency and the arrays.
        /// </summary>
        public UserInterface(SpriteFont font, Texture2D textureMenu, SpriteFont levelTitleFont)
        {
            fontUI = font;
            menuUI = textureMenu;
            levelTitle = levelTitleFont;
            survivalTime = new TimeSpan(0, 4, 0);
        }

        /// <summary>
        /// Advances all frame-based HUD timers by one step. It must run before DrawUserInterface in
        /// a frame for the title fade and arrow blink to match the current tick.
        /// </summary>
        public void UpdateUserInterface(EventHandler eventHandler, MainAction mainAction)
        {
            // The arrows last 180 updates (three on/off blink cycles of 60) unless a screen
            // transition cuts them short. Either way arrowCounter is zeroed for the next showing.
            if (arrowOn)
            {
                arrowCounter++;
                if (arrowCounter >= 180 || eventHandler.screenTransition)
                {
                    arrowCounter = 0;
                    arrowOn = false;
                }
            }

            if (eventHandler.levelStart)
            {
                UITimer++;

                // Level-start title: it fades in over UITimer 20–80, holds from 81 to 300, then
                // fades out to zero at 380. For example, UITimer 50 gives (50-20)/60 = 0.5, and
                // UITimer 340 gives (380-340)/80 = 0.5.
                if (UITimer < 81) titleFade = (UITimer - 20) / 60;
                else if (UITimer > 300) titleFade = (380 - UITimer) / 80;
            }

            if (eventHandler.bossBattle)
            {
                UITimer++;

                // Boss title: it fades in over 20–60, holds to 200, then reaches zero at 260. For
                // example, UITimer 230 gives (260-230)/60 = 0.5.
                if (UITimer < 61) titleFade = (UITimer - 20) / 40;
                else if (UITimer > 200) titleFade = (260 - UITimer) / 60;
            }

            // Game-start title uses the same 20–60 fade-in and 200–260 fade-out as the boss title.
            if (eventHandler.gameStart)
            {
                UITimer++;

                if (UITimer < 61) titleFade = (UITimer - 20) / 40;
                else if (UITimer > 200) titleFade = (260 - UITimer) / 60;
            }

            // Steps player one's heart animation timer one tick toward zero from either side.
            // Negative values drive the heart fill animation in the draw, and positive values
            // drive the empty animation.
            if (mainAction.heartSpinTimer[0] != 0)
            {
                if (mainAction.heartSpinTimer[0] < 0) mainAction.heartSpinTimer[0] += 1;
                else if (mainAction.heartSpinTimer[0] > 0) mainAction.heartSpinTimer[0] -= 1;
            }

            // Same one-tick step toward zero for player two's heart timer.
            if (mainAction.heartSpinTimer[1] != 0)
            {
                if (mainAction.heartSpinTimer[1] < 0) mainAction.heartSpinTimer[1]+= 1;
                else if (mainAction.heartSpinTimer[1] > 0) mainAction.heartSpinTimer[1] -= 1;
            }
        }

        /// <summary>
        /// Draws the HUD in layers: arrows, then mode clocks, titles and boss bars, then each
        /// player's panel. Later draws sit on top. It also steps the flash countdowns and may play
        /// the gauge sound, so it is not free of side effects.
        /// </summary>
        public void DrawUserInterface(SpriteBatch spriteBatch, MainAction mainAction, InputManager inputManager, EventHandler eventHandler, InGameMenu inGameMenu, BossHandler bossHandler, Camera camera, EnemyHandler enemyHandler, System.Diagnostics.Stopwatch stopwatch)
        {
            if (arrowOn)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Source x is 112 + 8 × direction. For example, direction 4 reads a 16-pixel
                    // cell at x 144.
                    Rectangle point = new Rectangle(112 + arrowDirection[i] * 8, 16, 16, 16);
                    Rectangle rect = new Rectangle(0, 0, 48, 48);
                    // Direction 0 runs along the top at y 80, 2 down the right at x 1096, 4 along
                    // the bottom at y 576, and 6 down the left at x 120. For example, direction 0
                    // with location 2 gives x = 32 + 96 × 2 = 224.
                    if (arrowDirection[i] == 0) rect = new Rectangle(32 + 96 * arrowLocation[i], 16 * 5, 64, 64);
                    else if (arrowDirection[i] == 2) rect = new Rectangle(1096, 32 + 96 * arrowLocation[i], 64, 64);
                    else if (arrowDirection[i] == 4) rect = new Rectangle(32 + 96 * arrowLocation[i], 16 * 36, 64, 64);
                    else if (arrowDirection[i] == 6) rect = new Rectangle(120, 32 + 96 * arrowLocation[i], 64, 64);

                    // Visible during the first 30 of every 60 counted frames.
                    if (arrowCounter % 60 < 30) spriteBatch.Draw(menuUI, rect, point, Color.White);
                }
            }

            if (eventHandler.bossRush)
            {
                bossRushTimer = stopwatch.Elapsed;

                // The Minutes component alone would wrap back to 0 after an hour, so the display
                // is pinned at 59:59:999 instead. The last field is hundredths, so 75,430 ms shows
                // as 01:15:43.
                if (bossRushTimer.TotalMinutes >= 60) timerString = "59:59:999";
                else timerString = string.Format("{0:00}:{1:00}:{2:00}", bossRushTimer.Minutes, bossRushTimer.Seconds, bossRushTimer.Milliseconds / 10);

                // Black copy offset 2 pixels down and right is drawn first as a shadow; the white
                // text goes over it.
                spriteBatch.DrawString(fontUI, timerString, new Vector2(562, 602), Color.Black * UITransparency);
                spriteBatch.DrawString(fontUI, timerString, new Vector2(560, 600), Color.White * UITransparency);
            }

            if (eventHandler.survivalMode)
            {
                bossRushTimer = stopwatch.Elapsed;

                // Remaining time is four minutes minus elapsed. After 1:30.250 elapsed, 2:29.750
                // remains and is shown as 2:29:75.
                survivalTimeLeft = survivalTime.Subtract(bossRushTimer);

                timerString = string.Format("{0:0}:{1:00}:{2:00}", survivalTimeLeft.Minutes, survivalTimeLeft.Seconds, survivalTimeLeft.Milliseconds / 10);

                // Past zero the components turn negative, so a fixed string replaces them.
                if (survivalTimeLeft.TotalMilliseconds < 0)
                    timerString = "0:00.00";

                spriteBatch.DrawString(fontUI, timerString, new Vector2(562, 602), Color.Black * UITransparency);
                spriteBatch.DrawString(fontUI, timerString, new Vector2(560, 600), Color.White * UITransparency);
            }

            if (eventHandler.gameStart)
            {
                string levelName = "River Styx";
                // Text width is rounded down to an even number so half of it is a whole pixel and
                // the title centres exactly on x 640.
                Vector2 position = levelTitle.MeasureString(levelName);
                if (position.X % 2 != 0) position.X -= 1;
                // Three layers stepping 5 pixels up (black, then maroon, then white) build the
                // title's shaded edge, all faded by titleFade.
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 125), Color.Black * titleFade);
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 120), Color.Maroon * titleFade);
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 115), Color.White * titleFade);
            }

            // The boss title and bars are hidden while a screen transition runs.
            if (eventHandler.bossBattle && !eventHandler.screenTransition)
            {
                // The ?? only covers a null element. A currentLevel outside 0–7 still throws
                // before the fallback applies.
                string levelName = bossNames[0,eventHandler.currentLevel]??"";//if current level null, become ""
                Vector2 position = levelTitle.MeasureString(levelName);
                if (position.X % 2 != 0) position.X -= 1;
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 125), Color.Black * titleFade);
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 120), Color.Maroon * titleFade);
                spriteBatch.DrawString(levelTitle, levelName, new Vector2(640 - (position.X / 2), 115), Color.White * titleFade);

                // Boss bar left cap, taken from the same 3-by-7 source strip as the players'
                // normal meters. With scale 3 it is 9 pixels wide and ends at x 140, where the
                // middle starts.
                Rectangle pointL = new Rectangle(18, 40, 3, 7);
                Rectangle rectL = new Rectangle(131, 16*5, mainAction.scale * 3, mainAction.scale * 7);
                spriteBatch.Draw(menuUI, rectL, pointL, Color.White * UITransparency);

                Rectangle pointB = new Rectangle(19, 40, 3, 7);
                // The bar's full width comes from bossHealthTable, with its row picked by player
                // count. One player reads row 0 and two players read row 1, and the right cap sits
                // just past that width.
                Rectangle rectB = new Rectangle(140 + bossHandler.bossHealthTable[mainAction.totalPlayer - 1, bossHandler.currentBoss], 16*5, mainAction.scale * 3, mainAction.scale * 7);
                spriteBatch.Draw(menuUI, rectB, pointB, Color.White * UITransparency);

                Rectangle pointM = new Rectangle(28, 40, 20, 7);
                // The 20-pixel middle strip is stretched to the full bar width in screen pixels,
                // not scaled by mainAction.scale.
                Rectangle rectM = new Rectangle(140, 16*5, bossHandler.bossHealthTable[mainAction.totalPlayer - 1, bossHandler.currentBoss], mainAction.scale * 7);
                spriteBatch.Draw(menuUI, rectM, pointM, Color.White * UITransparency);

                Rectangle pointF = new Rectangle(188, 40, 1, 7);
                // The fill is a single source column stretched to bossHealth[0] pixels. It is
                // drawn over the middle, so its width is the remaining health.
                Rectangle rectF = new Rectangle(140, 16*5, bossHandler.bossHealth[0], mainAction.scale * 7);
                spriteBatch.Draw(menuUI, rectF, pointF, Color.White * UITransparency);

                // Bosses 1 and 6 get a second bar 30 pixels lower. It uses the same maximum width
                // but reads bossHealth[1].
                if (bossHandler.currentBoss == 1 || bossHandler.currentBoss == 6)
                {
                    Rectangle pointL2 = new Rectangle(18, 40, 3, 7);
                    Rectangle rectL2 = new Rectangle(131, 110, mainAction.scale * 3, mainAction.scale * 7);
                    spriteBatch.Draw(menuUI, rectL2, pointL2, Color.White * UITransparency);

                    Rectangle pointB2 = new Rectangle(19, 40, 3, 7);
                    Rectangle rectB2 = new Rectangle(140 + bossHandler.bossHealthTable[mainAction.totalPlayer - 1, bossHandler.currentBoss], 110, mainAction.scale * 3, mainAction.scale * 7);
                    spriteBatch.Draw(menuUI, rectB2, pointB2, Color.White * UITransparency);

                    Rectangle pointM2 = new Rectangle(28, 40, 20, 7);
                    Rectangle rectM2 = new Rectangle(140, 110, bossHandler.bossHealthTable[mainAction.totalPlayer - 1, bossHandler.currentBoss], mainAction.scale * 7);
                    spriteBatch.Draw(menuUI, rectM2, pointM2, Color.White * UITransparency);

                    Rectangle pointF2 = new Rectangle(188, 40, 1, 7);
                    Rectangle rectF2 = new Rectangle(140, 110, bossHandler.bossHealth[1], mainAction.scale * 7);
                    spriteBatch.Draw(menuUI, rectF2, pointF2, Color.White * UITransparency);
                }
            }

            if (eventHandler.levelStart)
            {
                // Level 7 reuses the name at index 0. Any other level indexes levelNames directly,
                // so it must lie within that array.
                string levelName2 = inGameMenu.levelNames[eventHandler.currentLevel]??"";//if current level null, become ""
                if (eventHandler.currentLevel == 7) levelName2 = inGameMenu.levelNames[0]??"";//make max levels become entrance level
                
                Vector2 positionLN = levelTitle.MeasureString(levelName2);
                if (positionLN.X % 2 != 0) positionLN.X -= 1;
                spriteBatch.DrawString(levelTitle, levelName2, new Vector2(640 - (positionLN.X / 2), 125), Color.Black * titleFade);
                spriteBatch.DrawString(levelTitle, levelName2, new Vector2(640 - (positionLN.X / 2), 120), Color.Maroon * titleFade);
                spriteBatch.DrawString(levelTitle, levelName2, new Vector2(640 - (positionLN.X / 2), 115), Color.White * titleFade);

                // Ready? blinks on UITimer's 60-frame cycle, visible for the first 30 frames. It
                // is drawn at full opacity with a 3-pixel shadow.
                if (UITimer % 60 < 30)
                {
                    string levelName = "Ready?";
                    Vector2 position = fontUI.MeasureString(levelName);
                    if (position.X % 2 != 0) position.X -= 1;
                    spriteBatch.DrawString(fontUI, levelName, new Vector2(643 - (position.X / 2), 283), Color.Black);
                    spriteBatch.DrawString(fontUI, levelName, new Vector2(640 - (position.X / 2), 280), Color.White);
                }
            }

            // Player panels are skipped on level 0. The loop covers players 0 to totalPlayer-1.
            if (eventHandler.currentLevel != 0)
            {
                for (int i = 0; i <= mainAction.totalPlayer - 1; i++)
                {
                    // Lv Up! appears only while the player's levelUpTimer is positive. The same
                    // condition turns the souls text gold.
                    if (mainAction.levelUpTimer[i] > 0)
                    {
                        spriteBatch.DrawString(fontUI, "Lv Up!", new Vector2(playerUIPosition[i] + 130, 549), Color.Black * UITransparency);
                        spriteBatch.DrawString(fontUI, "Lv Up!", new Vector2(playerUIPosition[i] + 128, 547), Color.Gold * UITransparency);
                    }

                    spriteBatch.DrawString(fontUI, "Souls: ", new Vector2(playerUIPosition[i] + 186, 636), Color.Black * UITransparency);
                    if (mainAction.levelUpTimer[i] > 0) spriteBatch.DrawString(fontUI, "Souls: ", new Vector2(playerUIPosition[i] + 184, 634), Color.Gold * UITransparency);
                    else spriteBatch.DrawString(fontUI, "Souls: ", new Vector2(playerUIPosition[i] + 184, 634), Color.White * UITransparency);

                    if (!eventHandler.demonDog)
                    {
                        // Shows souls against the experience needed for the next level. This reads
                        // levelExperience at cerberusLevel+1, so that index must exist.
                        spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/" + mainAction.levelExperience[mainAction.cerberusLevel[i]+1], new Vector2(playerUIPosition[i] + 283, 636), Color.Black * UITransparency);
                        if (mainAction.levelUpTimer[i] > 0) spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/" + mainAction.levelExperience[mainAction.cerberusLevel[i]+1], new Vector2(playerUIPosition[i] + 281, 634), Color.Gold * UITransparency);
                        else spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/" + mainAction.levelExperience[mainAction.cerberusLevel[i]+1], new Vector2(playerUIPosition[i] + 281, 634), Color.White * UITransparency);
                    }
                    else if (eventHandler.demonDog)
                    {
                        // In demonDog mode, the target text depends on cleared levels: under 3
                        // shows /3Bunnies, 3 to 5 shows /6Bunnies, and 6 or more shows /0.
                        if (eventHandler.clearedLevelCount < 3)
                        {
                            spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/3Bunnies", new Vector2(playerUIPosition[i] + 283, 636), Color.Black * UITransparency);
                            if (mainAction.levelUpTimer[i] > 0) spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/3Bunnies", new Vector2(playerUIPosition[i] + 281, 634), Color.Gold * UITransparency);
                            else spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/3Bunnies", new Vector2(playerUIPosition[i] + 281, 634), Color.White * UITransparency);
                        }
                        else if (eventHandler.clearedLevelCount < 6)
                        {
                            spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/6Bunnies", new Vector2(playerUIPosition[i] + 283, 636), Color.Black * UITransparency);
                            if (mainAction.levelUpTimer[i] > 0) spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/6Bunnies", new Vector2(playerUIPosition[i] + 281, 634), Color.Gold * UITransparency);
                            else spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/6Bunnies", new Vector2(playerUIPosition[i] + 281, 634), Color.White * UITransparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/0", new Vector2(playerUIPosition[i] + 283, 636), Color.Black * UITransparency);
                            if (mainAction.levelUpTimer[i] > 0) spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/0", new Vector2(playerUIPosition[i] + 281, 634), Color.Gold * UITransparency);
                            else spriteBatch.DrawString(fontUI, mainAction.cerberusSouls[i] + "/0", new Vector2(playerUIPosition[i] + 281, 634), Color.White * UITransparency);
                        }
                    }

                    //Souls multiplier
                    uiSoulsMultiplier = string.Format("{0:0.00}", mainAction.soulsMultiplier[i]);
                    // The multiplier appears only above 1. After 300 counter ticks it is at full
                    // HUD alpha. Before then its alpha is UITransparency × counter / 300, so
                    // counter 150 gives 0.7 × 0.5 = 0.35.
                    if (mainAction.soulsMultiplier[i] > 1)
                    {
                        if (mainAction.soulsMultiplierCounter[i] > 300)
                        {
                            spriteBatch.DrawString(fontUI, "x " + uiSoulsMultiplier, new Vector2(playerUIPosition[i] + 186, 659), Color.Black * UITransparency);
                            spriteBatch.DrawString(fontUI, "x " + uiSoulsMultiplier, new Vector2(playerUIPosition[i] + 184, 657), Color.White * UITransparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(fontUI, "x " + uiSoulsMultiplier, new Vector2(playerUIPosition[i] + 186, 659), Color.Black * (UITransparency / 300f * mainAction.soulsMultiplierCounter[i]));
                            spriteBatch.DrawString(fontUI, "x " + uiSoulsMultiplier, new Vector2(playerUIPosition[i] + 184, 657), Color.White * (UITransparency / 300f * mainAction.soulsMultiplierCounter[i]));
                        }
                    }

                    //key toggle | player 2 joining UI <= 1 player and Neo Hades
                    if (mainAction.totalPlayer == 1 && eventHandler.currentLevel == 7 && eventHandler.currentScreen == 0 && eventHandler.nextLevel != 0)
                    {
                        // Inside player one's pass, the join prompt is drawn in player two's panel
                        // position. It appears only with one player, on level 7 at screen 0 with
                        // nextLevel non-zero. An input device value of 5 gets the shorter Press
                        // Start text.
                        if (inputManager.playerInputDevice[0] == 5)
                        {
                            spriteBatch.DrawString(fontUI, "Player 2", new Vector2(playerUIPosition[1] + 187, 588), Color.Black * UITransparency);
                            spriteBatch.DrawString(fontUI, "Player 2", new Vector2(playerUIPosition[1] + 185, 586), Color.White * UITransparency);
                            spriteBatch.DrawString(fontUI, "Press Start", new Vector2(playerUIPosition[1] + 187, 618), Color.Black * UITransparency);
                            spriteBatch.DrawString(fontUI, "Press Start", new Vector2(playerUIPosition[1] + 185, 616), Color.White * UITransparency);
                        }
                        else
                        {
                            spriteBatch.DrawString(fontUI, "Player 2", new Vector2(playerUIPosition[1] + 187, 588), Color.Black * UITransparency);
                            spriteBatch.DrawString(fontUI, "Player 2", new Vector2(playerUIPosition[1] + 185, 586), Color.White * UITransparency);
                            spriteBatch.DrawString(fontUI, "Press Enter/Start", new Vector2(playerUIPosition[1] + 187, 618), Color.Black * UITransparency);
                            spriteBatch.DrawString(fontUI, "Press Enter/Start", new Vector2(playerUIPosition[1] + 185, 616), Color.White * UITransparency);
                        }
                    }

                    // Weapon icons sit in 16-pixel cells in row y 48, with weapon 1 at x 0. The
                    // head weapon reads the same row shifted left 176 pixels, so head weapon 11
                    // maps to x 0.
                    Rectangle point1 = new Rectangle(16 * mainAction.currentWeapon[i] - 16, 16 * 3, 16, 16);
                    Rectangle rect1 = new Rectangle(playerUIPosition[i] + 130, 572, mainAction.scale * 16, mainAction.scale * 16);
                    spriteBatch.Draw(menuUI, rect1, point1, Color.White * UITransparency);

                    Rectangle pointz1 = new Rectangle(16 * mainAction.currentHeadWeapon[i] - 176, 16 * 3, 16, 16);
                    Rectangle rectz1 = new Rectangle(playerUIPosition[i] + 130, 617, mainAction.scale * 16, mainAction.scale * 16);
                    spriteBatch.Draw(menuUI, rectz1, pointz1, Color.White * UITransparency);
                    
                    //Pet health
                    for (int j = 1; j <= mainAction.cerberusTotalHealth[i]; j++)
                    {
                        // One heart is drawn per point of cerberusTotalHealth, 30 pixels apart
                        // starting at panel x + 187.
                        Rectangle point = new Rectangle(0, 0, 0, 0); //if health above total health, leave empty
                        
                        // The fill animation plays on the first heart past current health. Timer
                        // −20 gives frame 0 and −1 gives frame 9 (x 81), with the frame advancing
                        // every 2 ticks. For example, −7 gives (13 − 1) / 2 × 9 = 54.
                        if (j == mainAction.cerberusHealth[i] + 1 && mainAction.heartSpinTimer[i] < 0)//top health filling up
                            point = new Rectangle((mainAction.heartSpinTimer[i] + 20 - ((mainAction.heartSpinTimer[i] + 20) % 2)) / 2 * 9, 290, 9, 8);

                        else if (j == mainAction.cerberusHealth[i] && mainAction.heartSpinTimer[i] > 0)//top-health emptying
                            point = new Rectangle(9 * 9 - ((mainAction.heartSpinTimer[i] - (mainAction.heartSpinTimer[i] % 2)) / 2 * 9), 282, 9, 8);

                        else if (j <= mainAction.cerberusHealth[i])//health user has, lights on
                            point = new Rectangle(0, 290, 9, 8);

                        else if (j <= mainAction.cerberusTotalHealth[i])//health user lacks, lights off
                            point = new Rectangle(0, 282, 9, 8);

                        // With scale 3, each 9-by-8 source heart becomes 27 by 24, leaving a
                        // 3-pixel gap at the 30-pixel spacing.
                        Rectangle rect = new Rectangle(playerUIPosition[i] + 157 + j * 30 , 577, mainAction.scale * 9, mainAction.scale * 8);

                        spriteBatch.Draw(menuUI, rect, point, Color.White * UITransparency);
                    }

                    //Meter
                    if (mainAction.specialQuickMeter[i])
                    {
                        // In quick mode, caps come from source x 22/23 instead of 18/19. The right
                        // cap sits at 9 + specialDelayValue, which lines up with the middle's end
                        // when scale is 3.
                        Rectangle pointL = new Rectangle(22, 40, 3, 7);
                        Rectangle rectL = new Rectangle(playerUIPosition[i] + 187, 608, mainAction.scale * 3, mainAction.scale * 7);
                        spriteBatch.Draw(menuUI, rectL, pointL, Color.White * UITransparency);

                        Rectangle pointB = new Rectangle(23, 40, 3, 7);
                        Rectangle rectB = new Rectangle(playerUIPosition[i] + 187 + 9 + mainAction.specialDelayValue[i], 608, mainAction.scale * 3, mainAction.scale * 7);
                        spriteBatch.Draw(menuUI, rectB, pointB, Color.White * UITransparency);
                        
                        if (mainAction.specialDoubleMeter[i])
                        {
                            // The second meter's caps begin 15 pixels past the first meter's
                            // length. Its right cap ends at 24 + 2 × specialDelayValue.
                            Rectangle pointL2 = new Rectangle(22, 40, 3, 7);
                            Rectangle rectL2 = new Rectangle(playerUIPosition[i] + 187 + 15 + mainAction.specialDelayValue[i], 608, mainAction.scale * 3, mainAction.scale * 7);
                            spriteBatch.Draw(menuUI, rectL2, pointL2, Color.White * UITransparency);

                            Rectangle pointB2 = new Rectangle(23, 40, 3, 7);
                            Rectangle rectB2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i] * 2, 608, mainAction.scale * 3, mainAction.scale * 7);
                            spriteBatch.Draw(menuUI, rectB2, pointB2, Color.White * UITransparency);
                        }
                    }
                    else
                    {
                        Rectangle pointL = new Rectangle(18, 40, 3, 7);
                        Rectangle rectL = new Rectangle(playerUIPosition[i] + 187, 608, mainAction.scale * 3, mainAction.scale * 7);
                        spriteBatch.Draw(menuUI, rectL, pointL, Color.White * UITransparency);

                        Rectangle pointB = new Rectangle(19, 40, 3, 7);
                        Rectangle rectB = new Rectangle(playerUIPosition[i] + 187 + 9 + mainAction.specialDelayValue[i], 608, mainAction.scale * 3, mainAction.scale * 7);
                        spriteBatch.Draw(menuUI, rectB, pointB, Color.White * UITransparency);

                        if (mainAction.specialDoubleMeter[i])
                        {
                            Rectangle pointL2 = new Rectangle(18, 40, 3, 7);
                            Rectangle rectL2 = new Rectangle(playerUIPosition[i] + 187 + 15 + mainAction.specialDelayValue[i], 608, mainAction.scale * 3, mainAction.scale * 7);
                            spriteBatch.Draw(menuUI, rectL2, pointL2, Color.White * UITransparency);

                            Rectangle pointB2 = new Rectangle(19, 40, 3, 7);
                            Rectangle rectB2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i] * 2, 608, mainAction.scale * 3, mainAction.scale * 7);
                            spriteBatch.Draw(menuUI, rectB2, pointB2, Color.White * UITransparency);
                        }
                    }

                    // The middle uses specialDelayValue / 3 source pixels, multiplied by scale on
                    // screen. A value of 90 gives 30 source pixels and 90 screen pixels at scale
                    // 3.
                    Rectangle pointM = new Rectangle(28, 40, mainAction.specialDelayValue[i]/3, 7);
                    Rectangle rectM = new Rectangle(playerUIPosition[i] + 187 + 9, 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                    spriteBatch.Draw(menuUI, rectM, pointM, Color.White * UITransparency);
                    
                    if (mainAction.specialDoubleMeter[i])
                    {
                        Rectangle pointM2 = new Rectangle(28, 40, mainAction.specialDelayValue[i]/3, 7);
                        Rectangle rectM2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i], 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                        spriteBatch.Draw(menuUI, rectM2, pointM2, Color.White * UITransparency);
                    }

                    // Both rectangles start empty. If none of the branches below match, the draw
                    // covers nothing.
                    Rectangle pointF = new Rectangle(0, 0, 0, 0);
                    Rectangle rectF = new Rectangle(0, 0, 0, 0);

                    // The flash bookkeeping runs in order: count down, clear at zero, re-arm at 5
                    // while charging, then light the flash on the tick just before the meter
                    // fills. A meter that fills on frame N flashes for the four draws where the
                    // countdown reads 4, 3, 2 and 1.
                    if (specialFlashTimer[0, i] > 0) specialFlashTimer[0, i]--;
                    if (specialFlashTimer[0, i] <= 0) specialFlash[0, i] = false;
                    if (mainAction.specialDelayTimer[i] < mainAction.specialDelayValue[i])
                    {
                        specialFlash[0, i] = false;
                        specialFlashTimer[0, i] = 5;
                    }
                    if (mainAction.specialDelayTimer[i] == mainAction.specialDelayValue[i]-1) specialFlash[0, i] = true;
                    
                    // The second meter repeats the flash steps with every threshold doubled. Its
                    // flash starts at specialDelayTimer = 2 × specialDelayValue − 1.
                    if (mainAction.specialDoubleMeter[i])
                    {
                        if (specialFlashTimer[1, i] > 0) specialFlashTimer[1, i]--;
                        if (specialFlashTimer[1, i] <= 0) specialFlash[1, i] = false;
                        if (mainAction.specialDelayTimer[i] < mainAction.specialDelayValue[i]*2)
                        {
                            specialFlash[1, i] = false;
                            specialFlashTimer[1, i] = 5;
                        }
                        if (mainAction.specialDelayTimer[i] == mainAction.specialDelayValue[i]*2-1) specialFlash[1, i] = true;
                    }

                    // While charging, the fill width is the timer rounded down to a multiple of 3,
                    // then divided by 3. With timer 47, that is 45 / 3 = 15 source pixels. The
                    // charging, flash and full states read strips at source x 68, 148 and 108.
                    if (mainAction.specialDelayTimer[i] < mainAction.specialDelayValue[i])
                    {
                        pointF = new Rectangle(68, 40, (mainAction.specialDelayTimer[i] - (mainAction.specialDelayTimer[i] % 3))/3, 7);
                        rectF = new Rectangle(playerUIPosition[i] + 187 + 9, 608, mainAction.scale * ((mainAction.specialDelayTimer[i] - (mainAction.specialDelayTimer[i] % 3))/3), mainAction.scale * 7);
                    }
                    else if (specialFlash[0, i])
                    {
                        pointF = new Rectangle(148, 40, mainAction.specialDelayValue[i]/3, 7);
                        rectF = new Rectangle(playerUIPosition[i] + 187 + 9, 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                    }
                    else if (mainAction.specialDelayTimer[i] >= mainAction.specialDelayValue[i])
                    {
                        pointF = new Rectangle(108, 40, mainAction.specialDelayValue[i]/3, 7);
                        rectF = new Rectangle(playerUIPosition[i] + 187 + 9, 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                    }
                    spriteBatch.Draw(menuUI, rectF, pointF, Color.White * UITransparency);

                    // The second fill is drawn only after the first meter is passed.
                    if (mainAction.specialDoubleMeter[i] && mainAction.specialDelayTimer[i] > mainAction.specialDelayValue[i])
                    {
                        Rectangle pointF2 = new Rectangle(0, 0, 0, 0);
                        Rectangle rectF2 = new Rectangle(0, 0, 0, 0);
                        if (mainAction.specialDelayTimer[i] < mainAction.specialDelayValue[i]*2)
                        {
                            // The second fill measures the timer beyond specialDelayValue. With
                            // value 90 and timer 130, that gives (130 − 90 − 1) / 3 = 13 source
                            // pixels.
                            pointF2 = new Rectangle(68, 40, (mainAction.specialDelayTimer[i] - mainAction.specialDelayValue[i] - (mainAction.specialDelayTimer[i] % 3)) / 3, 7);
                            rectF2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i], 608, mainAction.scale * ((mainAction.specialDelayTimer[i] - mainAction.specialDelayValue[i] - (mainAction.specialDelayTimer[i] % 3))/3), mainAction.scale * 7);
                        }
                        else if (specialFlash[1, i])
                        {
                            pointF2 = new Rectangle(148, 40, mainAction.specialDelayValue[i] / 3, 7);
                            rectF2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i], 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                        }
                        else if (mainAction.specialDelayTimer[i] >= mainAction.specialDelayValue[i]*2)
                        {
                            pointF2 = new Rectangle(108, 40, mainAction.specialDelayValue[i] / 3, 7);
                            rectF2 = new Rectangle(playerUIPosition[i] + 187 + 24 + mainAction.specialDelayValue[i], 608, mainAction.scale * mainAction.specialDelayValue[i] / 3, mainAction.scale * 7);
                        }
                        spriteBatch.Draw(menuUI, rectF2, pointF2, Color.White * UITransparency);
                    }

                    // The sound follows only the countdown passing 3, not whether the flash lit.
                    // So it also plays when a meter becomes full by skipping the tick where the
                    // flash would have started.
                    if (specialFlashTimer[0, i] == 3 || specialFlashTimer[1, i] == 3) Game1.gaugeFull.Play();
                }
            }
        }
    }
}
