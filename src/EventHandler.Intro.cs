/*
 * Drives the scripted intro and ending sequences, one step per call, using the game's shared
 * handlers. currentLocation picks the scene and levelTriggers[0] is the stage counter within it.
 * eventTimer counts calls within a stage and is usually reset to 0 when the stage changes. Scene 0
 * poses and moves player 0's character, can be skipped by input, and hands off to scene 2; scene 1
 * walks the characters down and hands off to scene 3. Scene 3 steps through NPC and enemy
 * displays, then records times and challenges, offers a save and hands off to scene 2.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        /// <summary>
        /// All progress lives in fields (currentLocation, levelTriggers, eventTimer) rather than
        /// locals, so this must be called once per tick for the tick counts below to mean anything.
        /// </summary>
        public void UpdateIntro(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer,
            ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler,
            UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, Stopwatch stopwatch)
        {
            // In scene 0 the stage blocks are separate ifs, not else-ifs, so a stage that ends
            // lets the next stage's block run in the same call; for example stage 0 sets stage 1,
            // whose block then raises eventTimer to 1 in that call.
            if (currentLocation == 0)
            {
                cutscene = true;
                LockScreen();

                // Skip check: Enter or Z on the keyboard, or Start or A on any of the four pad
                // readers, sets levelTriggers[1] to 1, which the block at the end of this scene
                // turns into the transition. Keys use a just-pressed edge but pads use held state,
                // so a pad button already held on entry skips at once.
                if (levelTriggers[1] == 0)
                {
                    if (InputManager.IsKeyJustPressed(Keys.Enter) || InputManager.IsKeyJustPressed(Keys.Z))
                        levelTriggers[1] = 1;

                    if (InputManager.IsButtonDown(Buttons.Start) || InputManager.IsButtonDown(Buttons.A))
                        levelTriggers[1] = 1;
                    if (InputManager.IsButtonDown2(Buttons.Start) || InputManager.IsButtonDown2(Buttons.A))
                        levelTriggers[1] = 1;
                    if (InputManager.IsButtonDown3(Buttons.Start) || InputManager.IsButtonDown3(Buttons.A))
                        levelTriggers[1] = 1;
                    if (InputManager.IsButtonDown4(Buttons.Start) || InputManager.IsButtonDown4(Buttons.A))
                        levelTriggers[1] = 1;
                }

                // Stage 0 runs once: it zeroes the timer and sets strikeAPose[0] to -1, the
                // starting value the stage 1 toggle flips from.
                if (levelTriggers[0] == 0)
                {
                    eventTimer = 0;
                    levelTriggers[0] = 1;
                    mainAction.strikeAPose[0] = -1;
                }

                if (levelTriggers[0] == 1)
                {
                    eventTimer += 1;
                    // Every 60 ticks strikeAPose[0] flips between -1 and 7: 7 at tick 60, -1 at
                    // 120, 7 at 180, and so on until the stage ends at 500.
                    if (eventTimer % 60 == 0)
                    {
                        if (mainAction.strikeAPose[0] == -1)
                            mainAction.strikeAPose[0] = 7;
                        else
                            mainAction.strikeAPose[0] = -1;
                    }

                    if (eventTimer == 180)
                    {
                        // Runs once, at tick 180: eleven cells of the current collision map, first
                        // index 12 and second indices 7 through 17, are set to 0.
                        collision.currentMapCollision[12, 7] = 0;
                        collision.currentMapCollision[12, 8] = 0;
                        collision.currentMapCollision[12, 9] = 0;
                        collision.currentMapCollision[12, 10] = 0;
                        collision.currentMapCollision[12, 11] = 0;
                        collision.currentMapCollision[12, 12] = 0;
                        collision.currentMapCollision[12, 13] = 0;
                        collision.currentMapCollision[12, 14] = 0;
                        collision.currentMapCollision[12, 15] = 0;
                        collision.currentMapCollision[12, 16] = 0;
                        collision.currentMapCollision[12, 17] = 0;
                    }

                    // Stage 1 ends at tick 500 with pose 0 and direction 4, the facing the stage 2
                    // turns start from.
                    if (eventTimer == 500)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 2;
                        mainAction.strikeAPose[0] = 0;
                        mainAction.cerberusDirection[0] = 4;
                    }

                    // Each tick of stages 1 and 2, NPCs 0 to 5 whose npcPosY is below 1056 get
                    // npcAction 0; those at 1056 or more keep their current action.
                    for (int i = 0; i <= 5; i++)
                    {
                        if (npcHandler.npcPosY[i] < 1056)
                            npcHandler.npcAction[i] = 0;
                    }
                }

                if (levelTriggers[0] == 2)
                {
                    eventTimer += 1;
                    // Direction changes every 60 ticks: 6 at 60, 2 at 120, 6 at 180, back to 4 at
                    // 240, then pose 3 at 270.
                    if (eventTimer == 60)
                        mainAction.cerberusDirection[0] = 6;
                    if (eventTimer == 120)
                        mainAction.cerberusDirection[0] = 2;
                    if (eventTimer == 180)
                        mainAction.cerberusDirection[0] = 6;
                    if (eventTimer == 240)
                        mainAction.cerberusDirection[0] = 4;
                    if (eventTimer == 270)
                        mainAction.strikeAPose[0] = 3;
                    if (eventTimer == 330)
                    {
                        // The death animation starts 30 short of cerberusDeathTimer; stage 3 runs
                        // in this same call and adds 2 per tick, so it reaches the limit after 15
                        // ticks, counting this one.
                        mainAction.cerberusDeathAnimation[0] = mainAction.cerberusDeathTimer - 30;
                        eventTimer = 0;
                        levelTriggers[0] = 3;
                    }

                    for (int i = 0; i <= 5; i++)
                    {
                        if (npcHandler.npcPosY[i] < 1056)
                            npcHandler.npcAction[i] = 0;
                    }
                }

                if (levelTriggers[0] == 3)
                {
                    mainAction.cerberusDeathAnimation[0] += 2;

                    // Reaching the limit clears the counter, shows the heads again and faces
                    // direction 4. eventTimer is still 0 from the end of stage 2, so stage 4
                    // counts from 0, starting in this same call.
                    if (mainAction.cerberusDeathAnimation[0] >= mainAction.cerberusDeathTimer)
                    {
                        mainAction.cerberusDeathAnimation[0] = 0;
                        mainAction.hideHeads = false;
                        levelTriggers[0] = 4;
                        mainAction.cerberusDirection[0] = 4;
                    }
                }

                if (levelTriggers[0] == 4)
                {
                    eventTimer += 1;
                    if (eventTimer == 60)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 5;
                        mainAction.strikeAPose[0] = 0;
                        mainAction.cerberusDirection[0] = 6;
                    }
                }

                if (levelTriggers[0] == 5)
                {
                    // Stage 5 walks the character: ticks 1 to 55 move X down by 4 each (220 in
                    // all), later ticks face direction 0 and move Y down by 4, and from tick 80
                    // the screen scrolls up at 4 as well.
                    eventTimer += 1;
                    mainAction.cerberusMovement[0] = true;
                    // The walk animation counter cycles 1 to 30: once it passes 30 it goes back to
                    // 1.
                    mainAction.cerberusMovementTime[0] += 1;
                    if (mainAction.cerberusMovementTime[0] > 30)
                        mainAction.cerberusMovementTime[0] = 1;

                    if (eventTimer <= 55)
                        mainAction.cerberusPositionX[0] -= 4;
                    if (eventTimer > 55)
                    {
                        mainAction.cerberusDirection[0] = 0;
                        mainAction.cerberusPositionY[0] -= 4;
                    }
                    if (eventTimer > 55 + 24)
                        screenScrollUp = 4;

                    // At tick 253 the scroll stops and levelTriggers[1] is set, so the transition
                    // below fires in this same call; by then Y has moved 198 ticks times 4, which
                    // is 792.
                    if (eventTimer >= 253)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 6;
                        levelTriggers[1] = 1;
                        eventTimer = 0;
                    }
                }

                // Reached by the skip input or the end of stage 5. Setting currentLocation to 2
                // keeps every scene-0 block from running again, so this fires once.
                if (levelTriggers[1] == 1)
                {
                    screenTransitionTime = 112;
                    screenTransition = true;
                    levelTransition = true;
                    nextLevel = 0;
                    currentLocation = 2;
                }
            }
            else if (currentLocation == 1)
            {
                LockScreen();
                // Both characters are forced to direction 4 on every tick of scene 1, so nothing
                // later in this scene can leave them turned another way.
                mainAction.cerberusDirection[0] = 4;
                mainAction.cerberusDirection[1] = 4;
                cutscene = true;

                // As in scene 0 the stages are sequential ifs, so a finished stage hands over to
                // the next in the same call.
                if (levelTriggers[0] == 0)
                {
                    eventTimer = 0;
                    levelTriggers[0] = 1;
                }

                if (levelTriggers[0] == 1)
                {
                    eventTimer += 1;
                    if (eventTimer == 60)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 2;
                    }
                }

                // For 160 ticks player 0's character walks down 4 per tick (640 in all) while the
                // screen scrolls down at the same rate; the second character moves only when
                // totalPlayer is 2.
                if (levelTriggers[0] == 2)
                {
                    screenScrollDown = 4;
                    eventTimer += 1;
                    mainAction.cerberusPositionY[0] += 4;
                    mainAction.cerberusMovement[0] = true;
                    mainAction.cerberusMovementTime[0] += 1;
                    if (mainAction.cerberusMovementTime[0] > 30)
                        mainAction.cerberusMovementTime[0] = 1;

                    if (mainAction.totalPlayer == 2)
                    {
                        mainAction.cerberusPositionY[1] += 4;
                        mainAction.cerberusMovement[1] = true;
                        mainAction.cerberusMovementTime[1] += 1;
                        if (mainAction.cerberusMovementTime[1] > 30)
                            mainAction.cerberusMovementTime[1] = 1;
                    }

                    if (eventTimer == 160)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 3;
                        // Both movement flags are cleared even when only one character was moving,
                        // and the scroll stops with them.
                        mainAction.cerberusMovement[0] = false;
                        mainAction.cerberusMovement[1] = false;
                        screenScrollDown = 0;
                    }
                }

                // After a 60-tick pause both characters take pose 6, then stage 4 waits 170 ticks
                // before the transition into scene 3.
                if (levelTriggers[0] == 3)
                {
                    eventTimer += 1;
                    if (eventTimer == 60)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 4;
                        mainAction.strikeAPose[0] = 6;
                        mainAction.strikeAPose[1] = 6;
                    }
                }

                if (levelTriggers[0] == 4)
                {
                    eventTimer += 1;
                    if (eventTimer == 170)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 5;
                        // Same transition values as scene 0 but into scene 3; stage 5 has no block
                        // in this scene, so nothing more runs here.
                        screenTransition = true;
                        screenTransitionTime = 112;
                        levelTransition = true;
                        nextLevel = 0;
                        currentLocation = 3;
                    }
                }
            }
            else if (currentLocation == 3)
            {
                // Scene 3 uses an else-if chain, so only one stage runs per call and each stage
                // starts on the call after the previous one ends. Stage 0 counts up from whatever
                // eventTimer holds, which the scene 1 hand-off left at 0, and ends at 40.
                if (levelTriggers[0] == 0)
                {
                    cutscene = true;
                    eventTimer += 1;
                    if (eventTimer == 40)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 1;
                    }
                }

                else if (levelTriggers[0] == 1)
                {
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 2;
                    }
                }

                else if (levelTriggers[0] == 2)
                {
                    // Stages 2 to 11 do their setup when eventTimer is 0, which is only their
                    // first call, and each then lasts 380 ticks.
                    if (eventTimer == 0)
                    {
                        // NPC 6 is placed through NpcPosition and then moved 24 lower on Y, and
                        // player 0's character is shown in pose 4.
                        npcHandler.NpcPosition(6, 10, 16, 4);
                        npcHandler.npcPosY[6] -= 24;
                        mainAction.hideCerberus[0] = false;
                        mainAction.strikeAPose[0] = 4;
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 3;
                    }
                }
                else if (levelTriggers[0] == 3)
                {
                    if (eventTimer == 0)
                    {
                        // The previous stage's figures are reset: NPC 6 gets action 0 and player
                        // 0's character is hidden again.
                        npcHandler.npcAction[6] = 0;
                        mainAction.hideCerberus[0] = true;
                        mainAction.strikeAPose[0] = 0;

                        // NPCs 0 to 5 are placed with consecutive second arguments 9 to 14 and the
                        // same other arguments, then each has 48 added to its X.
                        npcHandler.NpcPosition(0, 09, 16, 4);
                        npcHandler.NpcPosition(1, 10, 16, 4);
                        npcHandler.NpcPosition(2, 11, 16, 4);
                        npcHandler.NpcPosition(3, 12, 16, 4);
                        npcHandler.NpcPosition(4, 13, 16, 4);
                        npcHandler.NpcPosition(5, 14, 16, 4);
                        npcHandler.npcPosX[0] += 48;
                        npcHandler.npcPosX[1] += 48;
                        npcHandler.npcPosX[2] += 48;
                        npcHandler.npcPosX[3] += 48;
                        npcHandler.npcPosX[4] += 48;
                        npcHandler.npcPosX[5] += 48;
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 4;
                    }
                }
                else if (levelTriggers[0] == 4)
                {
                    if (eventTimer == 0)
                    {
                        // NPCs 0 to 5 get action 0, and NPCs 8 and 7 are placed through the
                        // three-argument NpcPosition.
                        npcHandler.npcAction[0] = 0;
                        npcHandler.npcAction[1] = 0;
                        npcHandler.npcAction[2] = 0;
                        npcHandler.npcAction[3] = 0;
                        npcHandler.npcAction[4] = 0;
                        npcHandler.npcAction[5] = 0;

                        npcHandler.NpcPosition(8, 9, 17);
                        npcHandler.NpcPosition(7, 14, 17);
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 5;
                    }
                }

                else if (levelTriggers[0] == 5)
                {
                    if (eventTimer == 0)
                    {
                        // NPCs 7 and 8 get action 0 for this stage.
                        npcHandler.npcAction[7] = 0;
                        npcHandler.npcAction[8] = 0;
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 6;
                    }
                }

                else if (levelTriggers[0] == 6)
                {
                    // Stage 6 places or spawns nothing; it only waits 380 ticks.
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 7;
                    }
                }

                else if (levelTriggers[0] == 7)
                {
                    if (eventTimer == 0)
                    {
                        // Stage 7 spawns the first group of four enemies without clearing any
                        // earlier ones, unlike stages 8 to 11.
                        enemyHandler.SpawnEnemyPrecise(5, 672, 1566, 4, 0);
                        enemyHandler.SpawnEnemy(7, 10, 18, 4, 0);
                        enemyHandler.SpawnEnemyPrecise(9, 1248, 1708, 4, 0);
                        enemyHandler.SpawnEnemy(11, 17, 16, 6, 0);
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 8;
                    }
                }

                else if (levelTriggers[0] == 8)
                {
                    if (eventTimer == 0)
                    {
                        // Each following stage clears the previous group with
                        // RemoveAllEnemyScreenTransition before spawning its own four.
                        enemyHandler.RemoveAllEnemyScreenTransition();
                        enemyHandler.SpawnEnemyPrecise(3, 672, 1566, 2, 0);
                        enemyHandler.SpawnEnemy(37, 10, 18, 4, 0);
                        enemyHandler.SpawnEnemyPrecise(33, 1344, 1718, 6, 0);
                        enemyHandler.SpawnEnemy(13, 17, 16, 4, 0);
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 9;
                    }
                }

                else if (levelTriggers[0] == 9)
                {
                    if (eventTimer == 0)
                    {
                        enemyHandler.RemoveAllEnemyScreenTransition();
                        enemyHandler.SpawnEnemy(27, 7, 16, 4, 0);
                        enemyHandler.SpawnEnemy(17, 10, 18, 4, 0);
                        enemyHandler.SpawnEnemy(21, 14, 18, 4, 0);
                        enemyHandler.SpawnEnemy(31, 16, 16, 4, 0);
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 10;
                    }
                }

                else if (levelTriggers[0] == 10)
                {
                    if (eventTimer == 0)
                    {
                        enemyHandler.RemoveAllEnemyScreenTransition();
                        enemyHandler.SpawnEnemy(23, 7, 16, 2, 0);
                        enemyHandler.SpawnEnemyPrecise(35, 960, 1765, 4, 0);
                        enemyHandler.SpawnEnemy(25, 13, 18, 6, 0);
                        enemyHandler.SpawnEnemy(29, 17, 16, 6, 0);
                    }
                    eventTimer += 1;
                    if (eventTimer == 380)
                    {
                        eventTimer = 0;
                        levelTriggers[0] = 11;
                    }
                }

                else if (levelTriggers[0] == 11)
                {
                    if (eventTimer == 0)
                    {
                        // Final stage setup, run once: clears the last enemies, sets activeNpc,
                        // and marks challenge 0 done on any difficulty.
                        enemyHandler.RemoveAllEnemyScreenTransition();
                        npcHandler.activeNpc = true;
                        saveLoad.challengeComplete[0] = true;

                        // The run time is currentLoadTime plus the stopwatch's elapsed TimeSpan;
                        // for example 1:10:00 plus 0:25:00 gives 1:35:00.
                        saveLoad.currentClock = saveLoad.currentLoadTime + stopwatch.Elapsed;

                        // Best times are kept per mode: difficulty 0 uses slot 0, difficulty 1
                        // uses slot 1, or slot 30 when demonDog is set. A stored time of 0 counts
                        // as no record, so the first finish always saves; with 45:00 stored, a
                        // 40:00 run replaces it and a 50:00 run does not. Other difficulty values
                        // record no time.
                        if (gameDifficulty == 0)
                        {
                            if (saveLoad.currentClock.TotalSeconds < saveLoad.bestTimes[0].TotalSeconds || saveLoad.bestTimes[0].TotalSeconds == 0)
                            {
                                saveLoad.bestCompleteTime = true;
                                saveLoad.bestTimes[0] = saveLoad.currentClock;
                                saveLoad.newBestTime = 100;
                            }
                        }
                        else if (gameDifficulty == 1 && !demonDog)
                        {
                            // Difficulty 1 also marks challenge 1, or challenge 6 with demonDog,
                            // whether or not the time is a new best.
                            if (saveLoad.currentClock.TotalSeconds < saveLoad.bestTimes[1].TotalSeconds || saveLoad.bestTimes[1].TotalSeconds == 0)
                            {
                                saveLoad.bestCompleteTime = true;
                                saveLoad.bestTimes[1] = saveLoad.currentClock;
                                saveLoad.newBestTime = 1;
                            }
                            saveLoad.challengeComplete[1] = true;
                        }
                        else if (gameDifficulty == 1 && demonDog)
                        {
                            if (saveLoad.currentClock.TotalSeconds < saveLoad.bestTimes[30].TotalSeconds || saveLoad.bestTimes[30].TotalSeconds == 0)
                            {
                                saveLoad.bestCompleteTime = true;
                                saveLoad.bestTimes[30] = saveLoad.currentClock;
                                saveLoad.newBestTime = 30;
                            }
                            saveLoad.challengeComplete[6] = true;
                        }

                        // Challenge 3 checks the Hours component of the clock: 0:59:59 qualifies,
                        // 1:00:00 does not.
                        if (saveLoad.currentClock.Hours < 1)
                            saveLoad.challengeComplete[3] = true;
                    }

                    // The timer advances on every tick except while it sits at 340, where it waits
                    // for player 0 or player 1 to press attack.
                    if (eventTimer < 340 || eventTimer > 340)
                        eventTimer += 1;
                    if (eventTimer == 340)
                    {
                        // Each player's attack button is picked through that player's entry in
                        // playerInputDevice.
                        if (inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]]) ||
                            inputManager.IsInputJustPressed(1, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[1]]))
                        {
                            // The save goes to saveFile 4. A failed save is caught and reported
                            // through saveSuccess set to false. The timer still moves to 341, so
                            // the sequence does not stall either way.
                            try
                            {
                                saveLoad.saveFile = 4;
                                saveLoad.SaveData(mainAction, eventHandler, npcHandler, inputManager);
                                eventTimer += 1;
                                inGameMenu.saveSuccess = true;
                            }
                            catch
                            {
                                inGameMenu.saveSuccess = false;
                                eventTimer += 1;
                            }
                        }

                    }

                    // At 380 the stage becomes 12, which has no branch here, and the scene moves
                    // to 2 with a shorter transition time of 53 and no levelTransition. The song
                    // transition starts and the new-best flag is cleared.
                    if (eventTimer == 380)
                    {
                        levelTriggers[0] = 12;
                        eventTimer += 1;
                        screenTransition = true;
                        screenTransitionTime = 53;
                        currentLocation = 2;
                        soundManager.SongTransition(40, 0, 10);
                        saveLoad.bestCompleteTime = false;
                    }
                }
            }
        }
    }
}
