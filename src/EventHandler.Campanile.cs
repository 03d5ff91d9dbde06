/*
 * Runs the scripted events of one level and is called over and over, each call moving its counters
 * on by one step. It branches on currentScreen, then on currentZone or currentLocation. In each
 * area it sets the movement area, spawns enemy groups, opens gates by rewriting cells of
 * baseLayer.currentMap, collision.currentMapCollision and objectsLayer.currentObjects, and starts
 * screen changes. Progress lives in the shared levelTriggers and enemyTriggers arrays, used as
 * one-shot flags or small state machines, and in eventTimer, which counts calls for timed
 * sequences. A screen change sets screenTransition, screenTransitionTime, currentScreen and
 * currentLocation, and the next screen reads currentLocation to choose its side or zone. Later
 * screens hold two linked elevator arenas, a boss fight that sets levelClear and, in boss rush,
 * records best times through saveLoad, and a timed survival screen.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        /// <summary>
        /// The screens form an else-if chain, so only one screen's script runs per call. Inside a
        /// screen, the zone and location tests are separate ifs. When one block changes
        /// currentZone, a later test in the same call already sees the new value. Most guards take
        /// the form "flag == 0 &amp;&amp; trigger" and set the flag first inside the block. That
        /// stops the block from repeating as long as nothing puts the flag back to 0. Blocks that
        /// spawn, write tiles or play sounds therefore act one time per trigger, not once per call.
        /// </summary>
        public void UpdateCampanile(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, Stopwatch stopwatch)
        {
            // Screen 0 has the raft arrival in zone 0 and the two ground-floor doors. The door
            // tests sit outside both zone tests, so they are checked in every zone of this screen,
            // including while the raft is still moving.
            if (currentScreen == 0)
            {
                if (currentZone == 0)
                {
                    // levelTriggers[0] runs a three-step raft sequence. At 0 the raft is placed
                    // and started, at 1 it moves left each call, and at 2 it is done. Neither
                    // inner block matches 2, so the sequence stops for good once the raft has
                    // landed.
                    if (levelTriggers[0] < 2)
                    {
                        MovementArea(0, 1, 1, 1, camera, collision);

                        if (levelTriggers[0] == 0)
                        {
                            // The raft starts at 3840, which is 1248 units right of the stop point
                            // 32 * 81 = 2592 used below. The vertical position 1536 is never
                            // changed by this method.
                            collision.raftPosX = 3840;
                            collision.raftPosY = 1536;
                            // LevelStart runs after the raft coordinates are written and before
                            // raftDirection and screenScrollLeft are assigned. Whatever LevelStart
                            // reads of the raft position is already the new value, and the two
                            // assignments after it are not overwritten by it from this method's
                            // point of view.
                            LevelStart(eventHandler, mainAction, npcHandler, collision);
                            collision.raftDirection = 6;
                            // screenScrollLeft gets the same per-call amount that raftPosX loses
                            // in the movement step below. It is set back to 0 in the same block
                            // that stops the raft, so the two stay in step for the whole trip.
                            screenScrollLeft = collision.raftSpeed;
                            levelTriggers[0] = 1;
                        }
                        if (levelTriggers[0] == 1)
                        {
                            // The state 1 block follows directly in the call that sets state 1, so
                            // the first step is taken at once. raftPosX drops by raftSpeed per
                            // call until it is at or below 2592. For example, with a raftSpeed of
                            // 4 the 1248-unit trip takes 312 calls. If raftSpeed does not divide
                            // 1248, the last step carries raftPosX slightly below 2592, because
                            // the stop test uses <=. Both tests run in the same call, so the raft
                            // stops on the very call that reaches the limit.
                            if (collision.raftPosX > 32 * 81)
                            {
                                collision.raftPosX -= collision.raftSpeed;
                            }
                            if (collision.raftPosX <= 32 * 81)
                            {
                                // Stopping clears raftMovement and levelStart and moves the flag
                                // to 2 so neither raft block runs again. It zeroes the scroll and
                                // writes collision value 2 into cells [16,30] and [17,30].
                                // currentZone then becomes 1, which the zone 1 test just below
                                // picks up in this same call. DirectionArrow is called with its
                                // four-value form here.
                                collision.raftMovement = false;
                                levelStart = false;
                                levelTriggers[0] = 2;
                                screenScrollLeft = 0;
                                collision.currentMapCollision[16, 30] = 2;
                                collision.currentMapCollision[17, 30] = 2;
                                currentZone = 1;
                                DirectionArrow(2, 1, 6, 1, userInterface);
                            }
                        }
                    }
                }
                // Zone 1 is the state after the raft has landed. Its MovementArea call is repeated
                // on every call while the zone holds, with no flag, so the area is reapplied
                // continuously rather than set once.
                if (currentZone == 1)
                    MovementArea(0, 46, 17, 12, camera, collision);

                // The door transitions all follow one pattern. screenTransition starts the change,
                // screenTransitionTime is reloaded from screenTransitionTimeTotal, and
                // currentScreen with currentLocation name the destination, here screen 3 at
                // location 0. There is no flag, so the test is true on every call the position
                // matches. Because currentScreen changes here, the next call runs screen 3's
                // branch instead, which ends the repeats.
                if (PositionTrigger(15, 15, 11, 11, mainAction, collision)) //floor 1 door 1
                {
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 3;
                    currentLocation = 0;
                }
                // Same settings as the first door, but leading to screen 4. Screens 3 and 4 both
                // exit into screen 5, at locations 0 and 1 respectively, so the two doors decide
                // which zone screen 5 starts in.
                if (PositionTrigger(43, 43, 11, 11, mainAction, collision)) //floor 1 door 2
                {
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 4;
                    currentLocation = 0;
                }
            }

            else if (currentScreen == 1) //floor 2 left tower
            {
                // Screen 1 is the second-floor left tower. It is entered from screen 5 at location
                // 0 or 1 and leaves through two elevators to screen 6.
                MovementArea(0, 52, 0, 3, camera, collision);

                // On the first call after arriving, currentZone is copied from currentLocation,
                // which screen 5 sets to 0 or 1 before switching here. The matching pair of cells
                // then takes tile values 30 and 33: row 48 for location 0 and row 8 for location
                // 1, both at columns 46 and 47. levelTriggers[1] keeps this to the first call.
                if (levelTriggers[1] == 0) //spawn closed doors for unlocked elevator
                {
                    levelTriggers[1] = 1;
                    currentZone = currentLocation;

                    if (currentZone == 0)
                    {
                        baseLayer.currentMap[46, 48] = 30;
                        baseLayer.currentMap[47, 48] = 33;
                    }
                    if (currentZone == 1)
                    {
                        baseLayer.currentMap[46, 8] = 30;
                        baseLayer.currentMap[47, 8] = 33;
                    }
                }

                // Treasure 14 is handled twice. If partAcquired[14] is already nonzero, the flag
                // is set and cell [20,23] is bumped by one without any position check, so the
                // pickup block below cannot fire. Otherwise, standing in x 22–23, y 20–21 grants
                // it. Either path raises the flag in the same step as the increment, so the cell
                // is bumped only once while the flag stays at 1. PositionTrigger takes x before y,
                // while map arrays take the row first; that is why y 20 and x 23 meet at [20,23].
                if (mainAction.partAcquired[14] != 0 && levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[20, 23]++;
                }
                if (levelTriggers[0] == 0 && PositionTrigger(22, 23, 20, 21, mainAction, collision))
                {
                    // TreasureGet runs before the flag and tile change and before the two sounds.
                    // Whatever it does with eventHandler, mainAction and textBox happens first,
                    // and the flag set right after keeps it from being called again on later
                    // calls.
                    TreasureGet(14, eventHandler, mainAction, textBox);
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[20, 23]++;
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                // Zones 0 and 1 are the two halves of this screen. Standing at x 35–38, y 47–48
                // moves to zone 1, and x 24–27 at the same height moves back. The enemy triggers
                // below therefore follow whichever half is current.
                if (currentZone == 0)
                {
                    if (PositionTrigger(35, 38, 47, 48, mainAction, collision))
                        currentZone = 1;

                    // enemyTriggers[0] is shared with the zone 1 test that uses
                    // CameraTriggerLeft(31). Whichever fires first sets the flag, so only one of
                    // the two mirrored pairs is ever spawned, even if the other half is visited
                    // later.
                    if (enemyTriggers[0] == 0 && CameraTriggerRight(31, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(32, 33, 46, 6, 1);
                        enemyHandler.SpawnEnemy(12, 26, 41, 3, 1);
                    }
                    if (enemyTriggers[1] == 0 && PositionTrigger(13, 16, 44, 44, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 12, 42, 4, -1);
                        enemyHandler.SpawnEnemy(38, 17, 42, 4, -1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerUp(34, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        // 11 + gameDifficulty makes the first SpawnEnemy argument 11 when
                        // gameDifficulty is 0 and 12 when it is 1. The same offset scheme is used
                        // throughout this method, as in 9 + gameDifficulty or 37 + gameDifficulty,
                        // and it is how difficulty changes a group without a separate branch.
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 9, 31, 3, 1);
                        enemyHandler.SpawnEnemy(4, 15, 32, 5, 1);
                    }
                    if (enemyTriggers[3] == 0 && CameraTriggerUp(29, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 19, 27, 5, 1);
                        enemyHandler.SpawnEnemy(38, 11, 27, 4, 1);
                    }
                    if (enemyTriggers[4] == 0 && PositionTrigger(10, 11, 22, 24, mainAction, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(4, 9, 17, 3, 1);
                        enemyHandler.SpawnEnemy(4, 12, 17, 5, 1);
                    }
                    // enemyTriggers[5] guards two position tests, one on the left at x 6–8 and one
                    // on the right at x 13–15, both at y 17. The first one reached spawns its
                    // group and blocks the other. With gameDifficulty 1, each group gets one extra
                    // SpawnEnemy call.
                    if (enemyTriggers[5] == 0 && PositionTrigger(6, 8, 17, 17, mainAction, collision))
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemyHealth(9 + gameDifficulty, 3, 14, 4, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(10, 11, 14, 4, -1);
                        enemyHandler.SpawnEnemy(11, 14, 8, 5, 1);
                    }
                    if (enemyTriggers[5] == 0 && PositionTrigger(13, 15, 17, 17, mainAction, collision))
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemyHealth(9 + gameDifficulty, 18, 14, 4, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(10, 10, 14, 4, -1);
                        enemyHandler.SpawnEnemy(11, 7, 8, 3, 1);
                    }
                }
                // Zone 1 uses enemyTriggers 6 to 10 for its own groups and shares only index 0
                // with zone 0. Groups 6 to 10 fire on this half no matter which half was visited
                // first.
                if (currentZone == 1)
                {
                    if (PositionTrigger(24, 27, 47, 48, mainAction, collision))
                        currentZone = 0;

                    if (enemyTriggers[0] == 0 && CameraTriggerLeft(31, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(32, 29, 46, 2, 1);
                        enemyHandler.SpawnEnemy(12, 36, 41, 5, 1);
                    }
                    if (enemyTriggers[6] == 0 && PositionTrigger(46, 48, 44, 44, mainAction, collision))
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 50, 41, 4, -1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 43, 41, 4, -1);
                    }
                    if (enemyTriggers[7] == 0 && PositionTrigger(48, 50, 33, 35, mainAction, collision))
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 53, 29, 5, 1);
                        enemyHandler.SpawnEnemy(4, 48, 31, 3, -1);
                    }
                    if (enemyTriggers[8] == 0 && PositionTrigger(47, 48, 27, 28, mainAction, collision))
                    {
                        enemyTriggers[8] = 1;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 46, 23, 4, 1);
                        enemyHandler.SpawnEnemyHealth(9 + gameDifficulty, 49, 23, 4, 1);
                    }
                    if (enemyTriggers[9] == 0 && CameraTriggerUp(22, camera, collision))
                    {
                        enemyTriggers[9] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 39, 20, 3, 1);
                        enemyHandler.SpawnEnemy(4, 44, 21, 5, 1);
                    }
                    if (enemyTriggers[10] == 0 && CameraTriggerUp(14, camera, collision))
                    {
                        enemyTriggers[10] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 39, 11, 3, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 44, 11, 4, 1);
                    }
                }

                // Both elevators lead to screen 6. currentLocation 0 or 1 tells screen 6 which
                // shaft to run, and screen 6 passes the same location on to screen 7, so the side
                // chosen here carries through both floors.
                if (PositionTrigger(18, 18, 7, 7, mainAction, collision))//left elevator
                {
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 0;
                }
                if (PositionTrigger(44, 44, 7, 7, mainAction, collision))//right elevator
                {
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 1;
                }
            }

            else if (currentScreen == 2) //floor 2 right tower
            {
                // As on screen 1, the first call copies currentLocation into currentZone. Screen 8
                // sends location 0 or 1 here, and that choice picks which pair of cells at columns
                // 47 and 48 is written: row 43 for location 0 and row 16 for location 1.
                if (levelTriggers[0] == 0) //spawn closed doors for unlocked elevator
                {
                    levelTriggers[0] = 1;
                    currentZone = currentLocation;

                    if (currentZone == 0)
                    {
                        baseLayer.currentMap[47, 43] = 30;
                        baseLayer.currentMap[48, 43] = 33;
                    }
                    if (currentZone == 1)
                    {
                        baseLayer.currentMap[47, 16] = 30;
                        baseLayer.currentMap[48, 16] = 33;
                    }
                }

                // Zones 0 and 1 share one area and one set of triggers, so the location chosen on
                // arrival only matters for the door cells above. Reaching x 26 or x 32 at y 44
                // moves to zone 2 or zone 3. Both of those lead to zone 4 at x 29, y 27–30.
                if (currentZone == 0 || currentZone == 1)
                {
                    MovementArea(0, 46, 0, 13, camera, collision);

                    // enemyTriggers[0] again guards two mirrored position tests, at x 21–23 and x
                    // 35–37. The first one reached spawns its pair and blocks the other.
                    if (enemyTriggers[0] == 0 && PositionTrigger(21, 23, 48, 50, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(32, 21, 46, 4, -1);
                        enemyHandler.SpawnEnemy(12, 18, 54, 1, 1);
                    }
                    if (enemyTriggers[0] == 0 && PositionTrigger(35, 37, 48, 50, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(32, 36, 46, 4, -1);
                        enemyHandler.SpawnEnemy(12, 40, 54, 7, 1);
                    }

                    if (PositionTrigger(26, 26, 44, 44, mainAction, collision))
                        currentZone = 2;
                    if (PositionTrigger(32, 32, 44, 44, mainAction, collision))
                        currentZone = 3;
                }

                // Zone 2 takes the left route up. Its exit test to zone 4 comes before its enemy
                // tests, so on the call that zone 4 is entered, those tests still run because
                // currentZone was already checked as 2 for this block.
                if (currentZone == 2)
                {
                    MovementArea(0, 35, 46, 12, camera, collision);

                    if (PositionTrigger(29, 29, 27, 30, mainAction, collision))
                        currentZone = 4;

                    // Zones 2 and 3 mirror each other and reuse enemyTriggers 1 to 4. Only the
                    // groups of the side taken first are spawned. The other side's groups are
                    // skipped even if it is entered later, since the shared flags are already 1.
                    if (enemyTriggers[1] == 0 && PositionTrigger(20, 23, 43, 44, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 20, 41, 4, -1);
                        enemyHandler.SpawnEnemy(38, 23, 41, 4, -1);
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 16, 49, 1, -1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerUp(35, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 11, 41, 1, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 16, 35, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 18, 35, 4, -1);
                    }
                    if (enemyTriggers[3] == 0 && CameraTriggerUp(32, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(32, 23, 29, 6, 1);
                        enemyHandler.SpawnEnemyHealth(32, 12, 29, 2, 1);
                        enemyHandler.SpawnEnemy(3 + gameDifficulty, 17, 26, 5, 1);
                    }
                    if (enemyTriggers[4] == 0 && PositionTrigger(26, 26, 36, 36, mainAction, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(32, 31, 35, 6, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 22, 33, 4, -1);
                    }
                }

                // Zone 3 is the right-hand mirror of zone 2. Its spawn positions are placed around
                // x 35–47 instead of x 11–23, but the trigger flags and camera heights are the
                // same.
                if (currentZone == 3)
                {
                    MovementArea(0, 45, 46, 23, camera, collision);

                    if (PositionTrigger(29, 29, 27, 30, mainAction, collision))
                        currentZone = 4;

                    if (enemyTriggers[1] == 0 && PositionTrigger(35, 38, 43, 44, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 35, 41, 4, -1);
                        enemyHandler.SpawnEnemy(38, 38, 41, 4, -1);
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 42, 49, 7, -1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerUp(35, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 47, 41, 5, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 40, 35, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 42, 35, 4, -1);
                    }
                    if (enemyTriggers[3] == 0 && CameraTriggerUp(32, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(32, 35, 29, 2, 1);
                        enemyHandler.SpawnEnemyHealth(32, 47, 29, 6, 1);
                        enemyHandler.SpawnEnemy(3 + gameDifficulty, 41, 26, 3, 1);
                    }
                    if (enemyTriggers[4] == 0 && PositionTrigger(32, 32, 36, 36, mainAction, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(32, 27, 35, 2, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 36, 33, 4, -1);
                    }
                }

                if (currentZone == 4)
                {
                    // The zone 4 test comes after the zone 2 and 3 tests, so it runs in the very
                    // call the zone is entered. enemyTriggers[5] has no position condition, which
                    // makes its four-call group spawn on that same first call.
                    MovementArea(7, 35, 29, 23, camera, collision);

                    if (enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(5, 28, 26, 4, -1);
                        enemyHandler.SpawnEnemy(5, 30, 26, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 26, 26, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 32, 26, 4, -1);
                    }
                    if (enemyTriggers[6] == 0 && CameraTriggerUp(22, camera, collision))
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(5, 27, 22, 4, -1);
                        enemyHandler.SpawnEnemy(5, 29, 22, 4, -1);
                        enemyHandler.SpawnEnemy(5, 31, 22, 4, -1);
                        // With gameDifficulty 1, two more calls with first argument 6 are added at
                        // x 25 and x 33, on both outer sides of the three fixed calls at x 27, 29
                        // and 31.
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 25, 22, 4, -1);
                            enemyHandler.SpawnEnemy(6, 33, 22, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(11 + gameDifficulty, 22, 28, 1, 1);
                        enemyHandler.SpawnEnemy(11, 36, 19, 5, 1);
                    }
                    if (enemyTriggers[7] == 0 && CameraTriggerUp(16, camera, collision))
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 27, 15, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 29, 15, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 31, 15, 4, -1);
                        enemyHandler.SpawnEnemyHealth(38, 27, 19, 4, -1);
                        enemyHandler.SpawnEnemy(38, 31, 19, 4, -1);
                    }
                }

                // The right elevator leads to screen 9 at location 0, the start of the area that
                // holds the bell puzzle.
                if (PositionTrigger(29, 29, 48, 48, mainAction, collision))//right elevator
                {
                    screenTransition = true;
                    screenTransitionMove = false;
                    collision.largeTileHitBox = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 9;
                    currentLocation = 0;
                }
                // The front entrance at x 29, y 8–10 leads straight to screen 10 at location 0. It
                // sets screenTransitionMove to true and does not touch collision.largeTileHitBox,
                // unlike the elevator exit above. Screen 10 builds its two bridge cells only for
                // location 0, which is the value set here.
                if (PositionTrigger(29, 29, 8, 10, mainAction, collision))//front right entrance
                {
                    screenTransition = true;
                    screenTransitionMove = true;
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 10;
                    currentLocation = 0;
                }
            }

            else if (currentScreen == 3) //room 1
            {
                // levelTriggers[2] makes room 1 start in zone 0 on the first call. Later calls
                // keep whatever zone the room has reached, so the zone is not reset while the room
                // is in use.
                if (levelTriggers[2] == 0)
                {
                    levelTriggers[2] = 1;
                    currentZone = 0;
                }

                if (currentZone == 0)
                {
                    // Zone 0 is the entry corridor. Its enemy groups are keyed to camera and
                    // position tests at increasing distance from the door.
                    MovementArea(0, 39, 27, 4, camera, collision);

                    if (enemyTriggers[0] == 0 && CameraTriggerLeft(25, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 23, 23, 2, 1);
                        enemyHandler.SpawnEnemy(29, 28, 21, 6, -1);
                        enemyHandler.SpawnEnemy(29, 31, 21, 6, -1);
                    }
                    if (enemyTriggers[1] == 0 && PositionTrigger(12, 14, 25, 25, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 12, 22, 4, -1);
                        enemyHandler.SpawnEnemy(38, 15, 22, 4, -1);
                    }
                    if (enemyTriggers[2] == 0 && PositionTrigger(7, 9, 23, 24, mainAction, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(6, 7, 21, 4, -1);
                        enemyHandler.SpawnEnemy(6, 9, 21, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 7, 25, 4, -1);
                            enemyHandler.SpawnEnemy(6, 9, 25, 4, -1);
                        }
                    }

                    // No flag guards this test. While in zone 0, the CameraTriggerUp(14) check is
                    // retried every call, and as soon as it holds the room moves on to the zone 1
                    // arena.
                    if (CameraTriggerUp(14, camera, collision))
                        currentZone = 1;

                    // The switch is at x 8, y 22. Its own cell [22,8] takes tile 88 and collision
                    // 0. Six more cells, rows 22–24 by columns 13–14, get the same pair of values,
                    // opening a 3-by-2 block away from the switch. Both sounds play once because
                    // the flag is set in the same step.
                    if (levelTriggers[0] == 0 && PositionTrigger(8, 8, 22, 22, mainAction, collision))
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[22, 8] = 88;
                        collision.currentMapCollision[22, 8] = 0;
                        baseLayer.currentMap[22, 13] = 88;
                        baseLayer.currentMap[22, 14] = 88;
                        baseLayer.currentMap[23, 13] = 88;
                        baseLayer.currentMap[23, 14] = 88;
                        baseLayer.currentMap[24, 13] = 88;
                        baseLayer.currentMap[24, 14] = 88;
                        collision.currentMapCollision[22, 13] = 0;
                        collision.currentMapCollision[22, 14] = 0;
                        collision.currentMapCollision[23, 13] = 0;
                        collision.currentMapCollision[23, 14] = 0;
                        collision.currentMapCollision[24, 13] = 0;
                        collision.currentMapCollision[24, 14] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                }

                if (currentZone == 1)
                {
                    MovementArea(10, 21, 18, 6, camera, collision);

                    //initial spawns
                    if (levelTriggers[3] == 0)
                    {
                        // Zone 1 is a wave arena run by levelTriggers[3]. State 0 spawns the first
                        // six calls. States 1 and 2 each wait for the enemy list to shrink, then
                        // spawn the next group. State 3 waits for an empty list before opening the
                        // way on. RemoveOffScreenEnemy is called with the camera before the first
                        // group is added.
                        levelTriggers[3] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 9, 11, 4, 1);
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 17, 11, 4, 1);
                        enemyHandler.SpawnEnemy(5, 12, 14, 4, -1);
                        enemyHandler.SpawnEnemy(5, 15, 14, 4, -1);
                        enemyHandler.SpawnEnemy(5, 12, 16, 4, -1);
                        enemyHandler.SpawnEnemy(5, 15, 16, 4, -1);
                    }

                    //subsequent spawns so that all enemies die
                    if (levelTriggers[3] == 1 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                    {
                        // The next wave starts once enemyTypeList.Count is at most 1 +
                        // gameDifficulty. At gameDifficulty 0 that means one enemy or none left,
                        // and at 1 it means two or fewer, so a wave need not be fully cleared
                        // first. The stage tests run in order within one call, so a stage whose
                        // count limit is already met starts in the same call as the one before it.
                        levelTriggers[3] = 2;
                        enemyHandler.SpawnEnemy(29, 13, 12, 2, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 14, 17, 6, -1);
                        enemyHandler.SpawnEnemy(23, 9, 13, 2, -1);
                        enemyHandler.SpawnEnemy(23, 9, 17, 2, -1);
                        enemyHandler.SpawnEnemy(23, 18, 13, 6, -1);
                        enemyHandler.SpawnEnemy(23, 18, 17, 6, -1);
                    }
                    
                    //subsequent spawns so that all enemies die
                    if (levelTriggers[3] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                    {
                        // The third wave uses the same count limit. gameDifficulty 1 adds a second
                        // call with first argument 32, at x 13, y 20, below the one at x 13, y 8.
                        levelTriggers[3] = 3;
                        enemyHandler.SpawnEnemy(32, 13, 8, 4, 1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(32, 13, 20, 0, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 4, 14, 2, 1);
                        enemyHandler.SpawnEnemy(9, 22, 15, 6, 1);
                    }

                    // Only this last step needs an empty list. DirectionArrow is then called in
                    // its three-value form and currentZone becomes 2, whose block below runs in
                    // this same call. The arena flag stays at 3, and the zone 1 block is no longer
                    // entered.
                    if (levelTriggers[3] == 3 && enemyHandler.enemyTypeList.Count == 0)
                    {
                        DirectionArrow(0, 6, userInterface);
                        currentZone = 2;
                    }
                }

                if (currentZone == 2)
                {
                    // Zone 2 is the way out to the upper exit. Its enemy group is keyed to
                    // enemyTriggers[3], an index not used by zones 0 and 1 of this room.
                    MovementArea(0, 0, 10, 15, camera, collision);

                    if (enemyTriggers[3] == 0 && CameraTriggerRight(24, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemyHealth(30, 24, 7, 6, -1);
                        enemyHandler.SpawnEnemy(6, 15, 4, 4, -1);
                        enemyHandler.SpawnEnemy(6, 21, 4, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 18, 4, 4, -1);
                            enemyHandler.SpawnEnemy(6, 24, 4, 4, -1);
                        }
                    }

                    // [6,30] is the switch cell itself, at x 30, y 6. Cells [4,28] and [5,28] take
                    // 84 and 86, and [5,28] has its collision cleared. [5,28] is the exact cell of
                    // the exit test at x 28, y 5 below, and [4,28] is the cell above it.
                    if (levelTriggers[1] == 0 && PositionTrigger(30, 30, 6, 6, mainAction, collision))
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[6, 30] = 88;
                        collision.currentMapCollision[6, 30] = 0;
                        baseLayer.currentMap[4, 28] = 84;
                        baseLayer.currentMap[5, 28] = 86;
                        collision.currentMapCollision[5, 28] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    //room exit to floor 3 left tower
                    if (PositionTrigger(28, 28, 5, 5, mainAction, collision))
                    {
                        // screenTransitionMoveDirection is 4 here, where the ground-floor doors
                        // used 0. Screen 5 reads currentLocation 0 and starts in its zone 0.
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 5;
                        currentLocation = 0;
                    }
                }
            }

            else if (currentScreen == 4) //room 2
            {
                // Room 2 starts in zone 0 the same way room 1 does, through its own
                // levelTriggers[2] guard.
                if (levelTriggers[2] == 0)
                {
                    levelTriggers[2] = 1;
                    currentZone = 0;
                }

                if (currentZone == 0)
                {
                    // The three camera tests at 19, 25 and 36 fire one after another as the view
                    // moves right, each spawning its group once. gameDifficulty 1 adds one call to
                    // the second group.
                    MovementArea(0, 0, 31, 1, camera, collision);

                    if (enemyTriggers[0] == 0 && CameraTriggerRight(19, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 14, 26, 2, -1);
                        enemyHandler.SpawnEnemy(32, 21, 28, 6, 1);
                    }
                    if (enemyTriggers[1] == 0 && CameraTriggerRight(25, camera, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(31, 27, 27, 6, 1);
                        enemyHandler.SpawnEnemy(10, 22, 22, 4, 1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(10, 22, 33, 0, 1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerRight(36, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(29, 29, 26, 2, -1);
                        enemyHandler.SpawnEnemy(29, 35, 26, 6, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 31, 25, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 33, 25, 4, -1);
                    }

                    // Reaching x 37–40, y 18–20 switches to zone 1. No flag is used, and zone 0
                    // has no way back once zone 1 holds.
                    if (PositionTrigger(37, 40, 18, 20, mainAction, collision))
                        currentZone = 1;
                }

                if (currentZone == 1)
                {
                    // Zone 1 climbs upward. Its triggers run from CameraTriggerLeft at 28 and 18
                    // to CameraTriggerUp at 10 and 8, so groups come in the order the view
                    // travels.
                    MovementArea(0, 33, 22, 16, camera, collision);

                    if (enemyTriggers[3] == 0 && CameraTriggerLeft(28, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(32, 25, 17, 2, 1);
                        // Two calls share the same position, x 27, y 16, and differ only in their
                        // fourth argument, 3 and 5.
                        enemyHandler.SpawnEnemy(4, 27, 16, 3, -1);
                        enemyHandler.SpawnEnemy(4, 27, 16, 5, -1);
                    }
                    if (enemyTriggers[5] == 0 && CameraTriggerLeft(18, camera, collision))
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(30, 19, 18, 2, -1);
                        enemyHandler.SpawnEnemy(4, 24, 16, 5, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(30, 25, 18, 6, -1);
                    }
                    if (enemyTriggers[6] == 0 && CameraTriggerUp(10, camera, collision))
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(2, 24, 8, 2, 0);
                        enemyHandler.SpawnEnemy(1 + gameDifficulty, 28, 9, 6, 0);
                    }
                    if (enemyTriggers[7] == 0 && CameraTriggerUp(8, camera, collision))
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.SpawnEnemy(1 + gameDifficulty, 22, 6, 2, 0);
                        enemyHandler.SpawnEnemy(32, 27, 5, 5, 1);
                    }

                    // The switch at x 19, y 18 writes its own cell [18,19]. It also opens a 4-by-2
                    // block, rows 14–17 by columns 25–26, giving tile 88 and collision 0 to all
                    // eight cells.
                    if (levelTriggers[0] == 0 && PositionTrigger(19, 19, 18, 18, mainAction, collision))
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[18, 19] = 88;
                        collision.currentMapCollision[18, 19] = 0;
                        baseLayer.currentMap[14, 25] = 88;
                        baseLayer.currentMap[14, 26] = 88;
                        baseLayer.currentMap[15, 25] = 88;
                        baseLayer.currentMap[15, 26] = 88;
                        baseLayer.currentMap[16, 25] = 88;
                        baseLayer.currentMap[16, 26] = 88;
                        baseLayer.currentMap[17, 25] = 88;
                        baseLayer.currentMap[17, 26] = 88;
                        collision.currentMapCollision[14, 25] = 0;
                        collision.currentMapCollision[14, 26] = 0;
                        collision.currentMapCollision[15, 25] = 0;
                        collision.currentMapCollision[15, 26] = 0;
                        collision.currentMapCollision[16, 25] = 0;
                        collision.currentMapCollision[16, 26] = 0;
                        collision.currentMapCollision[17, 25] = 0;
                        collision.currentMapCollision[17, 26] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // The switch at x 30, y 6 opens [4,26] and [5,26], the exit cell at x 26, y 5
                    // and the one above it, with the same values room 1 uses. Unlike room 1, this
                    // switch also spawns the guarding group itself rather than leaving it to a
                    // camera test.
                    if (levelTriggers[1] == 0 && PositionTrigger(30, 30, 6, 6, mainAction, collision))
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[6, 30] = 88;
                        collision.currentMapCollision[6, 30] = 0;
                        baseLayer.currentMap[4, 26] = 84;
                        baseLayer.currentMap[5, 26] = 86;
                        collision.currentMapCollision[5, 26] = 0;
                        enemyHandler.SpawnEnemyHealth(30, 26, 5, 2, -1);
                        enemyHandler.SpawnEnemy(5, 23, 4, 4, -1);
                        enemyHandler.SpawnEnemy(5, 29, 4, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 21, 4, 4, -1);
                            enemyHandler.SpawnEnemy(6, 31, 4, 4, -1);
                        }
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    //room exit to floor 3 left tower
                    if (PositionTrigger(26, 26, 5, 5, mainAction, collision))
                    {
                        // Room 2's exit sends currentLocation 1, so screen 5 starts in its zone 1,
                        // the route that holds treasure 11 and the invisible-wall event.
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 5;
                        currentLocation = 1;
                    }
                }
            }

            else if (currentScreen == 5)
            {
                // levelTriggers[3] copies currentLocation into currentZone on the first call, so
                // rooms 1 and 2 each open into their own zone of screen 5.
                if (levelTriggers[3] == 0)
                {
                    levelTriggers[3] = 1;
                    currentZone = currentLocation;
                }

                if (currentZone == 0)
                {
                    // Zone 0's position tests step down the path from y 8 to y 24. Most spawn two
                    // to four calls, with a few extra under gameDifficulty 1.
                    MovementArea(0, 29, 0, 4, camera, collision);

                    if (enemyTriggers[0] == 0 && PositionTrigger(9, 11, 8, 9, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 7, 5, 2, -1);
                        enemyHandler.SpawnEnemy(30, 13, 5, 6, -1);
                    }
                    if (enemyTriggers[1] == 0 && PositionTrigger(6, 7, 10, 12, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 10, 11, 6, -1);
                        enemyHandler.SpawnEnemy(4, 7, 15, 7, -1);
                    }
                    if (enemyTriggers[2] == 0 && PositionTrigger(10, 12, 16, 17, mainAction, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 7, 15, 2, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(4, 10, 14, 3, -1);
                        enemyHandler.SpawnEnemy(4, 12, 19, 7, -1);
                    }
                    if (enemyTriggers[3] == 0 && PositionTrigger(6, 9, 20, 21, mainAction, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(29, 6, 18, 2, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(4, 9, 23, 7, -1);
                            enemyHandler.SpawnEnemy(4, 9, 23, 1, -1);
                        }
                        enemyHandler.SpawnEnemy(4, 9, 18, 5, -1);
                        enemyHandler.SpawnEnemy(4, 9, 18, 3, -1);
                    }
                    if (enemyTriggers[4] == 0 && PositionTrigger(20, 22, 22, 24, mainAction, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 18, 20, 4, -1);
                        enemyHandler.SpawnEnemyHealth(9 + gameDifficulty, 24, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 20, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 22, 20, 4, -1);
                    }

                    // The switch at x 10, y 6 writes its own cell [6,10]. It also opens the 2-by-2
                    // block at rows 10–11, columns 6–7, setting tile 88 and collision 0.
                    if (levelTriggers[2] == 0 && PositionTrigger(10, 10, 6, 6, mainAction, collision))
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[6, 10] = 88;
                        collision.currentMapCollision[6, 10] = 0;
                        baseLayer.currentMap[10, 6] = 88;
                        baseLayer.currentMap[11, 6] = 88;
                        baseLayer.currentMap[10, 7] = 88;
                        baseLayer.currentMap[11, 7] = 88;
                        collision.currentMapCollision[10, 6] = 0;
                        collision.currentMapCollision[11, 6] = 0;
                        collision.currentMapCollision[10, 7] = 0;
                        collision.currentMapCollision[11, 7] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }


                    //room 1 exit on floor 3 left tower
                    if (PositionTrigger(25, 25, 25, 25, mainAction, collision))
                    {
                        // This exits from zone 0 back to screen 1 at location 0, which places the
                        // closed-door cells at row 48 there. This transition does not set
                        // collision.largeTileHitBox, while the exits into screens 3, 4 and 5 do.
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 1;
                        currentLocation = 0;
                    }
                }

                if (currentZone == 1)
                {
                    // Zone 1 is driven mostly by CameraTriggerDown at 15, 19, 20, 22 and 23. Each
                    // index fires once as the view moves down past its value, in that order.
                    MovementArea(3, 58, 0, 33, camera, collision);

                    if (enemyTriggers[0] == 0 && CameraTriggerRight(49, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(24, 50, 6, 6, 1);
                        enemyHandler.SpawnEnemy(23 + gameDifficulty, 51, 8, 6, 1);
                        enemyHandler.SpawnEnemy(23 + gameDifficulty, 52, 10, 6, 1);
                        enemyHandler.SpawnEnemy(24, 54, 9, 6, 1);
                    }
                    if (enemyTriggers[1] == 0 && CameraTriggerDown(15, camera, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 50, 12, 4, -1);
                        enemyHandler.SpawnEnemy(38, 54, 12, 4, -1);
                        enemyHandler.SpawnEnemy(23 + gameDifficulty, 50, 16, 2, 1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerDown(19, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(24, 48, 20, 2, 1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(24, 53, 20, 6, 1);
                    }
                    if (enemyTriggers[3] == 0 && CameraTriggerDown(20, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                    }
                    if (enemyTriggers[4] == 0 && CameraTriggerDown(22, camera, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(24, 50, 23, 2, 1);
                    }
                    if (enemyTriggers[5] == 0 && CameraTriggerDown(23, camera, collision))
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemyHealth(31 + gameDifficulty, 44, 23, 2, 1);
                    }
                    if (enemyTriggers[6] == 0 && PositionTrigger(40, 42, 23, 24, mainAction, collision))
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(38, 39, 20, 4, -1);
                        enemyHandler.SpawnEnemy(38, 43, 20, 4, -1);
                        enemyHandler.SpawnEnemy(23 + gameDifficulty, 35, 22, 2, 1);
                        enemyHandler.SpawnEnemy(23 + gameDifficulty, 35, 24, 2, 1);
                    }

                    // Treasure 11 uses the same two-path pattern as treasure 14 on screen 1. The
                    // cell [15,41] matches the pickup range x 40–42, y 15–16, and it is
                    // incremented once by whichever path sets the flag.
                    if (mainAction.partAcquired[11] != 0 && levelTriggers[0] == 0)
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[15, 41]++;
                    }
                    if (levelTriggers[0] == 0 && PositionTrigger(40, 42, 15, 16, mainAction, collision))
                    {
                        TreasureGet(11, eventHandler, mainAction, textBox);
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[15, 41]++;
                        Game1.treasureGet.Play();
                        Game1.equip.Play();
                    }

                    //Double Jump
                    if (levelTriggers[1] == 0 && PositionTrigger(41, 41, 19, 21, mainAction, collision))
                    {
                        // Stepping into x 41, y 19–21 turns on invisibleWall, loads a 20-call
                        // countdown and plays the sound. levelTriggers[1] moves to 10 rather than
                        // 1, so its states read 0, then 10 while counting, then 11 when done, and
                        // the entry test cannot match again.
                        invisibleWall = true;
                        invisibleWallTimer = 20;
                        levelTriggers[1] = 10;
                        Game1.templeWarp.Play();
                    }
                    if (levelTriggers[1] == 10)
                    {
                        // The countdown starts in the same call that loads it, because this test
                        // follows directly: 20 becomes 19 at once, and the wall comes down on the
                        // 20th call. At that point invisibleWall is lowered and objectsLayer is
                        // zeroed over rows 12–21 and columns 38–44, 70 cells in all.
                        invisibleWallTimer--;
                        if (invisibleWallTimer == 0)
                        {
                            levelTriggers[1] = 11;
                            invisibleWall = false;
                            for (int j = 12; j < 22; j++)
                            {
                                objectsLayer.currentObjects[j, 38] = 0;
                                objectsLayer.currentObjects[j, 39] = 0;
                                objectsLayer.currentObjects[j, 40] = 0;
                                objectsLayer.currentObjects[j, 41] = 0;
                                objectsLayer.currentObjects[j, 42] = 0;
                                objectsLayer.currentObjects[j, 43] = 0;
                                objectsLayer.currentObjects[j, 44] = 0;
                            }
                        }
                    }

                    // The switch at x 52, y 6 writes its own cell and opens column 52 at rows
                    // 11–13 with tile 88 and collision 0.
                    if (levelTriggers[2] == 0 && PositionTrigger(52, 52, 6, 6, mainAction, collision))
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[6, 52] = 88;
                        collision.currentMapCollision[6, 52] = 0;
                        baseLayer.currentMap[11, 52] = 88;
                        baseLayer.currentMap[12, 52] = 88;
                        baseLayer.currentMap[13, 52] = 88;
                        collision.currentMapCollision[11, 52] = 0;
                        collision.currentMapCollision[12, 52] = 0;
                        collision.currentMapCollision[13, 52] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // Leaving through x 37, y 25 also clears invisibleWall. If the exit is taken
                    // while the countdown is still running, the flag is not carried over to screen
                    // 1. Screen 1 starts at location 1, so its door cells go at row 8.
                    if (PositionTrigger(37, 37, 25, 25, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        invisibleWall = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 1;
                        currentLocation = 1;
                    }
                }
            }

            else if (currentScreen == 6) //lift to floor 4
            {
                // currentLocation comes from the screen 1 elevators: 0 runs the left shaft and 1
                // the right. Each shaft ends at a lift exit to screen 7 with the same location.
                if (currentLocation == 0) //left
                {
                    MovementArea(0, 20, 0, 4, camera, collision);

                    // The left shaft's position tests climb from y 28–30 up to y 14–15, and the
                    // later groups are keyed to CameraTriggerUp at 9 and 7.
                    if (enemyTriggers[0] == 0 && PositionTrigger(11, 13, 28, 30, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 7, 27, 2, -1);
                        enemyHandler.SpawnEnemy(29, 12, 27, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 17, 27, 6, -1);
                    }
                    if (enemyTriggers[1] == 0 && PositionTrigger(6, 18, 21, 22, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 6, 20, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 8, 20, 4, -1);
                        enemyHandler.SpawnEnemy(5, 11, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5, 13, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5, 8, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5, 16, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 16, 20, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 18, 20, 4, -1);
                    }
                    if (enemyTriggers[2] == 0 && PositionTrigger(6, 18, 14, 15, mainAction, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 6, 12, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 8, 12, 4, -1);
                        enemyHandler.SpawnEnemy(37, 11, 12, 4, -1);
                        enemyHandler.SpawnEnemy(37, 13, 12, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 16, 12, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 18, 12, 4, -1);
                    }
                    if (enemyTriggers[3] == 0 && CameraTriggerUp(9, camera, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(31, 6, 7, 2, 1);
                        enemyHandler.SpawnEnemy(31, 17, 7, 6, 1);
                    }
                    if (enemyTriggers[4] == 0 && CameraTriggerUp(7, camera, collision))
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemyHealth(31 + gameDifficulty, 9, 5, 4, 1);
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 14, 5, 4, 1);
                    }

                    // The switch at x 12, y 28 writes its own cell [28,12]. It also opens two
                    // pairs on row 28, columns 9–10 and 14–15, one on each side of column 12, and
                    // leaves columns 11–13 untouched.
                    if (levelTriggers[0] == 0 && PositionTrigger(12, 12, 28, 28, mainAction, collision)) //right gate 1
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[28, 12] = 88;
                        collision.currentMapCollision[28, 12] = 0;
                        baseLayer.currentMap[28, 9] = 88;
                        baseLayer.currentMap[28, 10] = 88;
                        baseLayer.currentMap[28, 14] = 88;
                        baseLayer.currentMap[28, 15] = 88;
                        collision.currentMapCollision[28, 9] = 0;
                        collision.currentMapCollision[28, 10] = 0;
                        collision.currentMapCollision[28, 14] = 0;
                        collision.currentMapCollision[28, 15] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // This switch, at x 7, y 21, opens the same column pairs 9–10 and 14–15, but
                    // on row 21.
                    if (levelTriggers[1] == 0 && PositionTrigger(7, 7, 21, 21, mainAction, collision)) //right gate 2
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[21, 7] = 88;
                        collision.currentMapCollision[21, 7] = 0;
                        baseLayer.currentMap[21, 9] = 88;
                        baseLayer.currentMap[21, 10] = 88;
                        baseLayer.currentMap[21, 14] = 88;
                        baseLayer.currentMap[21, 15] = 88;
                        collision.currentMapCollision[21, 9] = 0;
                        collision.currentMapCollision[21, 10] = 0;
                        collision.currentMapCollision[21, 14] = 0;
                        collision.currentMapCollision[21, 15] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // This switch, at x 17, y 14, opens those column pairs on row 14, the third
                    // such row in this shaft.
                    if (levelTriggers[2] == 0 && PositionTrigger(17, 17, 14, 14, mainAction, collision)) //left gate 1
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[14, 17] = 88;
                        collision.currentMapCollision[14, 17] = 0;
                        baseLayer.currentMap[14, 9] = 88;
                        baseLayer.currentMap[14, 10] = 88;
                        baseLayer.currentMap[14, 14] = 88;
                        baseLayer.currentMap[14, 15] = 88;
                        collision.currentMapCollision[14, 9] = 0;
                        collision.currentMapCollision[14, 10] = 0;
                        collision.currentMapCollision[14, 14] = 0;
                        collision.currentMapCollision[14, 15] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // Left gates 2 and 3 each open only their own switch cell and add one enemy.
                    // Neither opens anything more by itself.
                    if (levelTriggers[3] == 0 && PositionTrigger(17, 17, 6, 6, mainAction, collision)) //left gate 2
                    {
                        levelTriggers[3] = 1;
                        baseLayer.currentMap[6, 17] = 88;
                        collision.currentMapCollision[6, 17] = 0;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 7, 7, 2, -1);
                        Game1.floorSwitch.Play();
                    }
                    if (levelTriggers[4] == 0 && PositionTrigger(7, 7, 6, 6, mainAction, collision)) //left gate 3
                    {
                        levelTriggers[4] = 1;
                        baseLayer.currentMap[6, 7] = 88;
                        collision.currentMapCollision[6, 7] = 0;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 17, 7, 6, -1);
                        Game1.floorSwitch.Play();
                    }
                    // The lift cells [4,12] and [5,12] open only once both gate flags are 1,
                    // whichever order they were hit in, and levelTriggers[5] makes this happen one
                    // time. For example, hitting gate 3 at x 7 first sets index 4 while index 3 is
                    // still 0, so nothing opens. Hitting gate 2 at x 17 later sets index 3, and
                    // this test passes in that same call because it comes after both gate blocks.
                    if (levelTriggers[3] == 1 && levelTriggers[4] == 1 && levelTriggers[5] == 0)
                    {
                        levelTriggers[5] = 1;
                        baseLayer.currentMap[4, 12] = 84;
                        baseLayer.currentMap[5, 12] = 86;
                        collision.currentMapCollision[5, 12] = 0;
                        Game1.doorOpen.Play();
                    }

                    // The lift exit at x 12, y 5 is the cell [5,12] opened just above.
                    // elevatorXAdjust is set to 15 on both shaft exits here and again when screen
                    // 7 sends on to screen 8.
                    if (PositionTrigger(12, 12, 5, 5, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 7;
                        currentLocation = 0;
                        elevatorXAdjust = 15;
                    }
                }
                // The right shaft uses its own layout, but the same flag indexes as the left one.
                // Since only one location runs per call, the shared indexes do not collide.
                if (currentLocation == 1) //right
                {
                    MovementArea(0, 46, 18, 30, camera, collision);

                    if (enemyTriggers[0] == 0 && CameraTriggerUp(14, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 32, 12, 4, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 43, 12, 4, 1);
                    }
                    // The two switches on row 21 each spawn three calls. When both are on, the
                    // combined test below opens the 3-by-3 block at rows 18–20, columns 37–39.
                    if (levelTriggers[0] == 0 && PositionTrigger(34, 34, 21, 21, mainAction, collision)) //left gate 2
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[21, 34] = 88;
                        collision.currentMapCollision[21, 34] = 0;
                        enemyHandler.SpawnEnemy(30, 42, 20, 6, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 33, 19, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 35, 19, 4, -1);
                        Game1.floorSwitch.Play();
                    }
                    if (levelTriggers[1] == 0 && PositionTrigger(42, 42, 21, 21, mainAction, collision)) //right gate 2
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[21, 42] = 88;
                        collision.currentMapCollision[21, 42] = 0;
                        enemyHandler.SpawnEnemy(30, 34, 20, 2, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 41, 19, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 43, 19, 4, -1);
                        Game1.floorSwitch.Play();
                    }
                    // This test comes after both switch blocks, so the block opens in the same
                    // call as the second switch. levelTriggers[2] keeps the nine tile and nine
                    // collision writes to one time.
                    if (levelTriggers[0] == 1 && levelTriggers[1] == 1 && levelTriggers[2] == 0)
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[18, 37] = 88;
                        baseLayer.currentMap[19, 37] = 88;
                        baseLayer.currentMap[20, 37] = 88;
                        baseLayer.currentMap[18, 38] = 88;
                        baseLayer.currentMap[19, 38] = 88;
                        baseLayer.currentMap[20, 38] = 88;
                        baseLayer.currentMap[18, 39] = 88;
                        baseLayer.currentMap[19, 39] = 88;
                        baseLayer.currentMap[20, 39] = 88;
                        collision.currentMapCollision[18, 37] = 0;
                        collision.currentMapCollision[19, 37] = 0;
                        collision.currentMapCollision[20, 37] = 0;
                        collision.currentMapCollision[18, 38] = 0;
                        collision.currentMapCollision[19, 38] = 0;
                        collision.currentMapCollision[20, 38] = 0;
                        collision.currentMapCollision[18, 39] = 0;
                        collision.currentMapCollision[19, 39] = 0;
                        collision.currentMapCollision[20, 39] = 0;
                        Game1.doorOpen.Play();
                    }

                    // The switch at x 36, y 13 opens column 43 at rows 10–13 and spawns one call
                    // at x 43. That is the mirror of the x 40 switch below, which opens column 33.
                    if (levelTriggers[3] == 0 && PositionTrigger(36, 36, 13, 13, mainAction, collision)) //right gate 1
                    {
                        levelTriggers[3] = 1;
                        baseLayer.currentMap[13, 36] = 88;
                        collision.currentMapCollision[13, 36] = 0;
                        baseLayer.currentMap[10, 43] = 88;
                        baseLayer.currentMap[11, 43] = 88;
                        baseLayer.currentMap[12, 43] = 88;
                        baseLayer.currentMap[13, 43] = 88;
                        collision.currentMapCollision[10, 43] = 0;
                        collision.currentMapCollision[11, 43] = 0;
                        collision.currentMapCollision[12, 43] = 0;
                        collision.currentMapCollision[13, 43] = 0;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 43, 13, 6, -1);
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // The switch at x 38, y 13 rewrites the band just below the switch row: row 14
                    // columns 35–41 take 166, rows 15–16 take 69, and all 21 cells get collision
                    // value 5. Two calls are spawned on that band, at x 36 and x 40.
                    if (levelTriggers[4] == 0 && PositionTrigger(38, 38, 13, 13, mainAction, collision)) //right gate 2
                    {
                        levelTriggers[4] = 1;
                        baseLayer.currentMap[13, 38] = 88;
                        collision.currentMapCollision[13, 38] = 0;
                        baseLayer.currentMap[14, 35] = 166;
                        baseLayer.currentMap[14, 36] = 166;
                        baseLayer.currentMap[14, 37] = 166;
                        baseLayer.currentMap[14, 38] = 166;
                        baseLayer.currentMap[14, 39] = 166;
                        baseLayer.currentMap[14, 40] = 166;
                        baseLayer.currentMap[14, 41] = 166;
                        baseLayer.currentMap[15, 35] = 69;
                        baseLayer.currentMap[15, 36] = 69;
                        baseLayer.currentMap[15, 37] = 69;
                        baseLayer.currentMap[15, 38] = 69;
                        baseLayer.currentMap[15, 39] = 69;
                        baseLayer.currentMap[15, 40] = 69;
                        baseLayer.currentMap[15, 41] = 69;
                        baseLayer.currentMap[16, 35] = 69;
                        baseLayer.currentMap[16, 36] = 69;
                        baseLayer.currentMap[16, 37] = 69;
                        baseLayer.currentMap[16, 38] = 69;
                        baseLayer.currentMap[16, 39] = 69;
                        baseLayer.currentMap[16, 40] = 69;
                        baseLayer.currentMap[16, 41] = 69;
                        collision.currentMapCollision[14, 35] = 5;
                        collision.currentMapCollision[14, 36] = 5;
                        collision.currentMapCollision[14, 37] = 5;
                        collision.currentMapCollision[14, 38] = 5;
                        collision.currentMapCollision[14, 39] = 5;
                        collision.currentMapCollision[14, 40] = 5;
                        collision.currentMapCollision[14, 41] = 5;
                        collision.currentMapCollision[15, 35] = 5;
                        collision.currentMapCollision[15, 36] = 5;
                        collision.currentMapCollision[15, 37] = 5;
                        collision.currentMapCollision[15, 38] = 5;
                        collision.currentMapCollision[15, 39] = 5;
                        collision.currentMapCollision[15, 40] = 5;
                        collision.currentMapCollision[15, 41] = 5;
                        collision.currentMapCollision[16, 35] = 5;
                        collision.currentMapCollision[16, 36] = 5;
                        collision.currentMapCollision[16, 37] = 5;
                        collision.currentMapCollision[16, 38] = 5;
                        collision.currentMapCollision[16, 39] = 5;
                        collision.currentMapCollision[16, 40] = 5;
                        collision.currentMapCollision[16, 41] = 5;
                        enemyHandler.SpawnEnemyHealth(29, 36, 15, 2, -1);
                        enemyHandler.SpawnEnemy(29, 40, 15, 6, -1);
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // The switch at x 40, y 13 opens column 33 at rows 10–13 and spawns one call
                    // at x 33. With the x 36 switch, both outer columns of the 33–43 span are
                    // covered.
                    if (levelTriggers[5] == 0 && PositionTrigger(40, 40, 13, 13, mainAction, collision)) //right gate 3
                    {
                        levelTriggers[5] = 1;
                        baseLayer.currentMap[13, 40] = 88;
                        collision.currentMapCollision[13, 40] = 0;

                        baseLayer.currentMap[10, 33] = 88;
                        baseLayer.currentMap[11, 33] = 88;
                        baseLayer.currentMap[12, 33] = 88;
                        baseLayer.currentMap[13, 33] = 88;
                        collision.currentMapCollision[10, 33] = 0;
                        collision.currentMapCollision[11, 33] = 0;
                        collision.currentMapCollision[12, 33] = 0;
                        collision.currentMapCollision[13, 33] = 0;

                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 33, 13, 2, -1);
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // The lift exit at x 38, y 5 sends location 1 on to screen 7, so the
                    // right-hand bridge puzzle runs there.
                    if (PositionTrigger(38, 38, 5, 5, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 7;
                        currentLocation = 1;
                        elevatorXAdjust = 15;
                    }
                }
            }

            else if (currentScreen == 7) //floor 4 cerberus
            {
                // Screen 7 uses MovementArea(1, 1, 1, 1), the same values as screen 0's raft
                // phase. The same call covers both locations.
                MovementArea(1, 1, 1, 1, camera, collision);

                //ALL LEFT FLOOR 4
                if (currentLocation == 0)
                {
                    //BRIDGE PUZZLE
                    if (levelTriggers[0] == 0 && PositionTrigger(13, 13, 18, 18, mainAction, collision)) //left gate 2
                    {
                        // PositionTrigger0 and PositionTrigger1 are tested separately, and each
                        // pairs with index 0 or 1 of the cerberus arrays. If the 0 test is on the
                        // switch, the 1 test is outside the box x 11–15, y 17–19, and
                        // cerberusHealth[1] is above 0, then entry 1 gets hurtCerberusTime 90 and
                        // is moved onto entry 0's coordinates. The next block is the mirror with 0
                        // and 1 exchanged. If both are inside the box, or an entry's health is 0,
                        // nothing is moved.
                        if (PositionTrigger0(13, 13, 18, 18, mainAction, collision) && !(PositionTrigger1(11, 15, 17, 19, mainAction, collision)) && mainAction.cerberusHealth[1] > 0)
                        {
                            mainAction.hurtCerberusTime[1] = 90;
                            mainAction.cerberusPositionX[1] = mainAction.cerberusPositionX[0];
                            mainAction.cerberusPositionY[1] = mainAction.cerberusPositionY[0];
                        }
                        if (PositionTrigger1(13, 13, 18, 18, mainAction, collision) && !(PositionTrigger0(11, 15, 17, 19, mainAction, collision)) && mainAction.cerberusHealth[0] > 0)
                        {
                            mainAction.hurtCerberusTime[0] = 90;
                            mainAction.cerberusPositionX[0] = mainAction.cerberusPositionX[1];
                            mainAction.cerberusPositionY[0] = mainAction.cerberusPositionY[1];
                        }

                        // elevActivate is raised and eventTimer zeroed for the timed sequence that
                        // follows. Screen 8 lowers elevActivate again when its entrance is built.
                        elevActivate = 1;
                        eventTimer = 0;
                        levelTriggers[0] = 1;
                        //remove gate
                        objectsLayer.currentObjects[20, 6] = 0;
                        // Fifteen objectsLayer cells are cleared, one for each column from 6 to
                        // 20.
                        objectsLayer.currentObjects[20, 7] = 0;
                        objectsLayer.currentObjects[20, 8] = 0;
                        objectsLayer.currentObjects[20, 9] = 0;
                        objectsLayer.currentObjects[20, 10] = 0;
                        objectsLayer.currentObjects[20, 11] = 0;
                        objectsLayer.currentObjects[20, 12] = 0;
                        objectsLayer.currentObjects[21, 13] = 0;
                        objectsLayer.currentObjects[20, 14] = 0;
                        objectsLayer.currentObjects[20, 15] = 0;
                        objectsLayer.currentObjects[20, 16] = 0;
                        objectsLayer.currentObjects[20, 17] = 0;
                        objectsLayer.currentObjects[20, 18] = 0;
                        objectsLayer.currentObjects[20, 19] = 0;
                        objectsLayer.currentObjects[20, 20] = 0;
                        //small bridge
                        baseLayer.currentMap[17, 11] = 69;
                        // The bridge covers rows 17–19 and columns 11–15 with base tile 69. The
                        // objectsLayer cells over rows 17–20 get a set of edge and fill values.
                        baseLayer.currentMap[17, 12] = 69;
                        baseLayer.currentMap[17, 13] = 69;
                        baseLayer.currentMap[17, 14] = 69;
                        baseLayer.currentMap[17, 15] = 69;
                        baseLayer.currentMap[18, 11] = 69;
                        baseLayer.currentMap[18, 12] = 69;
                        baseLayer.currentMap[18, 13] = 69;
                        baseLayer.currentMap[18, 14] = 69;
                        baseLayer.currentMap[18, 15] = 69;
                        baseLayer.currentMap[19, 11] = 69;
                        baseLayer.currentMap[19, 12] = 69;
                        baseLayer.currentMap[19, 13] = 69;
                        baseLayer.currentMap[19, 14] = 69;
                        baseLayer.currentMap[19, 15] = 69;
                        objectsLayer.currentObjects[17, 11] = 46;
                        objectsLayer.currentObjects[17, 12] = 21;
                        objectsLayer.currentObjects[17, 13] = 21;
                        objectsLayer.currentObjects[17, 14] = 21;
                        objectsLayer.currentObjects[17, 15] = 47;
                        objectsLayer.currentObjects[18, 11] = 21;
                        objectsLayer.currentObjects[18, 12] = 21;
                        objectsLayer.currentObjects[18, 13] = 21;
                        objectsLayer.currentObjects[18, 14] = 21;
                        objectsLayer.currentObjects[18, 15] = 40;
                        objectsLayer.currentObjects[19, 11] = 21;
                        objectsLayer.currentObjects[19, 12] = 21;
                        objectsLayer.currentObjects[19, 13] = 21;
                        objectsLayer.currentObjects[19, 14] = 21;
                        objectsLayer.currentObjects[19, 15] = 40;
                        objectsLayer.currentObjects[20, 11] = 41;
                        objectsLayer.currentObjects[20, 12] = 41;
                        objectsLayer.currentObjects[20, 13] = 41;
                        objectsLayer.currentObjects[20, 14] = 41;
                        objectsLayer.currentObjects[20, 15] = 42;
                        //collision
                        collision.currentMapCollision[17, 10] = 2;
                        // Collision value 2 is written on a U-shaped border: column 10 over rows
                        // 17–20, row 20 over columns 11–16, and column 16 over rows 17–19. The
                        // cells inside the border are not written here.
                        collision.currentMapCollision[18, 10] = 2;
                        collision.currentMapCollision[19, 10] = 2;
                        collision.currentMapCollision[20, 10] = 2;
                        collision.currentMapCollision[20, 11] = 2;
                        collision.currentMapCollision[20, 12] = 2;
                        collision.currentMapCollision[20, 13] = 2;
                        collision.currentMapCollision[20, 14] = 2;
                        collision.currentMapCollision[20, 15] = 2;
                        collision.currentMapCollision[20, 16] = 2;
                        collision.currentMapCollision[19, 16] = 2;
                        collision.currentMapCollision[18, 16] = 2;
                        collision.currentMapCollision[17, 16] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // State 1 waits for eventTimer to reach 200 before the spawn schedule starts.
                    // The state 2 block follows directly, so it also runs in the call that reaches
                    // 200 and moves eventTimer on to 201.
                    if (levelTriggers[0] == 1)
                    {
                        eventTimer++;
                        if (eventTimer == 200)
                        {
                            levelTriggers[0] = 2;
                        }
                    }
                    if (levelTriggers[0] == 2)
                    {
                        eventTimer++;

                        // The first round spawns one call at each of 210, 270, 330 and 390, sixty
                        // calls apart. Only at 390 does enemyTriggers[0] move to 1, so all four
                        // calls share the state 0 guard.
                        if (eventTimer == 210 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(4, 9, 13, 3, 1);
                        if (eventTimer == 270 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(4, 17, 23, 7, 1);
                        if (eventTimer == 330 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(3 + gameDifficulty, 17, 13, 5, 1);
                        if (eventTimer == 390 && enemyTriggers[0] == 0)
                        {
                            enemyHandler.SpawnEnemy(3 + gameDifficulty, 9, 23, 1, 1);
                            enemyTriggers[0] = 1;
                        }

                        // From here, each stage waits until enemyTypeList.Count is at most 1 +
                        // gameDifficulty. Then it spawns the next group and advances
                        // enemyTriggers[0] by one.
                        if (enemyTriggers[0] == 1 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                        {
                            enemyTriggers[0] = 2;
                            enemyHandler.SpawnEnemy(12, 17, 13, 5, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 13, 4, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 17, 23, 4, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 23, 4, 1);
                        }

                        if (enemyTriggers[0] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                        {
                            enemyTriggers[0] = 3;
                            enemyHandler.SpawnEnemy(23, 11, 17, 2, -1);
                            enemyHandler.SpawnEnemy(23, 11, 19, 2, -1);
                            enemyHandler.SpawnEnemy(23, 15, 17, 6, -1);
                            enemyHandler.SpawnEnemy(23, 15, 19, 6, -1);
                        }

                        // Stage 3 spawns nothing. It rewinds eventTimer to 200 and moves to 4, so
                        // the 210–390 schedule below replays with a different set of calls.
                        // eventTimer is set to 200 after this call's increment, so the 210 test
                        // cannot fire until ten calls later.
                        if (enemyTriggers[0] == 3 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                        {
                            enemyTriggers[0] = 4;
                            eventTimer = 200;
                        }

                        //reverse split when only one player
                        if (eventTimer == 210 && enemyTriggers[0] == 4)
                            enemyHandler.SpawnEnemy(3 + gameDifficulty, 9, 13, 3, 1);
                        // With gameDifficulty 1, the 270 step adds a call with first argument 12
                        // at x 9, y 23 before its usual call.
                        if (eventTimer == 270 && enemyTriggers[0] == 4)
                        {
                            if (gameDifficulty == 1)
                                enemyHandler.SpawnEnemy(12, 9, 23, 1, 1);
                            enemyHandler.SpawnEnemy(3 + gameDifficulty, 17, 23, 7, 1);
                        }
                        if (eventTimer == 330 && enemyTriggers[0] == 4)
                            enemyHandler.SpawnEnemy(4, 17, 13, 5, 1);
                        if (eventTimer == 390 && enemyTriggers[0] == 4)
                        {
                            enemyHandler.SpawnEnemyHealth(4, 9, 23, 1, 1);
                            enemyTriggers[0] = 5;
                        }

                        // Stage 5 needs an empty enemy list. Then eventTimer is rewound to 200
                        // again, and stage 6 waits until it reaches 300, that is 100 more calls,
                        // before setting levelTriggers[0] to 3.
                        if (enemyTriggers[0] == 5 && enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 200;
                            enemyTriggers[0] = 6;
                        }

                        //return left elevator to start phase 2
                        if (enemyTriggers[0] == 6 && eventTimer >= 300)
                            levelTriggers[0] = 3;
                    }
                    // currentScreen becomes 8 here, so the next call takes the screen 8 branch.
                    // This block therefore runs once even though levelTriggers[0] stays at 3.
                    // eventTimer is set to 64 for the countdown screen 8 runs on arrival.
                    // Array.Clear sets every cell of baseLayer.currentMap to 0, because the length
                    // passed is the total element count of the two-dimensional array.
                    if (levelTriggers[0] == 3) //phase 2
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 8;
                        currentLocation = 0;
                        eventTimer = 64;
                        elevatorXAdjust = 15;
                        Array.Clear(baseLayer.currentMap, 0, baseLayer.currentMap.Length);
                    }
                }

                //ALL RIGHT FLOOR 4
                if (currentLocation == 1)
                {
                    //BRIDGE PUZZLE
                    if (levelTriggers[0] == 0 && PositionTrigger(35, 35, 18, 18, mainAction, collision)) //right gate 2
                    {
                        // This mirrors the left puzzle, with the switch at x 35, y 18 and a wider
                        // box x 32–38, y 17–19 for the test that keeps an entry from being moved.
                        if (PositionTrigger0(35, 35, 18, 18, mainAction, collision) && !(PositionTrigger1(32, 38, 17, 19, mainAction, collision)) && mainAction.cerberusHealth[1] > 0)
                        {
                            mainAction.hurtCerberusTime[1] = 90;
                            mainAction.cerberusPositionX[1] = mainAction.cerberusPositionX[0];
                            mainAction.cerberusPositionY[1] = mainAction.cerberusPositionY[0];
                        }
                        if (PositionTrigger1(35, 35, 18, 18, mainAction, collision) && !(PositionTrigger0(32, 38, 17, 19, mainAction, collision)) && mainAction.cerberusHealth[0] > 0)
                        {
                            mainAction.hurtCerberusTime[0] = 90;
                            mainAction.cerberusPositionX[0] = mainAction.cerberusPositionX[1];
                            mainAction.cerberusPositionY[0] = mainAction.cerberusPositionY[1];
                        }

                        // The same timer start as on the left: elevActivate is raised and
                        // eventTimer zeroed for the timed sequence below.
                        elevActivate = 1;
                        eventTimer = 0;
                        levelTriggers[0] = 1;
                        //remove gate
                        objectsLayer.currentObjects[20, 28] = 0;
                        // Fifteen objectsLayer cells are cleared, one for each column from 28 to
                        // 42, seven columns further along than on the left side.
                        objectsLayer.currentObjects[20, 29] = 0;
                        objectsLayer.currentObjects[20, 30] = 0;
                        objectsLayer.currentObjects[20, 31] = 0;
                        objectsLayer.currentObjects[20, 32] = 0;
                        objectsLayer.currentObjects[20, 33] = 0;
                        objectsLayer.currentObjects[20, 34] = 0;
                        objectsLayer.currentObjects[21, 35] = 0;
                        objectsLayer.currentObjects[20, 36] = 0;
                        objectsLayer.currentObjects[20, 37] = 0;
                        objectsLayer.currentObjects[20, 38] = 0;
                        objectsLayer.currentObjects[20, 39] = 0;
                        objectsLayer.currentObjects[20, 40] = 0;
                        objectsLayer.currentObjects[20, 41] = 0;
                        objectsLayer.currentObjects[20, 42] = 0;
                        //small bridge
                        baseLayer.currentMap[17, 32] = 69;
                        // This bridge is seven columns wide, 32–38, against five on the left. Base
                        // tile 69 and the objectsLayer values cover rows 17–20 in the same way.
                        baseLayer.currentMap[17, 33] = 69;
                        baseLayer.currentMap[17, 34] = 69;
                        baseLayer.currentMap[17, 35] = 69;
                        baseLayer.currentMap[17, 36] = 69;
                        baseLayer.currentMap[17, 37] = 69;
                        baseLayer.currentMap[17, 38] = 69;
                        baseLayer.currentMap[18, 32] = 69;
                        baseLayer.currentMap[18, 33] = 69;
                        baseLayer.currentMap[18, 34] = 69;
                        baseLayer.currentMap[18, 35] = 69;
                        baseLayer.currentMap[18, 36] = 69;
                        baseLayer.currentMap[18, 37] = 69;
                        baseLayer.currentMap[18, 38] = 69;
                        baseLayer.currentMap[19, 32] = 69;
                        baseLayer.currentMap[19, 33] = 69;
                        baseLayer.currentMap[19, 34] = 69;
                        baseLayer.currentMap[19, 35] = 69;
                        baseLayer.currentMap[19, 36] = 69;
                        baseLayer.currentMap[19, 37] = 69;
                        baseLayer.currentMap[19, 38] = 69;
                        objectsLayer.currentObjects[17, 32] = 21;
                        objectsLayer.currentObjects[17, 33] = 46;
                        objectsLayer.currentObjects[17, 34] = 21;
                        objectsLayer.currentObjects[17, 35] = 21;
                        objectsLayer.currentObjects[17, 36] = 21;
                        objectsLayer.currentObjects[17, 37] = 46;
                        objectsLayer.currentObjects[17, 38] = 40;
                        objectsLayer.currentObjects[18, 32] = 21;
                        objectsLayer.currentObjects[18, 33] = 21;
                        objectsLayer.currentObjects[18, 34] = 21;
                        objectsLayer.currentObjects[18, 35] = 21;
                        objectsLayer.currentObjects[18, 36] = 21;
                        objectsLayer.currentObjects[18, 37] = 21;
                        objectsLayer.currentObjects[18, 38] = 40;
                        objectsLayer.currentObjects[19, 32] = 21;
                        objectsLayer.currentObjects[19, 33] = 21;
                        objectsLayer.currentObjects[19, 34] = 21;
                        objectsLayer.currentObjects[19, 35] = 21;
                        objectsLayer.currentObjects[19, 36] = 21;
                        objectsLayer.currentObjects[19, 37] = 21;
                        objectsLayer.currentObjects[19, 38] = 40;
                        objectsLayer.currentObjects[20, 32] = 41;
                        objectsLayer.currentObjects[20, 33] = 41;
                        objectsLayer.currentObjects[20, 34] = 41;
                        objectsLayer.currentObjects[20, 35] = 41;
                        objectsLayer.currentObjects[20, 36] = 41;
                        objectsLayer.currentObjects[20, 37] = 41;
                        objectsLayer.currentObjects[20, 38] = 42;
                        //collision
                        collision.currentMapCollision[17, 31] = 2;
                        // The U-shaped border of collision value 2 runs down column 31 over rows
                        // 17–20, along row 20 over columns 32–39, and back up column 39 over rows
                        // 17–19.
                        collision.currentMapCollision[18, 31] = 2;
                        collision.currentMapCollision[19, 31] = 2;
                        collision.currentMapCollision[20, 31] = 2;
                        collision.currentMapCollision[20, 32] = 2;
                        collision.currentMapCollision[20, 33] = 2;
                        collision.currentMapCollision[20, 34] = 2;
                        collision.currentMapCollision[20, 35] = 2;
                        collision.currentMapCollision[20, 36] = 2;
                        collision.currentMapCollision[20, 37] = 2;
                        collision.currentMapCollision[20, 38] = 2;
                        collision.currentMapCollision[20, 39] = 2;
                        collision.currentMapCollision[19, 39] = 2;
                        collision.currentMapCollision[18, 39] = 2;
                        collision.currentMapCollision[17, 39] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    if (levelTriggers[0] == 1)
                    {
                        eventTimer++;
                        if (eventTimer == 200)//make sure elevator has closed before ticking further
                        {
                            levelTriggers[0] = 2;
                        }
                    }
                    if (levelTriggers[0] == 2)
                    {
                        eventTimer++;

                        // The right side keeps the left's timings of 210, 270, 330 and 390. Its
                        // first argument is 9 + gameDifficulty throughout, rather than the left's
                        // mix of 4 and 3 + gameDifficulty.
                        if (eventTimer == 210 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 30, 13, 3, 1);
                        if (eventTimer == 270 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 40, 23, 7, 1);
                        if (eventTimer == 330 && enemyTriggers[0] == 0)
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 40, 13, 5, 1);
                        if (eventTimer == 390 && enemyTriggers[0] == 0)
                        {
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 30, 23, 1, 1);
                            enemyTriggers[0] = 1;
                        }
                        
                        if (enemyTriggers[0] == 1 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty) //second group
                        {
                            enemyTriggers[0] = 2;
                            enemyHandler.SpawnEnemy(23, 32, 17, 2, -1);
                            enemyHandler.SpawnEnemy(23, 32, 19, 2, -1);
                            enemyHandler.SpawnEnemy(23, 38, 17, 6, -1);
                            enemyHandler.SpawnEnemy(23, 38, 19, 6, -1);
                        }

                        if (enemyTriggers[0] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty) //confrontation
                        {
                            enemyTriggers[0] = 3;
                            enemyHandler.SpawnEnemy(12, 40, 13, 5, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 30, 13, 4, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 40, 23, 4, 1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 30, 23, 4, 1);
                        }

                        if (enemyTriggers[0] == 3 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty) //reset for final group
                        {
                            enemyTriggers[0] = 4;
                            eventTimer = 200;
                        }

                        //reverse split when only one player
                        if (eventTimer == 210 && enemyTriggers[0] == 4)
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 30, 13, 3, 1);
                        // As on the left, gameDifficulty 1 adds a call with first argument 12 at
                        // the 270 step. This one is at x 30, y 23.
                        if (eventTimer == 270 && enemyTriggers[0] == 4)
                        {
                            if (gameDifficulty == 1)
                                enemyHandler.SpawnEnemy(12, 30, 23, 1, 1);
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 40, 23, 7, 1);
                        }
                        if (eventTimer == 330 && enemyTriggers[0] == 4)
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 40, 13, 5, 1);
                        if (eventTimer == 390 && enemyTriggers[0] == 4)
                        {
                            enemyHandler.SpawnEnemyHealth(9 + gameDifficulty, 30, 23, 1, 1);
                            enemyTriggers[0] = 5;
                        }

                        // This is the same ending as on the left: an empty list rewinds eventTimer
                        // to 200, and 100 calls later levelTriggers[0] becomes 3.
                        if (enemyTriggers[0] == 5 && enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 200;
                            enemyTriggers[0] = 6;
                        }

                        if (enemyTriggers[0] == 6 && eventTimer >= 300)
                            levelTriggers[0] = 3;
                    }
                    // This block is the same as the left-side one except for currentLocation 1,
                    // which makes screen 8 run its right half.
                    if (levelTriggers[0] == 3)
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 8;
                        currentLocation = 1;
                        eventTimer = 64;
                        elevatorXAdjust = 15;
                        Array.Clear(baseLayer.currentMap, 0, baseLayer.currentMap.Length);
                    }
                }
            }

            else if (currentScreen == 8) //cerberus battlegrounds
            {
                // The left half of screen 8. eventTimer arrives holding 64 from screen 7, and the
                // entrance countdown below uses it.
                if (currentLocation == 0) //left
                {
                    MovementArea(14, 18, 0, 4, camera, collision);

                    // These camera tests fire as the view moves down past 16 and 27.
                    // gameDifficulty 1 adds one call to the second group.
                    if (enemyTriggers[0] == 0 && CameraTriggerDown(16, camera, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 11, 19, 0, 1);
                        enemyHandler.SpawnEnemy(32, 7, 19, 0, 1);
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 14, 19, 0, 1);
                    }
                    if (enemyTriggers[1] == 0 && CameraTriggerDown(27, camera, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(32, 7, 29, 0, 1);
                        enemyHandler.SpawnEnemyHealth(32, 14, 29, 0, 1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(30, 11, 22, 2, -1);
                    }

                    //CERBERUS
                    if (levelTriggers[0] == 0)
                    {
                        // cutscene is raised on every call while levelTriggers[0] is 0. The count
                        // drops by one only after the zero test, so starting from 64 it reads 0 at
                        // the test on the 65th call. That call lowers cutscene, clears
                        // elevActivate (raised on screen 7) and builds the entrance.
                        cutscene = true;
                        if (eventTimer == 0)
                        {
                            cutscene = false;
                            levelTriggers[0] = 1;
                            elevActivate = 0;
                            //entrance
                            baseLayer.currentMap[7, 9] = 160;
                            // The entrance fills rows 7–9 and columns 9–13 with a fixed set of
                            // base tiles. The same 15 cells then get objectsLayer value 1.
                            baseLayer.currentMap[7, 10] = 88;
                            baseLayer.currentMap[7, 11] = 88;
                            baseLayer.currentMap[7, 12] = 88;
                            baseLayer.currentMap[7, 13] = 161;
                            baseLayer.currentMap[8, 9] = 88;
                            baseLayer.currentMap[8, 10] = 88;
                            baseLayer.currentMap[8, 11] = 88;
                            baseLayer.currentMap[8, 12] = 88;
                            baseLayer.currentMap[8, 13] = 154;
                            baseLayer.currentMap[9, 9] = 153;
                            baseLayer.currentMap[9, 10] = 153;
                            baseLayer.currentMap[9, 11] = 153;
                            baseLayer.currentMap[9, 12] = 153;
                            baseLayer.currentMap[9, 13] = 89;
                            //entrance walls
                            objectsLayer.currentObjects[7, 9] = 1;
                            objectsLayer.currentObjects[7, 10] = 1;
                            objectsLayer.currentObjects[7, 11] = 1;
                            objectsLayer.currentObjects[7, 12] = 1;
                            objectsLayer.currentObjects[7, 13] = 1;
                            objectsLayer.currentObjects[8, 9] = 1;
                            objectsLayer.currentObjects[8, 10] = 1;
                            objectsLayer.currentObjects[8, 11] = 1;
                            objectsLayer.currentObjects[8, 12] = 1;
                            objectsLayer.currentObjects[8, 13] = 1;
                            objectsLayer.currentObjects[9, 9] = 1;
                            objectsLayer.currentObjects[9, 10] = 1;
                            objectsLayer.currentObjects[9, 11] = 1;
                            objectsLayer.currentObjects[9, 12] = 1;
                            objectsLayer.currentObjects[9, 13] = 1;
                            Game1.doorOpen.Play();
                        }
                        // The decrement is skipped at 0, so eventTimer stays at 0 after the
                        // entrance is built. From then on the whole block is skipped because the
                        // flag is 1.
                        if (eventTimer > 0)
                            eventTimer--;
                    }

                    // The switch at x 11, y 16 writes its own cell [16,11] and opens the 3-by-3
                    // block at rows 21–23, columns 10–12. It also spawns two calls, at x 6 and x
                    // 16.
                    if (levelTriggers[2] == 0 && PositionTrigger(11, 11, 16, 16, mainAction, collision))
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[16, 11] = 88;
                        collision.currentMapCollision[16, 11] = 0;
                        baseLayer.currentMap[21, 10] = 88;
                        baseLayer.currentMap[22, 10] = 88;
                        baseLayer.currentMap[23, 10] = 88;
                        baseLayer.currentMap[21, 11] = 88;
                        baseLayer.currentMap[22, 11] = 88;
                        baseLayer.currentMap[23, 11] = 88;
                        baseLayer.currentMap[21, 12] = 88;
                        baseLayer.currentMap[22, 12] = 88;
                        baseLayer.currentMap[23, 12] = 88;
                        collision.currentMapCollision[21, 10] = 0;
                        collision.currentMapCollision[22, 10] = 0;
                        collision.currentMapCollision[23, 10] = 0;
                        collision.currentMapCollision[21, 11] = 0;
                        collision.currentMapCollision[22, 11] = 0;
                        collision.currentMapCollision[23, 11] = 0;
                        collision.currentMapCollision[21, 12] = 0;
                        collision.currentMapCollision[22, 12] = 0;
                        collision.currentMapCollision[23, 12] = 0;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 6, 18, 2, -1);
                        enemyHandler.SpawnEnemy(30, 16, 18, 6, -1);
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    //top entrance to sacred grove
                    if (PositionTrigger(11, 11, 32, 32, mainAction, collision))
                    {
                        // The exit at x 11, y 32 leads to screen 2 at location 0. There, the door
                        // cells are written at row 47 and row 48 of column 43, and currentZone
                        // starts at 0.
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 2;
                        currentLocation = 0;
                    }
                }

                // On the right half the entrance countdown runs before MovementArea, while on the
                // left it runs after. Otherwise the countdown is the same 65-call wait from
                // eventTimer 64.
                if (currentLocation == 1) //right
                {
                    if (levelTriggers[0] == 0)
                    {
                        cutscene = true;
                        if (eventTimer == 0)
                        {
                            cutscene = false;
                            levelTriggers[0] = 1;
                            elevActivate = 0;
                            //entrance
                            baseLayer.currentMap[7, 26] = 88;
                            // This entrance spans rows 7–9 and columns 26–32, 21 cells. Each one
                            // gets a base tile and objectsLayer value 1.
                            baseLayer.currentMap[7, 27] = 160;
                            baseLayer.currentMap[7, 28] = 88;
                            baseLayer.currentMap[7, 29] = 88;
                            baseLayer.currentMap[7, 30] = 88;
                            baseLayer.currentMap[7, 31] = 160;
                            baseLayer.currentMap[7, 32] = 154;
                            baseLayer.currentMap[8, 26] = 88;
                            baseLayer.currentMap[8, 27] = 88;
                            baseLayer.currentMap[8, 28] = 88;
                            baseLayer.currentMap[8, 29] = 88;
                            baseLayer.currentMap[8, 30] = 88;
                            baseLayer.currentMap[8, 31] = 88;
                            baseLayer.currentMap[8, 32] = 154;
                            baseLayer.currentMap[9, 26] = 153;
                            baseLayer.currentMap[9, 27] = 153;
                            baseLayer.currentMap[9, 28] = 153;
                            baseLayer.currentMap[9, 29] = 153;
                            baseLayer.currentMap[9, 30] = 153;
                            baseLayer.currentMap[9, 31] = 153;
                            baseLayer.currentMap[9, 32] = 89;
                            objectsLayer.currentObjects[7, 26] = 1;
                            objectsLayer.currentObjects[7, 27] = 1;
                            objectsLayer.currentObjects[7, 28] = 1;
                            objectsLayer.currentObjects[7, 29] = 1;
                            objectsLayer.currentObjects[7, 30] = 1;
                            objectsLayer.currentObjects[7, 31] = 1;
                            objectsLayer.currentObjects[7, 32] = 1;
                            objectsLayer.currentObjects[8, 26] = 1;
                            objectsLayer.currentObjects[8, 27] = 1;
                            objectsLayer.currentObjects[8, 28] = 1;
                            objectsLayer.currentObjects[8, 29] = 1;
                            objectsLayer.currentObjects[8, 30] = 1;
                            objectsLayer.currentObjects[8, 31] = 1;
                            objectsLayer.currentObjects[8, 32] = 1;
                            objectsLayer.currentObjects[9, 26] = 1;
                            objectsLayer.currentObjects[9, 27] = 1;
                            objectsLayer.currentObjects[9, 28] = 1;
                            objectsLayer.currentObjects[9, 29] = 1;
                            objectsLayer.currentObjects[9, 30] = 1;
                            objectsLayer.currentObjects[9, 31] = 1;
                            objectsLayer.currentObjects[9, 32] = 1;
                            Game1.doorOpen.Play();
                        }
                        if (eventTimer > 0)
                            eventTimer--;
                    }

                    MovementArea(1, 36, 0, 22, camera, collision);

                    // The position test at x 25–33, y 13–15 and the camera tests at 21 and 27 each
                    // spawn one group. gameDifficulty 1 adds a call to the first two.
                    if (enemyTriggers[0] == 0 && PositionTrigger(25, 33, 13, 15, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(30, 27, 13, 2, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 31, 13, 6, -1);
                    }
                    if (enemyTriggers[1] == 0 && CameraTriggerDown(21, camera, collision))
                    {
                        enemyTriggers[1] = 1;
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 27, 20, 2, -1);
                        enemyHandler.SpawnEnemy(30, 31, 20, 6, -1);
                    }
                    if (enemyTriggers[2] == 0 && CameraTriggerDown(27, camera, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemyHealth(31 + gameDifficulty, 24, 24, 2, -1);
                        enemyHandler.SpawnEnemy(31 + gameDifficulty, 33, 24, 6, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 29, 26, 2, -1);
                    }

                    // The switch at x 29, y 15 rewrites cells at columns 27 and 31, two columns to
                    // each side of the switch, over rows 16–18. Row 16 takes 166, rows 17–18 take
                    // 69, and all six cells get collision value 5.
                    if (levelTriggers[2] == 0 && PositionTrigger(29, 29, 15, 15, mainAction, collision))
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[15, 29] = 88;
                        collision.currentMapCollision[15, 29] = 0;
                        baseLayer.currentMap[16, 27] = 166;
                        baseLayer.currentMap[16, 31] = 166;
                        baseLayer.currentMap[17, 27] = 69;
                        baseLayer.currentMap[17, 31] = 69;
                        baseLayer.currentMap[18, 27] = 69;
                        baseLayer.currentMap[18, 31] = 69;
                        collision.currentMapCollision[16, 27] = 5;
                        collision.currentMapCollision[16, 31] = 5;
                        collision.currentMapCollision[17, 27] = 5;
                        collision.currentMapCollision[17, 31] = 5;
                        collision.currentMapCollision[18, 27] = 5;
                        collision.currentMapCollision[18, 31] = 5;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // The switch at x 24, y 18 rewrites columns 24–25 over rows 20–22 with the
                    // same 166-then-69 pattern and collision value 5.
                    if (levelTriggers[3] == 0 && PositionTrigger(24, 24, 18, 18, mainAction, collision))
                    {
                        levelTriggers[3] = 1;
                        baseLayer.currentMap[18, 24] = 88;
                        collision.currentMapCollision[18, 24] = 0;
                        baseLayer.currentMap[20, 24] = 166;
                        baseLayer.currentMap[20, 25] = 166;
                        baseLayer.currentMap[21, 24] = 69;
                        baseLayer.currentMap[21, 25] = 69;
                        baseLayer.currentMap[22, 24] = 69;
                        baseLayer.currentMap[22, 25] = 69;
                        collision.currentMapCollision[20, 24] = 5;
                        collision.currentMapCollision[20, 25] = 5;
                        collision.currentMapCollision[21, 24] = 5;
                        collision.currentMapCollision[21, 25] = 5;
                        collision.currentMapCollision[22, 24] = 5;
                        collision.currentMapCollision[22, 25] = 5;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                    // The switch at x 34, y 18 does the same over columns 33–34, the mirror of the
                    // x 24 switch around column 29.
                    if (levelTriggers[4] == 0 && PositionTrigger(34, 34, 18, 18, mainAction, collision))
                    {
                        levelTriggers[4] = 1;
                        baseLayer.currentMap[18, 34] = 88;
                        collision.currentMapCollision[18, 34] = 0;
                        baseLayer.currentMap[20, 33] = 166;
                        baseLayer.currentMap[20, 34] = 166;
                        baseLayer.currentMap[21, 33] = 69;
                        baseLayer.currentMap[21, 34] = 69;
                        baseLayer.currentMap[22, 33] = 69;
                        baseLayer.currentMap[22, 34] = 69;
                        collision.currentMapCollision[20, 33] = 5;
                        collision.currentMapCollision[20, 34] = 5;
                        collision.currentMapCollision[21, 33] = 5;
                        collision.currentMapCollision[21, 34] = 5;
                        collision.currentMapCollision[22, 33] = 5;
                        collision.currentMapCollision[22, 34] = 5;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    //top entrance to quest temple lake
                    if (PositionTrigger(29, 29, 27, 27, mainAction, collision))
                    {
                        // The exit at x 29, y 27 leads to screen 2 at location 1, whose door cells
                        // sit at row 16 rather than row 43.
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 2;
                        currentLocation = 1;
                    }
                }
            }

            else if (currentScreen == 9) //reinforce grotto
            {
                // Locations 0–2 share one set of triggers and differ only in their MovementArea
                // values. Locations 3–6 form a chain, 3 to 4 to 5 to 6, ending at screen 10.
                if (currentLocation < 3)
                {
                    if (currentLocation < 2)
                        MovementArea(0, 19, 0, 7, camera, collision);
                    else
                        MovementArea(0, 35, 0, 22, camera, collision);

                    //bell 1 check
                    if (levelTriggers[1] == 1 && PositionTrigger(9, 9, 17, 17, mainAction, collision) || levelTriggers[1] == 0 && PositionTrigger(32, 32, 17, 17, mainAction, collision) || levelTriggers[1] == 0 && PositionTrigger(16, 16, 21, 21, mainAction, collision))
                    {
                        // In the bell tests, && binds tighter than ||, so each clause pairs one
                        // flag value with one position. This block sets levelTriggers[1] to 0 when
                        // it is 1 and the bell at x 9, y 17 is touched. When the flag is already
                        // 0, standing at (32,17) or (16,21) re-applies the state 0 layout without
                        // changing the flag. Those two cells sit next to the transition triggers
                        // at x 32–33, y 18 and x 16–17, y 20, which set keepTriggers.
                        levelTriggers[1] = 0;
                        // In the state 0 layout, [17,9] takes 88 and [17,14] takes 89.
                        // objectsLayer column 11 gets 98 over rows 14–19 while column 12 is
                        // cleared, and collision [20,11] is 2 and [20,12] is 5. A second group at
                        // columns 27–28 swaps the same way. Every cell written here is also
                        // written by the bell 2 block with the two columns exchanged, so the last
                        // block to run decides the layout.
                        baseLayer.currentMap[17, 9] = 88;
                        baseLayer.currentMap[17, 14] = 89;
                        baseLayer.currentMap[20, 11] = 219;
                        baseLayer.currentMap[20, 12] = 69;
                        objectsLayer.currentObjects[19, 11] = 98;
                        objectsLayer.currentObjects[19, 12] = 0;
                        objectsLayer.currentObjects[18, 11] = 98;
                        objectsLayer.currentObjects[18, 12] = 0;
                        objectsLayer.currentObjects[17, 11] = 98;
                        objectsLayer.currentObjects[17, 12] = 0;
                        objectsLayer.currentObjects[16, 11] = 98;
                        objectsLayer.currentObjects[16, 12] = 0;
                        objectsLayer.currentObjects[15, 11] = 98;
                        objectsLayer.currentObjects[15, 12] = 0;
                        objectsLayer.currentObjects[14, 11] = 98;
                        objectsLayer.currentObjects[14, 12] = 0;
                        collision.currentMapCollision[20, 11] = 2;
                        collision.currentMapCollision[20, 12] = 5;
                        baseLayer.currentMap[20, 27] = 219;
                        baseLayer.currentMap[20, 28] = 69;
                        objectsLayer.currentObjects[15, 27] = 68;
                        objectsLayer.currentObjects[16, 27] = 98;
                        objectsLayer.currentObjects[17, 27] = 98;
                        objectsLayer.currentObjects[18, 27] = 98;
                        objectsLayer.currentObjects[19, 27] = 98;
                        objectsLayer.currentObjects[15, 28] = 0;
                        objectsLayer.currentObjects[16, 28] = 0;
                        objectsLayer.currentObjects[17, 28] = 0;
                        objectsLayer.currentObjects[18, 28] = 0;
                        objectsLayer.currentObjects[19, 28] = 0;
                        collision.currentMapCollision[17, 27] = 2;
                        collision.currentMapCollision[18, 27] = 2;
                        collision.currentMapCollision[19, 27] = 2;
                        collision.currentMapCollision[20, 27] = 2;
                        collision.currentMapCollision[17, 28] = 0;
                        collision.currentMapCollision[18, 28] = 0;
                        collision.currentMapCollision[19, 28] = 5;
                        collision.currentMapCollision[20, 28] = 5;
                        // The sounds play only when the block was reached through the bell at x 9,
                        // y 17, not when it only re-applies the layout from one of the other two
                        // positions.
                        if (PositionTrigger(9, 9, 17, 17, mainAction, collision))
                        {
                            Game1.bellToll.Play();
                            Game1.floorSwitch.Play();
                        }
                    }

                    //bell 2 check
                    if (levelTriggers[1] == 0 && PositionTrigger(14, 14, 17, 17, mainAction, collision) || levelTriggers[1] == 1 && PositionTrigger(32, 32, 17, 17, mainAction, collision) || levelTriggers[1] == 1 && PositionTrigger(16, 16, 21, 21, mainAction, collision))
                    {
                        // Starting in state 0, stepping on x 14, y 17 runs this block and sets the
                        // flag to 1. The bell 1 block above was skipped in that call, since with
                        // state 0 it only fires on the two re-apply cells. Standing still on a
                        // bell does not repeat it, because after the toggle neither block's
                        // condition holds for that cell. Stepping on x 9, y 17 later flips the
                        // flag back to 0.
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[17, 14] = 88;
                        baseLayer.currentMap[17, 9] = 89;
                        baseLayer.currentMap[20, 12] = 219;
                        baseLayer.currentMap[20, 11] = 69;
                        objectsLayer.currentObjects[19, 12] = 98;
                        objectsLayer.currentObjects[19, 11] = 0;
                        objectsLayer.currentObjects[18, 12] = 98;
                        objectsLayer.currentObjects[18, 11] = 0;
                        objectsLayer.currentObjects[17, 12] = 98;
                        objectsLayer.currentObjects[17, 11] = 0;
                        objectsLayer.currentObjects[16, 12] = 98;
                        objectsLayer.currentObjects[16, 11] = 0;
                        objectsLayer.currentObjects[15, 12] = 98;
                        objectsLayer.currentObjects[15, 11] = 0;
                        objectsLayer.currentObjects[14, 12] = 98;
                        objectsLayer.currentObjects[14, 11] = 0;
                        collision.currentMapCollision[20, 12] = 2;
                        collision.currentMapCollision[20, 11] = 5;
                        baseLayer.currentMap[20, 28] = 219;
                        baseLayer.currentMap[20, 27] = 69;
                        objectsLayer.currentObjects[15, 28] = 68;
                        objectsLayer.currentObjects[16, 28] = 98;
                        objectsLayer.currentObjects[17, 28] = 98;
                        objectsLayer.currentObjects[18, 28] = 98;
                        objectsLayer.currentObjects[19, 28] = 98;
                        objectsLayer.currentObjects[15, 27] = 0;
                        objectsLayer.currentObjects[16, 27] = 0;
                        objectsLayer.currentObjects[17, 27] = 0;
                        objectsLayer.currentObjects[18, 27] = 0;
                        objectsLayer.currentObjects[19, 27] = 0;
                        collision.currentMapCollision[17, 28] = 2;
                        collision.currentMapCollision[18, 28] = 2;
                        collision.currentMapCollision[19, 28] = 2;
                        collision.currentMapCollision[20, 28] = 2;
                        collision.currentMapCollision[17, 27] = 0;
                        collision.currentMapCollision[18, 27] = 0;
                        collision.currentMapCollision[19, 27] = 5;
                        collision.currentMapCollision[20, 27] = 5;
                        // As in the bell 1 block, only the bell cell itself plays the two sounds.
                        // The re-apply cells stay silent.
                        if (PositionTrigger(14, 14, 17, 17, mainAction, collision))
                        {
                            Game1.bellToll.Play();
                            Game1.floorSwitch.Play();
                        }
                    }

                    //lower ledge
                    if (PositionTrigger(16, 17, 20, 20, mainAction, collision))
                    {
                        // This transition stays on screen 9 and moves to location 2. keepTriggers
                        // is set here and on the top-entrance transition below, and both lead to
                        // the cells the bell tests use for re-applying the layout.
                        screenTransition = true;
                        screenTransitionMove = true;
                        keepTriggers = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 2;
                    }

                    // Treasure 17 is restored only while standing at x 32, y 17, which is one of
                    // the bell re-apply cells. The cell [9,26] is assigned 189 rather than
                    // incremented, and there is no flag guard, so repeating the assignment on
                    // later calls gives the same result.
                    if (mainAction.partAcquired[17] != 0 && PositionTrigger(32, 32, 17, 17, mainAction, collision))
                    {
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[9, 26] = 189;
                    }

                    // The pickup range x 25–27, y 8–10 matches the cell [9,26], which is
                    // incremented once as the flag is raised.
                    if (levelTriggers[0] == 0 && PositionTrigger(25, 27, 8, 10, mainAction, collision))
                    {
                        TreasureGet(17, eventHandler, mainAction, textBox);
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[9, 26]++;
                        Game1.treasureGet.Play();
                        Game1.equip.Play();
                    }

                    // This is the second transition that keeps triggers. It moves to location 1
                    // with direction 4, while the lower-ledge transition moves to location 2 with
                    // direction 0.
                    if (PositionTrigger(32, 33, 18, 18, mainAction, collision))//top entrance to quest temple lake
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        keepTriggers = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 1;
                    }
                    // The door on the right moves to location 3 without keepTriggers, which starts
                    // the chain of locations 3 to 6.
                    if (PositionTrigger(32, 33, 20, 20, mainAction, collision))//door on right
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 3;
                    }
                }
                if (currentLocation == 3)//locked temple in sacred grove
                {
                    // At location 3, MovementArea uses 29 and 41 for its last two values, against
                    // 0 and 7 or 22 for locations 0–2.
                    MovementArea(0, 53, 29, 41, camera, collision);

                    // levelTriggers[4] spawns one call on the first call at this location, before
                    // any position test.
                    if (levelTriggers[4] == 0)
                    {
                        levelTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(32, 46, 26, 6, 1);
                    }

                    if (enemyTriggers[0] == 0 && PositionTrigger(44, 46, 22, 23, mainAction, collision))
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29, 43, 26, 2, -1);
                        enemyHandler.SpawnEnemy(3 + gameDifficulty, 48, 25, 7, -1);
                    }

                    // The exit at x 50–51, y 25 moves to location 4.
                    if (PositionTrigger(50, 51, 25, 25, mainAction, collision))//top entrance to lower sacred grove
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 4;
                    }
                }
                if (currentLocation == 4) //lower right
                {
                    // Location 4 has one enemy group and two switches. Each switch opens three
                    // cells in a line.
                    MovementArea(0, 19, 39, 7, camera, collision);

                    if (enemyTriggers[1] == 0 && PositionTrigger(13, 14, 34, 36, mainAction, collision))
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 10, 31, 2, -1);
                        enemyHandler.SpawnEnemy(10, 17, 27, 6, 1);
                    }

                    // The switch at x 10, y 37 writes its own cell [37,10] and opens column 10 at
                    // rows 33–35.
                    if (levelTriggers[2] == 0 && PositionTrigger(10, 10, 37, 37, mainAction, collision))
                    {
                        levelTriggers[2] = 1;
                        baseLayer.currentMap[37, 10] = 88;
                        collision.currentMapCollision[37, 10] = 0;
                        baseLayer.currentMap[33, 10] = 88;
                        baseLayer.currentMap[34, 10] = 88;
                        baseLayer.currentMap[35, 10] = 88;
                        collision.currentMapCollision[33, 10] = 0;
                        collision.currentMapCollision[34, 10] = 0;
                        collision.currentMapCollision[35, 10] = 0;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // The switch at x 10, y 32 writes its own cell [32,10] and opens row 37 at
                    // columns 15–17. It also spawns four calls around x 9–11.
                    if (levelTriggers[3] == 0 && PositionTrigger(10, 10, 32, 32, mainAction, collision))
                    {
                        levelTriggers[3] = 1;
                        baseLayer.currentMap[32, 10] = 88;
                        collision.currentMapCollision[32, 10] = 0;
                        baseLayer.currentMap[37, 15] = 88;
                        baseLayer.currentMap[37, 16] = 88;
                        baseLayer.currentMap[37, 17] = 88;
                        collision.currentMapCollision[37, 15] = 0;
                        collision.currentMapCollision[37, 16] = 0;
                        collision.currentMapCollision[37, 17] = 0;
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 31, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 11, 31, 4, -1);
                        enemyHandler.SpawnEnemy(6, 9, 36, 4, -1);
                        enemyHandler.SpawnEnemy(6, 11, 36, 4, -1);
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // The exit at x 16–17, y 35 moves to location 5.
                    if (PositionTrigger(16, 17, 35, 35, mainAction, collision))//entrance to right sewer
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 5;
                    }
                }
                if (currentLocation == 5) //sewer right
                {
                    // Location 5 has one four-call group at x 27–29, y 34–35, triggered at x 25, y
                    // 35–37.
                    MovementArea(0, 35, 39, 23, camera, collision);

                    if (levelTriggers[5] == 0)
                    {
                        levelTriggers[5] = 1;
                    }

                    if (enemyTriggers[2] == 0 && PositionTrigger(25, 25, 35, 37, mainAction, collision))
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(4, 27, 34, 7, -1);
                        enemyHandler.SpawnEnemy(4, 27, 35, 5, -1);
                        enemyHandler.SpawnEnemyHealth(4, 29, 34, 1, -1);
                        enemyHandler.SpawnEnemy(4, 29, 35, 3, -1);
                    }

                    // The exit at x 32–33, y 35 moves to location 6.
                    if (PositionTrigger(32, 33, 35, 35, mainAction, collision))//entrance to sacred grove
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 9;
                        currentLocation = 6;
                    }
                }
                if (currentLocation == 6) //crypt
                {
                    // Location 6 spawns one four-call group at x 46–48, y 7–8 before the temple
                    // entrance.
                    MovementArea(0, 53, 15, 41, camera, collision);

                    if (enemyTriggers[3] == 0 && PositionTrigger(46, 48, 7, 8, mainAction, collision))
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 46, 11, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 48, 11, 6, -1);
                        enemyHandler.SpawnEnemy(38, 44, 5, 4, -1);
                        enemyHandler.SpawnEnemy(38, 46, 5, 4, -1);
                    }

                    //temple entrance
                    if (PositionTrigger(47, 47, 13, 13, mainAction, collision))
                    {
                        // The temple entrance at x 47, y 13 leads to screen 10 at location 2. The
                        // bridge cells at the top of screen 10 are written only for location 0,
                        // not for this arrival.
                        screenTransition = true;
                        screenTransitionMove = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 10;
                        currentLocation = 2;
                    }

                }
            }

            else if (currentScreen == 10) //boss room
            {
                // Only arrival at location 0, from screen 2's front entrance, writes these two
                // cells. Arrival at location 2 from screen 9 does not write them. levelTriggers[2]
                // keeps the write to the first call.
                if (currentLocation == 0 && levelTriggers[2] == 0)//temporary bridge
                {
                    baseLayer.currentMap[14, 17] = 30;
                    baseLayer.currentMap[15, 17] = 33;
                    levelTriggers[2] = 1;
                }

                // The boss room uses one MovementArea for every location, with no zone split.
                MovementArea(3, 21, 9, 9, camera, collision);

                //enemy positions
                if (levelTriggers[0] == 0 && CameraTriggerUp(9, camera, collision))
                {
                    // The camera test at 9 sets zone 0. NpcPosition is called only while
                    // levelClear[currentLevel] is 0, and that entry is set to 1 by the boss win
                    // below.
                    currentZone = 0;
                    levelTriggers[0] = 1;
                    if (levelClear[currentLevel] == 0)
                        npcHandler.NpcPosition(4, 15, 7);

                }

                //boss battle start
                if (levelTriggers[1] == 0 && CameraTriggerUp(3, camera, collision))
                {
                    // At camera height 3 the music change starts and eventTimer is zeroed. State 1
                    // below then counts 200 calls, the same number passed as SongTransition's
                    // first argument.
                    levelTriggers[1] = 1;
                    soundManager.SongTransition(200, 0, 0);
                    eventTimer = 0;
                }

                if (levelTriggers[1] == 1)
                {
                    // After 200 calls the fight begins. bossBattle is raised, InitializeBoss runs,
                    // one extra SpawnEnemy call is made, and PlaySong(9) starts. eventTimer goes
                    // back to 0 and is not advanced during state 2, so the state 3 countdown
                    // starts from there.
                    eventTimer++;
                    if (eventTimer >= 200)
                    {
                        bossBattle = true;
                        bossHandler.InitializeBoss(eventHandler, mainAction);
                        enemyHandler.SpawnEnemy(39, 16, 5, 4, -100);
                        levelTriggers[1] = 2;
                        eventTimer = 0;
                        soundManager.PlaySong(9);
                    }
                }

                if (levelTriggers[1] == 2)
                {
                    // Once both bossHealth entries are at or below 0, projectiles and all enemies
                    // are removed one time, guarded by levelTriggers[5].
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0)
                    {
                        projectiles.RemoveAllProjectileDecay();
                        levelTriggers[5] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }

                    // The win is declared only after both bossDecayTime entries reach 0 and some
                    // cerberusHealth entry is above 0. Entry 0 counts in any game, and entry 1
                    // only when totalPlayer is 2. If both boss healths are at 0 and no entry
                    // qualifies, levelTriggers[1] stays at 2 and nothing here moves on.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                    {
                        // bossDefeated is set unless this is a boss rush with bossRushType 0. In
                        // that case the music is not changed and the stopwatch keeps running, so
                        // its time carries into the level that nextLevel selects below.
                        if (!bossRush || (bossRush && bossRushType != 0))
                            bossDefeated = true;
             
                        bossBattle = false;
                        mainAction.lockPause = true;
                        levelTriggers[1] = 3;
                        levelClear[currentLevel] = 1;
                        if (!bossRush)
                            soundManager.SongTransition(200, 50, 7);
                        else if (bossRush && bossRushType != 0)
                        {
                            // In a boss rush with a nonzero bossRushType, the stopwatch stops
                            // here. The time read later in the record branch is the time at the
                            // win, not 240 calls after it.
                            soundManager.SongTransition(200, 50, 10);
                            stopwatch.Stop();
                        }
                    }
                }
                
                if (levelTriggers[1] == 3)
                {
                    // The state 3 block follows in the same call that sets it, so eventTimer
                    // counts from 1 and the transition starts on the 240th call. The test uses ==,
                    // so it fires at exactly 240, then resets eventTimer to 0.
                    eventTimer++;
                    if (eventTimer == 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;

                        // Outside boss rush, play goes on to nextLevel 7 at screen 0, location 0.
                        // The boss rush cases follow.
                        if (!bossRush)
                        {
                            nextLevel = 7;
                            currentScreen = 0;
                            currentLocation = 0;
                        }
                        else if (bossRush && bossRushType == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                        {
                            // In a boss rush with bossRushType 0, and with a cerberusHealth entry
                            // still above 0 under the same rule as the win test, play goes on to
                            // nextLevel 6 at screen 8, location 1. The stopwatch has not been
                            // stopped in this case.
                            nextLevel = 6;
                            currentScreen = 8;
                            currentLocation = 1;
                        }
                        else if (bossRush)
                        {
                            // Any other boss rush ends the game: quitCurrentGame is set and the
                            // stopwatch time is copied into saveLoad.currentLoadTime. newBestTime
                            // is cleared before the comparison.
                            quitCurrentGame = true;
                            saveLoad.currentLoadTime = stopwatch.Elapsed;
                            saveLoad.newBestTime = 0;
                            // A stored time of 0 ms counts as no record yet, so the first run
                            // always writes it. newBestTime stays 0 unless the record is replaced,
                            // in which case it holds the index of the entry that changed. For
                            // example, with totalPlayer 1 and currentLevel 3 the index is 0 * 8 +
                            // 5 = 5, and with two players it is 8 + 5 = 13.
                            if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + (currentLevel + 2)].TotalMilliseconds || saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + (currentLevel + 2)].TotalMilliseconds == 0)
                            {
                                saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 8 + (currentLevel + 2);
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + (currentLevel + 2)] = saveLoad.currentLoadTime;
                            }
                        }
                    }
                }
            }

            else if (currentScreen == 11)
            {
                // Screen 11 is a timed survival run. eventTimer drives the waves, and the
                // stopwatch decides when the run ends.
                MovementArea(0, 28, 0, 3, camera, collision);

                // Elapsed.TotalMinutes >= 4 means 240 seconds of stopwatch time, a clock separate
                // from eventTimer, which counts calls. The end also needs a cerberusHealth entry
                // above 0, under the same rule as the boss win. Setting levelTriggers[1] to 1
                // stops the wave schedule below in this same call, and eventTimer restarts for the
                // ending countdown.
                if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                {
                    levelTriggers[0] = 1;
                    soundManager.SongTransition(200, 50, 10);
                    eventTimer = 0;
                    levelTriggers[1] = 1;
                    enemyHandler.RemoveAllEnemy();
                    projectiles.RemoveAllProjectileDecay();
                    bossDefeated = true;
                }

                if (levelTriggers[0] == 1)
                {
                    // This block follows directly, so eventTimer is 1 in the call that starts the
                    // ending. The transition begins once it reaches 240. The test uses >=, so it
                    // holds on every call from then on while this screen stays current.
                    eventTimer++;
                    if (eventTimer >= 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;
                        quitCurrentGame = true;
                        stopwatch.Stop();
                        // For example, with totalPlayer 1 and currentLevel 3, survivalMapComplete
                        // index 2 is set and newBestTime becomes 20. With two players these are 8
                        // and 26. Here newBestTime is set without comparing times, unlike the boss
                        // rush record branch.
                        saveLoad.survivalMapComplete[((mainAction.totalPlayer - 1) * 6) + (currentLevel - 1)] = true;
                        saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 6 + (currentLevel + 17);
                    }
                }
                
                if (levelTriggers[1] == 0)
                {
                    // While levelTriggers[1] is 0, eventTimer counts calls and waves spawn at
                    // fixed values: 300, then 900, then every 900 up to 12600, then 13200 and
                    // 13800. No wave is spawned after 13800, even though eventTimer keeps
                    // counting.
                    eventTimer++;

                    if (eventTimer == 300)
                    {
                        // Before each wave, if enemyTypeList.Count is above maxEnemyCount,
                        // RemoveOffScreenEnemy is called once with the camera. The wave is spawned
                        // whether or not the count dropped.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(10, 11, 6, 4, -1);
                        enemyHandler.SpawnEnemy(10, 19, 6, 4, -1);
                        enemyHandler.SpawnEnemy(12, 15, 21, 1, 1);
                        enemyHandler.SpawnEnemy(12, 16, 21, 7, 1);
                    }
                    if (eventTimer == 900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // This wave makes ten calls: six in pairs near x 11–20 at y 6 and y 15,
                        // two at the side edges x 1 and x 29, and two low at x 6 and x 27.
                        enemyHandler.SpawnEnemy(5, 11, 6, 4, -1);
                        enemyHandler.SpawnEnemy(5, 12, 15, 4, -1);
                        enemyHandler.SpawnEnemy(6, 15, 6, 4, -1);
                        enemyHandler.SpawnEnemy(6, 16, 15, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 6, 4, -1);
                        enemyHandler.SpawnEnemy(5, 20, 15, 4, -1);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(4, 6, 19, 1, 1);
                        enemyHandler.SpawnEnemy(4, 27, 19, 7, 1);
                    }
                    if (eventTimer == 1800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(38, 12, 16, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 16, 4, -1);
                        enemyHandler.SpawnEnemy(29, 7, 7, 2, -1);
                        enemyHandler.SpawnEnemy(29, 24, 7, 6, -1);
                        enemyHandler.SpawnEnemy(24, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(23, 1, 12, 2, 1);
                        enemyHandler.SpawnEnemy(23, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 12, 6, 1);
                    }
                    if (eventTimer == 2700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // Twelve calls: two with first argument 12, two at x 1, and a column of
                        // eight at x 29 over y 7–14.
                        enemyHandler.SpawnEnemy(12, 5, 20, 1, 1);
                        enemyHandler.SpawnEnemy(12, 26, 1, 5, 1);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 1, 11, 2, 1);
                        enemyHandler.SpawnEnemy(5, 29, 7, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 8, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 9, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 10, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 11, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 12, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 13, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 14, 4, 1);
                    }
                    if (eventTimer == 3600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // This mirrors the 2700 wave, with the column of eight moved to x 2 over y
                        // 7–14 and the pair with first argument 32 moved to x 29.
                        enemyHandler.SpawnEnemy(10, 5, 18, 4, 1);
                        enemyHandler.SpawnEnemy(10, 25, 3, 4, 1);
                        enemyHandler.SpawnEnemy(32, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(32, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(5, 2, 7, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 8, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 9, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 10, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 11, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 12, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 13, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 14, 4, 1);
                    }
                    if (eventTimer == 4500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(38, 12, 6, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 6, 4, -1);
                        enemyHandler.SpawnEnemy(24, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 12, 2, 1);
                        enemyHandler.SpawnEnemy(24, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 12, 6, 1);
                        enemyHandler.SpawnEnemy(4, 7, 3, 3, 1);
                        enemyHandler.SpawnEnemy(4, 7, 18, 1, 1);
                        enemyHandler.SpawnEnemy(4, 24, 3, 5, 1);
                        enemyHandler.SpawnEnemy(4, 24, 18, 7, 1);
                    }
                    if (eventTimer == 5400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(29, 11, 10, 2, -1);
                        enemyHandler.SpawnEnemy(29, 20, 10, 6, -1);
                        enemyHandler.SpawnEnemy(24, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 12, 2, 1);
                        enemyHandler.SpawnEnemy(24, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 12, 6, 1);
                        enemyHandler.SpawnEnemy(12, 1, 19, 1, 1);
                        enemyHandler.SpawnEnemy(12, 30, 2, 5, 1);
                    }
                    if (eventTimer == 6300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(29, 8, 6, 2, -1);
                        enemyHandler.SpawnEnemy(29, 23, 6, 6, -1);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 29, 12, 6, 1);
                        enemyHandler.SpawnEnemy(10, 11, 16, 4, -1);
                        enemyHandler.SpawnEnemy(10, 19, 16, 4, -1);
                    }
                    if (eventTimer == 7200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // Twelve calls: four with first argument 4 at the corners, x 7 and x 24 by
                        // y 3 and y 18, and eight with first argument 5 along y 3 and y 18.
                        enemyHandler.SpawnEnemy(4, 7, 3, 3, 1);
                        enemyHandler.SpawnEnemy(4, 7, 18, 1, 1);
                        enemyHandler.SpawnEnemy(4, 24, 3, 5, 1);
                        enemyHandler.SpawnEnemy(4, 24, 18, 7, 1);
                        enemyHandler.SpawnEnemy(5, 6, 3, 4, 1);
                        enemyHandler.SpawnEnemy(5, 12, 3, 4, 1);
                        enemyHandler.SpawnEnemy(5, 19, 3, 4, 1);
                        enemyHandler.SpawnEnemy(5, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(5, 7, 18, 4, 1);
                        enemyHandler.SpawnEnemy(5, 13, 18, 4, 1);
                        enemyHandler.SpawnEnemy(5, 18, 18, 4, 1);
                        enemyHandler.SpawnEnemy(5, 26, 18, 4, 1);
                    }
                    if (eventTimer == 8100)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 1, 11, 2, 1);
                        enemyHandler.SpawnEnemy(32, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(32, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(37, 12, 5, 4, -1);
                        enemyHandler.SpawnEnemy(37, 19, 5, 4, -1);
                        enemyHandler.SpawnEnemy(37, 11, 16, 4, -1);
                        enemyHandler.SpawnEnemy(37, 20, 16, 4, -1);
                        enemyHandler.SpawnEnemy(30, 16, 9, 6, -1);
                    }
                    if (eventTimer == 9000)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(12, 1, 2, 3, 1);
                        enemyHandler.SpawnEnemy(12, 30, 19, 7, 1);
                        enemyHandler.SpawnEnemy(9, 11, 5, 4, -1);
                        enemyHandler.SpawnEnemy(9, 19, 5, 4, -1);
                        enemyHandler.SpawnEnemy(29, 6, 7, 2, -1);
                        enemyHandler.SpawnEnemy(29, 6, 13, 2, -1);
                        enemyHandler.SpawnEnemy(29, 25, 7, 6, -1);
                        enemyHandler.SpawnEnemy(29, 25, 13, 6, -1);
                    }
                    if (eventTimer == 9900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // Eleven calls. The left edge at x 1 gets four calls with first argument
                        // 24 at y 7, 9, 11 and 13, and the right edge at x 29 gets four with first
                        // argument 5 at the same heights.
                        enemyHandler.SpawnEnemy(24, 1, 7, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 11, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 13, 2, 1);
                        enemyHandler.SpawnEnemy(5, 29, 7, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 9, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 11, 4, 1);
                        enemyHandler.SpawnEnemy(5, 29, 13, 4, 1);
                        enemyHandler.SpawnEnemy(32, 29, 12, 6, 1);
                        enemyHandler.SpawnEnemy(4, 7, 3, 3, 1);
                        enemyHandler.SpawnEnemy(4, 24, 18, 7, 1);
                    }
                    if (eventTimer == 10800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // This mirrors the 9900 wave: first argument 24 goes to x 29 and first
                        // argument 5 to x 2, at the even heights 8 to 14.
                        enemyHandler.SpawnEnemy(24, 29, 7, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 13, 6, 1);
                        enemyHandler.SpawnEnemy(5, 2, 8, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 10, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 12, 4, 1);
                        enemyHandler.SpawnEnemy(5, 2, 14, 4, 1);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(4, 7, 18, 1, 1);
                        enemyHandler.SpawnEnemy(4, 24, 3, 5, 1);
                    }
                    if (eventTimer == 11700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(12, 1, 19, 1, 1);
                        enemyHandler.SpawnEnemy(12, 30, 2, 5, 1);
                        enemyHandler.SpawnEnemy(38, 12, 5, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 5, 4, -1);
                        enemyHandler.SpawnEnemy(38, 11, 16, 4, -1);
                        enemyHandler.SpawnEnemy(38, 20, 16, 4, -1);
                        enemyHandler.SpawnEnemy(37, 5, 4, 4, -1);
                        enemyHandler.SpawnEnemy(37, 5, 17, 4, -1);
                        enemyHandler.SpawnEnemy(37, 26, 4, 4, -1);
                        enemyHandler.SpawnEnemy(37, 26, 17, 4, -1);
                    }
                    if (eventTimer == 12600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(32, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(29, 7, 7, 2, -1);
                        enemyHandler.SpawnEnemy(29, 7, 13, 2, -1);
                        enemyHandler.SpawnEnemy(29, 24, 7, 6, -1);
                        enemyHandler.SpawnEnemy(29, 24, 13, 6, -1);
                        enemyHandler.SpawnEnemy(4, 7, 3, 3, 1);
                        enemyHandler.SpawnEnemy(4, 7, 18, 1, 1);
                        enemyHandler.SpawnEnemy(4, 24, 3, 5, 1);
                        enemyHandler.SpawnEnemy(4, 24, 18, 7, 1);
                    }
                    if (eventTimer == 13200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // Twelve calls. First arguments 23 and 24 alternate down both edges at y
                        // 7, 9, 11 and 13, so the two sides start with opposite values.
                        enemyHandler.SpawnEnemy(23, 1, 7, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 9, 2, 1);
                        enemyHandler.SpawnEnemy(23, 1, 11, 2, 1);
                        enemyHandler.SpawnEnemy(24, 1, 13, 2, 1);
                        enemyHandler.SpawnEnemy(24, 29, 7, 6, 1);
                        enemyHandler.SpawnEnemy(23, 29, 9, 6, 1);
                        enemyHandler.SpawnEnemy(24, 29, 11, 6, 1);
                        enemyHandler.SpawnEnemy(23, 29, 13, 6, 1);
                        enemyHandler.SpawnEnemy(12, 1, 2, 3, 1);
                        enemyHandler.SpawnEnemy(12, 30, 19, 7, 1);
                        enemyHandler.SpawnEnemy(9, 11, 16, 4, -1);
                        enemyHandler.SpawnEnemy(9, 19, 16, 4, -1);
                    }
                    if (eventTimer == 13800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // The final wave is only two calls. It comes 600 calls after the one
                        // before, and after it the schedule makes no more spawns.
                        enemyHandler.SpawnEnemy(30, 12, 10, 2, -1);
                        enemyHandler.SpawnEnemy(30, 19, 10, 6, -1);
                    }
                }
            }
        }
    }
}
