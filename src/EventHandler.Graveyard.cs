/*
 * Runs the scripted events of this graveyard level. Each call picks a block by currentScreen, and
 * in most screens also by currentZone. That block confines the camera through MovementArea, spawns
 * enemy groups when PositionTrigger or the CameraTrigger checks fire, and moves to another screen
 * by setting the screenTransition fields along with currentScreen and currentLocation. The shared
 * arrays levelTriggers and enemyTriggers are stage flags: a group spawns once when its slot goes
 * from 0 to 1, and multi-stage fights step through higher values. eventTimer is a single counter
 * that several screens zero and advance by one per call, and gameDifficulty adds enemies, raises
 * wave thresholds or shifts spawned type numbers.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        //SPRITE CONTROLS:
        //1: Coin
        //2: Red Skeletons
        //3: Irons
        //4: Barrels
        //5: Mushrooms
        //6: Jellyfish
        //7: Green Worm
        //8: Red Bat
        //10: Crate
        //11: Water Block
        //12: Mushroom Wall
        //13: Ghost Spawner
        //14: Plant
        //15: Freezing Cube
        //16: Cyclops
        //17: Small Fire
        //18: Red Worm
        //19: Firebomb Spawner
        //20: Ice Trap
        //21: Explosion
        //22: Medkit
        //23: Ghost
        //25: Power Missile
        //26: Power Current
        //28: Yanks
        //27: Slime
        //29: Beetle
        //30: Angry Bear
        //31: Bat
        //32: Timed Bomb

        public void UpdateGraveyard(
            MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer
            , ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler
            , UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, Stopwatch stopwatch)
        {
            // Screen 0 has three zones: the raft ride in zone 0, a climb in zone 1 and a wider
            // area in zone 2. The zone checks are separate ifs rather than else-ifs. So when one
            // zone sets currentZone to the next value, the next zone's block runs in the same
            // call.
            if (currentScreen == 0)
            {
                if (currentZone == 0)
                {
                    // levelTriggers[0] steps through 0, 1 and 2 for the raft: 0 sets it up, 1
                    // moves it, and 2 ends the ride. Once it reaches 2 this whole block is skipped
                    // on later calls.
                    if (levelTriggers[0] < 2)
                    {
                        MovementArea(0, 1, 1, 1, camera, collision);//Movement Area

                        // The raft is placed in pixels using 64-pixel tiles plus half a tile: 34 *
                        // 64 + 32 = 2208 and 64 * 64 + 32 = 4128. LevelStart runs after the raft
                        // is placed. The flag then advances to 1, so this setup happens only once.
                        if (levelTriggers[0] == 0)
                        {
                            //Position Raft
                            collision.raftPosX = 34 * 64 + 32;
                            collision.raftPosY = 64 * 64 + 32;

                            LevelStart(eventHandler, mainAction, npcHandler, collision);

                            //Trigger 
                            collision.raftDirection = 6;
                            // screenScrollLeft is given the raft speed, so the screen scrolls at
                            // the rate the raft moves each call while the ride lasts. It is zeroed
                            // when the ride ends.
                            screenScrollLeft = collision.raftSpeed;

                            levelTriggers[0] = 1;
                        }
                        if (levelTriggers[0] == 1)
                        {
                            // The raft moves left by raftSpeed per call until its X is at most 15
                            // * 64 = 960. From 2208 that is 1248 pixels, so a raftSpeed of 4 takes
                            // 312 calls. The end test is a separate if, so the call that crosses
                            // 960 also ends the ride. A speed that does not divide 1248 leaves the
                            // raft a little left of 960.
                            if (collision.raftPosX > 15 * 64)
                            {
                                collision.raftPosX -= collision.raftSpeed;
                            }
                            if ((collision.raftPosX <= 15 * 64))
                            {
                                // Ending the ride turns off raftMovement and levelStart, stops the
                                // scroll and sets the flag to 2, so neither the setup nor the
                                // movement repeats. Collision cells [43,13] and [44,13] are then
                                // set to 2.
                                collision.raftMovement = false;
                                levelStart = false;
                                levelTriggers[0] = 2;
                                screenScrollLeft = 0;

                                //Remove Water
                                collision.currentMapCollision[43, 13] = 2;
                                collision.currentMapCollision[44, 13] = 2;

                                // Switching to zone 1 here lets the zone 1 block below run in this
                                // same call.
                                currentZone = 1;
                            }
                        }
                    }
                }

                if (currentZone == 1)
                {
                    MovementArea(0, 17, 1, 5, camera, collision);//Movement Area

                    //Triggers
                    if (CameraTriggerUp(29, camera, collision) && enemyTriggers[0] == 0)
                    {
                        // Each camera trigger spawns its group once. The matching enemyTriggers
                        // slot must be 0 and is set to 1 after spawning, so the trigger staying
                        // true on later calls does nothing.
                        enemyHandler.SpawnEnemy(1, 9, 27, 2, 0);
                        enemyHandler.SpawnEnemy(1, 13, 26, 6, 0);
                        enemyTriggers[0] = 1;
                    }
                    if (CameraTriggerUp(21, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyHandler.SpawnEnemy(1, 7, 18, 2, 0);
                        enemyHandler.SpawnEnemy(1, 14, 19, 6, 0);
                        enemyTriggers[1] = 1;
                    }
                    if (CameraTriggerUp(15, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyHandler.SpawnEnemy(27, 9, 12, 4, 100);
                        enemyHandler.SpawnEnemy(27, 12, 12, 4, 100);
                        enemyTriggers[2] = 1;
                    }
                    // This check has no flag. Once currentZone is 2, the zone 1 block no longer
                    // runs, so the switch still happens only once.
                    if (CameraTriggerUp(9, camera, collision))
                    {
                        currentZone = 2;
                    }
                }

                if (currentZone == 2)
                {
                    MovementArea(3, 0, 10, 5, camera, collision);//Movement Area
                }

                //Treasure
                if (PositionTrigger(11, 11, 6, 6, mainAction, collision))
                {
                    // Exit to screen 5 without a moving transition, with largeTileHitBox turned
                    // on. UnlockScreen runs first, then the direction is set and
                    // screenTransitionTime starts at the full screenTransitionTimeTotal. Both
                    // exits of this screen are checked on every call, whatever the zone.
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 5;
                    currentLocation = 0;
                }

                if (PositionTrigger(21, 23, 6, 8, mainAction, collision))
                {
                    // Exit to screen 1 with a moving transition in direction 2 and currentLocation
                    // 0.
                    screenTransition = true;
                    screenTransitionMove = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 2;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 1;
                    currentLocation = 0;
                }

            }
            else if (currentScreen == 1)
            {
                // Entering from location 0 resets currentZone once. Setting levelTriggers[0] to 1
                // stops later calls from forcing the zone back to 0 after the fight moves it to 1.
                if (currentLocation == 0 && levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;
                }

                if (currentZone == 0)
                {
                    MovementArea(24, 22, 1, 10, camera, collision);//Movement Area

                    //Triggers

                    //Pre Battles
                    if (CameraTriggerRight(17, camera, collision) && enemyTriggers[0] == 0)
                    {
                        // Pre-battle groups spawn as the camera advances. The group for
                        // CameraTriggerUp(34) also sets enemyTriggers[2] to 1, and the main-battle
                        // wave chain below waits for that value. So the chain cannot start until
                        // that group has been triggered.
                        enemyHandler.SpawnEnemy(1, 17, 44, 6, 0);
                        enemyHandler.SpawnEnemy(1, 18, 47, 6, 0);
                        enemyHandler.SpawnEnemy(1, 19, 43, 6, 0);
                        enemyTriggers[0] = 1;
                    }
                    if (CameraTriggerUp(40, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyHandler.SpawnEnemy(27, 12, 35, 4, 1);
                        enemyHandler.SpawnEnemy(27, 19, 35, 4, 1);
                        enemyTriggers[1] = 1;
                    }
                    if (CameraTriggerUp(34, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyHandler.SpawnEnemy(27, 12, 31, 4, 1);
                        enemyHandler.SpawnEnemy(27, 19, 31, 4, 1);
                        // On gameDifficulty 1 one more enemy joins this group; the one-line if
                        // form is used throughout for difficulty extras.
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(1, 16, 33, 6, 0);
                        enemyTriggers[2] = 1;
                    }

                    //Main Battle
                    if (PositionTrigger(12, 20, 25, 28, mainAction, collision) && levelTriggers[1] == 0)
                    {
                        // Entering this tile area while levelTriggers[1] is 0 starts the main
                        // battle once. It zeroes eventTimer and calls RemoveOffScreenEnemy with
                        // the camera before any wave spawns.
                        levelTriggers[1] = 1;

                        eventTimer = 0;

                        //Remove Off Screen Enemies
                        enemyHandler.RemoveOffScreenEnemy(camera);
                    }

                    // The main battle is a chain on enemyTriggers[2] from 1 up to 5. Each step is
                    // its own if, so when a step raises the value, the next step's test runs in
                    // the same call and fires at once if the enemy count already meets it.
                    if (levelTriggers[1] == 1)
                    {
                        //Slimes Spawn Red Worms
                        if (enemyTriggers[2] == 1)
                        {
                            // The step from 1 to 2 has no count test and fires on the first call
                            // of the battle; the value is raised before the spawns.
                            enemyTriggers[2] = 2;
                            enemyHandler.SpawnEnemy(35, 14, 26, 4, 102);
                            enemyHandler.SpawnEnemy(35, 18, 26, 4, 102);
                        }
                        //Last Slime Death Spawn Bats
                        if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[2] == 2)
                        {
                            // The step from 2 to 3 waits until enemyTypeList.Count is at most 1,
                            // at any difficulty.
                            enemyTriggers[2] = 3;
                            enemyHandler.SpawnEnemy(23, 9, 28, 2, 1);
                            enemyHandler.SpawnEnemy(23, 18, 22, 6, 1);
                        }
                        //Wave 2
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 3)
                        {
                            // From here the limit is 1 + gameDifficulty. On difficulty 0 the wave
                            // comes when one enemy or none is left; on difficulty 1, when two or
                            // fewer are left, so the harder setting brings the next wave sooner.
                            // RemoveOffScreenEnemy is called before the three new spawns.
                            enemyTriggers[2] = 4;
                            enemyHandler.RemoveOffScreenEnemy(camera);

                            enemyHandler.SpawnEnemy(35, 17, 30, 4, 102);
                            enemyHandler.SpawnEnemy(35, 19, 27, 4, 102);
                            enemyHandler.SpawnEnemy(23, 12, 21, 2, 1);
                        }
                        //Last Bat Death
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 4)
                        {
                            // The last step sets enemyTriggers[2] to 5 and levelTriggers[1] to 2
                            // together, so the chain stops and the completion check below takes
                            // over. One of its three spawns uses SpawnEnemyHealth instead of
                            // SpawnEnemy.
                            enemyTriggers[2] = 5;

                            enemyHandler.SpawnEnemy(35, 17, 23, 4, 102);
                            enemyHandler.SpawnEnemyHealth(35, 12, 30, 4, 102);  
                            enemyHandler.SpawnEnemy(23, 19, 32, 2, 1);
                            levelTriggers[1] = 2;
                        }
                    }

                    if (levelTriggers[1] == 2)
                    {
                        // When the count is 1 or less, the four-argument DirectionArrow is called
                        // and currentZone becomes 1. That stops the zone 0 block, so the arrow
                        // call happens only once.
                        if (enemyHandler.enemyTypeList.Count <= 1)
                        {
                            DirectionArrow(0, 1, 0, 11, userInterface);

                            currentZone = 1;
                        }
                    }
                }
                if (currentZone == 1)
                {
                    // Zone 1 is a climb with three one-shot camera triggers on enemyTriggers slots
                    // 3 to 5, separate from the slots used in zone 0.
                    MovementArea(0, 29, 1, 3, camera, collision);//Movement Area

                    //Triggers
                    if (CameraTriggerUp(21, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyHandler.SpawnEnemy(35, 11, 18, 4, 102);
                        enemyHandler.SpawnEnemy(23, 14, 19, 2, 1);
                        enemyHandler.SpawnEnemy(23, 18, 20, 6, 1);
                        enemyTriggers[3] = 1;
                    }
                    if (CameraTriggerUp(18, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyHandler.SpawnEnemy(35, 18, 15, 4, 102);
                        enemyHandler.SpawnEnemy(23, 12, 16, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 14, 6, 1);
                        enemyTriggers[4] = 1;
                    }
                    if (CameraTriggerUp(10, camera, collision) && enemyTriggers[5] == 0)
                    {
                        enemyHandler.SpawnEnemy(35, 10, 8, 4, 102);
                        enemyHandler.SpawnEnemy(35, 22, 8, 4, 102);
                        enemyHandler.SpawnEnemy(27, 14, 7, 4, 100);
                        enemyHandler.SpawnEnemy(27, 17, 7, 4, 100); 
                        if (gameDifficulty == 1) 
                        {
                            enemyHandler.SpawnEnemy(7, 16, 2, 4, 1);
                        }
                        enemyTriggers[5] = 1;
                    }
                }

                // Exit to screen 2 with a moving transition, checked on every call whatever the
                // zone.
                if (PositionTrigger(15, 17, 2, 4, mainAction, collision))
                {
                    screenTransition = true;
                    screenTransitionMove = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 2;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 2)//Chapel - Down leads to Return Screen
            {

                // Screen 2 has a single zone, so currentZone is forced to 0 and MovementArea is
                // applied on every call.
                currentZone = 0;

                MovementArea(0, 0, 33, 0, camera, collision);//Movement Area

                //Remove Treasure Underneath
                if (mainAction.partAcquired[6] != 0 && levelTriggers[0] == 0)
                {
                    // If part 6 is already acquired, base-map tile [22,28] is advanced by one, the
                    // same change the pickup below makes. levelTriggers[0] goes to 1 so the
                    // increment happens once; without the flag the tile value would climb on every
                    // call.
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[22, 28]++;
                }

                if (levelTriggers[0] == 0 && PositionTrigger(27, 29, 21, 23, mainAction, collision))
                {
                    // Pickup inside the tile area calls TreasureGet for part 6, applies the same
                    // one-step tile change and plays two sounds. Both paths share
                    // levelTriggers[0], so only one of them runs, and only while the flag is 0.
                    TreasureGet(6, eventHandler, mainAction, textBox);

                    levelTriggers[0] = 1;
                    baseLayer.currentMap[22, 28]++;

                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                //Triggers
                if (PositionTrigger(15, 17, 40, 41, mainAction, collision) && enemyTriggers[0] == 0)
                {
                    // The groups on this screen use position triggers on enemyTriggers slots 0 to
                    // 6, plus one camera trigger on slot 7.
                    enemyTriggers[0] = 1;

                    enemyHandler.SpawnEnemy(35, 13, 40, 4, 102);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 16, 47, 0, 1);
                    enemyHandler.SpawnEnemy(7, 25, 40, 6, 1);
                }
                if (PositionTrigger(9, 11, 40, 41, mainAction, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;
                    enemyHandler.SpawnEnemy(7, 10, 46, 0, 1);
                    enemyHandler.SpawnEnemy(27, 6, 38, 4, 1);
                }
                if (PositionTrigger(6, 7, 30, 32, mainAction, collision) && enemyTriggers[2] == 0 && 
                    enemyTriggers[3] == 0 && enemyTriggers[4] == 0)
                {
                    // This group also needs slots 3 and 4 to be 0. Once either group at (9–10,
                    // 34–36) or (20–21, 34–36) has spawned, this one never spawns.
                    enemyTriggers[2] = 1;
                    enemyHandler.SpawnEnemy(35, 7, 30, 4, 102);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 6, 40, 0, 1);
                    enemyHandler.SpawnEnemy(7, 1, 32, 2, 1);
                }
                if (PositionTrigger(9, 10, 34, 36, mainAction, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;
                    enemyHandler.SpawnEnemy(27, 9, 32, 4, 1);
                    enemyHandler.SpawnEnemy(7, 4, 34, 2, 1);
                }
                if (PositionTrigger(20, 21, 34, 36, mainAction, collision) && enemyTriggers[4] == 0)
                {
                    enemyTriggers[4] = 1;
                    enemyHandler.SpawnEnemy(27, 20, 32, 4, 1);
                    enemyHandler.SpawnEnemy(7, 26, 36, 6, 1);
                }
                if (PositionTrigger(27, 28, 30, 31, mainAction, collision) && enemyTriggers[5] == 0)
                {
                    enemyTriggers[5] = 1;
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(35, 28, 29, 4, 102);
                    enemyHandler.SpawnEnemy(35, 24, 31, 4, 102);
                    enemyHandler.SpawnEnemy(7, 28, 36, 0, 1);
                }
                if (PositionTrigger(9, 17, 19, 20, mainAction, collision) && enemyTriggers[6] == 0)
                {
                    enemyTriggers[6] = 1;
                    enemyHandler.SpawnEnemy(35, 14, 18, 4, 102);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 9, 16, 4, 1);
                    enemyHandler.SpawnEnemy(7, 19, 16, 4, 1);
                }
                if (CameraTriggerUp(13, camera, collision) && enemyTriggers[7] == 0)
                {
                    enemyTriggers[7] = 1;
                    // One enemy of this pair comes from SpawnEnemyHealth and the other from
                    // SpawnEnemy; the difficulty extra uses type 7.
                    enemyHandler.SpawnEnemyHealth(27, 11, 11, 4, 1);
                    enemyHandler.SpawnEnemy(27, 16, 11, 4, 1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 14, 21, 0, 1);
                }

                //Up leads to Return Screen
                if (currentLocation == 0 && PositionTrigger(10, 10, 43, 43, mainAction, collision))
                {
                    // Exit to screen 6 with currentLocation 1, allowed only when this screen was
                    // entered with currentLocation 0. Screen 6 sends the player here with location
                    // 1, so this door is off for that visit and on when the player came up from
                    // screen 1.
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 1;
                }

                // Exit to screen 3 with currentLocation 0, using a moving transition.
                if (PositionTrigger(13, 15, 2, 4, mainAction, collision))
                {
                    screenTransition = true;
                    screenTransitionMove = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 3;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 3)//Upper Graveyard (Route A)
            {
                // Runs once on entry. It starts at zone 0, and when currentLocation is 1 (the
                // value screen 6 uses when sending the player here) it sets collision cell [24,12]
                // to 2.
                if (levelTriggers[0] == 0)
                {
                    currentZone = 0;

                    levelTriggers[0] = 1;

                    if (currentLocation == 1) collision.currentMapCollision[24, 12] = 2;
                }

                if (PositionTrigger(20, 22, 8, 9, mainAction, collision))
                {
                    // This check is not flagged. While the player stays in this area,
                    // RemoveOffScreenEnemy is called and currentZone is set to 1 on every call.
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    currentZone = 1;
                }

                if (currentZone == 0)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                    //Triggers
                    if (PositionTrigger(7, 19, 19, 20, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(35, 12, 19, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 7, 25, 0, 1);
                        enemyHandler.SpawnEnemy(7, 7, 14, 6, 1);
                    }
                    if (CameraTriggerUp(12, camera, collision) && enemyTriggers[1] == 0)
                    {
                        // This group also sets levelTriggers[1] to 1. The two camera-right groups
                        // below require that value, so they cannot spawn before this one has.
                        enemyTriggers[1] = 1;
                        levelTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(1, 7, 7, 2, 0);
                        enemyHandler.SpawnEnemy(1, 11, 7, 2, 0);
                        enemyHandler.SpawnEnemy(1, 11, 10, 2, 0);
                        enemyHandler.SpawnEnemy(1, 15, 7, 2, 0);
                        enemyHandler.SpawnEnemy(1, 15, 10, 2, 0);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 1, 7, 2, 1);
                    }
                    if (CameraTriggerRight(18, camera, collision) && enemyTriggers[2] == 0 && levelTriggers[1] == 1)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(1, 19, 10, 2, 0);
                        enemyHandler.SpawnEnemy(1, 19, 7, 2, 0);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 28, 10, 6, 1);
                    }
                    if (CameraTriggerRight(22, camera, collision) && enemyTriggers[3] == 0 && levelTriggers[1] == 1)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(2, 23, 7, 2, 0);
                        enemyHandler.SpawnEnemy(35, 23, 10, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 19, 2, 4, 1);
                    }
                }
                if (currentZone == 1)
                {
                    MovementArea(0, 0, 0, 25, camera, collision);//Movement Area

                    //Triggers
                    if (PositionTrigger(24, 26, 16, 17, mainAction, collision) && enemyTriggers[6] == 0)
                    {
                        // The first zone 1 group calls RemoveOffScreenEnemy before spawning. It
                        // also sets levelTriggers[2] to 1, which starts the timed follow-up below.
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(1, 30, 14, 6, 0);
                        enemyHandler.SpawnEnemy(1, 32, 16, 6, 0);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 36, 7, 4, 1);
                        levelTriggers[2] = 1;
                    }
                    if (PositionTrigger(34, 40, 8, 13, mainAction, collision) && levelTriggers[6] == 0)
                    {
                        // This group uses levelTriggers[6] as its once-only flag instead of an
                        // enemyTriggers slot.
                        levelTriggers[6] = 1;
                        enemyHandler.SpawnEnemyHealth(27, 39, 8, 4, 100);
                        enemyHandler.SpawnEnemy(23, 34, 10, 2, -1);
                        enemyHandler.SpawnEnemy(23, 37, 13, 6, -1);
                        
                    }
                    if (levelTriggers[2] == 1)
                    {
                        // While levelTriggers[2] is 1, eventTimer counts up by one per call and
                        // exact matches fire two follow-ups: one pair at 300 and another at 600.
                        // At 600 the timer returns to 0 and levelTriggers[2] becomes 2, which
                        // stops the counting.
                        eventTimer++;
                        if (eventTimer == 300)
                        {
                            enemyHandler.SpawnEnemy(35, 35, 8, 4, 102);
                            enemyHandler.SpawnEnemy(7, 52, 13, 6, 1);
                        }
                        if (eventTimer == 600)
                        {
                            enemyHandler.SpawnEnemy(35, 38, 13, 4, 102);
                            enemyHandler.SpawnEnemy(7, 37, 3, 4, 1);
                            eventTimer = 0;
                            levelTriggers[2] = 2;
                        }
                    }
                    if (PositionTrigger(34, 40, 19, 24, mainAction, collision) && levelTriggers[3] == 0)
                    {
                        // This trigger zeroes eventTimer, the same counter the timed follow-up
                        // above uses. Entering this area while that sequence is running restarts
                        // its count from 0.
                        eventTimer = 0;
                        levelTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(27, 44, 22, 6, 1);
                        enemyHandler.SpawnEnemy(23, 38, 19, 6, -1);
                        enemyHandler.SpawnEnemy(23, 36, 21, 6, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 33, 30, 0, 1);
                    }
                    if (PositionTrigger(44, 47, 12, 14, mainAction, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(35, 47, 16, 4, 102);
                        enemyHandler.SpawnEnemy(23, 44, 12, 2, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(23, 47, 12, 6, -1);
                    }
                }

                //Leave Chapel
                if (currentLocation == 0 && PositionTrigger(12, 12, 24, 24, mainAction, collision))
                {
                    // The chapel door leads to screen 6 with currentLocation 2, but only when this
                    // screen was entered with currentLocation 0. Arriving from screen 6 sets
                    // location 1, which turns this door off for that visit.
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 2;
                }

                // Exit to screen 4 with a moving transition and currentLocation 0.
                if (PositionTrigger(44, 47, 2, 4, mainAction, collision))
                {
                    screenTransition = true;
                    screenTransitionMove = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 4;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 4)//Lower Graveyard
            {
                // Screen 4 is one zone with paired left and right routes. levelTriggers[0] records
                // which lower group fired: 1 for the left area, 2 for the right. Each side
                // requires the other side's value to be absent, so only the side entered first
                // spawns, and only the CameraTriggerUp(36) follow-up for that side can fire.
                currentZone = 0;
                MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                //Triggers
                if (CameraTriggerUp(41, camera, collision) && enemyTriggers[0] == 0)
                {
                    enemyTriggers[0] = 1;
                    enemyHandler.SpawnEnemy(13, 14, 41, 4, -1);
                }

                if (PositionTrigger(6, 11, 40, 42, mainAction, collision) && enemyTriggers[1] == 0 && levelTriggers[0] != 2)
                {
                    enemyTriggers[1] = 1;
                    levelTriggers[0] = 1;
                    enemyHandler.SpawnEnemy(35, 12, 40, 4, 102);
                    enemyHandler.SpawnEnemy(23, 8, 40, 2, -1);
                    // Adding gameDifficulty to the type number spawns type 24 instead of 23 on
                    // difficulty 1.
                    enemyHandler.SpawnEnemy(23 + gameDifficulty, 7, 42, 2, -1);
                }

                if (CameraTriggerUp(36, camera, collision) && enemyTriggers[2] == 0 && levelTriggers[0] == 1)
                {
                    enemyTriggers[2] = 1;
                    enemyHandler.SpawnEnemyHealth(13, 9, 36, 4, -1);
                    enemyHandler.SpawnEnemy(27, 9, 30, 4, 1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 2, 33, 2, 1);
                    enemyHandler.SpawnEnemy(35 + gameDifficulty, 14, 34, 4, 102);
                }

                if (PositionTrigger(17, 23, 40, 42, mainAction, collision) && enemyTriggers[3] == 0 && levelTriggers[0] != 1)
                {
                    enemyTriggers[3] = 1;
                    levelTriggers[0] = 2;
                    
                    enemyHandler.SpawnEnemy(36, 16, 39, 4, 102);
                    enemyHandler.SpawnEnemy(23, 22, 40, 6, -1);
                    enemyHandler.SpawnEnemy(23, 20, 42, 6, -1);
                }

                if (CameraTriggerUp(36, camera, collision) && enemyTriggers[4] == 0 && levelTriggers[0] == 2)
                {
                    enemyTriggers[4] = 1;
                    enemyHandler.SpawnEnemyHealth(13, 20, 36, 4, -1);
                    enemyHandler.SpawnEnemy(27, 19, 30, 4, 1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 27, 34, 6, 1);
                    enemyHandler.SpawnEnemy(35, 16, 34, 4, 102);
                }

                // The upper pair repeats the pattern on levelTriggers[1]: 1 for the left area, 2
                // for the right, each blocked once the other is set.
                if (PositionTrigger(7, 12, 28, 30, mainAction, collision) && enemyTriggers[5] == 0 && levelTriggers[1] != 2)
                {
                    enemyTriggers[5] = 1;
                    levelTriggers[1] = 1;
                    enemyHandler.SpawnEnemy(36, 6, 29, 4, 102);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(23, 8, 27, 2, -1);
                    enemyHandler.SpawnEnemy(23, 12, 27, 6, -1);
                    enemyHandler.SpawnEnemy(13, 11, 23, 4, -1);
                }

                if (PositionTrigger(17, 22, 28, 30, mainAction, collision) && enemyTriggers[6] == 0 && levelTriggers[1] != 1)
                {
                    enemyTriggers[6] = 1;
                    levelTriggers[1] = 2;
                    enemyHandler.SpawnEnemy(35, 23, 29, 4, 102);
                    enemyHandler.SpawnEnemy(23, 16, 29, 2, -1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(24, 22, 27, 6, -1);
                    enemyHandler.SpawnEnemy(13, 18, 23, 4, -1);
                }

                if (CameraTriggerUp(17, camera, collision) && enemyTriggers[7] == 0)
                {
                    enemyTriggers[7] = 1;
                    // 7 + gameDifficulty gives type 7 on difficulty 0 and type 8 on difficulty 1;
                    // the second spawn of that kind exists only on difficulty 1.
                    enemyHandler.SpawnEnemy(7 + gameDifficulty, 8, 14, 4, 1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7 + gameDifficulty, 21, 14, 4, 1);
                    enemyHandler.SpawnEnemy(7, 2, 18, 2, 1);
                    enemyHandler.SpawnEnemy(7, 29, 18, 6, 1);
                }

                if (CameraTriggerUp(10, camera, collision) && enemyTriggers[8] == 0)
                {
                    enemyTriggers[8] = 1;
                    enemyHandler.SpawnEnemy(27, 12, 8, 4, 100);
                    enemyHandler.SpawnEnemyHealth(27, 15, 8, 4, 100);
                    if (gameDifficulty == 1) 
                    {
                        enemyHandler.SpawnEnemy(7, 11, 12, 4, -1);
                        enemyHandler.SpawnEnemy(7, 18, 12, 4, -1);
                    }
                }

                //Onward
                if (PositionTrigger(14, 14, 8, 8, mainAction, collision))
                {
                    // Exit to screen 8 with currentLocation 1. Screen 8 copies that value into
                    // currentZone, which selects its zone 1 layout.
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 8;
                    currentLocation = 1;
                }
            }
            else if (currentScreen == 5)//Treasure Room (Return Source)
            {
                // Screen 5 enters at zone 0 once. It uses levelTriggers[1] as the guard because
                // levelTriggers[0] belongs to the treasure below.
                if (levelTriggers[1] == 0)
                {
                    currentZone = 0;
                    levelTriggers[1] = 1;
                }

                // Same treasure pattern as screen 2, here for part 3 and base-map tile [12,6].
                if (mainAction.partAcquired[3] != 0 && levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[12, 6]++;
                }

                if (levelTriggers[0] == 0 && PositionTrigger(5, 7, 11, 13, mainAction, collision))
                {
                    TreasureGet(3, eventHandler, mainAction, textBox);

                    levelTriggers[0] = 1;
                    baseLayer.currentMap[12, 6]++;

                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                //Movement Areas
                if (currentZone == 0)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                    //Triggers
                    if (CameraTriggerUp(39, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;

                        enemyHandler.SpawnEnemy(1, 12, 37, 2, 0);
                        enemyHandler.SpawnEnemy(1, 20, 37, 6, 0);
                    }
                    if (CameraTriggerUp(34, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        
                        enemyHandler.SpawnEnemy(1, 11, 32, 2, 0);
                        enemyHandler.SpawnEnemy(1, 18, 32, 6, 0);
                        enemyHandler.SpawnEnemy(7, 16, 28, 4, 0);
                    }
                    if (CameraTriggerUp(28, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;

                        enemyHandler.SpawnEnemy(1, 11, 26, 2, 0);
                        enemyHandler.SpawnEnemy(1, 19, 26, 6, 0);
                        enemyHandler.SpawnEnemy(1, 14, 23, 2, 0);
                    }

                    // Reaching this area moves to the arena zone, zeroes eventTimer and calls
                    // RemoveOffScreenEnemy. It has no flag, but the zone 0 block stops running
                    // once currentZone is 1.
                    if (PositionTrigger(12, 19, 23, 25, mainAction, collision))
                    {
                        currentZone = 1;
                        eventTimer = 0;

                        enemyHandler.RemoveOffScreenEnemy(camera);
                    }
                }
                if (currentZone == 1)
                {
                    MovementArea(15, 23, 28, 8, camera, collision);//Movement Area

                    // The arena waves run on levelTriggers[2] from 0 to 4. The first waits for the
                    // count to be 1 or less, the next two use 1 + gameDifficulty, and the last
                    // needs an empty enemyTypeList. Each step zeroes eventTimer.
                    if (enemyHandler.enemyTypeList.Count <= 1 && levelTriggers[2] == 0)
                    {
                        
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(23, 9, 21, 2, -1);
                        if (gameDifficulty == 1) 
                        {
                            enemyHandler.SpawnEnemy(23, 9, 24, 2, -1);
                            enemyHandler.SpawnEnemy(23, 22, 21, 6, -1);
                        }
                        enemyHandler.SpawnEnemy(23, 22, 24, 6, -1);
                        enemyHandler.SpawnEnemy(35, 16, 22, 4, 102);
                        levelTriggers[2] = 1;
                        eventTimer = 0;
                    }

                    if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && levelTriggers[2] == 1)
                    {
                        enemyHandler.SpawnEnemy(23, 9, 18, 2, -1);
                        if (gameDifficulty == 1) 
                        {
                            enemyHandler.SpawnEnemy(23, 11, 16, 2, -1);
                            enemyHandler.SpawnEnemy(23, 19, 16, 6, -1);
                        }
                        enemyHandler.SpawnEnemy(23, 21, 18, 6, -1);
                        enemyHandler.SpawnEnemy(7, 16, 28, 0, 1);
                        levelTriggers[2] = 2;
                        eventTimer = 0;
                    }

                    if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && levelTriggers[2] == 2)
                    {
                        
                        enemyHandler.SpawnEnemy(35, 12, 21, 4, 102);
                        enemyHandler.SpawnEnemy(35, 16, 24, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(35, 17, 19, 4, 102);
                        enemyHandler.SpawnEnemy(7, 15, 13, 4, 1);
                        levelTriggers[2] = 3;
                        eventTimer = 0;
                    }

                    // The arena only releases when no enemy remains. levelTriggers[2] becomes 4 so
                    // the chain cannot restart, currentZone moves to 2, and the two-argument
                    // DirectionArrow is called.
                    if (enemyHandler.enemyTypeList.Count == 0 && levelTriggers[2] == 3)
                    {
                        levelTriggers[2] = 4;
                        currentZone = 2;
                        eventTimer = 0;

                        DirectionArrow(2, 3, userInterface);
                    }
                }

                // Zones 2 to 5 are corridors. Each moves on when the player reaches a tile area,
                // with no flag, because the earlier zone's block stops running once currentZone
                // changes.
                if (currentZone == 2)
                {
                    MovementArea(0, 0, 28, 0, camera, collision);//Movement Area

                    if (PositionTrigger(26, 28, 20, 23, mainAction, collision)) currentZone = 3;
                }
                if (currentZone == 3)
                {
                    MovementArea(0, 0, 0, 23, camera, collision);//Movement Area

                    //Triggers
                    if (CameraTriggerUp(11, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;

                        enemyHandler.SpawnEnemy(27, 24, 8, 4, 100);
                        enemyHandler.SpawnEnemy(27, 30, 8, 4, 100);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 17, 10, 2, 1);
                        // Setting levelTriggers[3] here is what lets the CameraTriggerRight(35)
                        // group below spawn.
                        levelTriggers[3] = 1;
                    }
                    if (CameraTriggerRight(35, camera, collision) && enemyTriggers[4] == 0 && levelTriggers[3] == 1)
                    {
                        enemyTriggers[4] = 1;

                        enemyHandler.SpawnEnemy(27, 36, 8, 4, 100);
                        enemyHandler.SpawnEnemy(27, 38, 10, 4, 100);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 33, 16, 0, 1);
                    }
                    // This is the only downward camera trigger on this screen; on difficulty 1 it
                    // adds two more spawns in the middle of the group.
                    if (CameraTriggerDown(29, camera, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;

                        enemyHandler.SpawnEnemy(1, 26, 31, 2, 0);
                        enemyHandler.SpawnEnemy(1, 28, 33, 6, 0);
                        if (gameDifficulty == 1) 
                        {
                            enemyHandler.SpawnEnemy(1, 30, 34, 2, 0);
                            enemyHandler.SpawnEnemy(1, 33, 33, 6, 0);
                        }
                        enemyHandler.SpawnEnemy(1, 37, 33, 2, 0);
                        enemyHandler.SpawnEnemy(1, 39, 30, 6, 0);
                    }

                    if (PositionTrigger(34, 37, 20, 23, mainAction, collision)) currentZone = 4;
                }
                if (currentZone == 4)
                {
                    MovementArea(19, 0, 23, 0, camera, collision);//Movement Area

                    // RemoveOffScreenEnemy runs before this group spawns, and one enemy of the
                    // group comes from SpawnEnemyHealth.
                    if (PositionTrigger(38, 40, 21, 22, mainAction, collision) && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(23, 34, 20, 2, -1);
                        enemyHandler.SpawnEnemy(23, 34, 22, 2, -1);
                        enemyHandler.SpawnEnemyHealth(7, 47, 21, 6, 1);
                    }

                    if (PositionTrigger(45, 48, 20, 22, mainAction, collision)) currentZone = 5;
                }
                if (currentZone == 5)
                {
                    MovementArea(0, 0, 0, 42, camera, collision);//Movement Area


                }

                //Return
                if (PositionTrigger(45, 48, 3, 5, mainAction, collision))
                {
                    // Exit to screen 6 with currentLocation 0, so screen 6 starts at zone 0. It is
                    // checked on every call, whatever the zone.
                    screenTransition = true;
                    screenTransitionMove = true;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 6)
            {
                // Screen 6 is reached from several screens. Entering with location 0 or 1 starts
                // at zone 0 once. Location 2 forces zone 8 on every call, so that visit stays in
                // zone 8 and the arena zones do not run.
                if ((currentLocation == 0 || currentLocation == 1) && levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;
                }

                if (currentLocation == 2) currentZone = 8;//Chapel 2


                //Movement Areas
                if (currentZone == 0)
                {
                    MovementArea(0, 0, 49, 0, camera, collision);//Movement Area

                    if (PositionTrigger(26, 29, 40, 44, mainAction, collision)) currentZone = 1;
                }
                if (currentZone == 1)
                {
                    MovementArea(41, 34, 48, 21, camera, collision);//Movement Area

                    // First arena: entering zone 1 zeroes eventTimer once and sets
                    // levelTriggers[1] to 1, after which levelTriggers[2] tracks the waves.
                    if (levelTriggers[1] == 0)
                    {
                        eventTimer = 0;
                        levelTriggers[1] = 1;
                    }
                    if (levelTriggers[1] == 1)
                    {
                        //First Trigger
                        if (levelTriggers[2] == 0)
                        {
                            levelTriggers[2] = 1;
                            enemyHandler.SpawnEnemy(13, 24, 41, 4, -1);
                            enemyHandler.SpawnEnemy(13, 31, 41, 4, -1);
                        }
                        //Death
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && levelTriggers[2] == 1)
                        {
                            // This step waits until the count is at most gameDifficulty: no
                            // enemies left on difficulty 0, or one left on difficulty 1.
                            enemyHandler.SpawnEnemy(7, 36, 44, 6, 1);
                            enemyHandler.SpawnEnemy(7, 27, 51, 0, 1);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 18, 40, 2, 1);
                            enemyHandler.SpawnEnemy(27, 27, 38, 4, 1);
                            levelTriggers[2] = 2;
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && levelTriggers[2] == 2)
                        {
                            enemyHandler.SpawnEnemy(13, 23, 42, 4, -1);
                            enemyHandler.SpawnEnemy(13, 32, 42, 4, -1);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(13, 27, 46, 0, -1);

                            // The third wave sets levelTriggers[1] to 2, ending the wave chain.
                            // The zone then opens only when enemyTypeList is empty.
                            levelTriggers[1] = 2;
                        }
                    }

                    //Next Screen
                    if (levelTriggers[1] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            currentZone = 2;

                            DirectionArrow(0, 5, userInterface);
   
                            eventTimer = 0;
                        }
                    }
                }
                if (currentZone == 2)
                {
                    MovementArea(0, 34, 48, 21, camera, collision);//Movement Area

                    //Trigger Next Screen
                    if (PositionTrigger(26, 29, 36, 38, mainAction, collision)) currentZone = 3;
                }
                if (currentZone == 3)
                {
                    MovementArea(32, 34, 39, 21, camera, collision);//Movement Area

                    if (levelTriggers[3] == 0)
                    {
                        eventTimer = 0;
                        levelTriggers[3] = 1;
                    }

                    // Second arena: levelTriggers[4] steps from 0 to 4. The limits alternate
                    // between 1 + gameDifficulty and gameDifficulty; on difficulty 0 the second
                    // and third waves come at one enemy or none, and the last two need zero. The
                    // final step sets levelTriggers[3] to 2.
                    if (levelTriggers[3] == 1)
                    {
                        if (levelTriggers[4] == 0)
                        {
                            levelTriggers[4] = 1;
                            enemyHandler.SpawnEnemy(35, 27, 34, 4, 102);
                            enemyHandler.SpawnEnemy(7, 36, 37, 6, 1);
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && levelTriggers[4] == 1)
                        {
                            enemyHandler.SpawnEnemy(35, 32, 36, 4, 102);
                            enemyHandler.SpawnEnemy(7, 24, 30, 4, 1);
                            levelTriggers[4] = 2;
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && levelTriggers[4] == 2)
                        {
                            enemyHandler.SpawnEnemy(35, 27, 38, 4, 102);
                            enemyHandler.SpawnEnemy(27, 19, 35, 2, 1);
                            levelTriggers[4] = 3;
                        }
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && levelTriggers[4] == 3)
                        {
                            enemyHandler.SpawnEnemy(13, 25, 34, 4, -1);
                            enemyHandler.SpawnEnemy(13, 30, 36, 0, -1);
                            levelTriggers[4] = 4;
                        }
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && levelTriggers[4] == 4)
                        {
                            enemyHandler.SpawnEnemy(13, 25, 36, 4, -1);
                            enemyHandler.SpawnEnemyHealth(13, 30, 34, 0, -1);
                            levelTriggers[3] = 2;
                        }
                    }

                    if (levelTriggers[3] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            currentZone = 4;

                            DirectionArrow(6, 3, userInterface);

                            eventTimer = 0;
                        }
                    }
                }
                if (currentZone == 4)
                {
                    MovementArea(32, 34, 39, 0, camera, collision);//Movement Area

                    //Trigger Next Screen
                    if (PositionTrigger(9, 12, 32, 38, mainAction, collision)) currentZone = 5;
                }
                if (currentZone == 5)
                {
                    MovementArea(32, 35, 39, 6, camera, collision);//Movement Area

                    if (levelTriggers[5] == 0)
                    {
                        eventTimer = 0;
                        levelTriggers[5] = 1;
                    }
                    if (levelTriggers[5] == 1)
                    {
                        // Third arena: five stages on enemyTriggers[2]. The first spawns as soon
                        // as zone 5 opens; each later stage waits for 1 + gameDifficulty or fewer
                        // enemies. The last stage sets levelTriggers[5] to 2, and the zone opens
                        // on an empty list.
                        if (enemyTriggers[2] == 0)
                        {
                            enemyTriggers[2] = 1;
                            enemyHandler.SpawnEnemy(23, 8, 34, 2, -1);
                            enemyHandler.SpawnEnemy(23, 8, 37, 2, -1);
                            enemyHandler.SpawnEnemy(23, 13, 34, 6, -1);
                            enemyHandler.SpawnEnemy(23, 13, 37, 6, -1);
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 1)
                        {
                            enemyTriggers[2] = 2;
                            enemyHandler.SpawnEnemy(35, 7, 33, 4, 102);
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 2)
                        {
                            enemyTriggers[2] = 3;
                            enemyHandler.SpawnEnemy(35, 13, 37, 4, 102);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(23, 7, 33, 2, -1);
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 3)
                        {
                            enemyTriggers[2] = 4;
                            enemyHandler.SpawnEnemy(35, 8, 37, 4, 102);
                            enemyHandler.SpawnEnemy(27, 10, 30, 4, 1);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(23, 7, 37, 2, -1);
                        }
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 4)
                        {
                            enemyTriggers[2] = 5;
                            enemyHandler.SpawnEnemy(35, 14, 33, 4, 102);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(23, 13, 37, 6, -1);
                            levelTriggers[5] = 2;
                        }
                    }

                    if (levelTriggers[5] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            currentZone = 6;

                            DirectionArrow(0, 5, userInterface);

                            eventTimer = 0;
                        }
                    }
                }
                if (currentZone == 6)
                {
                    MovementArea(0, 35, 39, 6, camera, collision);//Movement Area

                    //Trigger Next Screen
                    if (PositionTrigger(12, 14, 27, 28, mainAction, collision)) currentZone = 7;
                }
                // Zone 7 has two one-shot groups on enemyTriggers slots 0 and 1. The slot 1 group
                // fires on position and includes a SpawnEnemyHealth enemy.
                if (currentZone == 7)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                    if (CameraTriggerUp(21, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(1, 24, 20, 6, 0);
                        enemyHandler.SpawnEnemy(1, 16, 20, 2, 0);
                        enemyHandler.SpawnEnemy(1, 19, 19, 2, 0);
                        enemyHandler.SpawnEnemy(1, 12, 20, 2, 0);
                        enemyHandler.SpawnEnemy(35, 15, 22, 4, 102);
                        enemyHandler.SpawnEnemy(35, 22, 21, 4, 102);
                        if (gameDifficulty == 1) 
                        {
                            enemyHandler.SpawnEnemy(1, 20, 20, 2, 0);
                            enemyHandler.SpawnEnemy(1, 15, 19, 6, 0);
                            enemyHandler.SpawnEnemy(1, 25, 19, 6, 0);
                        }
                    }
                    if (PositionTrigger(18, 21, 14, 16, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(13, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(13, 22, 14, 4, -1);
                        enemyHandler.SpawnEnemyHealth(27, 19, 10, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(35, 19, 19, 0, 102);
                    }
                }
                // Zone 8 is used when screen 3's chapel door led here, and only sets a movement
                // area.
                if (currentZone == 8)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area
                }


                //Other Chapels
                if (PositionTrigger(7, 7, 41, 41, mainAction, collision) && currentLocation != 1)
                {
                    // Door to screen 2, arriving with currentLocation 1. It is skipped while
                    // currentLocation is 1, the value screen 2 sets when sending the player here.
                    // Only these exits change currentLocation on this screen, so the door stays
                    // off for that whole visit.
                    screenTransition = true;
                    screenTransitionMove = false;

                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 2;
                    currentLocation = 1;
                }

                //Upper Graveyard
                if (PositionTrigger(16, 16, 5, 5, mainAction, collision) && currentLocation != 2)
                {
                    // Door to screen 3 with currentLocation 1. It is skipped while currentLocation
                    // is 2, the value screen 3's chapel exit sets when it leads here.
                    screenTransition = true;
                    screenTransitionMove = false;

                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 3;
                    currentLocation = 1;
                }

                //Down
                if (PositionTrigger(19, 20, 2, 4, mainAction, collision))
                {
                    // Exit down to screen 7 with a moving transition, open from any location or
                    // zone.
                    screenTransition = true;
                    screenTransitionMove = true;
                    collision.largeTileHitBox = true;

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 7;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 7)//Underground
            {
                // Screen 7 is one zone. The chest for part 9 uses the same acquired-or-pickup
                // pattern on base-map tile [43,39] as screens 2 and 5.
                currentZone = 0;
                MovementArea(0, 0, 47, 0, camera, collision);//Movement Area

                //Treasure Chest (1)
                if (mainAction.partAcquired[9] != 0 && levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[43, 39]++;
                }

                if (levelTriggers[0] == 0 && PositionTrigger(38, 40, 42, 44, mainAction, collision))
                {
                    TreasureGet(9, eventHandler, mainAction, textBox);

                    levelTriggers[0] = 1;
                    baseLayer.currentMap[43, 39]++;

                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                //Triggers
                if (PositionTrigger(9, 10, 34, 37, mainAction, collision) && enemyTriggers[0] == 0)
                {
                    enemyTriggers[0] = 1;
                    enemyHandler.SpawnEnemy(23, 5, 34, 2, -1);
                    // 35 + gameDifficulty picks type 36 on difficulty 1.
                    enemyHandler.SpawnEnemy(35 + gameDifficulty, 5, 36, 4, 102);
                    enemyHandler.SpawnEnemy(7, 2, 41, 2, 1);
                }

                if (PositionTrigger(17, 20, 41, 42, mainAction, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;
                    enemyHandler.SpawnEnemy(23 + gameDifficulty, 17, 45, 2, -1);
                    enemyHandler.SpawnEnemy(24, 20, 45, 6, -1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 27, 46, 6, 1);
                }

                if (PositionTrigger(37, 38, 30, 33, mainAction, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;
                    enemyHandler.SpawnEnemy(27, 39, 31, 4, -1);
                    enemyHandler.SpawnEnemy(36, 38, 27, 4, 102);
                }

                if (PositionTrigger(26, 29, 35, 38, mainAction, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;
                    // On difficulty 1 two type 13 spawns come first; the two type 27 spawns happen
                    // at every difficulty.
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(13, 26, 34, 4, -1);
                        enemyHandler.SpawnEnemy(13, 29, 34, 4, -1);
                    }
                    enemyHandler.SpawnEnemy(27, 24, 36, 2, -1);
                    enemyHandler.SpawnEnemy(27, 30, 36, 6, -1);
                }

                if (PositionTrigger(17, 20, 30, 33, mainAction, collision) && enemyTriggers[4] == 0)
                {
                    enemyTriggers[4] = 1;
                    enemyHandler.SpawnEnemy(13, 15, 31, 4, -1);
                    enemyHandler.SpawnEnemy(13, 22, 31, 4, -1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(8, 18, 23, 4, 1);
                }

                if (PositionTrigger(31, 34, 19, 22, mainAction, collision) && enemyTriggers[5] == 0)
                {
                    enemyTriggers[5] = 1;
                    enemyHandler.SpawnEnemy(23, 29, 20, 2, -1);
                    enemyHandler.SpawnEnemy(23, 36, 20, 6, -1);
                    enemyHandler.SpawnEnemy(36, 31, 19, 4, 102);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(36, 34, 19, 4, 102);
                }

                if (PositionTrigger(10, 15, 19, 22, mainAction, collision) && enemyTriggers[6] == 0)
                {
                    enemyTriggers[6] = 1;
                    enemyHandler.SpawnEnemyHealth(28, 8, 20, 2, -1);
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(13, 12, 18, 4, -1);
                        enemyHandler.SpawnEnemy(13, 15, 18, 4, -1);
                    }
                }

                if (PositionTrigger(20, 25, 11, 14, mainAction, collision) && enemyTriggers[7] == 0)
                {
                    enemyTriggers[7] = 1;
                    enemyHandler.SpawnEnemy(14, 22, 9, 4, -1);
                    enemyHandler.SpawnEnemy(36, 25, 11, 4, 102);
                }

                if (PositionTrigger(33, 36, 10, 13, mainAction, collision) && enemyTriggers[8] == 0)
                {
                    enemyTriggers[8] = 1;
                    enemyHandler.SpawnEnemy(13, 32, 8, 4, -1);
                    enemyHandler.SpawnEnemy(13, 35, 8, 4, -1);
                    if (gameDifficulty == 1) enemyHandler.SpawnEnemy(13, 41, 12, 6, -1);
                }

                //Return
                if (PositionTrigger(38, 39, 2, 4, mainAction, collision))
                {
                    // Exit to screen 8 with currentLocation 0, which selects screen 8's zone 0.
                    screenTransition = true;
                    screenTransitionMove = true;
                    collision.largeTileHitBox = true;

                    //UnlockScreen
                    UnlockScreen();

                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 8;
                    currentLocation = 0;
                }
            }
            else if (currentScreen == 8)
            {
                // currentZone is copied from currentLocation on every call: 0 when arriving from
                // screen 7, 1 when arriving from screen 4.
                currentZone = currentLocation;
                if (currentZone == 0)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                    //Triggers

                    if (PositionTrigger(7, 9, 29, 33, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        // The left and right lower areas share enemyTriggers[0], so whichever the
                        // player enters first spawns its group and the other never does. The next
                        // pair shares enemyTriggers[1] in the same way.
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(35, 5, 28, 4, 102);
                        enemyHandler.SpawnEnemy(35, 7, 30, 4, 102);
                        enemyHandler.SpawnEnemy(35 + gameDifficulty, 9, 28, 4, 102);
                        enemyHandler.SpawnEnemy(7, 13, 25, 4, 1);
                    }
                    if (PositionTrigger(18, 29, 29, 33, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(35, 22, 28, 4, 102);
                        enemyHandler.SpawnEnemy(35, 20, 30, 4, 102);
                        enemyHandler.SpawnEnemy(35 + gameDifficulty, 18, 28, 4, 102);
                        enemyHandler.SpawnEnemy(7, 15, 26, 4, 1);
                    }
                    if (PositionTrigger(5, 9, 21, 23, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(13, 5, 18, 4, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(13, 9, 18, 4, -1);
                        enemyHandler.SpawnEnemy(13, 7, 26, 0, -1);
                    }
                    if (PositionTrigger(18, 22, 21, 23, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(13, 18, 18, 4, -1);
                        enemyHandler.SpawnEnemy(13, 22, 18, 4, -1);
                        enemyHandler.SpawnEnemy(13, 20, 26, 0, -1);
                    }

                    if (CameraTriggerUp(11, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        // In zone 0 this camera trigger uses SpawnEnemyHealth; the zone 1 version
                        // below spawns the same type at the same place with SpawnEnemy.
                        enemyHandler.SpawnEnemyHealth(14, 14, 8, 4, 1);
                    }
                }
                if (currentZone == 1)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);//Movement Area

                    //Triggers

                    if (CameraTriggerUp(11, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(14, 14, 8, 4, 1);
                    }
                }

                // Exit to boss screen 9 with a moving transition and currentLocation 0.
                if (PositionTrigger(13, 14, 3, 5, mainAction, collision))
                {
                    screenTransition = true;
                    screenTransitionMove = true;
                    collision.largeTileHitBox = true;
                    
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 9;
                    currentLocation = 0;
                }
            }
            //Area 2
            else if (currentScreen == 9)//Boss Screen
            {
                MovementArea(5, 19, 11, 5, camera, collision);//Movement Area

                // Runs once on entry. npcHandler.NpcPosition is called only while
                // levelClear[currentLevel] is 0, so after a clear it is skipped.
                if (levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;

                    if (levelClear[currentLevel] == 0) npcHandler.NpcPosition(2, 11, 7);
                }


                if (levelTriggers[1] == 0)
                {
                    // The boss fight is a state machine on levelTriggers[1]: 0 waits for
                    // CameraTriggerUp(6), 1 is the intro, 2 is the fight and 3 is the outro.
                    // Reaching the trigger starts SongTransition and zeroes eventTimer.
                    if (CameraTriggerUp(6, camera, collision))
                    {
                        levelTriggers[1] = 1;

                        soundManager.SongTransition(200, 0, 0);

                        eventTimer = 0;
                    }
                }

                if (levelTriggers[1] == 1)
                {
                    // After 200 intro calls the boss starts: bossBattle becomes true,
                    // InitializeBoss runs, the state moves to 2 and song 9 plays.
                    eventTimer++;
                    if (eventTimer >= 200)
                    {
                        bossBattle = true;
                        bossHandler.InitializeBoss(eventHandler, mainAction);
                        levelTriggers[1] = 2;
                        eventTimer = 0;

                        soundManager.PlaySong(9);
                    }
                }

                if (levelTriggers[1] == 2)
                {
                    // When both boss health values are 0 or less, projectiles and enemies are
                    // cleared. levelTriggers[5] makes this happen once, since the condition stays
                    // true on every later call.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0)
                    {
                        projectiles.RemoveAllProjectileDecay();
                        levelTriggers[5] = 1;

                        enemyHandler.RemoveAllEnemy();
                    }

                    // Victory also waits until both bossDecayTime values are 0.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0
                        && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0)
                    {
                        // A living player is required: player 1 above 0 health, or player 2 above
                        // 0 in a two-player game. Otherwise the state stays at 2. On success,
                        // bossDefeated is set unless this is a boss rush of type 0.
                        if ((mainAction.cerberusHealth[0] > 0 ||
                            (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                        {
                            //Boss Rush
                            if (!bossRush || bossRushType != 0) bossDefeated = true;
                            // bossBattle ends, pausing is locked and the state moves to 3, so this
                            // victory block runs once.
                            bossBattle = false;
                            mainAction.lockPause = true;
                            levelTriggers[1] = 3;

                            // Part 21 is granted only on the first clear, because
                            // levelClear[currentLevel] is read before it is set to 1.
                            if (levelClear[currentLevel] == 0)
                            TreasureGet(21, eventHandler, mainAction, textBox);
                            
                            levelClear[currentLevel] = 1;

                            // Normal play transitions to song 7. A boss rush of a type other than
                            // 0 transitions to song 10 and stops the stopwatch; for type 0 the
                            // stopwatch is not stopped here.
                            if (!bossRush) soundManager.SongTransition(200, 50, 7);
                            else if (bossRush && bossRushType != 0)
                            {
                                soundManager.SongTransition(200, 50, 10);
                                stopwatch.Stop();
                            }
                        }
                    }
                }
                if (levelTriggers[1] == 3)
                {
                    eventTimer++;
                    // 240 calls after victory, the level transition starts in direction 4 with the
                    // full transition time.
                    if (eventTimer == 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
        
                        eventTimer = 0;

                        // Normal play goes on to level 7 at screen 0. A boss rush of type 0 with a
                        // living player goes to level 4, screen 8, location 1. Any other boss rush
                        // case, including type 0 with no living player, quits and checks the time.
                        if (!bossRush)
                        {
                            nextLevel = 7;
                            currentScreen = 0;
                            currentLocation = 0;
                        }
                        else if (bossRush && bossRushType == 0 &&
                            (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                        {
                            nextLevel = 4;
                            currentScreen = 8;
                            currentLocation = 1;
                        }
                        else if (bossRush)
                        {
                            // quitCurrentGame is set and the stopwatch's elapsed time goes into
                            // currentLoadTime. newBestTime starts at 0 and is replaced by the slot
                            // number only when a record is set.
                            quitCurrentGame = true;

                            saveLoad.currentLoadTime = stopwatch.Elapsed;
                            saveLoad.newBestTime = 0;
                            // The bestTimes slot is (totalPlayer - 1) * 8 + currentLevel + 2; for
                            // two players and currentLevel 3 that is 8 + 3 + 2 = 13. A stored time
                            // of 0 counts as no record, so the first finish always sets it;
                            // otherwise the new time must be shorter.
                            if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[(mainAction.totalPlayer - 1) * (8) + currentLevel + 2].TotalMilliseconds
                                || saveLoad.bestTimes[(mainAction.totalPlayer - 1) * (8) + currentLevel + 2].TotalMilliseconds == 0)
                            {
                                saveLoad.newBestTime = (mainAction.totalPlayer - 1) * (8) + currentLevel + 2;
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * (8) + currentLevel + 2] = saveLoad.currentLoadTime;
                            }
                        }
                    }
                }
            }
            else if (currentScreen == 10)//Survival Mode
            {
                // Survival mode: a fixed spawn schedule runs on eventTimer until the stopwatch
                // passes four minutes with a player alive, then a 240-call outro ends the run.
                MovementArea(4, 30, 21, 4, camera, collision);//Movement Area

                // This ending runs once, guarded by levelTriggers[0]. It changes to song 10,
                // zeroes eventTimer, removes enemies and projectiles, and sets bossDefeated. It
                // also sets levelTriggers[1] to 1, which stops the schedule below; otherwise both
                // blocks would advance the shared eventTimer and waves could spawn during the
                // outro.
                if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0
                    && (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                {
                    levelTriggers[0] = 1;
                    soundManager.SongTransition(200, 50, 10);

                    eventTimer = 0;
                    levelTriggers[1] = 1;
                    enemyHandler.RemoveAllEnemy();
                    bossDefeated = true;
                    projectiles.RemoveAllProjectileDecay();
                }
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    // After 240 more calls the run quits and the stopwatch stops. eventTimer is
                    // reset and the test is >=, so the block would fire again 240 calls later if
                    // this screen kept updating.
                    if (eventTimer >= 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
        
                        eventTimer = 0;

                        quitCurrentGame = true;

                        stopwatch.Stop();

                        // Completion and record slots use six entries per player count. For one
                        // player and currentLevel 2, the survivalMapComplete index is 0 * 6 + 2 -
                        // 1 = 1 and newBestTime is 0 * 6 + 2 + 17 = 19.
                        saveLoad.survivalMapComplete[(mainAction.totalPlayer - 1) * 6 + currentLevel - 1] = true;
                        saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 6 + currentLevel + 17;
                    }
                }
                // eventTimer counts by one per call, and each event fires on an exact value from
                // 300 to 13800. After the last one nothing more spawns, but the counter keeps
                // rising until the round ends.
                if (levelTriggers[1] == 0)
                {
                    eventTimer++;

                    //EVENT 1: Wave 1
                    if (eventTimer == 300)
                    {
                        // Every event first compares enemyTypeList.Count with maxEnemyCount and
                        // calls RemoveOffScreenEnemy when the count is higher, before spawning its
                        // group.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons & Ghosts
                        enemyHandler.SpawnEnemy(1, 11, 19, 2, -1); enemyHandler.SpawnEnemy(1, 26, 17, 6, -1);
                        //Plants
                        enemyHandler.SpawnEnemy(1, 8, 9, 2, -1); enemyHandler.SpawnEnemy(1, 22, 6, 6, -1);
                        //Mushrooms
                        enemyHandler.SpawnEnemy(7, 12, 1, 4, 1); enemyHandler.SpawnEnemy(8, 33, 11, 4, 1);
                        //Barrel
                        enemyHandler.SpawnEnemy(7, 2, 20, 4, 1);
                    }

                    //EVENT 2
                    if (eventTimer == 900)
                    {
                        // Event 2 comes 600 calls after event 1. Events then come 900 apart until
                        // 4500, mostly 600 or 900 apart after that, with longer gaps before 8520
                        // and 10200.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons & Ghosts
                        enemyHandler.SpawnEnemy(1, 14, 9, 2, -1); enemyHandler.SpawnEnemy(1, 7, 16, 2, -1);
                        enemyHandler.SpawnEnemy(1, 25, 11, 6, -1); enemyHandler.SpawnEnemy(1, 23, 20, 6, -1);

                        //Slimes - Slime Projectiles
                        enemyHandler.SpawnEnemy(8, 1, 12, 4, 1); enemyHandler.SpawnEnemy(7, 27, 24, 4, 1);
                        enemyHandler.SpawnEnemy(28, 12, 23, 4, 1);
                    }

                    //EVENT 3
                    if (eventTimer == 1800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons
                        enemyHandler.SpawnEnemy(1, 20, 10, 6, -1); enemyHandler.SpawnEnemy(1, 19, 17, 6, -1);
                        enemyHandler.SpawnEnemy(1, 12, 16, 2, -1); enemyHandler.SpawnEnemy(1, 11, 7, 2, -1);

                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 9, 16, 4, 102); enemyHandler.SpawnEnemy(36, 28, 10, 4, 102);
                        //Beetles - Spikes
                        enemyHandler.SpawnEnemy(28, 32, 8, 4, 1);
                    }

                    //EVENT 4
                    if (eventTimer == 2700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Bats - Fire Projectiles
                        enemyHandler.SpawnEnemy(24, 9, 2, 6, 1); enemyHandler.SpawnEnemy(24, 32, 6, 6, 1);
                        enemyHandler.SpawnEnemy(24, 15, 23, 2, 1); enemyHandler.SpawnEnemy(24, 2, 14, 2, 1);

                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 13, 9, 4, 102); enemyHandler.SpawnEnemy(36, 22, 18, 4, 102);
                        //Mushrooms - Poison Projectiles
                        enemyHandler.SpawnEnemy(7, 23, 1, 4, 1); enemyHandler.SpawnEnemy(7, 2, 22, 4, 1);
                    }

                    //EVENT 5
                    if (eventTimer == 3600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Cyclops - Projectile: Fireball
                        enemyHandler.SpawnEnemy(14, 17, 13, 4, -1);

                        //Beetles - Spikes
                        enemyHandler.SpawnEnemy(28, 32, 13, 6, 1); enemyHandler.SpawnEnemy(28, 2, 13, 2, 1);

                        //Worms - Earth1
                        enemyHandler.SpawnEnemy(36, 22, 11, 4, 102); enemyHandler.SpawnEnemy(36, 12, 16, 4, 102);
                    }

                    //EVENT 6 (Wave 2)
                    if (eventTimer == 4500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Ices - Freezing Blocks
                        enemyHandler.SpawnEnemy(14, 2, 2, 4, 1); enemyHandler.SpawnEnemy(14, 32, 2, 4, 1);
                        enemyHandler.SpawnEnemy(14, 2, 23, 4, 1); enemyHandler.SpawnEnemy(14, 32, 23, 4, 1);

                        //Beetle - Spikes
                        enemyHandler.SpawnEnemy(28, 15, 1, 4, 1);
                        //Mushroom - Poison Projectiles
                        enemyHandler.SpawnEnemy(28, 20, 22, 4, 1);
                    }

                    //EVENT 7
                    if (eventTimer == 5100)
                    {
                        // Event 7 reuses the positions of event 1's first four type 1 spawns and
                        // adds two worms.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons
                        enemyHandler.SpawnEnemy(1, 11, 19, 2, -1);
                        enemyHandler.SpawnEnemy(1, 26, 17, 6, -1);
                        enemyHandler.SpawnEnemy(1, 8, 9, 2, -1);
                        enemyHandler.SpawnEnemy(1, 22, 6, 6, -1);
                        
                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 9, 16, 4, 102); enemyHandler.SpawnEnemy(36, 28, 10, 4, 102);
                    }

                    //EVENT 8
                    if (eventTimer == 5700)
                    {
                        // Event 8 repeats the four type 24 spawns of event 4.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Bat - Fire Balls
                        enemyHandler.SpawnEnemy(24, 9, 2, 6, 1);
                        enemyHandler.SpawnEnemy(24, 32, 6, 6, 1);
                        enemyHandler.SpawnEnemy(24, 15, 23, 2, 1);
                        enemyHandler.SpawnEnemy(24, 2, 14, 2, 1);
                    }

                    //EVENT 9
                    if (eventTimer == 6600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Mushroom - Poison Projectiles
                        enemyHandler.SpawnEnemy(7, 7, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 23, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 6, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 18, 4, 1);
                        enemyHandler.SpawnEnemy(7, 23, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 17, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 8, 4, 1);
                    }

                    //EVENT 10
                    if (eventTimer == 7500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Barrel - Explosion
                        enemyHandler.SpawnEnemy(7, 9, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 21, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 19, 4, 1);
                        enemyHandler.SpawnEnemy(7, 21, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 9, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 16, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 9, 4, 1);

                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 13, 9, 4, 102); enemyHandler.SpawnEnemy(36, 22, 18, 4, 102);
                    }

                    //EVENT 11
                    if (eventTimer == 8520)
                    {
                        // Event 11 uses event 2's four skeleton positions with type 2, plus the
                        // worm pair from event 5.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons
                        enemyHandler.SpawnEnemy(2, 14, 9, 2, -1); enemyHandler.SpawnEnemy(2, 7, 16, 2, -1);
                        enemyHandler.SpawnEnemy(2, 25, 11, 6, -1); enemyHandler.SpawnEnemy(2, 23, 20, 6, -1);
                        
                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 22, 11, 4, 102); enemyHandler.SpawnEnemy(36, 12, 16, 4, 102);
                    }

                    //EVENT 12
                    if (eventTimer == 10200)
                    {
                        // Event 12 uses the same eight positions as event 10, with type 27 in
                        // place of type 7 and a different worm pair.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Barrel - Explosion
                        enemyHandler.SpawnEnemy(27, 9, 2, 4, 1);
                        enemyHandler.SpawnEnemy(27, 21, 2, 4, 1);
                        enemyHandler.SpawnEnemy(27, 32, 8, 4, 1);
                        enemyHandler.SpawnEnemy(27, 32, 19, 4, 1);
                        enemyHandler.SpawnEnemy(27, 21, 23, 4, 1);
                        enemyHandler.SpawnEnemy(27, 9, 23, 4, 1);
                        enemyHandler.SpawnEnemy(27, 2, 16, 4, 1);
                        enemyHandler.SpawnEnemy(27, 2, 9, 4, 1);

                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 9, 16, 4, 102); enemyHandler.SpawnEnemy(36, 28, 10, 4, 102);
                    }

                    //Event 13
                    if (eventTimer == 11100)
                    {
                        // Event 13 repeats the event 1 group and adds a type 14 spawn.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons & Ghosts
                        enemyHandler.SpawnEnemy(1, 11, 19, 2, -1); enemyHandler.SpawnEnemy(1, 26, 17, 6, -1);
                        //Plants
                        enemyHandler.SpawnEnemy(1, 8, 9, 2, -1); enemyHandler.SpawnEnemy(1, 22, 6, 6, -1);
                        //Mushrooms
                        enemyHandler.SpawnEnemy(7, 12, 1, 4, 1); enemyHandler.SpawnEnemy(8, 33, 11, 4, 1);
                        //Barrel
                        enemyHandler.SpawnEnemy(7, 2, 20, 4, 1);

                        //Cyclops
                        enemyHandler.SpawnEnemy(14, 17, 13, 4, -1);
                    }

                    //EVENT 14
                    if (eventTimer == 12000)
                    {
                        // Event 14 reuses event 6's four type 14 corner spawns and adds four type
                        // 24 spawns.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Ices - Freezing Blocks
                        enemyHandler.SpawnEnemy(14, 2, 2, 4, 1); enemyHandler.SpawnEnemy(14, 32, 2, 4, 1);
                        enemyHandler.SpawnEnemy(14, 2, 23, 4, 1); enemyHandler.SpawnEnemy(14, 32, 23, 4, 1);

                        //Bats - Fireballs
                        enemyHandler.SpawnEnemy(24, 15, 2, 2, 1); enemyHandler.SpawnEnemy(24, 32, 11, 2, 1);
                        enemyHandler.SpawnEnemy(24, 20, 23, 2, 1); enemyHandler.SpawnEnemy(24, 3, 9, 2, 1);
                    }

                    //EVENT 15
                    if (eventTimer == 12600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Barrel - Explosion
                        enemyHandler.SpawnEnemy(28, 12, 23, 4, 1); enemyHandler.SpawnEnemy(28, 21, 1, 4, 1);
                        //Worms - Earth
                        enemyHandler.SpawnEnemy(36, 9, 16, 4, 102); enemyHandler.SpawnEnemy(36, 28, 10, 4, 102);

                        //Beetles - Spikes
                        enemyHandler.SpawnEnemy(28, 1, 15, 4, 1); enemyHandler.SpawnEnemy(28, 32, 8, 4, 1);

                        //Mushrooms - Poison Projectiles
                        enemyHandler.SpawnEnemy(8, 1, 12, 4, 1); enemyHandler.SpawnEnemy(7, 27, 24, 4, 1);
                    }

                    //EVENT 16
                    if (eventTimer == 13200)
                    {
                        // Event 16 combines the skeleton groups of events 2 and 3.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Skeletons & Ghosts
                        enemyHandler.SpawnEnemy(1, 14, 9, 2, -1); enemyHandler.SpawnEnemy(1, 7, 16, 2, -1);
                        enemyHandler.SpawnEnemy(1, 25, 11, 6, -1); enemyHandler.SpawnEnemy(1, 23, 20, 6, -1);
  
                        //Skeletons
                        enemyHandler.SpawnEnemy(1, 20, 10, 6, -1); enemyHandler.SpawnEnemy(1, 19, 17, 6, -1);
                        enemyHandler.SpawnEnemy(1, 12, 16, 2, -1); enemyHandler.SpawnEnemy(1, 11, 7, 2, -1);
                    }

                    //EVENT 17
                    if (eventTimer == 13800)
                    {
                        // Event 17 is the last entry and repeats the eight type 7 spawns of event
                        // 9.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount) enemyHandler.RemoveOffScreenEnemy(camera);

                        //Mushroom - Poison Projectiles
                        enemyHandler.SpawnEnemy(7, 7, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 23, 2, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 6, 4, 1);
                        enemyHandler.SpawnEnemy(7, 32, 18, 4, 1);
                        enemyHandler.SpawnEnemy(7, 23, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 17, 4, 1);
                        enemyHandler.SpawnEnemy(7, 2, 8, 4, 1);
                    }
                }
            }
        }
    }
}
