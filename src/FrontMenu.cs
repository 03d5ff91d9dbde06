/*
 * Runs the title screens and menus. UpdateFrontMenu reads the just-pressed input of player index
 * 0, moves a wrapping selection and switches frontMenuState; DrawFrontMenu draws whatever that
 * state shows. Choosing a game writes the starting level, screen and mode into EventHandler,
 * MainAction and the other parts. StartGame then sets Game1.gameState to 1 and raises inGame. The
 * first UpdateFrontMenu after play ends sees inGame, picks the menu to return to and writes any
 * new best time to the system save file. The three save clocks are strings rebuilt from the save
 * times, and they also serve as the test for an empty file.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class FrontMenu
    {
        Texture2D titleBanner, studioLogo, studioStyxLogo, menuFrame, manualStills;
        SpriteFont font, textFont;

        /// <summary>
        /// Raised by the Exit choice; nothing in this class lowers it.
        /// </summary>
        public bool exitGame = false;

        //0 logos, 1 press start, 2 main menu, 3 difficulty, 4 load file, 5 boss rush / survival, 6 help
        public int frontMenuState = 0;
        /// <summary>
        /// Index of the highlighted row in the current menu. The wrapping in UpdateFrontMenu keeps
        /// it in 0..count-1, and most state changes reset it to 0.
        /// </summary>
        public int menuSelection = 0;
        /// <summary>
        /// Incremented on every UpdateFrontMenu call; it drives the logo fades, the logo wait and
        /// the blinking prompt.
        /// </summary>
        public int logoTimer = 0;
        public int helpPage = 0;
        /// <summary>
        /// Chooses whether state 5 lists survival maps (6 rows) or boss rush entries (8 rows).
        /// </summary>
        public bool survivalSelect = false;
        /// <summary>
        /// Either 1 or 2, flipped by left or right in state 5. It becomes totalPlayer and selects
        /// which half of the records is shown.
        /// </summary>
        public int challengePlayers = 1;
        /// <summary>
        /// Raised when a game or the opening starts, so that the first update after returning can
        /// restore the menu and save a record.
        /// </summary>
        bool inGame = false;
        /// <summary>
        /// Makes the system file load only once, on the first update after the save device exists.
        /// </summary>
        bool systemLoaded = false;
        string[] difficultyName;

        string[] mainOptions = { "New Game", "Load Game", "Boss Rush", "Survival", "Help", "Exit" };
        /// <summary>
        /// Screen of each level's boss fight, indexed by level; the level read here is always at
        /// least 1.
        /// </summary>
        int[] bossScreen = { 0, 6, 8, 9, 8, 10, 8, 4 };
        /// <summary>
        /// Survival screen of each level from 1 to 6.
        /// </summary>
        int[] survivalScreen = { 0, 7, 9, 10, 9, 11, 9 };
        /// <summary>
        /// logoTime is the number of frames for both logos together; each logo takes half of it,
        /// 180 frames.
        /// </summary>
        const int logoTime = 360, helpPages = 4;

        public FrontMenu(Texture2D titleBanner, Texture2D studioLogo, Texture2D studioStyxLogo, SpriteFont font, SpriteFont textFont, Texture2D menuFrame, Texture2D manualStills)
        {
            this.titleBanner = titleBanner;
            this.studioLogo = studioLogo;
            this.studioStyxLogo = studioStyxLogo;
            this.font = font;
            this.textFont = textFont;
            this.menuFrame = menuFrame;
            this.manualStills = manualStills;
        }

        public void UpdateFrontMenu(Background background, InputManager inputManager, EventHandler eventHandler, MainAction mainAction, System.Diagnostics.Stopwatch stopwatch, SaveLoad saveLoad, NpcHandler npcHandler, SoundManager soundManager, Projectiles projectiles, Collision collision, InGameMenu inGameMenu)
        {
            //system file once the save device is ready
            if (!systemLoaded && SaveLoadGlobal.SaveDevice != null)
            {
                systemLoaded = true;
                // Zeroed first so that defaults hold if no system file is read; slot 4 is the
                // system file, apart from game files 1-3.
                saveLoad.ZeroSystemData();
                try
                {
                    saveLoad.saveFile = 4;
                    saveLoad.LoadData(mainAction, eventHandler, npcHandler, inputManager);
                }
                catch
                {
                    // Any exception from the load resets the system data to zero instead of
                    // stopping the menu.
                    saveLoad.ZeroSystemData();
                }
                // Rebuilds the load-menu clocks from the save times after the system load.
                UpdateSaveClocks(saveLoad);
            }

            //back from a game, the opening, the credits, a boss rush or a survival round
            if (inGame)
            {
                inGame = false;
                // State 1 means the opening has just ended, and the menu stays on the title. A
                // later state returns to the challenge list if a boss rush or survival round was
                // played, otherwise to the main menu with the cursor at the top. On the challenge
                // list the cursor stays on the row just played.
                if (frontMenuState > 1)
                {
                    frontMenuState = eventHandler.bossRush || eventHandler.survivalMode ? 5 : 2;
                    survivalSelect = eventHandler.survivalMode;
                    menuSelection = frontMenuState == 5 ? menuSelection : 0;
                }
                // A nonzero newBestTime is the bestTimes index of the record just beaten, and it
                // is written to the system file in slot 4.
                if (saveLoad.newBestTime != 0 && SaveLoadGlobal.SaveDevice != null)
                {
                    saveLoad.saveFile = 4;
                    saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);
                }
                // Kept while on the challenge list so DrawFrontMenu can tag that row with New
                // Record!
                if (frontMenuState != 5)
                    saveLoad.newBestTime = 0;
                UpdateSaveClocks(saveLoad);
            }
            background.currentBackground = 9;
            difficultyName = eventHandler.difficultyName;
            logoTimer++;

            // p is the input device of player index 0; it picks that device's attack and spin
            // buttons.
            int p = inputManager.playerInputDevice[0];
            bool up = inputManager.IsInputJustPressed(0, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(0);
            bool down = inputManager.IsInputJustPressed(0, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(0);
            bool side = inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(0)
                || inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(0);
            // Confirm is the attack input or Enter/Start; back is the spin input.
            bool confirm = inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[p]) || inputManager.IsInputJustPressed(0, Keys.Enter, Buttons.Start);
            bool back = inputManager.IsInputJustPressed(0, inputManager.spinKey, inputManager.spinButton[p]);

            // Row count of the current menu: 6 for main, 3 for difficulty or load, 6 for survival
            // or 8 for boss rush. It is 1 elsewhere, so the wrapping below keeps the selection at
            // 0.
            int count = frontMenuState == 2 ? 6 : frontMenuState == 3 || frontMenuState == 4 ? 3 : frontMenuState == 5 ? (survivalSelect ? 6 : 8) : 1;
            // Up adds count-1 instead of subtracting 1, which keeps the modulo non-negative: with
            // 6 rows, 0 goes to (0+5)%6 = 5.
            if (up)
                menuSelection = (menuSelection + count - 1) % count;
            if (down)
                menuSelection = (menuSelection + 1) % count;

            if (frontMenuState == 0)
            {
                //studio logos, then the opening, which returns to the title by itself
                if (InputManager.IsKeyJustPressed(Keys.Enter) || InputManager.IsKeyJustPressed(Keys.Z) || InputManager.IsButtonJustPressed(Buttons.Start) || InputManager.IsButtonJustPressed(Buttons.A))
                    logoTimer = logoTime;
                // Without a skip this fires on the 361st update. Level 0, screen 0 is the opening.
                // Returning from it lands in state 1, because the inGame branch only rewrites
                // states above 1.
                if (logoTimer > logoTime)
                {
                    frontMenuState = 1;
                    background.currentBackground = 0;
                    eventHandler.nextLevel = 0;
                    eventHandler.currentLevel = 0;
                    eventHandler.currentScreen = 0;
                    eventHandler.currentLocation = 0;
                    Game1.gameState = 1;
                    inGame = true;
                }
            }
            else if (frontMenuState == 1)
            {
                if (inputManager.UpdateInputDevice0(Keys.Enter, Buttons.Start))
                {
                    // If both players share a device, player 2 moves to device 1 when player 1 is
                    // on device 5, otherwise to device 5.
                    if (inputManager.playerInputDevice[1] == inputManager.playerInputDevice[0])
                        inputManager.playerInputDevice[1] = inputManager.playerInputDevice[0] == 5 ? 1 : 5;
                    frontMenuState = 2;
                    menuSelection = 0;
                }
            }
            else if (back || (confirm && frontMenuState == 6 && helpPage == helpPages - 1))
            {
                frontMenuState = frontMenuState == 2 ? 1 : 2;
                menuSelection = 0;
                saveLoad.newBestTime = 0;
            }
            else if (frontMenuState == 2 && confirm)
            {
                if (menuSelection == 5)
                    exitGame = true;
                // The load menu opens with clocks rebuilt from the current save times.
                if (menuSelection == 1)
                    UpdateSaveClocks(saveLoad);
                survivalSelect = menuSelection == 3;
                helpPage = 0;
                // Maps the choice to the next state: New Game 3, Load 4, Boss Rush and Survival 5
                // (told apart by survivalSelect), Help 6. Exit stays on 2 after raising exitGame.
                frontMenuState = new int[] { 3, 4, 5, 5, 6, 2 }[menuSelection];
                menuSelection = 0;
            }
            else if (frontMenuState == 3 && confirm)
            {
                //new game: difficulty, then everything a save file holds back to its start
                eventHandler.gameDifficulty = menuSelection == 0 ? 0 : 1;
                // Row 0 gives difficulty 0, and rows 1 and 2 give difficulty 1; row 2 also turns
                // on demonDog.
                eventHandler.demonDog = menuSelection == 2;
                eventHandler.charonConversation = 0;
                eventHandler.boneheadConversation = 0;
                eventHandler.jellybellyConversation = 0;
                eventHandler.danceParty = false;
                Array.Clear(eventHandler.levelClear, 0, 8);
                Array.Clear(mainAction.partAcquired, 0, 19);
                Array.Clear(mainAction.itemAcquired, 0, 19);
                Array.Clear(mainAction.itemEquipped, 0, 24);
                Array.Clear(npcHandler.boneheadGear, 0, 9);
                Array.Clear(npcHandler.bellyContents, 0, 4);
                npcHandler.currentBellySlot = 0;
                // Both players restart with no souls at level 1.
                for (int i = 0; i < 2; i++)
                {
                    mainAction.cerberusSouls[i] = 0;
                    mainAction.cerberusLevel[i] = 1;
                }
                // currentLoad is 0 for a new game, against the file number 1-3 when loading.
                saveLoad.currentLoad = 0;
                saveLoad.currentLoadTime = TimeSpan.Zero;
                StartStory(eventHandler, mainAction, stopwatch, soundManager, projectiles);
            }
            else if (frontMenuState == 4 && confirm && SaveClock(saveLoad, menuSelection) != "0:00:00")
            {
                // Only a file whose clock is not 0:00:00 can be loaded, so confirm does nothing on
                // an empty slot. File numbers run 1-3 while menuSelection runs 0-2.
                saveLoad.saveFile = menuSelection + 1;
                saveLoad.LoadData(mainAction, eventHandler, npcHandler, inputManager);
                saveLoad.currentLoad = menuSelection + 1;
                saveLoad.currentLoadTime = menuSelection == 0 ? saveLoad.save1Time : menuSelection == 1 ? saveLoad.save2Time : saveLoad.save3Time;
                inGameMenu.currentSaveFile = menuSelection;
                StartStory(eventHandler, mainAction, stopwatch, soundManager, projectiles);
            }
            else if (frontMenuState == 5)
            {
                // Subtracting from 3 flips between 1 and 2 players.
                if (side)
                    challengePlayers = 3 - challengePlayers;
                if (confirm)
                {
                    //boss rush: bossRushType 0 all bosses from the forest on, else that level's boss; survival: that level's survival screen
                    int level = survivalSelect ? menuSelection + 1 : Math.Max(menuSelection, 1);
                    // Survival row i plays level i+1. Boss rush row 0 (all bosses) starts at level
                    // 1, and any other row i at level i. For example, boss rush row 3 gives level
                    // 3, screen bossScreen[3] = 9 and bossRushType 3. Survival row 0 gives level 1
                    // and screen survivalScreen[1] = 7.
                    eventHandler.bossRush = !survivalSelect;
                    eventHandler.survivalMode = survivalSelect;
                    eventHandler.bossRushType = survivalSelect ? 0 : menuSelection;
                    eventHandler.demonDog = false;
                    eventHandler.nextLevel = level;
                    eventHandler.currentLevel = level;
                    eventHandler.currentScreen = survivalSelect ? survivalScreen[level] : bossScreen[level];
                    eventHandler.currentLocation = survivalSelect ? 0 : 1;
                    eventHandler.gameStart = false;
                    collision.largeTileHitBox = !survivalSelect && (level == 2 || level == 3);
                    mainAction.totalPlayer = challengePlayers;
                    mainAction.UpdateBossRushAbilities(eventHandler.bossRushType);
                    saveLoad.newBestTime = 0;
                    // Survival passes the level number as the song; boss rush passes song 0.
                    StartGame(eventHandler, stopwatch, soundManager, projectiles, survivalSelect ? level : 0);
                }
            }
            else if (frontMenuState == 6 && (confirm || side))
            {
                // Left pages back; right or confirm pages forward, clamped to 0..3. Confirm on the
                // last page never reaches here, since the back branch above takes it.
                if (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(0))
                    helpPage = Math.Max(helpPage - 1, 0);
                else
                    helpPage = Math.Min(helpPage + 1, helpPages - 1);
            }

            //title music
            if (frontMenuState > 0 && !(inGame && frontMenuState > 1) && soundManager.newSong != 10)
                soundManager.SongTransition(24, 0, 10);
        }

        /// <summary>
        /// Every new or loaded game starts at level 7, screen 0, with one player and gameStart
        /// raised. UpdateAbilities is called for players 0 and 1, and the level number is also the
        /// song.
        /// </summary>
        void StartStory(EventHandler eventHandler, MainAction mainAction, System.Diagnostics.Stopwatch stopwatch, SoundManager soundManager, Projectiles projectiles)
        {
            //River Styx hub, one player (player 2 joins there)
            mainAction.totalPlayer = 1;
            mainAction.UpdateAbilities(0);
            mainAction.UpdateAbilities(1);
            eventHandler.bossRush = false;
            eventHandler.survivalMode = false;
            eventHandler.bossRushType = 0;
            eventHandler.nextLevel = 7;
            eventHandler.currentLevel = 7;
            eventHandler.currentScreen = 0;
            eventHandler.currentLocation = 0;
            eventHandler.gameStart = true;
            StartGame(eventHandler, stopwatch, soundManager, projectiles, 7);
        }

        /// <summary>
        /// The shared start for story and challenges. It resets the zone and event timer, and sets
        /// a level-changing screen transition with screenTransitionTime 12. It then clears
        /// projectiles, restarts the stopwatch, requests the song and hands control to gameplay
        /// with gameState 1.
        /// </summary>
        void StartGame(EventHandler eventHandler, System.Diagnostics.Stopwatch stopwatch, SoundManager soundManager, Projectiles projectiles, int song)
        {
            //the next UpdateEvent loads the screen
            eventHandler.currentZone = 0;
            eventHandler.eventTimer = 0;
            eventHandler.levelTransition = true;
            eventHandler.keepTriggers = false;
            eventHandler.quitCurrentGame = false;
            eventHandler.screenTransition = true;
            eventHandler.screenTransitionTime = 12;
            projectiles.RemoveAllProjectile();
            stopwatch.Restart();
            soundManager.SongTransition(24, 0, song);
            Game1.gameState = 1;
            inGame = true;
        }

        /// <summary>
        /// The load menu and SaveClock read these clock strings, not the times themselves.
        /// </summary>
        void UpdateSaveClocks(SaveLoad saveLoad)
        {
            saveLoad.save1Clock = Clock(saveLoad.save1Time);
            saveLoad.save2Clock = Clock(saveLoad.save2Time);
            saveLoad.save3Clock = Clock(saveLoad.save3Time);
        }

        string SaveClock(SaveLoad saveLoad, int file)
        {
            return file == 0 ? saveLoad.save1Clock : file == 1 ? saveLoad.save2Clock : saveLoad.save3Clock;
        }

        /// <summary>
        /// Formats hours:minutes:seconds; for example 1 h 5 min 3 s gives 1:05:03, and a zero time
        /// gives 0:00:00, the mark of an empty file.
        /// </summary>
        string Clock(TimeSpan time)
        {
            return string.Format("{0:0}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds);
        }

        public void DrawFrontMenu(SpriteBatch spriteBatch, SaveLoad saveLoad, InputManager inputManager, MainAction mainAction, UserInterface userInterface, InGameMenu inGameMenu)
        {
            if (frontMenuState == 0)
            {
                //each logo fades in and out
                float fade = Math.Min(logoTimer % (logoTime / 2), logoTime / 2 - logoTimer % (logoTime / 2)) / 45f;
                // fade is the distance in frames to the nearer edge of the logo's 180-frame half,
                // divided by 45 and capped at 1. At frame 20 the alpha is 20/45 ≈ 0.44, and from
                // frame 45 to 135 it is full. The studio logo takes frames 0-179 and the other
                // logo the rest.
                spriteBatch.Draw(logoTimer < logoTime / 2 ? studioLogo : studioStyxLogo, new Rectangle(0, 0, 1280, 720), Color.White * Math.Min(fade, 1));
                return;
            }
            if (frontMenuState == 6)
            {
                //manual pages, side by side on the stills sheet
                spriteBatch.Draw(manualStills, new Rectangle(0, 0, 1280, 720), new Rectangle(helpPage * 640, 0, 640, 360), Color.White);
                // Each page is a 640x360 cell of the stills sheet taken from x = helpPage*640,
                // drawn at double size to fill the 1280x720 screen.
                DrawText(spriteBatch, font, string.Format("Page {0}/{1}", helpPage + 1, helpPages), 680, false);
                return;
            }

            spriteBatch.Draw(titleBanner, new Rectangle(240, 30, 800, 220), Color.White);
            // The frame is one 16x16 cell of the menu sheet stretched over the 800x400 panel.
            spriteBatch.Draw(menuFrame, new Rectangle(240, 280, 800, 400), new Rectangle(16, 64, 16, 16), Color.White);

            if (frontMenuState == 1)
            {
                // Blinks: the prompt is shown for 40 of every 60 frames.
                if (logoTimer % 60 < 40)
                    DrawText(spriteBatch, textFont, "Press Enter or Start", 450, false);
            }
            else if (frontMenuState == 2)
            {
                for (int i = 0; i < 6; i++)
                    DrawText(spriteBatch, textFont, mainOptions[i], 300 + i * 60, menuSelection == i);
            }
            else if (frontMenuState == 3)
            {
                DrawText(spriteBatch, font, "Choose difficulty", 300, false);
                for (int i = 0; i < 3; i++)
                    DrawText(spriteBatch, textFont, difficultyName[i], 380 + i * 70, menuSelection == i);
            }
            else if (frontMenuState == 4)
            {
                DrawText(spriteBatch, font, "Load game", 300, false);
                string[] names = { saveLoad.file1Name, saveLoad.file2Name, saveLoad.file3Name };
                // A file whose clock is 0:00:00 shows as Empty; rows are 80 px apart starting from
                // y 380.
                for (int i = 0; i < 3; i++)
                    DrawText(spriteBatch, textFont, string.Format("File {0}   {1}", i + 1, SaveClock(saveLoad, i) == "0:00:00" ? "Empty" : names[i] + "   " + SaveClock(saveLoad, i)), 380 + i * 80, menuSelection == i);
            }
            else if (frontMenuState == 5)
            {
                //choices with their records for the chosen number of players
                int tp = challengePlayers - 1;
                // tp is 0 for one player and 1 for two; only two players get the plural.
                DrawText(spriteBatch, font, string.Format("{0}   < {1} Player{2} >", survivalSelect ? "Survival" : "Boss Rush", challengePlayers, tp == 1 ? "s" : ""), 290, false);
                int count = survivalSelect ? 6 : 8;
                for (int i = 0; i < count; i++)
                {
                    int level = survivalSelect ? i + 1 : i;
                    // Index into bestTimes. Boss rush uses tp*8+level+2, covering 2-17; survival
                    // uses tp*6+level+17, covering 18-29. For example, two-player boss rush level
                    // 3 is 8+3+2 = 13. newBestTime uses the same index.
                    int record = survivalSelect ? tp * 6 + level + 17 : tp * 8 + level + 2;
                    string name = survivalSelect ? inGameMenu.levelNames[level] : level == 0 ? "All Bosses" : userInterface.bossNames[1, level];
                    // A zero time means there is no record yet.
                    string best = saveLoad.bestTimes[record].TotalMilliseconds == 0 ? "--" : Clock(saveLoad.bestTimes[record]);
                    // && binds before ||. A survival row shows Cleared from its own
                    // survivalMapComplete flag; a boss rush row only when it is All Bosses and
                    // challengeComplete[4] is set.
                    if (survivalSelect && saveLoad.survivalMapComplete[tp * 6 + level - 1] || !survivalSelect && level == 0 && saveLoad.challengeComplete[4])
                        best = survivalSelect ? "Cleared" : best + "  Cleared";
                    if (saveLoad.newBestTime == record)
                        best += "  New Record!";
                    DrawText(spriteBatch, font, name + "   " + best, 335 + i * 40, menuSelection == i);
                }
            }
        }

        void DrawText(SpriteBatch spriteBatch, SpriteFont spriteFont, string text, int y, bool selected)
        {
            // Centers the text on x 640, the middle of the 1280-wide screen. A black copy drawn 2
            // px down and right serves as a shadow under the white, or red when selected, text.
            int x = 640 - (int)spriteFont.MeasureString(text).X / 2;
            spriteBatch.DrawString(spriteFont, text, new Vector2(x + 2, y + 2), Color.Black);
            spriteBatch.DrawString(spriteFont, text, new Vector2(x, y), selected ? Color.Red : Color.White);
        }
    }
}
