/*
 * Runs the in-game menus as a state machine that advances once per call. UpdateGameMenu reads
 * input, picks a branch by gameMenuState, and then moves cursors, switches state, or writes into
 * the MainAction, EventHandler, NpcHandler, SaveLoad, InputManager and TextBox objects it is
 * given. The pause screens lead to controls rebinding, dropping the second player, a level
 * transition and a quit confirmation. The shop leads to equipping items into numbered slots and
 * trading parts for abilities, and a separate path handles level select and saving to one of three
 * files. Cursor fields persist on this object between calls and between visits, and many exits set
 * Game1.gameState to 1.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace Chasing_Styx
{
    partial class InGameMenu
    {
        /// <summary>
        /// Both fonts and the frame texture are only stored by the constructor; nothing in
        /// UpdateGameMenu reads them.
        /// </summary>
        public SpriteFont menuFont, bigFont;
        public Texture2D textureGameMenu;

        /// <summary>
        /// Selects which branch of UpdateGameMenu runs. Branches exist for 1 through 6 and 8
        /// through 19; at 0, the starting value, or at 7, a call only advances the equipFlash
        /// pulse. Branches move to one another by assigning this field, so any new value needs its
        /// own branch or input on it is ignored.
        /// </summary>
        public int gameMenuState = 0;
        /// <summary>
        /// Pause cursor over four entries laid out as a two-by-two grid. Left and right add or
        /// subtract 2 to change column, and up and down flip the lowest bit to change row. For
        /// example, 1 moves right to 3, and 3 moves up to 2. The Enter/Start exits of the pause
        /// screens put it back to 0, so state 1 next opens on its first entry.
        /// </summary>
        public int pauseFrontEnd = 0;
        /// <summary>
        /// Two-option cursor shared by states 10, 12 and 13. Each state flips it between 0 and 1,
        /// and what each value means depends on the state reading it.
        /// </summary>
        public int pauseSubmenuSelection = 0;
        /// <summary>
        /// Two-option cursor shared by the save front screen (14), the overwrite confirmation (16)
        /// and the quit confirmation (18). In 14, entry 0 opens file select and 1 opens the quit
        /// confirmation. In 16 and 18, entry 0 saves or quits and 1 backs out.
        /// </summary>
        public int saveFrontEndSelection = 0;
        /// <summary>
        /// Result of the last save attempt. It is set false before saving, then taken from
        /// SaveLoadGlobal.SaveDevice.IsReady after both SaveData calls, and stays false if any step
        /// throws.
        /// </summary>
        public bool saveSuccess = false;
        /// <summary>
        /// Save file cursor from 0 to 2 with wraparound. Value n writes saveLoad.saveFile as n + 1
        /// and fills the matching numbered time, clock and file name fields.
        /// </summary>
        public int currentSaveFile = 0;
        /// <summary>
        /// Frame countdown for the save result screen. A save sets it to 120, and states 17 and 19
        /// take one off per call, so the screen closes by itself after 120 calls unless attack or
        /// spin closes it sooner.
        /// </summary>
        public int loadDelay = 0;
        /// <summary>
        /// Rebinding step. Step 0 waits for player 0 to choose an input device, steps 1 to 6 are
        /// the six bindings passed to KeyMapper or ButtonMapper, and steps 10 to 16 repeat this for
        /// player 1. Values 7 and 17 never persist: the call that reaches them replaces them at
        /// once.
        /// </summary>
        public int currentRebind = 0;
        /// <summary>
        /// Level select cursor from 1 to 7 with wraparound. Levels 1 to 6 are copied into
        /// eventHandler.nextLevel, while 7 sets eventHandler.levelTriggers[1] instead.
        /// </summary>
        public int levelSelect = 1;
        /// <summary>
        /// Shop cursor. Value 0 opens the equip screen (state 3) and any other value opens the
        /// trade screen (state 4); left and right toggle it between 0 and 1.
        /// </summary>
        public int shopFrontEnd = 0;
        /// <summary>
        /// Picks which ability a trade grants: 1 reads row 0 of partToAbility and 2 reads row 1. It
        /// is set back to 1 on entering state 5 and only matters when neither ability of the column
        /// is owned yet.
        /// </summary>
        public int tradeCurrentAbility = 1;
        /// <summary>
        /// Added to partAcquired of each traded part. Values 1 and 2 select the two NPC side
        /// effects in state 5. UpdateGameMenu reads it but never assigns it.
        /// </summary>
        public int currentVendor = 0;
        /// <summary>
        /// Item cursor per player over 18 items in two rows of nine: row one holds 1 to 9 and row
        /// two holds 10 to 18. Index 1 starts on 10. The trade screens reuse entry 0 as a part
        /// cursor over the same grid.
        /// </summary>
        public int[] equipCurrentItem = { 1, 10 };
        /// <summary>
        /// Slot cursor per player, 1-based, so slot n is itemEquipped[player, n - 1]. Slots are
        /// arranged in rows of four, and navigation keeps the cursor at or below that player's
        /// cerberusLevel.
        /// </summary>
        public int[] equipCurrentSlot = { 1, 1 };
        /// <summary>
        /// True for a player while they are choosing a slot for the picked item rather than moving
        /// the item cursor.
        /// </summary>
        public bool[] equipSlot = new bool[2];
        /// <summary>
        /// Per-player guard that stops one attack press from both picking an item and placing it
        /// into a slot in the same call. Picking an item sets it to 1, and the next state 3 update
        /// clears it at its start.
        /// </summary>
        public int[] equipDelay = new int[2];
        /// <summary>
        /// Pulse counter advanced at the top of every call. Together with equipFlashDirection it
        /// rises and falls between 0 and 60.
        /// </summary>
        public int equipFlash = 0;
        public bool equipFlashDirection = false;
        public float deathFade = 0;

        //X offsets of player 2's panels
        public int[] cerberusXValue = { 0, 480 };
        public int[] controlsXCoords = { 0, 528 };

        //The two abilities each column of parts can be traded for
        public int[,] partToAbility = { { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, { 10, 11, 12, 13, 14, 15, 16, 17, 18 } };

        //Tile layouts of the level select and controls screens, drawn from the menu sheet
        public int[,] menuTextBox = new int[15, 27];
        /// <summary>
        /// Filled in the constructor with the same pattern as menuTextBox but kept as a separate
        /// array, so writes to one layout do not show up in the other.
        /// </summary>
        public int[,] menuControlsBox = new int[15, 27];

        public string[] levelNames = { "Entrance of the Underworld", "Haunted Forest", "Hades' Castle", "Path of Graves",
                                         "Murky Swamp", "The Campanile", "Acheron Temple", "River Styx" };

        /// <summary>
        /// Entry 0 is empty, so the 18 names sit at indices 1 to 18, the same range
        /// equipCurrentItem moves over. Names 1 to 9 and 10 to 18 follow the two rows of the item
        /// grid.
        /// </summary>
        public string[] partsStrings = { "", "Skull", "Ribcage", "Spine", "Left Arm", "Right Arm", "Pelvis", "Left Leg", "Right Leg", "Tail",
                                           "Jawbone", "Collarbone", "Shoulder Blade", "Left Hand", "Right Hand", "Hip Bone", "Left Foot", "Right Foot", "Tailbone" };

        /// <summary>
        /// Indexed like partsStrings: entry 0 is empty and 1 to 18 match the item numbers that
        /// itemAcquired and partToAbility use.
        /// </summary>
        public string[] equipStrings = { "", "Spread Shot", "Rapid Shot", "Piercing Shot", "Extra Heart", "Extra Heart", "Quick Special",
                                           "Double Special", "Bullet Cancel", "Switch Main Shot", "Homing Heads", "Bomb Heads", "Blade Heads",
                                           "Extra Heart", "Extra Heart", "Long Dash", "Dash Fire", "Main Shot Upgrade", "Switch Heads Shot" };

        /// <summary>
        /// Stores the fonts and frame texture and fills both 15 by 27 tile layouts. A cell gets 2
        /// when it lies in the first or last row or column and 1 otherwise. For example, cells [0,
        /// 5] and [7, 26] get 2 while [7, 5] gets 1.
        /// </summary>
        public InGameMenu(SpriteFont font, SpriteFont textFont, Texture2D menuFrame)
        {
            menuFont = font;
            bigFont = textFont;
            textureGameMenu = menuFrame;

            //A frame around a shaded inside
            for (int i = 0; i < 15; i++)
                for (int y = 0; y < 27; y++)
                {
                    menuTextBox[i, y] = (i == 0 || i == 14 || y == 0 || y == 26) ? 2 : 1;
                    // Copying cell by cell gives menuControlsBox its own identical values instead
                    // of a reference to the menuTextBox array.
                    menuControlsBox[i, y] = menuTextBox[i, y];
                }
        }

        /// <summary>
        /// Runs one frame of menu logic. The equipFlash pulse always advances first, and then at
        /// most one state branch runs. Most branches read input only from the menu owner,
        /// textBox.playerInitiateText. State 3 loops over each active player, and state 11 reads
        /// players 0 and 1 by fixed index. Action buttons are looked up per player through
        /// spinButton or attackButton indexed by that player's playerInputDevice entry.
        /// </summary>
        public void UpdateGameMenu(MainAction mainAction, TextBox textBox, EventHandler eventHandler,
            InputManager inputManager, NpcHandler npcHandler, Collision collision,
            System.Diagnostics.Stopwatch stopwatch, SaveLoad saveLoad, SoundManager soundManager)
        {
            // Traced from 59 while rising: the next call gives 60. The call after that reaches 61,
            // flips the direction and comes back down to 60 in the same call. It then falls to 0,
            // flips again, and the following call gives 1. So the value after each call runs 0 to
            // 60 and back, holding 60 for two calls, for a cycle of about 120 calls.
            if (!equipFlashDirection)
            {
                equipFlash++;
            }
            if (equipFlash > 60)
            {
                equipFlashDirection = true;
            }
            if (equipFlashDirection)
            {
                equipFlash--;
            }
            if (equipFlash < 1)
            {
                equipFlashDirection = false;
            }

            //Pause Menu
            if (gameMenuState == 1)
            {
                // Either Enter/Start or spin closes the pause menu for the owner and puts its
                // cursor back on entry 0.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Enter, Buttons.Start) || inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    Game1.gameState = 1;
                    pauseFrontEnd = 0;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Attack opens the entry under the cursor: 0 goes to state 8, 1 to state 9, 2
                    // to state 10 and 3 to state 12.
                    if (pauseFrontEnd == 0)
                    {
                        gameMenuState = 8;
                    }
                    else if (pauseFrontEnd == 1)
                    {
                        gameMenuState = 9;
                    }
                    else if (pauseFrontEnd == 2)
                    {
                        // State 10 opens on option 0, the controls rebinding entry.
                        pauseSubmenuSelection = 0;
                        gameMenuState = 10;
                    }
                    else if (pauseFrontEnd == 3)
                    {
                        // State 12 opens with its cursor on 1, the option that returns here
                        // without starting the level transition, so an immediate attack press just
                        // comes back.
                        pauseSubmenuSelection = 1;
                        gameMenuState = 12;
                    }
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(0) || inputManager.IsLeftThumbStickJustPressedRight(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(1, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(1) || inputManager.IsLeftThumbStickJustPressedRight(1))))
                {
                    // Left and right switch column by moving two entries: 0 and 1 become 2 and 3,
                    // and 2 and 3 fall back to 0 and 1.
                    if (pauseFrontEnd < 2)
                    {
                        pauseFrontEnd += 2;
                    }
                    else
                    {
                        pauseFrontEnd -= 2;
                    }
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Up, Buttons.DPadUp) || inputManager.IsInputJustPressed(0, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedUp(0) || inputManager.IsLeftThumbStickJustPressedDown(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Up, Buttons.DPadUp) || inputManager.IsInputJustPressed(1, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedUp(1) || inputManager.IsLeftThumbStickJustPressedDown(1))))
                {
                    // Up and down switch row within the column: even values step to the odd one
                    // and odd values step back, so 2 becomes 3 and 3 becomes 2.
                    if (pauseFrontEnd % 2 == 0)
                    {
                        pauseFrontEnd += 1;
                    }
                    else
                    {
                        pauseFrontEnd -= 1;
                    }
                }

            } // end of gameMenuState == 1

            else if (gameMenuState == 8 || gameMenuState == 9)
            {
                // States 8 and 9 only offer closing with Enter/Start or going back to state 1 with
                // spin; attack does nothing here.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Enter, Buttons.Start))
                {
                    Game1.gameState = 1;
                    pauseFrontEnd = 0;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    gameMenuState = 1;
                }

            } // end of gameMenuState == 8, 9

            else if (gameMenuState == 10)
            {
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Enter, Buttons.Start))
                {
                    Game1.gameState = 1;
                    pauseFrontEnd = 0;
                    // This exit restarts stopwatch, whose elapsed time the save branch reads as
                    // play time.
                    stopwatch.Start();
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Up, Buttons.DPadUp) || inputManager.IsInputJustPressed(0, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedUp(0) || inputManager.IsLeftThumbStickJustPressedDown(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Up, Buttons.DPadUp) || inputManager.IsInputJustPressed(1, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedUp(1) || inputManager.IsLeftThumbStickJustPressedDown(1))))
                {
                    // Up and down flip between option 0, controls rebinding, and option 1, whose
                    // action depends on the mode checks below.
                    if (pauseSubmenuSelection % 2 == 0)
                    {
                        pauseSubmenuSelection += 1;
                    }
                    else
                    {
                        pauseSubmenuSelection -= 1;
                    }
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Spin returns to the pause front end. In boss rush or survival mode the same
                    // press also leaves the menu with gameState 1 and restarts stopwatch.
                    pauseSubmenuSelection = 0;
                    gameMenuState = 1;

                    if (eventHandler.bossRush || eventHandler.survivalMode)
                    {
                        Game1.gameState = 1;
                        stopwatch.Start();
                    }
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    if (pauseSubmenuSelection == 0)
                    {
                        // Rebinding begins at step 0, player 0's device choice.
                        gameMenuState = 11;
                        currentRebind = 0;
                    }
                    else if (pauseSubmenuSelection == 1 && (eventHandler.bossRush || eventHandler.survivalMode))
                    {
                        // Option 1 is decided in this order. Boss rush or survival opens the quit
                        // confirmation (18) with its cursor on 1, the back-out choice. Otherwise
                        // two players open the drop-player screen (13), and a single player
                        // returns to state 1. Because the mode test comes first, two players in
                        // boss rush still get state 18.
                        saveFrontEndSelection = 1;
                        gameMenuState = 18;
                    }
                    else if (pauseSubmenuSelection == 1 && mainAction.totalPlayer == 2)
                    {
                        pauseSubmenuSelection = 1;
                        gameMenuState = 13;
                    }
                    else if (pauseSubmenuSelection == 1 && mainAction.totalPlayer == 1)
                    {
                        pauseSubmenuSelection = 0;
                        gameMenuState = 1;
                    }
                }

            } // end of gameMenuState == 10

            else if (gameMenuState == 11)
            {
                // Rebind keys for Cerberus 0
                if (currentRebind == 0)
                {
                    // Step 0 waits until UpdateInputDevice0, given Enter and Start, reports true,
                    // then moves on to the first binding.
                    if (inputManager.UpdateInputDevice0(Keys.Enter, Buttons.Start))
                    {
                        currentRebind++;
                    }
                }
                else if (currentRebind > 0 && currentRebind < 7)
                {
                    // Enter/Start during the bindings calls inputReset for player 0 and ends
                    // player 0's rebinding early. With two players rebinding continues at step 10;
                    // with one player it returns to state 10.
                    if (inputManager.IsInputJustPressed(0, Keys.Enter, Buttons.Start))
                    {
                        inputManager.inputReset(0, inputManager);
                        if (mainAction.totalPlayer == 2)
                        {
                            currentRebind = 10;
                        }
                        else
                        {
                            currentRebind = 0;
                            gameMenuState = 10;
                        }
                    }

                    // A step from 1 to 6 advances only when its mapper reports true. KeyMapper is
                    // used when player 0's device value is 5 and ButtonMapper with player 0
                    // otherwise; both receive the current step number.
                    if ((inputManager.playerInputDevice[0] == 5 && inputManager.KeyMapper(currentRebind)) || (inputManager.playerInputDevice[0] != 5 && inputManager.ButtonMapper(currentRebind, 0, inputManager)))
                    {
                        currentRebind++;

                        // Step 7 is past the last binding and becomes either 10, to start player
                        // 1, or 0 with a return to state 10.
                        if (currentRebind == 7)
                        {
                            if (mainAction.totalPlayer == 2)
                            {
                                currentRebind = 10;
                            }
                            else
                            {
                                currentRebind = 0;
                                gameMenuState = 10;
                            }
                        }
                    }
                }

                // Rebind keys for Cerberus 1
                else if (currentRebind == 10)
                {
                    // Player 1's sequence mirrors player 0's with steps offset by 10: step 10
                    // waits for the device choice, 11 to 16 are the bindings, and 17 ends.
                    if (inputManager.UpdateInputDevice1(Keys.Enter, Buttons.Start))
                    {
                        currentRebind++;
                    }
                }
                else if (currentRebind > 10 && currentRebind < 17)
                {
                    if (inputManager.IsInputJustPressed(1, Keys.Enter, Buttons.Start))
                    {
                        inputManager.inputReset(1, inputManager);
                        currentRebind = 0;
                        gameMenuState = 10;
                    }

                    // Same mapper choice as for player 0 but based on player 1's device; KeyMapper
                    // and ButtonMapper receive the step number 11 to 16 as it stands.
                    if ((inputManager.playerInputDevice[1] == 5 && inputManager.KeyMapper(currentRebind)) || (inputManager.playerInputDevice[1] != 5 && inputManager.ButtonMapper(currentRebind, 1, inputManager)))
                    {
                        currentRebind++;

                        // Reaching 17 finishes rebinding for both players and returns to state 10
                        // with the step back at 0.
                        if (currentRebind == 17)
                        {
                            currentRebind = 0;
                            gameMenuState = 10;
                        }
                    }
                }
            } // end of gameMenuState == 11

            else if (gameMenuState == 12)
            {
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Enter, Buttons.Start))
                {
                    Game1.gameState = 1;
                    pauseFrontEnd = 0;
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(0) || inputManager.IsLeftThumbStickJustPressedRight(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(1, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(1) || inputManager.IsLeftThumbStickJustPressedRight(1))))
                {
                    // Left and right flip between the two options.
                    if (pauseSubmenuSelection % 2 == 0)
                    {
                        pauseSubmenuSelection += 1;
                    }
                    else
                    {
                        pauseSubmenuSelection -= 1;
                    }
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Spin backs out to the pause front end and puts this screen's cursor back on
                    // 0.
                    pauseSubmenuSelection = 0;
                    gameMenuState = 1;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    if (pauseSubmenuSelection == 0)
                    {
                        // Option 0 leaves the menu and requests a level transition to
                        // eventHandler.nextLevel 7 from screen 0 and location 0, with the
                        // transition timer loaded at its full length. The song change is called
                        // with 24, 0 and 7, and raftMovement is cleared; all of this is set within
                        // this one call.
                        pauseFrontEnd = 0;
                        Game1.gameState = 1;
                        eventHandler.nextLevel = 7;
                        eventHandler.screenTransition = true;
                        eventHandler.levelTransition = true;
                        eventHandler.screenTransitionMoveDirection = 4;
                        eventHandler.screenTransitionTime = eventHandler.screenTransitionTimeTotal;
                        eventHandler.currentScreen = 0;
                        eventHandler.currentLocation = 0;
                        soundManager.SongTransition(24, 0, 7);
                        collision.raftMovement = false;
                    }
                    else
                    {
                        // Option 1 returns to the pause front end with the cursor back on 0.
                        gameMenuState = 1;
                        pauseSubmenuSelection = 0;
                    }
                }

            } // end of gameMenuState == 12

            else if (gameMenuState == 13)
            {
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Enter, Buttons.Start))
                {
                    Game1.gameState = 1;
                    pauseFrontEnd = 0;
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(0) || inputManager.IsLeftThumbStickJustPressedRight(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(1, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(1) || inputManager.IsLeftThumbStickJustPressedRight(1))))
                {
                    if (pauseSubmenuSelection % 2 == 0)
                    {
                        pauseSubmenuSelection += 1;
                    }
                    else
                    {
                        pauseSubmenuSelection -= 1;
                    }
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Spin backs out to the pause options screen, state 10, rather than to state
                    // 1.
                    pauseSubmenuSelection = 0;
                    gameMenuState = 10;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    if (pauseSubmenuSelection == 0)
                    {
                        // Option 0 drops the second player: totalPlayer becomes 1, player 1's
                        // health becomes 0, its position becomes 192, 192 and its device entry
                        // becomes 0. The menu owner moves to player 0, so later menu input, which
                        // is indexed by playerInitiateText, comes from the player still in the
                        // game.
                        gameMenuState = 10;
                        mainAction.totalPlayer = 1;
                        mainAction.cerberusHealth[1] = 0;
                        mainAction.cerberusPositionX[1] = 192;
                        mainAction.cerberusPositionY[1] = 192;
                        textBox.playerInitiateText = 0;
                        inputManager.playerInputDevice[1] = 0;
                    }
                    else
                    {
                        pauseSubmenuSelection = 0;
                        gameMenuState = 10;
                    }
                }

            } // end of gameMenuState == 13

            else if (gameMenuState == 2)
            {
                // The shop front counts equipDelay[0] down by one per call, while state 3 clears
                // both entries outright.
                if (equipDelay[0] > 0)
                {
                    equipDelay[0]--;
                }
                // Spin leaves the shop: gameState becomes 1, the shop cursor returns to 0, and the
                // text box is put into its AfterMenu state with delayTextBox 2 and numberTextBox
                // 1.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    Game1.gameState = 1;
                    shopFrontEnd = 0;
                    textBox.delayTextBox = 2;
                    textBox.numberTextBox = 1;
                    textBox.textBoxState = TextBoxState.AfterMenu;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // The equip screen opens with both slot cursors on slot 1. The item cursors
                    // are already 1 and 10 at this point, because every exit from states 3 and 4
                    // resets them.
                    if (shopFrontEnd == 0)
                    {
                        gameMenuState = 3;
                        equipCurrentSlot[0] = 1;
                        equipCurrentSlot[1] = 1;
                    }
                    else
                    {
                        gameMenuState = 4;
                    }
                }
                else if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(0) || inputManager.IsLeftThumbStickJustPressedRight(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustPressed(1, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedLeft(1) || inputManager.IsLeftThumbStickJustPressedRight(1))))
                {
                    // Left or right toggles between the two shop entries.
                    if (shopFrontEnd == 0)
                    {
                        shopFrontEnd = 1;
                    }
                    else
                    {
                        shopFrontEnd = 0;
                    }
                }

            } // end of gameMenuState == 2

            else if (gameMenuState == 3)
            {
                // Clearing both delays at the top means a delay set while picking an item lasts
                // only until the end of this call. That is enough to stop the same attack press
                // from also confirming a slot further down.
                if (equipDelay[0] > 0)
                {
                    equipDelay[0] = 0;
                }
                if (equipDelay[1] > 0)
                {
                    equipDelay[1] = 0;
                }
                // Each active player gets a full pass with their own cursor and input; with
                // totalPlayer 1 only index 0 runs. A spin from any player who is not choosing a
                // slot closes the screen for everyone and breaks out, so players after them get no
                // input that call.
                for (int e = 0; e <= mainAction.totalPlayer - 1; e++)
                {
                    if (!equipSlot[e] && inputManager.IsInputJustPressed(e, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[e]]))
                    {
                        gameMenuState = 2;
                        equipCurrentItem[0] = 1;
                        equipCurrentItem[1] = 10;
                        equipCurrentSlot[0] = 1;
                        equipCurrentSlot[1] = 1;
                        equipSlot[0] = false;
                        equipSlot[1] = false;
                        break;
                    }

                    // Up and down swap rows and keep the column, so item 3 becomes 12 and 12
                    // becomes 3.
                    if (!equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(e) || inputManager.IsInputJustPressed(e, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(e)))
                    {
                        if (equipCurrentItem[e] < 10)
                        {
                            equipCurrentItem[e] += 9;
                        }
                        else
                        {
                            equipCurrentItem[e] -= 9;
                        }
                    }

                    if (!equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(e)))
                    {
                        // Left wraps from the first column to the ninth, so 1 becomes 9 and 10
                        // becomes 18; right, below, wraps the other way.
                        if (equipCurrentItem[e] == 1 || equipCurrentItem[e] == 10)
                        {
                            equipCurrentItem[e] += 8;
                        }
                        else
                        {
                            equipCurrentItem[e] -= 1;
                        }
                    }

                    if (!equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(e)))
                    {
                        if (equipCurrentItem[e] == 9 || equipCurrentItem[e] == 18)
                        {
                            equipCurrentItem[e] -= 8;
                        }
                        else
                        {
                            equipCurrentItem[e] += 1;
                        }
                    }

                    // Attack picks the item under the cursor only if itemAcquired is not 0 and the
                    // item is not 9 or 18. itemAcquired is 1 when an item is owned and gains 1
                    // while player 0 has it equipped and 2 while player 1 does. So 2 means
                    // equipped by player 0, 3 by player 1 and 4 by both.
                    if (!equipSlot[e] && inputManager.IsInputJustPressed(e, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[e]]) && mainAction.itemAcquired[equipCurrentItem[e]] != 0 && equipCurrentItem[e] != 9 && equipCurrentItem[e] != 18)
                    {
                        equipDelay[e] = 1;

                        // If this player already has the item equipped, the press takes it off.
                        // Subtracting e + 1 leaves the other player's share, so 4 becomes 3 when
                        // player 0 removes it and 2 when player 1 does.
                        if ((e == 0 && mainAction.itemAcquired[equipCurrentItem[e]] == 2) || (e == 1 && mainAction.itemAcquired[equipCurrentItem[e]] == 3) || mainAction.itemAcquired[equipCurrentItem[e]] == 4)
                        {
                            mainAction.itemAcquired[equipCurrentItem[e]] -= (e + 1);

                            // Only the first of the 12 slots holding the item is emptied, and
                            // UpdateAbilities and the sound run only when such a slot is found.
                            for (int itemEquipCheck = 0; itemEquipCheck <= 11; itemEquipCheck++)
                            {
                                if (mainAction.itemEquipped[e, itemEquipCheck] == equipCurrentItem[e])
                                {
                                    mainAction.itemEquipped[e, itemEquipCheck] = 0;
                                    mainAction.UpdateAbilities(e);
                                    Game1.equip.Play();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // While item 9 is not owned, items 1 to 3 replace each other in place:
                            // the first slot holding 1, 2 or 3 receives the new item and both
                            // counts move by e + 1. equipSlot is raised before the search, so when
                            // none of the three is equipped the player falls through to choosing a
                            // slot.
                            if ((equipCurrentItem[e] == 1 || equipCurrentItem[e] == 2 || equipCurrentItem[e] == 3) && mainAction.itemAcquired[9] == 0)
                            {
                                equipSlot[e] = true;
                                for (int itemEquipCheck = 0; itemEquipCheck < 12; itemEquipCheck++)
                                {
                                    if (mainAction.itemEquipped[e, itemEquipCheck] == 1 || mainAction.itemEquipped[e, itemEquipCheck] == 2 || mainAction.itemEquipped[e, itemEquipCheck] == 3)
                                    {
                                        mainAction.itemAcquired[mainAction.itemEquipped[e, itemEquipCheck]] -= (e + 1);
                                        mainAction.itemEquipped[e, itemEquipCheck] = equipCurrentItem[e];
                                        mainAction.itemAcquired[equipCurrentItem[e]] += (e + 1);
                                        equipSlot[e] = false;
                                        mainAction.UpdateAbilities(e);
                                        Game1.equip.Play();
                                        break;
                                    }
                                }
                            }
                            else if ((equipCurrentItem[e] == 10 || equipCurrentItem[e] == 11 || equipCurrentItem[e] == 12) && mainAction.itemAcquired[18] == 0)
                            {
                                // Items 10 to 12 follow the same in-place swap, gated on item 18
                                // instead of item 9.
                                equipSlot[e] = true;
                                for (int itemEquipCheck = 0; itemEquipCheck < 12; itemEquipCheck++)
                                {
                                    if (mainAction.itemEquipped[e, itemEquipCheck] >= 10 && mainAction.itemEquipped[e, itemEquipCheck] <= 12)
                                    {
                                        mainAction.itemAcquired[mainAction.itemEquipped[e, itemEquipCheck]] -= (e + 1);
                                        mainAction.itemEquipped[e, itemEquipCheck] = equipCurrentItem[e];
                                        mainAction.itemAcquired[equipCurrentItem[e]] += (e + 1);
                                        equipSlot[e] = false;
                                        mainAction.UpdateAbilities(e);
                                        Game1.equip.Play();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Any other owned item, and items 1 to 3 or 10 to 12 once their
                                // gate item is owned, goes on to slot choice.
                                equipSlot[e] = true;
                            }
                        }
                    }

                    // Spin while choosing a slot only cancels the slot choice. The screen-closing
                    // spin check above is skipped because it requires equipSlot to be false.
                    if (equipSlot[e] && inputManager.IsInputJustPressed(e, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[e]]))
                    {
                        equipSlot[e] = false;
                    }

                    // Placing into a slot: the slot's previous item, if any, loses this player's e
                    // + 1 share before the new item gains it. For example, an item displaced by
                    // player 0 drops from 2 back to 1. equipDelay must be 0, which it is not in
                    // the call where the item was picked.
                    if (equipSlot[e] && equipDelay[e] == 0 && inputManager.IsInputJustPressed(e, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[e]]))
                    {
                        if (mainAction.itemEquipped[e, equipCurrentSlot[e] - 1] != 0)
                        {
                            mainAction.itemAcquired[mainAction.itemEquipped[e, equipCurrentSlot[e] - 1]] -= (e + 1);
                        }
                        mainAction.itemEquipped[e, equipCurrentSlot[e] - 1] = equipCurrentItem[e];
                        mainAction.itemAcquired[equipCurrentItem[e]] += (e + 1);
                        equipSlot[e] = false;
                        mainAction.UpdateAbilities(e);
                        Game1.equip.Play();
                    }

                    // Up moves one row of four up; from the top row it wraps to the same column in
                    // the lowest row that has that column. With cerberusLevel 10 the last row
                    // holds 9 and 10. So slot 1 goes to 10 - 13 % 4 = 9, slot 2 to 10 - 12 % 4 =
                    // 10, slot 3 to 10 - 11 % 4 = 7, and slot 4 to 10 - 10 % 4 = 8.
                    if (equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(e)))
                    {
                        if (equipCurrentSlot[e] == 4)
                        {
                            equipCurrentSlot[e] = mainAction.cerberusLevel[e] - mainAction.cerberusLevel[e] % 4;
                        }

                        else if (equipCurrentSlot[e] == 3)
                        {
                            equipCurrentSlot[e] = mainAction.cerberusLevel[e] - (mainAction.cerberusLevel[e] + 1) % 4;
                        }

                        else if (equipCurrentSlot[e] == 2)
                        {
                            equipCurrentSlot[e] = mainAction.cerberusLevel[e] - (mainAction.cerberusLevel[e] + 2) % 4;
                        }

                        else if (equipCurrentSlot[e] == 1)
                        {
                            equipCurrentSlot[e] = mainAction.cerberusLevel[e] - (mainAction.cerberusLevel[e] + 3) % 4;
                        }
                        else
                        {
                            equipCurrentSlot[e] -= 4;
                        }
                    }

                    // Down moves one row down unless that would pass cerberusLevel, in which case
                    // it wraps to the top row by column. With level 10, slot 7 becomes 7 % 4 = 3,
                    // and slot 8 gives 0, which is turned into 4.
                    if (equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(e)))
                    {
                        if (equipCurrentSlot[e] + 4 > mainAction.cerberusLevel[e])
                        {
                            equipCurrentSlot[e] = equipCurrentSlot[e] % 4;
                            if (equipCurrentSlot[e] == 0)
                            {
                                equipCurrentSlot[e] = 4;
                            }
                        }
                        else
                        {
                            equipCurrentSlot[e] += 4;
                        }
                    }

                    // Right steps along the row and wraps to the row's first slot from column four
                    // or from the last usable slot. With level 10, slot 10 becomes 10 - 13 % 4 =
                    // 9, and slot 8 becomes 8 - 11 % 4 = 5.
                    if (equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(e)))
                    {
                        if (equipCurrentSlot[e] % 4 == 0 || equipCurrentSlot[e] + 1 > mainAction.cerberusLevel[e])
                        {
                            equipCurrentSlot[e] = equipCurrentSlot[e] - (equipCurrentSlot[e] + 3) % 4;
                        }
                        else
                        {
                            equipCurrentSlot[e] += 1;
                        }
                    }

                    // Left steps back and wraps from column one to column four of the same row,
                    // capped at cerberusLevel. With level 10, slot 9 goes to 12 and is cut back to
                    // 10, while slot 5 goes to 8.
                    if (equipSlot[e] && (inputManager.IsInputJustPressed(e, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(e)))
                    {
                        if (equipCurrentSlot[e] % 4 == 1)
                        {
                            equipCurrentSlot[e] += 3;

                            if (equipCurrentSlot[e] > mainAction.cerberusLevel[e])
                            {
                                equipCurrentSlot[e] = mainAction.cerberusLevel[e];
                            }
                        }
                        else
                        {
                            equipCurrentSlot[e] -= 1;
                        }
                    }
                } // end of for (int e = 0; e <= mainAction.totalPlayer - 1; e++)
            } // end of gameMenuState == 3

            else if (gameMenuState == 4)
            {
                // Spin returns to the shop front and puts the shared item cursor back on 1.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    gameMenuState = 2;
                    equipCurrentItem[0] = 1;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Only a part whose partAcquired is exactly 1 can be traded. After a trade it
                    // holds 1 plus currentVendor, so with vendor 1 or 2 the same part cannot be
                    // picked again.
                    if (mainAction.partAcquired[equipCurrentItem[0]] == 1)
                    {
                        gameMenuState = 5;
                        tradeCurrentAbility = 1;
                    }
                }

                // These moves are separate ifs rather than else branches, so they also run in a
                // call that handled attack or spin. The grid movement matches the equip screen.
                if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(0) || inputManager.IsInputJustPressed(0, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(1) || inputManager.IsInputJustPressed(1, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(1))))
                {
                    if (equipCurrentItem[0] < 10)
                    {
                        equipCurrentItem[0] += 9;
                    }
                    else
                    {
                        equipCurrentItem[0] -= 9;
                    }
                }

                if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(1))))
                {
                    if (equipCurrentItem[0] == 1 || equipCurrentItem[0] == 10)
                    {
                        equipCurrentItem[0] += 8;
                    }
                    else
                    {
                        equipCurrentItem[0] -= 1;
                    }
                }

                if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(1))))
                {
                    if (equipCurrentItem[0] == 9 || equipCurrentItem[0] == 18)
                    {
                        equipCurrentItem[0] -= 8;
                    }
                    else
                    {
                        equipCurrentItem[0] += 1;
                    }
                }

            } // end of gameMenuState == 4

            else if (gameMenuState == 5)
            {
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    gameMenuState = 4;
                }
                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // The ability pair comes from the part's column, (part - 1) % 9. Skull (1) and
                    // Jawbone (10) both give column 0, and part 12 gives column 2, which offers
                    // abilities 3 and 12. Owning either ability of the pair forces the trade to
                    // grant the other; tradeCurrentAbility only decides when neither is owned.
                    if (mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] > 0)
                    {
                        mainAction.itemAcquired[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] = 1;
                    }
                    else if (mainAction.itemAcquired[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] > 0)
                    {
                        mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] = 1;
                    }
                    else
                    {
                        if (tradeCurrentAbility == 1)
                        {
                            mainAction.itemAcquired[partToAbility[0, (equipCurrentItem[0] - 1) % 9]] = 1;
                        }
                        else
                        {
                            mainAction.itemAcquired[partToAbility[1, (equipCurrentItem[0] - 1) % 9]] = 1;
                        }

                    }

                    // The traded part's partAcquired rises by currentVendor, which takes it past
                    // the exactly-1 check in state 4 whenever the vendor is 1 or 2.
                    mainAction.partAcquired[equipCurrentItem[0]] += currentVendor;

                    // Vendor 1 marks itself as the latest trader and stores the part number in
                    // boneheadGear at the part's column, so a later trade in the same column
                    // overwrites it.
                    if (currentVendor == 1)
                    {
                        eventHandler.recentTrade[0] = true;
                        eventHandler.recentTrade[1] = false;

                        npcHandler.boneheadGear[(equipCurrentItem[0] - 1) % 9] = equipCurrentItem[0];
                        // Gear in column 3 sets boneheadFloating, and gear in column 1 sets
                        // boneheadNoTorso to 40. Both are recomputed on every vendor 1 trade, so
                        // they go back to false and 0 while those columns stay empty.
                        if (npcHandler.boneheadGear[3] != 0)
                        {
                            npcHandler.boneheadFloating = true;
                        }
                        else
                        {
                            npcHandler.boneheadFloating = false;
                        }

                        if (npcHandler.boneheadGear[1] != 0)
                        {
                            npcHandler.boneheadNoTorso = 40;
                        }
                        else
                        {
                            npcHandler.boneheadNoTorso = 0;
                        }
                    }

                    else if (currentVendor == 2)
                    {
                        eventHandler.recentTrade[0] = false;
                        eventHandler.recentTrade[1] = true;

                        // Vendor 2 stores parts in bellyContents as a ring: currentBellySlot
                        // advances after each trade and wraps to 0 at the array length, so once
                        // the array is full the oldest entry is overwritten.
                        npcHandler.bellyContents[npcHandler.currentBellySlot] = equipCurrentItem[0];
                        npcHandler.currentBellySlot += 1;
                        if (npcHandler.currentBellySlot >= npcHandler.bellyContents.Length)
                        {
                            npcHandler.currentBellySlot = 0;
                        }
                    }

                    // The sound plays for every trade, and the screen returns to part selection,
                    // state 4.
                    Game1.equip.Play();

                    gameMenuState = 4;
                }

                if ((textBox.playerInitiateText == 0 && (inputManager.IsInputJustPressed(0, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(0) || inputManager.IsInputJustPressed(0, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(0)))
                    || (textBox.playerInitiateText == 1 && (inputManager.IsInputJustPressed(1, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(1) || inputManager.IsInputJustPressed(1, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(1))))
                {
                    // The ability choice can only be toggled while the part in the other row of
                    // the same column has partAcquired below 2, meaning it has not been traded to
                    // vendor 1 or 2. For part 3 the check reads partAcquired[12]; for part 12 it
                    // reads partAcquired[3].
                    if ((equipCurrentItem[0] > 9 && mainAction.partAcquired[equipCurrentItem[0] - 9] < 2)
                        || (equipCurrentItem[0] < 10 && mainAction.partAcquired[equipCurrentItem[0] + 9] < 2))
                    {
                        if (tradeCurrentAbility == 1)
                        {
                            tradeCurrentAbility = 2;
                        }
                        else
                        {
                            tradeCurrentAbility = 1;
                        }
                    }
                }

            } // end of gameMenuState == 5

            else if (gameMenuState == 6)
            {
                // Spin closes level select the same way the shop closes, through the AfterMenu
                // text box state.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    Game1.gameState = 1;
                    textBox.delayTextBox = 2;
                    textBox.numberTextBox = 1;
                    textBox.textBoxState = TextBoxState.AfterMenu;
                }

                else if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Levels 1 to 3 are always open, and levels 4 to 6 need levelClear of the
                    // level three below, so level 5 needs levelClear[2]. Level 7 needs levelClear
                    // 1 through 6 all equal to 1. A press on a locked level does nothing.
                    if (levelSelect < 4
                        || (levelSelect > 3 && eventHandler.levelClear[levelSelect - 3] == 1 && levelSelect != 7)
                        || (levelSelect == 7 && eventHandler.levelClear[1] == 1 && eventHandler.levelClear[2] == 1 && eventHandler.levelClear[3] == 1 && eventHandler.levelClear[4] == 1 && eventHandler.levelClear[5] == 1 && eventHandler.levelClear[6] == 1))
                    {
                        // Levels 1 to 6 go through eventHandler.nextLevel and reopen the text box
                        // at currentText 1. Level 7 sets levelTriggers[1] instead and goes through
                        // the text box only when danceParty is set.
                        if (levelSelect != 7)
                        {
                            eventHandler.nextLevel = levelSelect;
                            Game1.gameState = 1;
                            textBox.delayTextBox = 2;
                            textBox.numberTextBox = 1;
                            textBox.textBoxState = TextBoxState.AfterMenu;
                            textBox.currentText = 1;
                        }
                        else if (levelSelect == 7 && eventHandler.danceParty)
                        {
                            Game1.gameState = 1;
                            textBox.delayTextBox = 2;
                            textBox.numberTextBox = 1;
                            textBox.textBoxState = TextBoxState.AfterMenu;
                            textBox.currentText = 1;
                            eventHandler.levelTriggers[1] = 1;
                        }
                        else
                        {
                            Game1.gameState = 1;
                            eventHandler.levelTriggers[1] = 1;
                        }
                    }
                }

                // Left and right cycle levelSelect through 1 to 7, wrapping at both ends.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(textBox.playerInitiateText))
                {
                    if (levelSelect == 1)
                    {
                        levelSelect = 7;
                    }
                    else
                    {
                        levelSelect -= 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(textBox.playerInitiateText))
                {
                    if (levelSelect == 7)
                    {
                        levelSelect = 1;
                    }
                    else
                    {
                        levelSelect += 1;
                    }
                }
            } // end of gameMenuState == 6

            else if (gameMenuState == 14)
            {
                // Left and right flip between the two entries; with only two values, both
                // directions have the same effect.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 0)
                    {
                        saveFrontEndSelection = 1;
                    }
                    else
                    {
                        saveFrontEndSelection -= 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 1)
                    {
                        saveFrontEndSelection = 0;
                    }
                    else
                    {
                        saveFrontEndSelection += 1;
                    }
                }

                // Spin closes the save menu directly with gameState 1 and leaves the text box as
                // it is.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    Game1.gameState = 1;
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Entry 0 opens file selection (15), and entry 1 opens the quit confirmation
                    // (18).
                    if (saveFrontEndSelection == 0)
                    {
                        gameMenuState = 15;
                    }
                    else if (saveFrontEndSelection == 1)
                    {
                        gameMenuState = 18;
                    }
                }
            } // end of gameMenuState == 14

            else if (gameMenuState == 15)
            {
                // Up and down move over the three files, wrapping from 0 to 2 and from 2 to 0.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Up, Buttons.DPadUp) || inputManager.IsLeftThumbStickJustPressedUp(textBox.playerInitiateText))
                {
                    if (currentSaveFile == 0)
                    {
                        currentSaveFile = 2;
                    }
                    else
                    {
                        currentSaveFile -= 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Down, Buttons.DPadDown) || inputManager.IsLeftThumbStickJustPressedDown(textBox.playerInitiateText))
                {
                    if (currentSaveFile == 2)
                    {
                        currentSaveFile = 0;
                    }
                    else
                    {
                        currentSaveFile += 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    gameMenuState = 14;
                }

                // Attack goes to the overwrite confirmation for the chosen file.
                // saveFrontEndSelection is still 0 from state 14, so the cursor starts on the save
                // option.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    gameMenuState = 16;
                }
            } // end of gameMenuState == 15

            else if (gameMenuState == 16)
            {
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 0)
                    {
                        saveFrontEndSelection = 1;
                    }
                    else
                    {
                        saveFrontEndSelection -= 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 1)
                    {
                        saveFrontEndSelection = 0;
                    }
                    else
                    {
                        saveFrontEndSelection += 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Backing out sets the cursor to 0, so the next confirmation again starts on
                    // the save option.
                    saveFrontEndSelection = 0;
                    gameMenuState = 15;
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    if (saveFrontEndSelection == 1)
                    {
                        saveFrontEndSelection = 0;
                        gameMenuState = 15;
                    }
                    else if (saveFrontEndSelection == 0)
                    {
                        // The three file blocks differ only in which numbered time, clock and name
                        // fields they fill. Each runs only when currentSaveFile matches and
                        // saveSuccess is still false, and saveSuccess was just reset, so only the
                        // chosen file's block runs.
                        saveSuccess = false;
                        if (currentSaveFile == 0 && saveSuccess == false)
                        {
                            try
                            {
                                // SaveData is called twice per save: first with saveFile set to
                                // the slot number 1 to 3, then with saveFile 4 after the time,
                                // name and challenge flag have been filled in.
                                saveLoad.saveFile = 1;
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);
                                // The stopwatch is paused while the time is read. With no loaded
                                // game (currentLoad 0) the save time is the stopwatch alone.
                                // Otherwise it is currentLoadTime plus this session's time; for
                                // example, 2:10:00 loaded plus 0:35:20 played gives 2:45:20.
                                stopwatch.Stop();
                                if (saveLoad.currentLoad == 0)
                                {
                                    saveLoad.save1Time = stopwatch.Elapsed;
                                }
                                else
                                {
                                    saveLoad.save1Time = saveLoad.currentLoadTime + stopwatch.Elapsed;
                                }

                                // The clock text is hours, then minutes and seconds padded to two
                                // digits. For example, 2 hours 5 minutes 9 seconds gives 2:05:09,
                                // and 12 hours 5 minutes 9 seconds gives 12:05:09.
                                if (saveLoad.save1Time.Hours >= 10)
                                {
                                    saveLoad.save1Clock = String.Format("{0:00}:{1:00}:{2:00}", saveLoad.save1Time.Hours, saveLoad.save1Time.Minutes, saveLoad.save1Time.Seconds);
                                }
                                else
                                {
                                    saveLoad.save1Clock = String.Format("{0:0}:{1:00}:{2:00}", saveLoad.save1Time.Hours, saveLoad.save1Time.Minutes, saveLoad.save1Time.Seconds);
                                }
                                // Restarting right after the read keeps play time running through
                                // the rest of the save.
                                stopwatch.Start();

                                // With demonDog set, the file is labelled with difficultyName[2]
                                // whatever gameDifficulty holds.
                                if (eventHandler.demonDog)
                                {
                                    saveLoad.file1Name = eventHandler.difficultyName[2];
                                }
                                else
                                {
                                    saveLoad.file1Name = eventHandler.difficultyName[eventHandler.gameDifficulty];
                                }

                                saveLoad.saveFile = 4;
                                // challengeComplete[2] becomes true when all 18 items have a
                                // nonzero itemAcquired, whether or not they are equipped; this
                                // branch only sets it and never clears it.
                                if (mainAction.itemAcquired[1] != 0 && mainAction.itemAcquired[2] != 0 && mainAction.itemAcquired[3] != 0 && mainAction.itemAcquired[4] != 0 && mainAction.itemAcquired[5] != 0 && mainAction.itemAcquired[6] != 0 && mainAction.itemAcquired[7] != 0 && mainAction.itemAcquired[8] != 0 && mainAction.itemAcquired[9] != 0 && mainAction.itemAcquired[10] != 0 && mainAction.itemAcquired[11] != 0 && mainAction.itemAcquired[12] != 0 && mainAction.itemAcquired[13] != 0 && mainAction.itemAcquired[14] != 0 && mainAction.itemAcquired[15] != 0 && mainAction.itemAcquired[16] != 0 && mainAction.itemAcquired[17] != 0 && mainAction.itemAcquired[18] != 0)
                                {
                                    saveLoad.challengeComplete[2] = true;
                                }
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);

                                // Success is read from SaveLoadGlobal.SaveDevice.IsReady after
                                // both writes.
                                saveSuccess = SaveLoadGlobal.SaveDevice.IsReady;
                            }

                            catch
                            {
                                // Any exception ends the attempt with saveSuccess false and is not
                                // rethrown.
                                saveSuccess = false;
                            }
                        }

                        // Second file: same steps with saveFile 2, filling save2Time, save2Clock
                        // and file2Name.
                        if (currentSaveFile == 1 && saveSuccess == false)
                        {
                            try
                            {
                                saveLoad.saveFile = 2;
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);
                                stopwatch.Stop();
                                if (saveLoad.currentLoad == 0)
                                {
                                    saveLoad.save2Time = stopwatch.Elapsed;
                                }
                                else
                                {
                                    saveLoad.save2Time = saveLoad.currentLoadTime + stopwatch.Elapsed;
                                }

                                if (saveLoad.save2Time.Hours >= 10)
                                {
                                    saveLoad.save2Clock = String.Format("{0:00}:{1:00}:{2:00}", saveLoad.save2Time.Hours, saveLoad.save2Time.Minutes, saveLoad.save2Time.Seconds);
                                }
                                else
                                {
                                    saveLoad.save2Clock = String.Format("{0:0}:{1:00}:{2:00}", saveLoad.save2Time.Hours, saveLoad.save2Time.Minutes, saveLoad.save2Time.Seconds);
                                }
                                stopwatch.Start();

                                if (eventHandler.demonDog)
                                {
                                    saveLoad.file2Name = eventHandler.difficultyName[2];
                                }
                                else
                                {
                                    saveLoad.file2Name = eventHandler.difficultyName[eventHandler.gameDifficulty];
                                }

                                saveLoad.saveFile = 4;
                                if (mainAction.itemAcquired[1] != 0 && mainAction.itemAcquired[2] != 0 && mainAction.itemAcquired[3] != 0 && mainAction.itemAcquired[4] != 0 && mainAction.itemAcquired[5] != 0 && mainAction.itemAcquired[6] != 0 && mainAction.itemAcquired[7] != 0 && mainAction.itemAcquired[8] != 0 && mainAction.itemAcquired[9] != 0 && mainAction.itemAcquired[10] != 0 && mainAction.itemAcquired[11] != 0 && mainAction.itemAcquired[12] != 0 && mainAction.itemAcquired[13] != 0 && mainAction.itemAcquired[14] != 0 && mainAction.itemAcquired[15] != 0 && mainAction.itemAcquired[16] != 0 && mainAction.itemAcquired[17] != 0 && mainAction.itemAcquired[18] != 0)
                                {
                                    saveLoad.challengeComplete[2] = true;
                                }
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);

                                saveSuccess = SaveLoadGlobal.SaveDevice.IsReady;
                            }
                            catch
                            {
                                saveSuccess = false;
                            }
                        }

                        // Third file: same steps with saveFile 3, filling save3Time, save3Clock
                        // and file3Name.
                        if (currentSaveFile == 2 && saveSuccess == false)
                        {
                            try
                            {
                                saveLoad.saveFile = 3;
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);
                                stopwatch.Stop();
                                if (saveLoad.currentLoad == 0)
                                {
                                    saveLoad.save3Time = stopwatch.Elapsed;
                                }
                                else
                                {
                                    saveLoad.save3Time = saveLoad.currentLoadTime + stopwatch.Elapsed;
                                }

                                if (saveLoad.save3Time.Hours >= 10)
                                {
                                    saveLoad.save3Clock = String.Format("{0:00}:{1:00}:{2:00}", saveLoad.save3Time.Hours, saveLoad.save3Time.Minutes, saveLoad.save3Time.Seconds);
                                }
                                else
                                {
                                    saveLoad.save3Clock = String.Format("{0:0}:{1:00}:{2:00}", saveLoad.save3Time.Hours, saveLoad.save3Time.Minutes, saveLoad.save3Time.Seconds);
                                }
                                stopwatch.Start();

                                if (eventHandler.demonDog)
                                {
                                    saveLoad.file3Name = eventHandler.difficultyName[2];
                                }
                                else
                                {
                                    saveLoad.file3Name = eventHandler.difficultyName[eventHandler.gameDifficulty];
                                }

                                saveLoad.saveFile = 4;
                                if (mainAction.itemAcquired[1] != 0 && mainAction.itemAcquired[2] != 0 && mainAction.itemAcquired[3] != 0 && mainAction.itemAcquired[4] != 0 && mainAction.itemAcquired[5] != 0 && mainAction.itemAcquired[6] != 0 && mainAction.itemAcquired[7] != 0 && mainAction.itemAcquired[8] != 0 && mainAction.itemAcquired[9] != 0 && mainAction.itemAcquired[10] != 0 && mainAction.itemAcquired[11] != 0 && mainAction.itemAcquired[12] != 0 && mainAction.itemAcquired[13] != 0 && mainAction.itemAcquired[14] != 0 && mainAction.itemAcquired[15] != 0 && mainAction.itemAcquired[16] != 0 && mainAction.itemAcquired[17] != 0 && mainAction.itemAcquired[18] != 0)
                                {
                                    saveLoad.challengeComplete[2] = true;
                                }
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);

                                saveSuccess = SaveLoadGlobal.SaveDevice.IsReady;
                            }

                            catch
                            {
                                saveSuccess = false;
                            }
                        }
                        // Whatever the outcome, the result screen (17) follows with a 120-call
                        // timeout.
                        gameMenuState = 17;
                        loadDelay = 120;
                    }
                }
            } // end of gameMenuState == 16

            else if (gameMenuState == 17 || gameMenuState == 19)
            {
                if (loadDelay > 0)
                {
                    loadDelay -= 1;
                }
                // The screen closes when loadDelay has counted down to 0, or earlier on attack or
                // spin. It then returns to the save front screen, state 14, with loadDelay forced
                // to 0 so a later visit starts clean.
                if (loadDelay == 0 || inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]) || inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    loadDelay = 0;
                    gameMenuState = 14;
                }
            } // end of gameMenuState == 17, 19

            else if (gameMenuState == 18)
            {
                // Left and right flip between quitting (0) and backing out (1).
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Left, Buttons.DPadLeft) || inputManager.IsLeftThumbStickJustPressedLeft(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 0)
                    {
                        saveFrontEndSelection = 1;
                    }
                    else
                    {
                        saveFrontEndSelection -= 1;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, Keys.Right, Buttons.DPadRight) || inputManager.IsLeftThumbStickJustPressedRight(textBox.playerInitiateText))
                {
                    if (saveFrontEndSelection == 1)
                    {
                        saveFrontEndSelection = 0;
                    }
                    else
                    {
                        saveFrontEndSelection += 1;
                    }
                }

                // Spin backs out to where this confirmation was opened from: the pause options
                // (10) in boss rush or survival mode, otherwise the save front screen with its
                // cursor on 1, the quit entry.
                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    if (eventHandler.bossRush || eventHandler.survivalMode)
                    {
                        gameMenuState = 10;
                    }
                    else
                    {
                        saveFrontEndSelection = 1;
                        gameMenuState = 14;
                    }
                }

                if (inputManager.IsInputJustPressed(textBox.playerInitiateText, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[textBox.playerInitiateText]]))
                {
                    // Entry 1 backs out to the same place as spin; saveFrontEndSelection is
                    // already 1, so the save front screen opens on the quit entry.
                    if (saveFrontEndSelection == 1)
                    {
                        if (eventHandler.bossRush || eventHandler.survivalMode)
                        {
                            gameMenuState = 10;
                        }
                        else
                        {
                            gameMenuState = 14;
                        }
                    }
                    else
                    {
                        // Entry 0 quits the run: quitCurrentGame is set along with a level
                        // transition whose timer starts at full length. The stopwatch is stopped
                        // and reset, so its elapsed time is zero when it is next started, and the
                        // song change is called with 24, 0 and 10.
                        eventHandler.quitCurrentGame = true;
                        Game1.gameState = 1;
                        eventHandler.screenTransition = true;
                        eventHandler.levelTransition = true;
                        eventHandler.screenTransitionTime = eventHandler.screenTransitionTimeTotal;
                        stopwatch.Stop();
                        stopwatch.Reset();
                        soundManager.SongTransition(24, 0, 10);
                    }
                }
            } // end of gameMenuState == 18
        }
    }
}
