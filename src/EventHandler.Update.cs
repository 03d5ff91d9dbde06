/*
 * Runs once per game tick to drive screen fades, load the next screen, and then hand control to
 * the current level's script. A fade is a countdown held in screenTransitionTime. At 12 the
 * working map arrays, NPCs, raft, camera and background are rebuilt. At 10 an enemy is spawned
 * with a boss battle flagged, and at 9 it is removed again. The fade ends at 0, or at 113 when it
 * counts up as a long fade. Level updates are held back while the countdown is at 11 or above.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        /// <summary>
        /// Takes every collaborator as a parameter on each call and changes their public fields
        /// directly. The eventHandler argument is used for elevActivate and is passed on to the
        /// camera and level methods next to this instance's own fields.
        /// </summary>
        public void UpdateEvent(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler,
            Collision collision, BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background, TextBox textBox,
            InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, System.Diagnostics.Stopwatch stopwatch, SoundManager soundManager)
        {
            //game play tiggers are constantly ticking
            if (eventInputDelay > 0)
            {
                // Drops by one per call and stops at zero, so a value set to N reaches zero after
                // N calls.
                eventInputDelay--;
            }

            //intialize triggers, triggers that need to run upon the first call of UpdateEvent
            if (initializeTriggers[0] == 1)
            {
                // A value of 1 starts a fade at 12, so the first screen is loaded through the same
                // path as every later one. The counter then becomes 3 on the next call and is
                // cleared to 0 on the call after that, when it would reach 4.
                initializeTriggers[0] = 2;
                screenTransition = true;
                screenTransitionTime = 12;
            }
            else if (initializeTriggers[0] > 1)
            {
                initializeTriggers[0]++;
                if (initializeTriggers[0] == 4)
                {
                    initializeTriggers[0] = 0;
                }
            }

            if (screenTransition)
            {
                // Copied before this tick's step, so the fade value always equals the countdown as
                // it stood when the tick began.
                eventFadeFloat = screenTransitionTime;

                //turn off all special moves before fade begins
                mainAction.headSpin[0] = false;
                mainAction.headSpin[1] = false;
                mainAction.dashing[0] = false;
                mainAction.dashingTime[0] = 0;
                mainAction.dashingCooldownTime[0] = 0;

                mainAction.dashing[1] = false;
                mainAction.dashingTime[1] = 0;
                mainAction.dashingCooldownTime[1] = 0;

                mainAction.cerberusShootingRow[0] = 0;
                mainAction.cerberusShootingRow[1] = 0;

                mainAction.lockPause = false;

                bossDefeated = false;

                // Lets the player skip the fade on the intro's first location while
                // levelTriggers[1] is still 0. Keyboard keys must be freshly pressed, but any of
                // the four gamepads counts while A or Start is simply held. Setting the time to 0
                // makes the end check below fire on this same tick, and no later countdown step is
                // run. levelTriggers[1] = 1 stops the skip from firing again.
                if (currentLevel == 0 && currentLocation == 0 && levelTriggers[1] == 0 &&
                    (InputManager.IsKeyJustPressed(Keys.Enter) || InputManager.IsKeyJustPressed(Keys.Z) 
                    || InputManager.IsButtonDown(Buttons.A) || InputManager.IsButtonDown(Buttons.Start) 
                    || InputManager.IsButtonDown2(Buttons.A) || InputManager.IsButtonDown2(Buttons.Start)
                    || InputManager.IsButtonDown3(Buttons.A) || InputManager.IsButtonDown3(Buttons.Start)
                    || InputManager.IsButtonDown4(Buttons.A) || InputManager.IsButtonDown4(Buttons.Start)))
                {
                    screenTransitionTime = 0;
                    levelTriggers[1] = 1;
                }

                //cerberus show up mid screen fade
                if (screenTransitionTime == 10)
                {
                    // The spawned enemy keeps bossBattle and currentBoss set for exactly one tick
                    // before the step at 9 undoes all three.
                    enemyHandler.SpawnEnemyPrecise(21, 1, 1, 4, 0);
                    bossBattle = true;
                    bossHandler.currentBoss = 1;
                }

                //this enemy is checked for bosses
                if (screenTransitionTime == 9)
                {
                    // Index Count - 1 assumes the enemy spawned at 10 is still last in
                    // enemyTypeList. Anything appended in between would be removed instead.
                    enemyHandler.RemoveEnemy(enemyHandler.enemyTypeList.Count - 1);
                    bossBattle = false;
                    bossHandler.currentBoss = 0;

                }

                //end of screen fade
                if (screenTransitionTime == 0 || screenTransitionTime == 113)
                {
                    screenTransition = false;
                    screenTransitionMove = false;
                    levelTransition = false;
                    longScreenFade = false;
                }
                else if (screenTransitionTime == 13 &&
                    (currentLevel == 0 && currentLocation == 2 || quitCurrentGame)) //in game menu exit  (but this not start game!)
                {
                    // The condition reads as (level 0 and location 2) or quitCurrentGame, because
                    // && binds tighter than ||. A countdown from 12 never reaches 13, so this runs
                    // when longScreenFade counts up past the load at 12. It sets the game state
                    // back to 0 and clears boss, enemy, projectile and cerberus flags. Unlike the
                    // load step, it does not depend on keepTriggers.
                    Game1.gameState = 0;
                    quitCurrentGame = false;

                    demonDog = false;
                    gameCredits = false;
                    eventTimer = 0;

                    bossBattle = false;
                    bossHandler.currentBoss = 0;
                    enemyHandler.RemoveAllEnemyScreenTransition();
                    mainAction.cerberusDeath[0] = false;
                    mainAction.cerberusDeath[1] = false;
                    projectiles.RemoveAllProjectile();
                    mainAction.hurtCerberusTime[0] = 0;
                    mainAction.hurtCerberusTime[1] = 0;
                    collision.scrolledOffScreen[0] = false;
                    collision.scrolledOffScreen[1] = false;
                    mainAction.swampDrawLevel[0] = 0;
                    mainAction.swampDrawLevel[1] = 0;

                    raftDisplay = false;
                }
                else if (screenTransitionTime == 12)
                {
                    ///////Level and Screen specific/////////////////
                    
                    //Level script hit box sizes
                    if (collision.largeTileHitBox == true)
                    {
                        // largeTileHitBox is used up here. The large horizontal hit box applies to
                        // this screen only and the flag is cleared, so the next load falls back to
                        // the normal size unless the flag is set again.
                        collision.playerTileHitBoxPosX = collision.playerTileHitBoxPosXLarge;
                        collision.playerTileHitBoxSizeX = collision.playerTileHitBoxSizeXLarge;
                        collision.largeTileHitBox = false;
                    }
                    else
                    {
                        collision.playerTileHitBoxPosX = collision.playerTileHitBoxPosXNormal;
                        collision.playerTileHitBoxSizeX = collision.playerTileHitBoxSizeXNormal;
                    }

                    // The raft shows on the first four screens of level 7 and on screen 0 of any
                    // level.
                    if ((currentLevel == 7 && currentScreen < 4) || currentScreen == 0)
                        raftDisplay=true;
                    else
                        raftDisplay = false;

                    // The text box, boss actions, scroll-off and pit-fall flags are cleared on
                    // every load, so nothing carries over from the screen being left.
                    textBox.textBoxState = TextBoxState.Off;
                    textBox.delayTextBox = 0;
                    bossHandler.currentBoss = 0;
                    bossHandler.bossActionType[0] = 0;
                    bossHandler.bossActionType[1] = 0;

                    collision.scrolledOffScreen[0] = false;
                    collision.scrolledOffScreen[1] = false;
                    mainAction.hideCerberus[0] = false;
                    mainAction.hideCerberus[1] = false;
                    collision.pitFall[0] = false;
                    collision.pitFall[1] = false;
                    
                    bossBattle = false;

                    // NPCs are removed before the level-specific code below places them again. The
                    // loop resets the first nine action slots.
                    npcHandler.RemoveAllNPC();

                    for (int i = 0; i<9; i++)
                        npcHandler.npcAction[i] = 0;

                    collision.raftMovement = false;
                    bigRaft = false;
                    baseLayerFade = false;

                    mainAction.hideHeads = false;
                    invisibleWall = false;

                    // The three flying-heart lists are cleared together so they stay the same
                    // length.
                    mainAction.flyingHeartPosXList.Clear();
                    mainAction.flyingHeartPosYList.Clear();
                    mainAction.flyingHeartTargetList.Clear();
                    cutscene = false;

                    userInterface.UITimer = 0f;
                    projectiles.RemoveAllProjectile();

                    mainAction.strikeAPose[0] = 0;
                    mainAction.strikeAPose[1] = 0;

                    // Scroll speeds start at zero on each load. Only the raft screens below set
                    // screenScrollUp again.
                    screenScrollDown = 0;
                    screenScrollUp = 0;
                    screenScrollLeft = 0;
                    screenScrollRight = 0;

                    //respawn cerberus and count souls, cerberus with empty health is always dead, so position doesn't change, other than that
                    if ((mainAction.totalPlayer == 1 && mainAction.cerberusHealth[0] <= 0 || mainAction.totalPlayer == 2 && mainAction.cerberusHealth[0] <= 0 && mainAction.cerberusHealth[1] <= 0) &&
                        (currentLevel != 7 || (currentScreen != 2 && currentScreen != 3)))
                    {
                        // Reached when every active cerberus is out of health (P1 alone with one
                        // player, both with two) and the screen is not level 7 screen 2 or 3.
                        // currentLevel here is still the level being left, because it takes
                        // nextLevel further down. Health returns to the values the snapshot below
                        // stored on the previous load. A death flag is cleared only when its
                        // restored health is above 0, or in boss rush, in survival or on screen 0.
                        mainAction.cerberusHealth[0] = mainAction.cerberusRespawnHealth[0];
                        mainAction.cerberusHealth[1] = mainAction.cerberusRespawnHealth[1];
                        
                        if (bossRush || survivalMode || currentScreen == 0 || mainAction.cerberusHealth[0] > 0)
                        {
                            mainAction.cerberusDeath[0] = false;
                        }

                        if (bossRush || survivalMode || currentScreen == 0 || mainAction.cerberusHealth[1] > 0)
                        {
                            mainAction.cerberusDeath[1] = false;
                        }
                        bossHandler.bossDecayTime[0] = 0;
                        bossHandler.bossDecayTime[1] = 0;

                        bossHandler.bossHealth[0] = 0;
                        bossHandler.bossHealth[1] = 0;

                        npcHandler.charonDancing = false;
                    }

                    // Snapshots health after any restore so the next load can restore it. For
                    // example, entering with P1 at 3 stores 3, and dying on this screen brings P1
                    // back with 3. Where the restore was skipped, a cerberus with no health is
                    // stored that way. The snapshot is taken before the full-heart step below, so
                    // on healed screens it holds the health from before the heal.
                    mainAction.cerberusRespawnHealth[0] = mainAction.cerberusHealth[0];
                    mainAction.cerberusRespawnHealth[1] = mainAction.cerberusHealth[1];

                    //if switching levels, reset all enemies if switching levels
                    if (levelTransition)
                    {
                        // levelTransition stays set until the fade ends, but this block runs only
                        // on the load tick. Souls multipliers go back to 1 with their counters at
                        // 0.
                        mainAction.soulsMultiplier[0] = 1;
                        mainAction.soulsMultiplier[1] = 1;
                        mainAction.soulsMultiplierCounter[0] = 0;
                        mainAction.soulsMultiplierCounter[1] = 0;

                        mainAction.swampDrawLevel[0] = 0;
                        mainAction.swampDrawLevel[1] = 0;

                        //enemy health reset
                        for (int i = 0; i < 40; i++)
                        {
                            // The 40 enemy health entries are rebuilt from the one-player or
                            // two-player table, so enemy health follows totalPlayer. Both tables
                            // must hold at least 40 entries.
                            if (mainAction.totalPlayer == 1)
                            {
                                enemyHandler.enemyHealthTable[i] = enemyHandler.enemyHealthTableP1[i];
                            }
                            else
                            {
                                enemyHandler.enemyHealthTable[i] = enemyHandler.enemyHealthTableP2[i];
                            }
                        }
                    }

                    if (nextLevel != currentLevel)
                    {
                        // Returning to level 0 turns the fade into the long count-up form. The
                        // time then stays above 10, so level updates stay off for the whole length
                        // of the fade.
                        if(nextLevel == 0)
                            longScreenFade = true;

                        currentLevel = nextLevel;
                    }

                    //clear all triggers

                    if (!keepTriggers)
                    {
                        // keepTriggers works for one load only: it spares triggers and enemies for
                        // this load and is cleared right after.
                        Array.Clear(levelTriggers, 0, levelTriggers.Length);
                        Array.Clear(enemyTriggers, 0, enemyTriggers.Length);

                        enemyHandler.RemoveAllEnemyScreenTransition();
                    }

                    keepTriggers = false;

                    // Boss rush sets eventTimer to 100 and presets one trigger after the clear
                    // above. It uses index 1 on most levels and index 0 on level 7.
                    if (bossRush)
                    {
                        eventTimer = 100;
                        if (currentLevel != 7)
                        {
                            levelTriggers[1] = 1;
                        }
                        else
                        {
                            levelTriggers[0] = 1;
                        }
                    }
                    ///load in level and aim camera on center of the map
                    
                    //size of the screen
                    mapSizeX = baseLayer.baseMapJaggedArray[currentLevel, currentScreen].GetLength(1);
                    // GetLength(1) is the column count and GetLength(0) the row count, so every
                    // map is indexed [y, x]. The working arrays are newly allocated and filled
                    // cell by cell. Changes made to them in play therefore leave the stored maps
                    // intact, and the next load starts from the stored layout. The objects and
                    // collision maps for this level and screen must be at least as large as the
                    // base map, or the copy throws IndexOutOfRangeException.
                    mapSizeY = baseLayer.baseMapJaggedArray[currentLevel, currentScreen].GetLength(0);
                    baseLayer.currentMap = new int[mapSizeY, mapSizeX];
                    objectsLayer.currentObjects = new int[mapSizeY, mapSizeX];
                    collision.currentMapCollision = new int[mapSizeY, mapSizeX];

                    //loading in the archived maps
                    for (int i = 0; i < mapSizeX; i++)
                        for (int j = 0; j < mapSizeY; j++)
                        {
                            baseLayer.currentMap[j, i] = baseLayer.baseMapJaggedArray[currentLevel, currentScreen][j, i];
                            objectsLayer.currentObjects[j, i] = objectsLayer.objectsMapJaggedArray[currentLevel, currentScreen][j, i];
                            collision.currentMapCollision[j, i] = collision.collisionMapJaggedArray[currentLevel, currentScreen][j, i];
                        }

                    //intro specific
                    if (currentLevel == 0)
                    {
                        // Level 0 always revives both cerberi and hides their heads. Each location
                        // then places its NPCs by grid position and nudges some of them afterwards
                        // by changing npcPosX or npcPosY directly.
                        mainAction.cerberusDeath[0] = false;
                        mainAction.cerberusDeath[1] = false;

                        mainAction.hideHeads = true;
                        
                        if (currentLocation == 0)
                        {
                            npcHandler.NpcPosition(0, 9, 16);
                            npcHandler.NpcPosition(1, 15, 14);
                            npcHandler.NpcPosition(2, 11, 15);
                            npcHandler.NpcPosition(3, 12, 15);
                            npcHandler.NpcPosition(4, 13, 17);
                            npcHandler.NpcPosition(5, 10, 17);
                            npcHandler.npcPosY[4] += 24;

                            mainAction.strikeAPose[0] = 7;
                        }
                        else if (currentLocation == 1)
                        {
                            npcHandler.NpcPosition(0, 9, 17);
                            npcHandler.NpcPosition(1, 15, 16);
                            npcHandler.NpcPosition(2, 11, 18);
                            npcHandler.NpcPosition(3, 12, 18);
                            npcHandler.NpcPosition(4, 15, 19);
                            npcHandler.NpcPosition(5, 10, 19);
                            npcHandler.npcPosX[4] += 72;

                            npcHandler.NpcPosition(6, 11, 18, 4);
                            npcHandler.npcPosX[6] += 48;
                        }
                        else if (currentLocation == 3)
                        {
                            mainAction.hideCerberus[0] = true;
                            mainAction.hideCerberus[1] = true;

                            mainAction.strikeAPose[0] = 0;
                            mainAction.strikeAPose[1] = 0;

                            // Location 3 hides both cerberi, turns on gameCredits and stops the
                            // stopwatch passed in, so its elapsed time no longer grows.
                            gameCredits = true;
                            stopwatch.Stop();
                        }
                    }

                    //reset elevator to starting point in Campanile
                    if (currentLevel != 5 || currentScreen != 8)
                        eventHandler.elevActivate = 0;


                    //full hearts
                    if ((currentLevel == 7 && currentScreen == 0) || currentLevel == 0)
                    {
                        // Level 0 and level 7 screen 0 restore full health from
                        // cerberusTotalHealth and clear both death flags. This happens after the
                        // respawn snapshot has already been taken.
                        mainAction.cerberusHealth[0] = mainAction.cerberusTotalHealth[0];
                        mainAction.cerberusHealth[1] = mainAction.cerberusTotalHealth[1];

                        mainAction.cerberusDeath[0] = false;
                        mainAction.cerberusDeath[1] = false;
                        npcHandler.charonDancing = false;
                    }

                    //styx specific
                    //raft levels ffr is 30 per pixel
                    if (currentLevel == 7 && currentScreen == 1) {
                        // Raft screens use a fixed size of 3*24*12 = 864 by 2*24*10 = 480. On this
                        // screen the raft starts at 84*24 = 2016, 250*24 = 6000. screenScrollUp
                        // copies raftSpeed, so the view scrolls up by 2.
                        bigRaft = true;
                        collision.raftMovement = true;
                        collision.raftSizeX = 3 * 24 * 12;
                        collision.raftSizeY = 2 * 24 * 10;
                        collision.raftSpeed = 2;
                        screenScrollUp = collision.raftSpeed;
                        collision.raftDirection = 0;
                        collision.raftPosX = 84 * 24;
                        collision.raftPosY = 250 * 24;

                        npcHandler.NpcPosition(0, 22, 64);
                        npcHandler.NpcPosition(1, 23, 64);
                        npcHandler.NpcPosition(2, 24, 64);
                        npcHandler.NpcPosition(3, 26, 64);
                        npcHandler.NpcPosition(4, 28, 64);
                        npcHandler.NpcPosition(5, 27, 64);
                        npcHandler.NpcPosition(6, 25, 65);
                        npcHandler.npcPosY[6] -= 62;
                        npcHandler.npcPosX[4] -= 12;

                        npcHandler.charonDancing = true;
                    }
                    if (currentLevel == 7 && currentScreen == 2) {
                        // Same raft setup as screen 1, with a start of 120*24 = 2880, 222*24 =
                        // 5328. NPC 6 is raised by 96 instead of 62.
                        bigRaft = true;
                        collision.raftMovement = true;
                        collision.raftSizeX = 3 * 24 * 12;
                        collision.raftSizeY = 2 * 24 * 10;
                        collision.raftSpeed = 2;
                        screenScrollUp = collision.raftSpeed;
                        collision.raftDirection = 0;
                        collision.raftPosX = 120 * 24;
                        collision.raftPosY = 222 * 24;

                        npcHandler.NpcPosition(0, 31, 58);
                        npcHandler.NpcPosition(1, 32, 58);
                        npcHandler.NpcPosition(2, 33, 58);
                        npcHandler.NpcPosition(3, 35, 58);
                        npcHandler.NpcPosition(4, 36, 58);
                        npcHandler.NpcPosition(5, 37, 58);
                        npcHandler.NpcPosition(6, 34, 58);
                        npcHandler.npcPosY[6] -= 96;

                        npcHandler.charonDancing = true;

                    }
                    if (currentLevel == 7 && currentScreen == 3)
                    {
                        bigRaft = true;
                        collision.raftMovement = true;
                        collision.raftSizeX = 3 * 24 * 12;
                        collision.raftSizeY = 2 * 24 * 10;

                        // Zone 0 repeats screen 2's setup with a start Y of 242*24 = 5808. Zone 1
                        // leaves the raft stopped at 200*24 = 4800, 40*24 = 960 with direction 9.
                        // Because screenScrollUp was reset earlier, the view does not scroll
                        // there.
                        if (currentZone == 0)
                        {
                            collision.raftSpeed = 2;
                            screenScrollUp = collision.raftSpeed;
                            collision.raftDirection = 0;
                            collision.raftPosX = 120 * 24;
                            collision.raftPosY = 242 * 24;

                            npcHandler.NpcPosition(0, 31, 63);
                            npcHandler.NpcPosition(1, 32, 63);
                            npcHandler.NpcPosition(2, 33, 63);
                            npcHandler.NpcPosition(3, 35, 63);
                            npcHandler.NpcPosition(4, 36, 63);
                            npcHandler.NpcPosition(5, 37, 63);
                            npcHandler.NpcPosition(6, 34, 63);
                            npcHandler.npcPosY[6] -= 96;

                            npcHandler.charonDancing = true;
                        }
                        else if (currentZone == 1)
                        {
                            collision.raftSpeed = 0;
                            collision.raftDirection = 9;
                            collision.raftPosX = 200 * 24;
                            collision.raftPosY = 40 * 24;
                        }
                    }

                    if (currentLevel == 7 && currentScreen == 0 && levelTriggers[1] > 1)
                    {
                        // levelTriggers was cleared above unless keepTriggers was set, and boss
                        // rush sets only index 0 on level 7. So this branch is taken only when
                        // keepTriggers preserved a value above 1 at index 1.
                        npcHandler.activeNpc = true;
                        npcHandler.activeBunnies = true;
                        // Each branch passes a camera point from LocationXCamera/LocationYCamera
                        // and one or two points from LocationX/LocationY. All of them are indexed
                        // [level][screen, location] and multiplied by collision.tileScale. The
                        // branches differ only in their offsets, such as -24 on the camera X and
                        // +192 on the second point here.
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 24 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale + 192, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        mainAction, collision, baseLayer, eventHandler);

                        npcHandler.npcAction[6] = 1;
                        npcHandler.npcPosY[6] += 48;

                        // The first six NPCs are lined up at y 68*24 = 1632 in two groups. They
                        // sit at x = 2688, 2784 and 2880 for i 0 to 2, and 3072, 3168 and 3264 for
                        // i 3 to 5.
                        for (int i = 0; i < 6; i++)
                        {
                            npcHandler.npcDirection[i] = 0;
                            npcHandler.npcAction[i] = 1;
                            npcHandler.npcPosY[i] = 68*24;
                            if(i < 3)
                                npcHandler.npcPosX[i] = i*96+112*24;
                            else
                                npcHandler.npcPosX[i] = i * 96 + 116 * 24;
                        }
                    }
                    else if (currentLevel == 0 && currentLocation == 0)
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 16 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale - 18, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale - 72,
                        mainAction, collision, baseLayer, eventHandler);
                    else if (currentLevel == 0 && currentLocation == 1)
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 16 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale - 48,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale - 96, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale - 48,
                        mainAction, collision, baseLayer, eventHandler);
                    else if (currentLevel == 7 && currentScreen > 0 && currentScreen < 4 && currentLocation == 0)
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 16 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale + 192, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        mainAction, collision, baseLayer, eventHandler);
                    else if (currentLevel != 6 && currentLevel != 7 && currentScreen == 0 && currentLocation == 0)
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 52 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale + 10, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                        mainAction, collision, baseLayer, eventHandler);
                    else
                        camera.ScreenTransition((LocationXCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale - 16 + elevatorXAdjust), LocationYCamera[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                    LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                    LocationX[currentLevel][currentScreen, currentLocation] * collision.tileScale + 10, LocationY[currentLevel][currentScreen, currentLocation] * collision.tileScale,
                    mainAction, collision, baseLayer, eventHandler);

                    // elevatorXAdjust is added once into the camera X above and then cleared, so
                    // it affects only the load that follows the moment it was set.
                    elevatorXAdjust = 0;

                    //moving cerberi to entrance
                    if(!(mainAction.cerberusHealth[0] > 0))
                    {
                        // A cerberus with no health takes its partner's position, so it reappears
                        // next to the living one. In single-player play the second cerberus is
                        // also forced to 0 health. If both are out of health, both end up at the
                        // second one's former spot.
                        mainAction.cerberusPositionX[0] = mainAction.cerberusPositionX[1];
                        mainAction.cerberusPositionY[0] = mainAction.cerberusPositionY[1];
                    }
                    if (mainAction.cerberusHealth[1] <= 0 || mainAction.totalPlayer == 1)
                    {
                        mainAction.cerberusPositionX[1] = mainAction.cerberusPositionX[0];
                        mainAction.cerberusPositionY[1] = mainAction.cerberusPositionY[0];
                        mainAction.cerberusHealth[1] = 0;
                    }

                    //Backgrounds
                    if (currentLevel == 1)
                    {
                        // Level 0 is not handled here, so it keeps whatever background was set
                        // before. The other levels pick background 0 or 1 by screen number.
                        if (currentScreen == 4)
                            background.currentBackground = 1;
                        else
                            background.currentBackground = 0;
                    }
                    else if (currentLevel == 2)
                    {
                        background.currentBackground = 0;
                    }
                    else if (currentLevel == 3)
                    {
                        if (currentScreen < 5 || currentScreen == 10)
                            background.currentBackground = 1;
                        else
                            background.currentBackground = 0;
                    }
                    else if (currentLevel == 4)
                    {
                        if (currentScreen < 5 || currentScreen == 9)
                            background.currentBackground = 1;
                        else
                            background.currentBackground = 0;
                    }
                    else if (currentLevel == 5)
                    {
                        // Screens 0, 1, 2, 10 and 11 use background 0 with a fixed vertical
                        // scroll: 120 on screen 0, 0 on screens 1 and 11, -120 on screen 2 and
                        // -160 on screen 10. Every other screen uses background 1.
                        if (currentScreen < 3 || currentScreen == 10 || currentScreen == 11)
                        {
                            background.currentBackground = 0;
                            if (currentScreen == 0)
                                background.backgroundScrollY = 120;
                            else if (currentScreen == 1 || currentScreen == 11)
                                background.backgroundScrollY = 0;
                            else if (currentScreen == 2)
                                background.backgroundScrollY = -120;
                            else if (currentScreen == 10)
                                background.backgroundScrollY = -160;
                        }
                        else
                            background.currentBackground = 1;

                        if (currentScreen == 8)
                        {
                            // Every load outside level 5 screen 8 sets elevActivate to 0 on the
                            // eventHandler passed in. Arriving on that screen sets this instance's
                            // elevActivate to 2.
                            elevActivate = 2;
                        }
                    }
                    else if (currentLevel == 6)
                    {
                        if (currentScreen < 2 || currentScreen > 7)
                            background.currentBackground = 0;
                        else
                            background.currentBackground = 1;
                    }
                    else if (currentLevel == 7)
                    {
                        if (currentScreen == 4)
                            background.currentBackground = 1;
                        else
                            background.currentBackground = 0;
                    }

                }
                // Stepped once on every tick of the fade, up when longScreenFade is set and down
                // otherwise. This includes the tick on which the end check cleared
                // screenTransition.
                if (longScreenFade)
                    screenTransitionTime++;
                else
                    screenTransitionTime--;
            }

            //levels specific ticks
            if (!screenTransition || (screenTransition && screenTransitionTime < 11))
            {
                // Level updates run when no fade is active or once the countdown has dropped below
                // 11. In a fade starting at 12, the load tick leaves the time at 11, so only that
                // tick is skipped, and updates resume when 11 steps to 10. A long fade stays at 13
                // or above, so no level runs until it ends at 113. Levels above 7 get no update.
                // The level methods take soundManager before stopwatch, the reverse of this
                // method's order.
                if (currentLevel == 0)
                    UpdateIntro(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 1)
                    UpdateForest(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 2)
                    UpdateCastle(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 3)
                    UpdateGraveyard(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 4)
                    UpdateSwamp(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 5)
                    UpdateCampanile(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 6)
                    UpdateTemple(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
                else if (currentLevel == 7)
                    UpdateStyx(mainAction, enemyHandler, camera, eventHandler,
                    collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, soundManager, stopwatch);
            }


        }
    }
}
