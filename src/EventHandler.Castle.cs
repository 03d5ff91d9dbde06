/*
 * Runs the castle level's scripted events, one call per update. currentScreen picks a region
 * branch, and inside a branch currentZone, often copied from currentLocation, picks a zone. Each
 * zone limits the camera with MovementArea. It spawns enemy groups once each, using enemyTriggers
 * flags, when PositionTrigger or a CameraTrigger test passes. Longer sequences step through
 * levelTriggers stages and the shared eventTimer. Doors, chests, bridges and walls are changed by
 * writing baseLayer, objectsLayer and collision cells directly. Exits set the screenTransition
 * fields with the next currentScreen and currentLocation; the boss and time-trial screens end the
 * level through levelTransition, nextLevel and saveLoad results.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        #region Castle Events
        /// <summary>
        /// Called once per update for the whole castle level. Every region shares the same
        /// levelTriggers, enemyTriggers and eventTimer, so one index means different things per
        /// screen: levelTriggers[1] is the chest flag on screen 0 but the fight stage on screen 6.
        /// Stage checks are separate ifs in rising order, so a stage set in one block is tested
        /// again by the next block in the same call. Most chains rely on the freshly spawned
        /// enemies keeping the count above the next threshold, which makes the next stage wait for
        /// a later call.
        /// </summary>
        public void UpdateCastle(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler,
            Collision collision, BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background,
            TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler,
            UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, System.Diagnostics.Stopwatch stopwatch)
        {
            // Main area
            if (currentScreen == 0)
            {
                // Zones
                if (currentLocation == 1)
                {
                    // The exits that lead here set the location. Location 1 comes from the Stoa's
                    // first exit and selects zone 2. Locations 2, 3 and 4 come from the Stoa's
                    // last exit, the crypt exit and the first boss screen's exit, and all select
                    // zone 3. Location 0 leaves currentZone untouched, so the raft sequence can
                    // move it from 0 to 1 by itself. Both tests run on every call, so a location
                    // above 0 overrides the zone each time.
                    currentZone = 2;
                }
                if (currentLocation > 1)
                {
                    currentZone = 3;
                }

                // Main checks
                // Complete version
                if (mainAction.partAcquired[2] != 0 && levelTriggers[1] == 0)
                {
                    // levelTriggers[1] guards the chest, so cell [39, 9] is bumped by one exactly
                    // once. This block handles entering with part 2 already acquired. The pickup
                    // block below handles the first pickup. This block runs first, so the pickup
                    // block then sees 1 and cannot hand the part out again.
                    levelTriggers[1] = 1;

                    baseLayer.currentMap[39, 9]++;
                }
                
                // The ranges 8–10 and 38–40 surround the chest cell [39, 9], so the first pair of
                // PositionTrigger arguments spans the map's second index and the second pair its
                // first. TreasureGet gets part index 2, the same index read from partAcquired
                // above.
                if (levelTriggers[1] == 0 && PositionTrigger(8, 10, 38, 40, mainAction, collision))
                {
                    TreasureGet(2, eventHandler, mainAction, textBox);
                    levelTriggers[1] = 1;

                    baseLayer.currentMap[39, 9]++;

                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                // Zone 0 is the opening raft ride. It is only reached with currentLocation 0,
                // because the zone tests above override the zone for any other location. It ends
                // when levelTriggers[0] reaches 2.
                if (currentZone == 0)
                {
                    // Level starts on the raft
                    if (levelTriggers[0] < 2)
                    {
                        // The raft ride keeps its own camera limits for stages 0 and 1. Once the
                        // stage is 2 this whole block is skipped.
                        MovementArea(0, 1, 1, 1, camera, collision);

                        if (levelTriggers[0] == 0)
                        {
                            // First call only. The raft is placed at 66 * 48 = 3168 and 112 * 48 =
                            // 5376 before LevelStart runs. screenScrollLeft takes the same
                            // raftSpeed step the raft moves by below. Setting levelTriggers[0] to
                            // 1 lets the next block move the raft in this same call.
                            collision.raftPosX = 66 * 48;
                            collision.raftPosY = 112 * 48;

                            LevelStart(eventHandler, mainAction, npcHandler, collision);

                            collision.raftDirection = 6;
                            screenScrollLeft = collision.raftSpeed;

                            levelTriggers[0] = 1;
                        }

                        if (levelTriggers[0] == 1)
                        {
                            // Each call moves the raft left by raftSpeed. The landing test follows
                            // in the same call, so landing happens on the call that reaches 40 *
                            // 48 = 1920 or less. From 3168 with a raftSpeed of 4 that is (3168 −
                            // 1920) / 4 = 312 calls. A speed that does not divide 1248 lands below
                            // 1920, which the <= test still accepts.
                            if (collision.raftPosX > 40 * 48)
                            {
                                collision.raftPosX -= collision.raftSpeed;
                            }
                            if (collision.raftPosX <= 40 * 48)
                            {
                                // Landing stops raft movement and levelStart and resets the
                                // scroll. It writes 2 into collision cells [56, 23] and [57, 23]
                                // and switches to zone 1. That zone's block comes next, so it
                                // already runs in this call.
                                collision.raftMovement = false;
                                levelStart = false;

                                levelTriggers[0] = 2;

                                screenScrollLeft = 0;

                                collision.currentMapCollision[56, 23] = 2;
                                collision.currentMapCollision[57, 23] = 2;

                                currentZone = 1;
                            }
                        }
                    }
                }

                // Zone 1 is the first fight. levelTriggers[2] goes 0 → 1 → 2 → 3 here, and 3
                // enables the exit to Floor 3.
                if (currentZone == 1)
                {
                    // Before the first fight the first set of limits holds the camera. Once
                    // levelTriggers[2] leaves 0, the other limits apply for the rest of this zone.
                    if (levelTriggers[2] == 0)
                    {
                        MovementArea(0, 1, 1, 1, camera, collision);
                    }
                    else
                    {
                        MovementArea(0, 0, 45, 0, camera, collision);
                    }
                    
                    // First encounter
                    if (levelTriggers[2] == 0 && CameraTriggerUp(42, camera, collision))
                    {
                        // CameraTriggerUp(42) starts the fight once. It writes 190 and 221 into
                        // [37, 21] and [38, 21]; these values are swapped back to 60 and 91 when
                        // the door sound plays after the clear.
                        eventTimer = 0;

                        levelTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(31, 19, 40, 4, 0);
                        enemyHandler.SpawnEnemy(31, 22, 40, 4, 0);

                        baseLayer.currentMap[37, 21] = 190;
                        baseLayer.currentMap[38, 21] = 221;
                    }

                    // Spawning second encounter enemies
                    if (levelTriggers[2] == 1)
                    {
                        // The second group waits for enemyTypeList to be empty, so all
                        // first-encounter enemies must be gone. The stage becomes 2 in this call.
                        // The next block tests for an empty list right away, so it only advances
                        // once this new group has also been cleared.
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            enemyHandler.SpawnEnemy(5, 17, 39, 4, -1);
                            enemyHandler.SpawnEnemy(5, 25, 39, 4, -1);

                            enemyHandler.SpawnEnemy(5, 20, 37, 4, -1);
                            enemyHandler.SpawnEnemy(5, 22, 37, 4, -1);

                            // When gameDifficulty is 1, two more spawns are added: six instead of
                            // four.
                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 17, 41, 4, -1);
                                enemyHandler.SpawnEnemy(5, 25, 41, 4, -1);
                            }

                            levelTriggers[2] = 2;
                        }
                    }

                    // Second encounter
                    if (levelTriggers[2] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                                // Clearing the second group shows a DirectionArrow and empties the
                                // handler with RemoveAllEnemy. It restores the door tiles to 60
                                // and 91 and sets collision cell [38, 21] to 0, then plays
                                // doorOpen. Stage 3 enables the exit below.
                                eventTimer = 0;

                                DirectionArrow(0, 5, userInterface);
                                levelTriggers[2] = 3;

                                enemyHandler.RemoveAllEnemy();

                                baseLayer.currentMap[37, 21] = 60;
                                baseLayer.currentMap[38, 21] = 91;

                                collision.currentMapCollision[38, 21] = 0;

                                Game1.doorOpen.Play();
                        }
                    }

                    // Transition to next area
                    if (levelTriggers[2] == 3 && PositionTrigger(21, 21, 38, 38, mainAction, collision))
                    {
                        // Leaving for screen 3, location 0. The transition fields are set
                        // together, screenTransitionTime restarts at screenTransitionTimeTotal,
                        // and largeTileHitBox is switched on. On later calls, currentScreen 3
                        // selects the Floor 3 branch of this method.
                        screenTransition = true;
                        screenTransitionMove = false;

                        UnlockScreen();

                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 3;
                        currentLocation = 0;

                        collision.largeTileHitBox = true;
                    }
                }

                // Zone 2 is entered with currentLocation 1. Its three waves fire as
                // CameraTriggerUp passes 26, then 18, then 11. Each wave has its own enemyTriggers
                // slot (0, 1, 2) so it spawns once, and none waits for earlier enemies to die.
                if (currentZone == 2) // South part of the temple
                {
                    MovementArea(0, 16, 0, 0, camera, collision);
                    
                    // First wave of enemies. Only two onagers.
                    if (CameraTriggerUp(26, camera, collision) && enemyTriggers[0] == 0)
                    {
                        // The flag is set before spawning, so later calls that still pass the
                        // camera test skip this wave.
                        enemyTriggers[0] = 1;

                        enemyHandler.SpawnEnemy(31, 8, 23, 4, 1);
                        enemyHandler.SpawnEnemy(9, 13, 27, 4, -1);
                    }

                    // Second wave of enemies. One onagers, three light and two heavy guards.
                    if (CameraTriggerUp(18, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;

                        enemyHandler.SpawnEnemy(31, 9, 15, 4, 1);

                        // When gameDifficulty is 1, two spawns come before the three shared ones,
                        // making six in this wave.
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 8, 12, 4, -1);
                            enemyHandler.SpawnEnemy(5, 10, 12, 4, -1);
                        }

                        enemyHandler.SpawnEnemy(5, 4, 19, 4, -1);
                        enemyHandler.SpawnEnemy(5, 5, 17, 4, -1);
                        enemyHandler.SpawnEnemy(5, 4, 15, 4, -1);
                    }

                    // Area 4 enemies
                    if (CameraTriggerUp(11, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;

                        // One member of this wave uses SpawnEnemyHealth, as in several other
                        // groups. The rest use SpawnEnemy with the same argument layout.
                        enemyHandler.SpawnEnemyHealth(31, 11, 6, 4, 0);
                        enemyHandler.SpawnEnemy(31, 6, 6, 4, 0);

                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(9, 3, 14, 4, -1);
                    }

                    // Transition to next area
                    if (PositionTrigger(7, 7, 6, 6, mainAction, collision))
                    {
                        // This exit has no flag guard, so it fires on any call where the player
                        // test on (7, 6) passes. It leads to the Stoa (screen 5) with location 1,
                        // which the Stoa copies into its zone.
                        screenTransition = true;
                        screenTransitionMove = false;

                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 5;
                        currentLocation = 1;

                        collision.largeTileHitBox = true;
                    }
                }

                // Zone 3 covers locations 2, 3 and 4. levelTriggers[3] runs 0 (setup), 1 (waves),
                // 2 (waiting for the clear), 3 (exit open).
                if (currentZone == 3) // Third part of the temple
                {
                    MovementArea(0, 0, 0, 0, camera, collision);

                    // When level comes into view, broken statues come to view
                    if (levelTriggers[3] == 0)
                    {
                        // First call in zone 3. Door cells [12, 21] and [13, 21] get 190 and 221,
                        // the same pair zone 1 writes before its fight. The statue cells depend on
                        // the arrival point: location 2 writes [11, 29] and [12, 29], location 4
                        // writes [11, 13] and [12, 13], and location 3, from the crypt, writes
                        // both pairs.
                        eventTimer = 0;

                        levelTriggers[3] = 1;

                        baseLayer.currentMap[12, 21] = 190;
                        baseLayer.currentMap[13, 21] = 221;

                        if (currentLocation == 2 || currentLocation == 3)
                        {
                            baseLayer.currentMap[11, 29] = 234;
                            baseLayer.currentMap[12, 29] = 233;
                        }

                        if (currentLocation == 4 || currentLocation == 3)
                        {
                            baseLayer.currentMap[11, 13] = 234;
                            baseLayer.currentMap[12, 13] = 233;
                        }
                    }

                    // The four waves are chained on enemyTriggers[0], which goes from 0 to 4. Wave
                    // two needs at most one enemy left. Waves three and four need at most 2 +
                    // gameDifficulty: two when gameDifficulty is 0, three when it is 1.
                    if (levelTriggers[3] == 1)
                    {
                        // First wave of enemies. Spawns two onagers.
                        if (enemyTriggers[0] == 0)
                        {
                            // Wave one has no camera or position condition; it fires on the first
                            // call of stage 1.
                            enemyTriggers[0] = 1;

                            enemyHandler.SpawnEnemy(31, 19, 13, 4, 0);
                            enemyHandler.SpawnEnemy(31, 22, 13, 4, 0);
                        }
                        // Second wave of enemies. Spawns four light guards
                        if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[0] == 1)
                        {
                            // The counts block same-call chaining. Wave two needs a count of 1 or
                            // less, so at least one of wave one's two enemies must be gone before
                            // it runs.
                            enemyTriggers[0] = 2;

                            enemyHandler.SpawnEnemy(5, 17, 12, 4, -1);
                            enemyHandler.SpawnEnemy(5, 25, 12, 4, -1);

                            enemyHandler.SpawnEnemy(5, 17, 17, 4, -1);
                            enemyHandler.SpawnEnemy(5, 25, 17, 4, -1);

                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 12, 11, 4, -1);
                                enemyHandler.SpawnEnemy(5, 14, 11, 4, -1);

                                enemyHandler.SpawnEnemy(5, 28, 11, 4, -1);
                                enemyHandler.SpawnEnemy(5, 30, 11, 4, -1);
                            }
                        }
                        // Third wave of enemies. Spawns two Timber Ogre and a Goblin Mage
                        if (enemyHandler.enemyTypeList.Count <= (2 + gameDifficulty) && enemyTriggers[0] == 2)
                        {
                            // Example: with gameDifficulty 1 and only wave two's eight enemies
                            // alive, five must fall to bring the count to three before this wave
                            // spawns.
                            enemyTriggers[0] = 3;

                            enemyHandler.SpawnEnemy(9, 14, 26, 0, -1);
                            enemyHandler.SpawnEnemy(9, 28, 26, 0, -1);
                            enemyHandler.SpawnEnemy(37, 21, 13, 4, -1);

                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(37, 17, 11, 4, -1);
                                enemyHandler.SpawnEnemy(37, 25, 11, 4, -1);
                            }
                        }
                        // Fourth wave of enemies. Spawns four light and two heavy guards
                        if (enemyHandler.enemyTypeList.Count <= (2 + gameDifficulty) && enemyTriggers[0] == 3)
                        {
                            // The fourth wave moves levelTriggers[3] to 2 straight away. The door
                            // block then waits for an empty list, so any enemy left from earlier
                            // waves must also fall before the door opens.
                            enemyTriggers[0] = 4;
                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 14, 17, 4, -1);
                                enemyHandler.SpawnEnemy(5, 14, 21, 4, -1);

                                enemyHandler.SpawnEnemy(5, 28, 17, 4, -1);
                                enemyHandler.SpawnEnemy(5, 28, 21, 4, -1);
                            }
                            enemyHandler.SpawnEnemy(5, 17, 17, 4, -1);
                            enemyHandler.SpawnEnemy(5, 17, 21, 4, -1);

                            enemyHandler.SpawnEnemy(5, 25, 17, 4, -1);
                            enemyHandler.SpawnEnemyHealth(5, 25, 21, 4, -1);

                            levelTriggers[3] = 2;
                        }
                    }

                    // Second encounter, this room
                    if (levelTriggers[3] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            // With every enemy gone, the arrow is shown, the door tiles go back to
                            // 60 and 91, collision [13, 21] is cleared to 0 and doorOpen plays.
                            // Stage 3 enables the exit to screen 7.
                            eventTimer = 0;

                            DirectionArrow(0, 5, userInterface);
                            levelTriggers[3] = 3;

                            baseLayer.currentMap[12, 21] = 60;
                            baseLayer.currentMap[13, 21] = 91;
                            collision.currentMapCollision[13, 21] = 0;

                            Game1.doorOpen.Play();
                        }
                    }

                    // Transition to next area
                    if (levelTriggers[3] == 3 && PositionTrigger(21, 21, 13, 13, mainAction, collision))
                    {
                        // Exit to screen 7 with location 0. That screen's one-time setup copies
                        // the location into its zone and writes its own door tiles.
                        screenTransition = true;
                        screenTransitionMove = false;

                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 7;
                        currentLocation = 0;

                        collision.largeTileHitBox = true;
                    }
                }
            }
            #endregion

            #region Floor 2
            else if (currentScreen == 1)
            {
                // Floor 2 has one zone, forced to 0 on every call. Its four encounters fire as the
                // camera passes 36, 29, 22 and 15. Each uses slot 0 to 3 of enemyTriggers, and
                // none waits for the earlier enemies.
                currentZone = 0;
                MovementArea(0, 21, 1, 0, camera, collision);

                // First encounter
                if (CameraTriggerUp(36, camera, collision) && enemyTriggers[0] == 0)
                {
                    // Two spawns here share the first argument 31 but have different last
                    // arguments, 0 and 1.
                    enemyTriggers[0] = 1;

                    // Onager
                    enemyHandler.SpawnEnemy(31, 10, 32, 6, 0);
                    enemyHandler.SpawnEnemy(31, 14, 30, 4, 1);

                    // Dweller in the Dark
                    enemyHandler.SpawnEnemy(9, 6, 36, 2, 0);
                    
                    // Stone Golem
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(5, 4, 37, 4, 1); 
                    }
                }

                // Second encounter
                if (CameraTriggerUp(29, camera, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;

                    // Onager
                    enemyHandler.SpawnEnemy(31, 10, 25, 6, 0);

                    // Stone Slinger
                    enemyHandler.SpawnEnemy(37, 4, 30, 2, 1);
                    enemyHandler.SpawnEnemy(37, 19, 24, 6, 1);
                    
                    // Stone Golem
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(5, 4, 31, 4, 1);
                    }
                }

                // Trird encounter
                if (CameraTriggerUp(22, camera, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;

                    // Spawning Onager
                    enemyHandler.SpawnEnemy(31, 10, 18, 6, 0);
                    enemyHandler.SpawnEnemy(31, 14, 16, 4, 1);

                    // Spawning Stone Slinger
                    enemyHandler.SpawnEnemy(37, 7, 18, 4, 0);
                    
                    // Stone Golem
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(5, 4, 25, 4, 1);
                    }
                }

                // Forth encounter
                if (CameraTriggerUp(15, camera, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;

                    // 31 + gameDifficulty gives 31 when the difficulty is 0 and 32 when it is 1.
                    // It changes the first SpawnEnemy argument rather than adding a spawn.
                    enemyHandler.SpawnEnemy(31 + gameDifficulty, 12, 11, 4, 0);

                    enemyHandler.SpawnEnemy(9, 11, 10, 4, 0);
                    enemyHandler.SpawnEnemy(9, 14, 10, 4, 0);
                }

                // Opening castle gate
                if (PositionTrigger(14, 14, 11, 11, mainAction, collision))
                {
                    // This exit has no guard: the player test on (14, 11) always leaves for screen
                    // 6 with location 1, which the Boss 2 branch copies into currentZone 1.
                    screenTransition = true;
                    screenTransitionMove = false;

                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 1;
                }
            }
            #endregion

            #region Kroisos Crypt
            else if (currentScreen == 2)
            {
                // Level triggers
                if (levelTriggers[1] == 0)
                {
                    // This setup runs only while levelTriggers[1] is 0, which it sets to 1 at
                    // once. currentZone takes currentLocation: 0, from Floor 3, starts the
                    // corridors, and 1, from the first boss screen's bridge, starts the runes
                    // fight. Location 1 also writes 256 and 287 into [25, 25] and [26, 25].
                    currentZone = currentLocation;
                    levelTriggers[1] = 1;

                    if (currentLocation == 1)
                    {
                        baseLayer.currentMap[25, 25] = 256;
                        baseLayer.currentMap[26, 25] = 287;
                    }
                }

                // Main checks
                // Complete version
                if (mainAction.partAcquired[5] != 0 && levelTriggers[0] == 0)
                {
                    // Part 5 follows the same two-block pattern as the chest on screen 0, here
                    // with levelTriggers[0] and map cell [35, 25]. The pickup box 24–26 by 34–36
                    // surrounds that cell.
                    levelTriggers[0] = 1;
                    baseLayer.currentMap[35, 25]++;
                }

                // Incomplete version
                if (levelTriggers[0] == 0 && PositionTrigger(24, 26, 34, 36, mainAction, collision))
                {
                    // The sounds follow TreasureGet in the same call, so they play on the call
                    // that awards part 5.
                    TreasureGet(5, eventHandler, mainAction, textBox);
                    levelTriggers[0] = 1;

                    baseLayer.currentMap[35, 25]++;
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }


                // The corridor encounters use PositionTrigger boxes rather than camera lines.
                // Several combine two or three boxes with OR, so whichever way the player comes
                // in, the group spawns once. Slots 1 to 8 of enemyTriggers are used here, and the
                // runes fight uses slot 9.
                if (currentZone == 0)
                {
                    MovementArea(0, 0, 0, 0, camera, collision);

                    // First encounter
                    if ((PositionTrigger(9, 10, 31, 33, mainAction, collision) || PositionTrigger(12, 14, 35, 36, mainAction, collision)) && enemyTriggers[1] == 0)
                    {
                        // When gameDifficulty is 1, three spawns come first; the two after the
                        // difficulty block spawn in every case.
                        enemyTriggers[1] = 1;

                        if (gameDifficulty == 1)
                        {
                            // Stone Golem
                            enemyHandler.SpawnEnemy(5, 9, 28, 4, -1);
                            enemyHandler.SpawnEnemy(5, 10, 28, 4, -1);

                            // Dweller in the Dark
                            enemyHandler.SpawnEnemy(9, 13, 40, 4, -1);
                        }

                        // Dweller in the Dark
                        enemyHandler.SpawnEnemy(9, 5, 39, 4, -1);

                        // Acidic Slime
                        enemyHandler.SpawnEnemy(37, 3, 32, 4, -1);
                    }

                    // Second encounter
                    if ((PositionTrigger(40, 41, 31, 33, mainAction, collision) || PositionTrigger(36, 38, 35, 36, mainAction, collision)) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;

                        if (gameDifficulty == 1)
                        {
                            // Stone Golem
                            enemyHandler.SpawnEnemy(5, 40, 28, 4, -1);
                            enemyHandler.SpawnEnemy(5, 41, 28, 4, -1);

                            // Acidic Slime
                            enemyHandler.SpawnEnemy(37, 37, 40, 4, -1);
                        }

                        // Dweller in the Dark
                        enemyHandler.SpawnEnemy(9, 46, 31, 4, -1);

                        // Acidic Slime
                        enemyHandler.SpawnEnemy(37, 46, 39, 4, -1);
                    }

                    // Third encounter
                    if ((PositionTrigger(9, 10, 25, 27, mainAction, collision) || PositionTrigger(9, 10, 16, 18, mainAction, collision) ||
                        PositionTrigger(11, 13, 21, 22, mainAction, collision)) && enemyTriggers[3] == 0)
                    {
                        // Only when gameDifficulty is 1 does the first of the next two spawns
                        // happen. The second spawn and the SpawnEnemyHealth spawn always happen.
                        enemyTriggers[3] = 1;

                        // Stone Golem
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(37, 6, 20, 2, -1);
                        enemyHandler.SpawnEnemy(37, 6, 22, 2, -1);

                        // Dweller in the Dark
                        enemyHandler.SpawnEnemyHealth(9, 14, 16, 4, -1);
                    }

                    // Forth encounter
                    if ((PositionTrigger(40, 41, 25, 27, mainAction, collision) || PositionTrigger(40, 41, 16, 18, mainAction, collision) ||
                        PositionTrigger(37, 39, 21, 22, mainAction, collision)) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;

                        // Dweller in the Dark
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(9, 43, 20, 6, -1);
                        enemyHandler.SpawnEnemy(9, 43, 22, 6, -1);

                        // Acidic Slime
                        enemyHandler.SpawnEnemy(37, 34, 27, 4, -1);
                    }

                    // Fifth encounter
                    if (PositionTrigger(18, 23, 17, 20, mainAction, collision) && enemyTriggers[5] == 0)
                    {
                        // The fifth and sixth encounters mirror each other with boxes 18–23 and
                        // 27–32 over 17–20. Each adds three spawns with third argument 16.
                        // Difficulty 1 adds three more with third argument 15, and the middle one
                        // of those uses 6 rather than 5 as its first argument.
                        enemyTriggers[5] = 1;

                        // Stone Golem
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 16, 15, 4, -1);
                            enemyHandler.SpawnEnemy(6, 17, 15, 4, -1);
                            enemyHandler.SpawnEnemy(5, 18, 15, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(5, 16, 16, 4, -1);
                        enemyHandler.SpawnEnemy(5, 17, 16, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 16, 4, -1);
                    }

                    // Sixth encounter
                    if (PositionTrigger(27, 32, 17, 20, mainAction, collision) && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;

                        // Stone Golem
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 32, 15, 4, -1);
                            enemyHandler.SpawnEnemy(6, 33, 15, 4, -1);
                            enemyHandler.SpawnEnemy(5, 34, 15, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(5, 32, 16, 4, -1);
                        enemyHandler.SpawnEnemy(5, 33, 16, 4, -1);
                        enemyHandler.SpawnEnemy(5, 34, 16, 4, -1);
                    }

                    // Seventh encounter
                    if ((PositionTrigger(20, 22, 8, 9, mainAction, collision) || PositionTrigger(28, 30, 8, 9, mainAction, collision) || 
                        PositionTrigger(23, 27, 9, 11, mainAction, collision)) && enemyTriggers[7] == 0)
                    {
                        // The seventh encounter accepts any of three boxes, so players entering
                        // from either side or from below all start it.
                        enemyTriggers[7] = 1;

                        // Dweller in the Dark
                        enemyHandler.SpawnEnemy(9, 23, 5, 4, -1);
                        enemyHandler.SpawnEnemy(9, 26, 5, 4, -1);

                        // Stone Golem
                        enemyHandler.SpawnEnemy(5, 25, 8, 4, -1);
                        
                        // Dweller in the Dark
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(9, 21, 12, 4, -1);
                            enemyHandler.SpawnEnemy(9, 29, 12, 4, -1);
                        }
                    }


                    // Eigth encounter, scribe
                    if ((PositionTrigger(9, 10, 12, 14, mainAction, collision) || PositionTrigger(16, 18, 8, 9, mainAction, collision)) && 
                        enemyTriggers[8] == 0)
                    {
                        // The eighth group is two spawns with first argument 6 at (8, 6) and (10,
                        // 6). It is released from either of two boxes.
                        enemyTriggers[8] = 1;

                        // Scribe
                        enemyHandler.SpawnEnemy(6, 8, 6, 4, 0);
                        enemyHandler.SpawnEnemy(6, 10, 6, 4, 0);
                    }

                    // Transition to next area
                    if (PositionTrigger(9, 9, 5, 5, mainAction, collision))
                    {
                        // This exit has no guard and leads to screen 0 with location 3, which
                        // makes that screen's zone 3 write both statue pairs.
                        screenTransition = true;
                        screenTransitionMove = false;

                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        currentLocation = 3;
                    }
                }

                // The runes
                if (currentZone == 1)
                {
                    // Start cutscene
                    if (levelTriggers[2] == 0)
                    {
                        // Stage 0 of the runes fight only zeroes eventTimer so the count below
                        // starts fresh. Stage 1 then runs in this same call.
                        eventTimer = 0;
                        levelTriggers[2] = 1;

                    }
                    
                    // Runes light up
                    if (levelTriggers[2] == 1)
                    {
                        MovementArea(0, 0, 12, 34, camera, collision);

                        // eventTimer counts the calls spent in stage 1, and the call that entered
                        // the stage counts as the first. The first group spawns on exactly the
                        // 180th call.
                        eventTimer++;
                        // Spawn first enemies
                        if (eventTimer == 180)
                        {
                            // enemyTriggers[9] then steps 1 → 2 → 3 as each later group is
                            // released.
                            enemyTriggers[9] = 1;
                            enemyHandler.SpawnEnemy(9, 34, 2, 4, 1);
                            enemyHandler.SpawnEnemy(9, 44, 14, 4, 1);

                            // Scribe
                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 37, 7, 4, -1);
                                enemyHandler.SpawnEnemy(5, 43, 10, 4, -1);
                            }
                        }

                        // Spawn second enemies
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[9] == 1)
                        {
                            // Later groups need the count to be at or below gameDifficulty: every
                            // enemy gone when it is 0, at most one left when it is 1.
                            enemyTriggers[9] = 2;

                            enemyHandler.SpawnEnemy(9, 45, 2, 4, 1);
                            enemyHandler.SpawnEnemy(9, 34, 14, 4, 1);

                            // Scribe
                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 37, 10, 4, -1);
                                enemyHandler.SpawnEnemy(5, 43, 7, 4, -1);
                            }
                        }

                        // Spawn third encounter enemies
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[9] == 2)
                        {
                            // The third group always has four spawns with first argument 5 plus
                            // one SpawnEnemyHealth spawn.
                            enemyTriggers[9] = 3;

                            enemyHandler.SpawnEnemy(5, 37, 7, 4, -1);
                            enemyHandler.SpawnEnemy(5, 37, 10, 4, -1);
                            enemyHandler.SpawnEnemy(5, 43, 7, 4, -1);
                            enemyHandler.SpawnEnemy(5, 43, 10, 4, -1);
                            // 37 + gameDifficulty makes that spawn 37 when the difficulty is 0 and
                            // 38 when it is 1.
                            enemyHandler.SpawnEnemyHealth(37 + gameDifficulty, 40, 8, 6, -1);
                        }

                        // End of the encounter
                        if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[9] == 3)
                        {
                            // When the third group is cleared, the arrow is shown, stage 2 stops
                            // this whole block, and currentZone drops to 0. Zone 0's block comes
                            // earlier in the method, so the corridor logic first runs on the next
                            // call. enemyTriggers[9] stays at 3.
                            eventTimer = 0;

                            DirectionArrow(6, 3, 4, 6, userInterface);
                            levelTriggers[2] = 2;

                            enemyHandler.RemoveAllEnemy();
                            currentZone = 0;
                        }
                    }
                }
            }
            #endregion

            #region Floor 3
            else if (currentScreen == 3)
            {
                // Floor 3 forces zone 0 on every call. It uses camera triggers from three sides:
                // up past 13, left past 9 and right past 28, each with its own enemyTriggers slot.
                currentZone = 0;
                MovementArea(0, 38, 15, 2, camera, collision);

                // Enemy encounter
                // First encounter
                if (CameraTriggerUp(13, camera, collision) && enemyTriggers[0] == 0)
                {
                    enemyTriggers[0] = 1;

                    enemyHandler.SpawnEnemy(31, 14, 10, 4, 0);
                    enemyHandler.SpawnEnemy(31, 22, 10, 4, 0);
                }

                // Second encounter
                if (CameraTriggerLeft(9, camera, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;

                    // This group pairs one SpawnEnemyHealth with one SpawnEnemy, both with first
                    // argument 29. The mirrored group on the right swaps which of the two uses
                    // SpawnEnemyHealth.
                    enemyHandler.SpawnEnemyHealth(29, 5, 8, 2, -1);
                    enemyHandler.SpawnEnemy(29, 5, 12, 2, -1);
                }

                // Third encounter
                if (CameraTriggerRight(28, camera, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;

                    enemyHandler.SpawnEnemy(29, 31, 8, 6, 1);
                    enemyHandler.SpawnEnemyHealth(29, 31, 12, 6, 1);
                }

                // Transition to the right
                if (PositionTrigger(35, 38, 9, 10, mainAction, collision))
                {
                    // This is the only exit on this floor that sets screenTransitionMove to true,
                    // with direction 2. It leads to the first boss screen with location 0.
                    screenTransition = true;
                    screenTransitionMove = true;

                    UnlockScreen();
                    screenTransitionMoveDirection = 2;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 4;
                    currentLocation = 0;

                    collision.largeTileHitBox = true;
                }

                // Transition to the left
                if (PositionTrigger(7, 7, 6, 6, mainAction, collision))
                {
                    // Exit to the Stoa's zone 0. The return exit below shares direction 4, and
                    // both set largeTileHitBox.
                    screenTransition = true;
                    screenTransitionMove = false;

                    UnlockScreen();
                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 5;
                    currentLocation = 0;

                    collision.largeTileHitBox = true;
                }

                // Return to screen 2
                if (PositionTrigger(30, 30, 6, 6, mainAction, collision))
                {
                    // Back to the crypt with location 0, which its setup turns into the corridor
                    // zone.
                    screenTransition = true;
                    screenTransitionMove = false;

                    collision.largeTileHitBox = true;

                    UnlockScreen();
                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 2;
                    currentLocation = 0;
                }
            }
            #endregion

            #region Boss 1
            else if (currentScreen == 4)
            {
                // The zone starts at 0 once, guarded by levelTriggers[2]. Nothing else in this
                // branch sets zone 0 again.
                if (levelTriggers[2] == 0)
                {
                    levelTriggers[2] = 1;
                    currentZone = 0;
                }

                // Once CameraTriggerUp(8) passes, zone 1 is set on every call it holds. Moving
                // back down keeps zone 1 and its camera limits.
                if (CameraTriggerUp(8, camera, collision)) currentZone = 1; // Inside pit

                // The two zones differ only in the last MovementArea argument, 6 or 4.
                if (currentZone == 0) MovementArea(0, 27, 1, 6, camera, collision);
                else if (currentZone == 1) MovementArea(0, 27, 1, 4, camera, collision);

                // First encounter
                if (CameraTriggerUp(45, camera, collision) && enemyTriggers[0] == 0)
                {
                    // The six encounters fire as the camera passes 45, 39, 32, 27, 20 and 9, using
                    // enemyTriggers slots 0 to 5.
                    enemyTriggers[0] = 1;

                    // Stone Golem
                    enemyHandler.SpawnEnemy(5, 12, 48, 4, -1);
                    enemyHandler.SpawnEnemy(5, 21, 48, 4, -1);

                    // Stone Golem
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(5, 12, 43, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 43, 4, -1);
                    }

                    // Disgruntled Mage
                    enemyHandler.SpawnEnemy(31, 14, 42, 4, 0);
                    enemyHandler.SpawnEnemy(31, 18, 42, 4, 0);
                }

                // Second encounter
                if (CameraTriggerUp(39, camera, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;

                    enemyHandler.SpawnEnemy(29, 11, 37, 2, -1);

                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(29, 22, 37, 6, -1);
                        enemyHandler.SpawnEnemy(31, 14, 35, 4, 1);
                    }

                    enemyHandler.SpawnEnemy(31, 18, 35, 4, 1);
                }

                // Third encounter
                if (CameraTriggerUp(32, camera, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;

                    // Timber Ogre
                    enemyHandler.SpawnEnemy(37, 13, 30, 4, 0);
                    enemyHandler.SpawnEnemyHealth(37, 16, 30, 4, 0);
                    enemyHandler.SpawnEnemy(37, 17, 30, 4, 0);
                    enemyHandler.SpawnEnemy(37, 20, 30, 4, 0);
                }

                // Forth encounter
                if (CameraTriggerUp(27, camera, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;

                    // Stone Golem
                    enemyHandler.SpawnEnemy(29, 10, 25, 2, -1);
                    enemyHandler.SpawnEnemy(29, 23, 25, 6, -1);
                }

                // Fifth encounter
                if (CameraTriggerUp(20, camera, collision) && enemyTriggers[4] == 0)
                {
                    enemyTriggers[4] = 1;

                    // Disgruntled Mage
                    enemyHandler.SpawnEnemy(31, 14, 16, 4, 0);

                    // Dweller in the Dark
                    enemyHandler.SpawnEnemy(9, 25, 19, 4, 1);
                }

                // Sixth and final encounter
                if (CameraTriggerUp(9, camera, collision) && enemyTriggers[5] == 0)
                {
                    enemyTriggers[5] = 1;

                    // Stone Golem
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(5, 16, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5, 16, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 12, 4, -1);
                    }
                    enemyHandler.SpawnEnemy(5, 16, 14, 4, -1);
                    enemyHandler.SpawnEnemy(5, 21, 14, 4, -1);

                    // Disgruntled Mage
                    enemyHandler.SpawnEnemy(31, 17, 6, 4, 1);
                    enemyHandler.SpawnEnemy(31, 19, 6, 4, 1);
                }

                // Bridge switch
                if (PositionTrigger(16, 17, 25, 25, mainAction, collision))
                {
                    // The whole switch sequence sits inside the position test, so each stage only
                    // advances on calls where the player test on 16–17 at 25 holds. Stage 0 zeroes
                    // eventTimer, starts the cutscene, writes 70 into [25, 16] and [25, 17] and
                    // plays floorSwitch. Stage 1 then runs in the same call.
                    if (levelTriggers[0] == 0)
                    {
                        cutscene = true;
                        eventTimer = 0;
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[25, 16] = 70;
                        baseLayer.currentMap[25, 17] = 70;
                        Game1.floorSwitch.Play();
                    }

                    if (levelTriggers[0] == 1)
                    {
                        // Stage 1 forces both characters' strikeAPose and cerberusDirection to
                        // their values on every call and counts eventTimer. The first call counts
                        // as 1, so stage 2 starts on the 120th call.
                        eventTimer++;
                        mainAction.strikeAPose[0] = 3;
                        mainAction.strikeAPose[1] = 3;

                        mainAction.cerberusDirection[0] = 4;
                        mainAction.cerberusDirection[1] = 4;

                        if (eventTimer == 120)
                            levelTriggers[0] = 2;
                    }

                    if (levelTriggers[0] == 2)
                    {
                        // Stage 2 runs once. It writes tile values 71 and 138 over 14 cells, sets
                        // collision value 5 on the same 14 cells, and plays doorOpen.
                        baseLayer.currentMap[25, 14] = 71;
                        baseLayer.currentMap[25, 15] = 71;
                        baseLayer.currentMap[25, 16] = 138;
                        baseLayer.currentMap[25, 17] = 138;
                        baseLayer.currentMap[25, 18] = 71;
                        baseLayer.currentMap[25, 19] = 71;
                        baseLayer.currentMap[26, 14] = 138;
                        baseLayer.currentMap[26, 15] = 138;
                        baseLayer.currentMap[26, 16] = 138;
                        baseLayer.currentMap[26, 17] = 138;
                        baseLayer.currentMap[26, 18] = 138;
                        baseLayer.currentMap[26, 19] = 138;
                        baseLayer.currentMap[24, 16] = 71;
                        baseLayer.currentMap[24, 17] = 71;

                        // These collision writes come before the pit checks below, so those checks
                        // run after the bridge cells change.
                        collision.currentMapCollision[25, 14] = 5;
                        collision.currentMapCollision[25, 15] = 5;
                        collision.currentMapCollision[25, 16] = 5;
                        collision.currentMapCollision[25, 17] = 5;
                        collision.currentMapCollision[25, 18] = 5;
                        collision.currentMapCollision[25, 19] = 5;
                        collision.currentMapCollision[26, 14] = 5;
                        collision.currentMapCollision[26, 15] = 5;
                        collision.currentMapCollision[26, 16] = 5;
                        collision.currentMapCollision[26, 17] = 5;
                        collision.currentMapCollision[26, 18] = 5;
                        collision.currentMapCollision[26, 19] = 5;
                        collision.currentMapCollision[24, 16] = 5;
                        collision.currentMapCollision[24, 17] = 5;
                        Game1.doorOpen.Play();

                        // Checking if span is on top of pit
                        if (mainAction.cerberusHealth[0] > 0)
                        {
                            // Each living character is tested with PlayerPitTile at its position
                            // plus the hit-box offsets. A hit sets hurtCerberusTime to 130, sets
                            // pitFall and hideCerberus, and plays pitfallFast.
                            if (collision.PlayerPitTile(
                                mainAction.cerberusPositionX[0] + collision.playerTileHitBoxPosX,
                                mainAction.cerberusPositionY[0] + collision.playerTileHitBoxPosY))
                            {
                                mainAction.hurtCerberusTime[0] = 130;
                                collision.pitFall[0] = true;
                                mainAction.hideCerberus[0] = true;
                                Game1.pitfallFast.Play();
                            }
                        }
                        // The second character is checked only when totalPlayer is 2, so in
                        // single-player play a leftover value in slot 1 is ignored.
                        if (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)
                        {
                            if (collision.PlayerPitTile(
                                mainAction.cerberusPositionX[1] + collision.playerTileHitBoxPosX,
                                mainAction.cerberusPositionY[1] + collision.playerTileHitBoxPosY))
                            {
                                mainAction.hurtCerberusTime[1] = 130;
                                collision.pitFall[1] = true;
                                mainAction.hideCerberus[1] = true;
                                Game1.pitfallFast.Play();
                            }
                        }

                        // eventTimer is reused as a countdown. Set to 90, it drops to 89 in stage
                        // 3 within this same call, so the exit fires on the 90th call counting
                        // this one.
                        eventTimer = 90;
                        levelTriggers[0] = 3;
                    }

                    if (levelTriggers[0] == 3)
                    {
                        eventTimer--;
                        if (eventTimer == 0)
                        {
                            // The exit undoes the cutscene state: both poses, the cutscene flag
                            // and both pitFall flags. It sends the player to the crypt with
                            // location 1, which starts the runes fight there.
                            mainAction.strikeAPose[0] = 0;
                            mainAction.strikeAPose[1] = 0;

                            screenTransition = true;
                            screenTransitionMove = false;

                            collision.largeTileHitBox = true;
                            cutscene = false;
                            collision.pitFall[0] = false;
                            collision.pitFall[1] = false;

                            UnlockScreen();
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 2;
                            currentLocation = 1;
                        }
                    }
                }

                // Transition to next area
                if (PositionTrigger(8, 8, 8, 8, mainAction, collision))
                {
                    // The upper exit has no guard. It goes to screen 0 with location 4, which
                    // writes the [11, 13] and [12, 13] statue cells there.
                    screenTransition = true;
                    screenTransitionMove = false;

                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 0;
                    currentLocation = 4;
                }
            }
            #endregion

            #region Stoa
            else if (currentScreen == 5)
            {
                // currentZone is copied from currentLocation on every call, so the zone changes
                // only through the exits. Location 0 comes from Floor 3, 1 from the south part of
                // screen 0, and 2 from this screen's own zone 1 exit.
                currentZone = currentLocation;

                if (currentZone == 0)
                {
                    MovementArea(0, 16, 0, 0, camera, collision);

                    // First encounter
                    if (CameraTriggerLeft(19, camera, collision) && enemyTriggers[0] == 0)
                    {
                        // Zone 0's waves fire as CameraTriggerLeft passes 19, 14 and 10, using
                        // slots 0 to 2. Zone 1 uses slots 3 to 5, so the two zones never share a
                        // flag.
                        enemyTriggers[0] = 1;

                        // Stone Slinger
                        enemyHandler.SpawnEnemy(29, 16, 34, 2, 1);

                        // Timber Ogre
                        enemyHandler.SpawnEnemy(37, 19, 32, 4, -1);
                        enemyHandler.SpawnEnemy(37, 21, 32, 4, -1);
                    }

                    // Onager(s)
                    if (CameraTriggerLeft(14, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;

                        enemyHandler.SpawnEnemy(31, 8, 37, 0, 0);
                        enemyHandler.SpawnEnemy(31, 11, 37, 0, 0);
                    }

                    // Dweller in the Dark
                    if (CameraTriggerLeft(10, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;

                        // The two spawns with first argument 5 at 7 and 13 always happen;
                        // difficulty 1 fills in 9 and 11 between them.
                        enemyHandler.SpawnEnemy(5, 7, 32, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 9, 32, 4, -1);
                            enemyHandler.SpawnEnemy(5, 11, 32, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(5, 13, 32, 4, -1);
                    }

                    // Transition to screen 0
                    if (PositionTrigger(10, 10, 39, 39, mainAction, collision))
                    {
                        // Exit to screen 0 with location 1, which selects that screen's zone 2.
                        screenTransition = true;
                        screenTransitionMove = false;

                        UnlockScreen();
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        currentLocation = 1;
                    }
                }

                // Zone 1's first two waves use PositionTrigger boxes and the third uses
                // CameraTriggerRight(27).
                if (currentZone == 1)
                {
                    MovementArea(0, 0, 0, 24, camera, collision);

                    // First encounter
                    if (PositionTrigger(13, 18, 21, 22, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        // When gameDifficulty is 1, a second spawn with first argument 37 mirrors
                        // the one at (12, 16) on the other side, at (19, 16).
                        enemyTriggers[3] = 1;

                        // Stone Slinger
                        enemyHandler.SpawnEnemy(29, 15, 24, 6, -1);

                        // Bandit
                        enemyHandler.SpawnEnemy(37, 12, 16, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(37, 19, 16, 4, 1);
                    }

                    // Second encounter
                    if (PositionTrigger(21, 26, 24, 25, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;

                        // Stone Slinger
                        enemyHandler.SpawnEnemy(29, 23, 21, 6, -1);

                        // Dweller in the dark
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(9, 20, 29, 0, 1);
                        enemyHandler.SpawnEnemy(9, 27, 29, 0, 1);
                    }

                    // Third encounter
                    if (CameraTriggerRight(27, camera, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;

                        // Onager
                        enemyHandler.SpawnEnemy(31, 31, 23, 6, 0);
                        enemyHandler.SpawnEnemy(31, 30, 20, 4, 0);

                        // Stone Golem
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 23, 19, 4, -1);
                            enemyHandler.SpawnEnemy(5, 24, 19, 4, -1);
                        }
                    }

                    // Transition to screen 5
                    if (PositionTrigger(29, 29, 20, 20, mainAction, collision))
                    {
                        // This exit keeps currentScreen at 5 and only changes currentLocation to
                        // 2. On the next call the copy above makes zone 2 active.
                        screenTransition = true;
                        screenTransitionMove = false;

                        collision.largeTileHitBox = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 5;
                        currentLocation = 2;
                    }
                }

                // Go West
                if (currentZone == 2)
                {
                    // Zone 2 only holds the camera and offers the exit to screen 0 with location
                    // 2, which writes the [11, 29] and [12, 29] statue cells there.
                    MovementArea(0, 0, 0, 0, camera, collision);

                    if (PositionTrigger(25, 25, 9, 9, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;

                        UnlockScreen();
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        currentLocation = 2;
                    }
                }
            }
            #endregion

            #region Boss 2
            else if (currentScreen == 6)
            {
                // The zone again follows currentLocation on every call: 0 comes from the lower
                // exit of screen 7, and 1 comes from Floor 2's gate.
                currentZone = currentLocation;

                // In zone 0, levelTriggers[1] is the stage: 0 before the fight, 1 while waves are
                // released, 2 waiting for the last enemies, 3 after the clear. Stages 0, 1 and 3
                // each call MovementArea with their own limits.
                if (currentZone == 0)
                {
                    // Wall closes off entrance to boss
                    if (levelTriggers[1] == 0)
                        MovementArea(0, 1, 0, 0, camera, collision);

                    // Boss fight start
                    if (CameraTriggerLeft(12, camera, collision) && levelTriggers[1] == 0)
                    {
                        // CameraTriggerLeft(12) starts the fight once. When gameDifficulty is 1, a
                        // third opening spawn with first argument 29 is added.
                        eventTimer = 0;
                        levelTriggers[1] = 1;


                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 18, 27, 6, -1);

                        enemyHandler.SpawnEnemy(37, 16, 22, 4, -1);
                        enemyHandler.SpawnEnemy(37, 20, 22, 4, -1);
                    }

                    if (levelTriggers[1] == 1)
                    {
                        MovementArea(0, 1, 0, 1, camera, collision);

                        // Spawn first enemies
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[0] == 0)
                        {
                            // The follow-up waves wait until at most gameDifficulty enemies
                            // remain. The first releases three or four spawns, depending on
                            // difficulty.
                            enemyTriggers[0] = 1;

                            enemyHandler.SpawnEnemy(31, 11, 25, 2, 1);
                            enemyHandler.SpawnEnemy(5, 16, 22, 4, -1);
                            enemyHandler.SpawnEnemy(5, 20, 22, 4, -1);

                            if (gameDifficulty == 1)
                                enemyHandler.SpawnEnemy(31, 25, 25, 6, 1);
                        }

                        // Spawn second enemies
                        if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[0] == 1)
                        {
                            // The second wave also moves the stage to 2, so the clear check below
                            // then waits for every enemy to be gone, including any left from
                            // earlier waves.
                            enemyTriggers[0] = 2;

                            enemyHandler.SpawnEnemy(29, 21, 24, 6, -1);
                            enemyHandler.SpawnEnemy(29, 15, 24, 6, -1);

                            levelTriggers[1] = 2;
                        }
                    }

                    // End encounter
                    if (levelTriggers[1] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 0;

                            // Stage 3 sets wider limits and enables the exit at (7, 29) to Floor 2
                            // with location 0.
                            DirectionArrow(6, 3, userInterface);
                            levelTriggers[1] = 3;
                        }
                    }

                    // To event right
                    if (levelTriggers[1] == 3)
                    {
                        MovementArea(0, 13, 0, 0, camera, collision);

                        // Transition to screen 1
                        if (PositionTrigger(7, 7, 29, 29, mainAction, collision))
                        {
                            screenTransition = true;
                            screenTransitionMove = false;

                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 1;
                            currentLocation = 0;
                        }
                    }
                }

                // To Alcmane Shrine
                if (currentZone == 1)
                {
                    // Fake wall collapse on entrance
                    if (levelTriggers[1] == 0 && PositionTrigger(19, 21, 3, 7, mainAction, collision))
                    {
                        // Zone 1 reuses levelTriggers[1] with the values 10 and 11, separate from
                        // zone 0's stages 0 to 3. Entering the box 19–21 by 3–7 sets
                        // invisibleWall, starts a 20-call countdown and plays templeWarp.
                        invisibleWall = true;
                        invisibleWallTimer = 20;
                        levelTriggers[1] = 10;

                        Game1.templeWarp.Play();
                    }

                    if (levelTriggers[1] == 10)
                    {
                        // The countdown includes the trigger call: 20 drops to 19 at once, so the
                        // wall opens on the 20th call. No block in this method tests 11, so this
                        // runs only once.
                        invisibleWallTimer--;

                        if (invisibleWallTimer == 0)
                        {
                            levelTriggers[1] = 11;

                            // After invisibleWall is cleared, 31 object cells are set to 0. Those
                            // with first index 1–5 and second index 18 or 22 make 10 cells. Those
                            // with first index 1–7 and second index 19, 20 or 21 make 21 cells.
                            invisibleWall = false;

                            // Changing to floor tiles
                            objectsLayer.currentObjects[1, 18] = 0;
                            objectsLayer.currentObjects[2, 18] = 0;
                            objectsLayer.currentObjects[3, 18] = 0;
                            objectsLayer.currentObjects[4, 18] = 0;
                            objectsLayer.currentObjects[5, 18] = 0;

                            objectsLayer.currentObjects[1, 22] = 0;
                            objectsLayer.currentObjects[2, 22] = 0;
                            objectsLayer.currentObjects[3, 22] = 0;
                            objectsLayer.currentObjects[4, 22] = 0;
                            objectsLayer.currentObjects[5, 22] = 0;

                            objectsLayer.currentObjects[1, 19] = 0;
                            objectsLayer.currentObjects[2, 19] = 0;
                            objectsLayer.currentObjects[3, 19] = 0;
                            objectsLayer.currentObjects[4, 19] = 0;
                            objectsLayer.currentObjects[5, 19] = 0;
                            objectsLayer.currentObjects[6, 19] = 0;
                            objectsLayer.currentObjects[7, 19] = 0;

                            objectsLayer.currentObjects[1, 20] = 0;
                            objectsLayer.currentObjects[2, 20] = 0;
                            objectsLayer.currentObjects[3, 20] = 0;
                            objectsLayer.currentObjects[4, 20] = 0;
                            objectsLayer.currentObjects[5, 20] = 0;
                            objectsLayer.currentObjects[6, 20] = 0;
                            objectsLayer.currentObjects[7, 20] = 0;

                            objectsLayer.currentObjects[1, 21] = 0;
                            objectsLayer.currentObjects[2, 21] = 0;
                            objectsLayer.currentObjects[3, 21] = 0;
                            objectsLayer.currentObjects[4, 21] = 0;
                            objectsLayer.currentObjects[5, 21] = 0;
                            objectsLayer.currentObjects[6, 21] = 0;
                            objectsLayer.currentObjects[7, 21] = 0;
                        }
                    }

                    // Main
                    if (mainAction.partAcquired[8] != 0 && levelTriggers[0] == 0)
                    {
                        // Part 8 follows the same pattern as the other chests, on levelTriggers[0]
                        // and cell [5, 20]. Its box, 19–21 by 4–6, lies inside the fake-wall box,
                        // so both can pass on the same call.
                        levelTriggers[0] = 1;
                        baseLayer.currentMap[5, 20]++;
                    }

                    // Incomplete version
                    if (levelTriggers[0] == 0 && PositionTrigger(19, 21, 4, 6, mainAction, collision))
                    {
                        // This chest plays equip before treasureGet, the reverse of the other two
                        // chests; both play in the same call.
                        TreasureGet(8, eventHandler, mainAction, textBox);
                        levelTriggers[0] = 1;

                        baseLayer.currentMap[5, 20]++;
                        Game1.equip.Play();
                        Game1.treasureGet.Play();
                    }

                    // Shrine Puzzle Start
                    if (levelTriggers[2] == 0 && PositionTrigger(6, 8, 10, 12, mainAction, collision))
                    {
                        // The puzzle stages live in levelTriggers[2]. Stage 0 waits for the box
                        // 6–8 by 10–12, 1 releases the portals, 2 waits for the clear, and 3 opens
                        // the way to screen 7.
                        eventTimer = 0;
                        levelTriggers[2] = 1;
                    }

                    if (levelTriggers[2] == 1)
                    {
                        // eventTimer starts from 0 here. Stage 1 follows in the same call, so the
                        // first portal spawns on the 30th call counting the trigger call.
                        MovementArea(0, 18, 0, 6, camera, collision);
                        eventTimer++;

                        // First Portal appears
                        if (eventTimer == 30 && enemyTriggers[2] == 0)
                        {
                            // enemyTriggers[2] limits the first portal to one release. The extra
                            // spawn for difficulty 1 is created before the two shared ones.
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(29, 9, 7, 2, -1);
                            enemyHandler.SpawnEnemy(29, 14, 7, 6, -1);
                            enemyHandler.SpawnEnemy(9, 16, 16, 0, 1);
                            enemyTriggers[2] = 1;
                        }

                        // Second Portal appears
                        if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[2] == 1)
                        {
                            // The second portal needs an empty list and moves the puzzle to stage
                            // 2 in the same call. The stage 2 check then waits for these new
                            // spawns to be cleared too.
                            enemyTriggers[2] = 2;

                            enemyHandler.SpawnEnemy(29, 12, 11, 2, -1);
                            // 5 + gameDifficulty changes the first argument of these two spawns
                            // from 5 to 6 when the difficulty is 1.
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 11, 6, 4, -1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 13, 6, 4, -1);
                            levelTriggers[2] = 2;
                        }
                    }

                    // End encounter
                    if (levelTriggers[2] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 0;

                            DirectionArrow(2, 3, userInterface);
                            levelTriggers[2] = 3;

                            enemyHandler.RemoveAllEnemy();
                        }
                    }

                    if (levelTriggers[2] == 3)
                    {
                        // Stage 3 sets wider limits and spawns one more group once
                        // CameraTriggerRight passes 30; there 29 + gameDifficulty gives 29 or 30.
                        // It also enables the exit to screen 7 with location 1.
                        MovementArea(2, 36, 14, 1, camera, collision);

                        if (CameraTriggerRight(30, camera, collision) && enemyTriggers[3] == 0)
                        {
                            enemyTriggers[3] = 1;

                            enemyHandler.SpawnEnemyHealth(31, 32, 8, 4, 0);
                            enemyHandler.SpawnEnemy(29 + gameDifficulty, 31, 11, 2, -1);
                        }

                        // Transition to screen 7
                        if (PositionTrigger(33, 33, 7, 7, mainAction, collision))
                        {
                            screenTransition = true;
                            screenTransitionMove = false;

                            UnlockScreen();
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 7;
                            currentLocation = 1;

                            collision.largeTileHitBox = true;
                        }
                    }
                }
            }
            #endregion

            #region Boss 3
            else if (currentScreen == 7)
            {
                // Initialization
                if (levelTriggers[0] == 0)
                {
                    // This setup runs only while levelTriggers[0] is 0. The zone is taken from
                    // currentLocation once and then kept. Location 0, from zone 3 of screen 0,
                    // writes 195 and 193 into [6, 6] and [7, 6]. Location 1 comes from the puzzle
                    // exit of screen 6.
                    currentZone = currentLocation;
                    levelTriggers[0] = 1;

                    if (currentZone == 0)
                    {
                        baseLayer.currentMap[6, 6] = 195;
                        baseLayer.currentMap[7, 6] = 193;
                    }
                }

                // In zone 0, levelTriggers[1] picks the camera limits: 0 before the climb, 1
                // during it, 2 once it has stopped.
                if (currentZone == 0)
                {
                    // Locking screens parts
                    if (levelTriggers[1] == 0)
                        MovementArea(0, 0, 61, 0, camera, collision);
                    else if (levelTriggers[1] == 1)
                        MovementArea(1, 0, 1, 0, camera, collision);
                    else if (levelTriggers[1] == 2)
                        MovementArea(0, 0, 1, 0, camera, collision);

                    // Going up
                    if (PositionTrigger(9, 13, 45, 47, mainAction, collision))
                    {
                        // Standing in 9–13 by 45–47 sets screenScrollUp to 1 and the stage to 1.
                        screenScrollUp = 1;
                        levelTriggers[1] = 1;
                    }
                    // CameraTriggerUp(6) sets screenScrollUp back to 0 and the stage to 2. This
                    // camera test runs second, so if both tests pass in one call, stage 2 wins.
                    // Neither test is guarded, so re-entering the box sets stage 1 again.
                    if (CameraTriggerUp(6, camera, collision))
                    {
                        screenScrollUp = 0;
                        levelTriggers[1] = 2;
                    }

                    // First enemy encounter
                    if (PositionTrigger(8, 8, 41, 43, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        // There are nine encounters using slots 0 to 8. The first six use position
                        // boxes and the last three use camera lines at 29, 21 and 16.
                        enemyTriggers[0] = 1;

                        // Golem
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 6, 36, 4, -1);
                            enemyHandler.SpawnEnemy(5, 7, 36, 4, -1);
                        }

                        // Dweller
                        enemyHandler.SpawnEnemy(29, 11, 41, 6, -1);
                    }

                    // Second enemy encounter
                    if (PositionTrigger(20, 20, 41, 43, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;

                        // Golem
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(5, 21, 36, 4, -1);
                            enemyHandler.SpawnEnemy(5, 22, 36, 4, -1);
                        }

                        // Dweller
                        enemyHandler.SpawnEnemy(29, 17, 41, 2, -1);
                    }

                    // Third enemy encounter
                    if (PositionTrigger(14, 14, 40, 42, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;

                        // Acidic slime
                        enemyHandler.SpawnEnemy(37, 13, 39, 4, -1);
                        enemyHandler.SpawnEnemy(37, 15, 39, 4, -1);
                    }

                    // Fourth enemy encounter
                    if (PositionTrigger(5, 10, 35, 36, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;

                        // Ogre
                        enemyHandler.SpawnEnemy(37, 6, 33, 4, -1);
                        enemyHandler.SpawnEnemy(37, 9, 33, 4, -1);
                    }

                    // Fifth enemy encounter
                    if (PositionTrigger(18, 23, 35, 36, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;

                        // Ogre
                        enemyHandler.SpawnEnemy(37, 19, 33, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 33, 4, -1);
                    }

                    // Sixth enemy encounter
                    if (PositionTrigger(12, 16, 30, 37, mainAction, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;

                        // Dweller
                        enemyHandler.SpawnEnemyHealth(29, 12, 33, 2, -1);
                        enemyHandler.SpawnEnemy(29, 16, 33, 6, -1);

                        // Acidic slime
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(9, 11, 29, 4, 1);
                    }

                    // Seventh encounter
                    if (CameraTriggerUp(29, camera, collision) && enemyTriggers[6] == 0)
                    {
                        // When gameDifficulty is 1, this group adds two spawns with first argument
                        // 31 on top of the four with first argument 5.
                        enemyTriggers[6] = 1;

                        // Onager(s)
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(31, 10, 26, 4, 0);
                            enemyHandler.SpawnEnemy(31, 17, 26, 4, 0);
                        }

                        // Golem
                        enemyHandler.SpawnEnemy(5, 5, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5, 9, 24, 4, -1);

                        // Golem
                        enemyHandler.SpawnEnemy(5, 19, 24, 4, -1);
                        enemyHandler.SpawnEnemy(5, 23, 24, 4, -1);
                    }

                    // Eigth encounter
                    if (CameraTriggerUp(21, camera, collision) && enemyTriggers[7] == 0)
                    {
                        enemyTriggers[7] = 1;

                        // Dweller
                        enemyHandler.SpawnEnemy(29, 16, 18, 2, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(29, 11, 18, 6, -1);

                        // Acidic slime
                        enemyHandler.SpawnEnemy(9, 3, 15, 4, 1);
                    }

                    // Ninth encounter
                    if (CameraTriggerUp(16, camera, collision) && enemyTriggers[8] == 0)
                    {
                        // The ninth group has two spawns with first argument 32; difficulty 1 adds
                        // a SpawnEnemyHealth spawn with first argument 29.
                        enemyTriggers[8] = 1;

                        // Dweller
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemyHealth(29, 14, 12, 6, -1);

                        // Acidic slime
                        enemyHandler.SpawnEnemy(32, 7, 12, 4, 1);
                        enemyHandler.SpawnEnemy(32, 20, 12, 4, 1);
                    }
                }

                // Zone 1 only sets limits. Both exits below sit outside the zone tests and work
                // from either zone.
                if (currentZone == 1)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);
                }

                // Transition to screen 6
                if (PositionTrigger(16, 16, 48, 48, mainAction, collision))
                {
                    // Exit to screen 6 with location 0, which selects that screen's zone 0.
                    screenTransition = true;
                    screenTransitionMove = false;

                    collision.largeTileHitBox = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 4;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 0;
                }

                // Transition to boss
                if (PositionTrigger(13, 15, 2, 4, mainAction, collision))
                {
                    // Exit to the boss screen with screenTransitionMove true and direction 0.
                    screenTransition = true;
                    screenTransitionMove = true;

                    collision.largeTileHitBox = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 8;
                    currentLocation = 0;
                }
            }
            #endregion

            #region Boss
            else if (currentScreen == 8)
            {
                // The boss screen always uses one set of limits. Its one-time setup sets zone 0
                // and calls NpcPosition(1, 12, 9) only while levelClear[currentLevel] is still 0.
                MovementArea(0, 19, 14, 5, camera, collision);

                if (levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;

                    if (levelClear[currentLevel] == 0) npcHandler.NpcPosition(1, 12, 9);
                }

                // Music slowdown
                if (levelTriggers[1] == 0)
                {
                    if (CameraTriggerUp(8, camera, collision))
                    {
                        // levelTriggers[1] drives the fight. Stage 0 waits for CameraTriggerUp(8),
                        // then starts SongTransition and zeroes eventTimer. Stage 1 counts calls,
                        // 2 watches the boss, and 3 runs the ending.
                        levelTriggers[1] = 1;

                        soundManager.SongTransition(200f, 0f, 0);
                        eventTimer = 0;
                    }
                }
                if (levelTriggers[1] == 1)
                {
                    eventTimer++;

                    // The empty branch is the wait. The trigger call counts as the first, so the
                    // song, bossBattle and InitializeBoss start on the 200th call.
                    if (eventTimer < 200) { }
                    else
                    {
                        soundManager.PlaySong(9);
                        bossBattle = true;
                        bossHandler.InitializeBoss(eventHandler, mainAction);

                        levelTriggers[1] = 2;
                        eventTimer = 0;
                    }
                }

                if (levelTriggers[1] == 2)
                {
                    // End cutscene
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0)
                    {
                        // Once both boss health values are at or below 0, projectiles and enemies
                        // are cleared a single time, guarded by levelTriggers[5].
                        projectiles.RemoveAllProjectileDecay();
                        levelTriggers[5] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                    // Victory also needs both bossDecayTime values at 0 and at least one living
                    // character. The second character counts only when totalPlayer is 2. If every
                    // character is down, stage 2 does not end in this method.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0 && (mainAction.cerberusHealth[0] > 0 || 
                        (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                    {
                        // bossDefeated is set in every case except boss rush type 0.
                        if (!bossRush || bossRushType != 0) bossDefeated = true;

                        bossBattle = false;
                        mainAction.lockPause = true;
                        levelTriggers[1] = 3;
                        // TreasureGet(20) runs only on the first clear, because
                        // levelClear[currentLevel] is set right after it.
                        if (levelClear[currentLevel] == 0) TreasureGet(20, eventHandler, mainAction, textBox);
                        levelClear[currentLevel] = 1;

                        // Outside boss rush, SongTransition gets 7. In boss rush types other than
                        // 0, it gets 10 and the stopwatch stops. In type 0 neither happens, so the
                        // timing carries on into the next screen.
                        if (!bossRush)
                            soundManager.SongTransition(200f, 50f, 7);
                        else if (bossRush && bossRushType != 0)
                        {
                            soundManager.SongTransition(200f, 50f, 10);
                            stopwatch.Stop();
                        }
                            
                    }
                }

                // End battle cutscene
                if (levelTriggers[1] == 3 && (bossDefeated || mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                {
                    // The ending counts eventTimer, which was zeroed when the boss started, up to
                    // 240. In boss rush type 0 bossDefeated stays false, so the count only
                    // advances while a character lives.
                    eventTimer++;
                    if (eventTimer == 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;

                        if (!bossRush)
                        {
                            // Story play sets nextLevel 7 with screen 0 and location 0.
                            nextLevel = 7;
                            currentScreen = 0;
                            currentLocation = 0;
                        }
                        else if (bossRush && bossRushType == 0 && 
                            (mainAction.cerberusHealth[0] > 0  || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                        {
                            // Boss rush type 0 with a survivor moves on to nextLevel 3, screen 9,
                            // location 1, with the stopwatch still running.
                            nextLevel = 3;
                            currentScreen = 9;
                            currentLocation = 1;
                            collision.largeTileHitBox = true;
                        }
                        else if (bossRush)
                        {
                            // Every other boss-rush case quits and stores the run time. The
                            // best-time slot is (totalPlayer − 1) * 8 + currentLevel + 2; with two
                            // players and currentLevel 1 that is 8 + 1 + 2 = 11. newBestTime stays
                            // 0 unless the slot is replaced.
                            quitCurrentGame = true;
                            saveLoad.currentLoadTime = stopwatch.Elapsed;
                            saveLoad.newBestTime = 0;

                            // If the new time is better
                            // Or there's no other records
                            if (saveLoad.currentLoadTime.TotalMilliseconds < 
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds ||
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds == 0)
                            {
                                // A stored 0 ms counts as no record, so the first finish always
                                // fills the slot. Otherwise a strictly shorter time is needed: 95
                                // s replaces 100 s, but 100 s does not.
                                saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 8 + currentLevel + 2;
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2] = saveLoad.currentLoadTime;
                            }
                        }
                    }
                }
            }
            #endregion
            #region Time Trials
            else if (currentScreen == 9)
            {
                // In the time trial, spawning follows eventTimer while the end follows stopwatch
                // time, so these are two separate clocks.
                MovementArea(6, 35, 14, 5, camera, collision);

                // If survived for four minutes, end level
                // Only if not dead already
                if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0 &&
                    (mainAction.cerberusHealth[0] > 0 || 
                     (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                {
                    // The trial ends once, guarded by levelTriggers[0], when at least four
                    // stopwatch minutes have passed and a character lives. Setting
                    // levelTriggers[1] to 1 halts the spawn schedule below in this same call, so
                    // eventTimer, zeroed here, is left to the end countdown alone.
                    levelTriggers[0] = 1;

                    soundManager.SongTransition(200f, 50f, 10);
                    eventTimer = 0;

                    levelTriggers[1] = 1;
                    enemyHandler.RemoveAllEnemy();
                    projectiles.RemoveAllProjectileDecay();
                    bossDefeated = true;
                }

                // End level
                if (levelTriggers[0] == 1)
                {
                    // The end countdown includes the trigger call, so the transition fires on the
                    // 240th call.
                    eventTimer++;

                    if (eventTimer >= 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;

                        // Set variables for the post Stage screen
                        quitCurrentGame = true;
                        // The survival slots use six per player count. With totalPlayer 2 and
                        // currentLevel 3, the survivalMapComplete index is 6 + 3 − 1 = 8 and
                        // newBestTime is 6 + 3 + 17 = 26.
                        stopwatch.Stop();
                        saveLoad.survivalMapComplete[(mainAction.totalPlayer - 1) * 6 + currentLevel - 1] = true;
                        saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 6 + currentLevel + 17;
                    }
                }

                // Count events
                if (levelTriggers[1] == 0)
                {
                    // eventTimer counts calls from 0, and each wave fires on one exact value.
                    // Before every wave, if the handler holds more than maxEnemyCount,
                    // RemoveOffScreenEnemy(camera) runs. The cap is checked only before the
                    // spawns, not after them.
                    eventTimer++;

                    // Map 1

                    // 5
                    if (eventTimer == 300)
                    {
                        // The labels pair 300 with 5 and 2700 with 45 seconds, which means 60
                        // calls per labelled second.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(5, 18, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 22, 9, 4, -1);
                        enemyHandler.SpawnEnemy(6, 15, 7, 4, -1);
                        enemyHandler.SpawnEnemy(6, 25, 7, 4, -1);
                    }

                    // 15, 30
                    // Second encounter
                    if (eventTimer == 900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // Four spawns with first argument 31 come in from both sides and below,
                        // and two with first argument 38 appear near (20, 7).
                        enemyHandler.SpawnEnemy(31, 3, 9, 2, 1);
                        enemyHandler.SpawnEnemy(31, 36, 9, 6, 1);
                        enemyHandler.SpawnEnemy(31, 21, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 18, 15, 0, 1);
                        enemyHandler.SpawnEnemy(38, 19, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 21, 7, 4, -1);
                    }
                    // 30, 45
                    // Third encounter
                    if (eventTimer == 1800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave mixes first arguments 10, 9, 29 and 30 across six spawns.
                        enemyHandler.SpawnEnemy(10, 13, 15, 0, 1);
                        enemyHandler.SpawnEnemy(10, 26, 15, 0, 1);
                        enemyHandler.SpawnEnemy(9, 20, 4, 4, 1);
                        enemyHandler.SpawnEnemy(29, 15, 8, 6, -1);
                        enemyHandler.SpawnEnemy(30, 20, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 25, 8, 2, -1);
                    }

                    // Map 2

                    // 45 seconds
                    if (eventTimer == 2700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // The largest wave has 18 spawns in two lines of nine: 6 in the middle of
                        // each line and 5 elsewhere. It repeats unchanged at 9300.
                        enemyHandler.SpawnEnemy(5, 6, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 9, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 12, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 15, 5, 4, 1);
                        enemyHandler.SpawnEnemy(6, 20, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 25, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 28, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 31, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 34, 5, 4, 1);

                        enemyHandler.SpawnEnemy(5, 7, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 10, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 13, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 16, 17, 0, 1);
                        enemyHandler.SpawnEnemy(6, 21, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 26, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 29, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 32, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 35, 17, 0, 1);
                    }
                    if (eventTimer == 3600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave uses four spawns with first argument 32 and two with first
                        // argument 10.
                        enemyHandler.SpawnEnemy(32, 3, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 36, 9, 6, 1);
                        enemyHandler.SpawnEnemy(32, 16, 8, 4, -1);
                        enemyHandler.SpawnEnemy(32, 23, 8, 4, -1);
                        enemyHandler.SpawnEnemy(10, 5, 4, 2, 1);
                        enemyHandler.SpawnEnemy(10, 34, 4, 6, 1);
                    }

                    if (eventTimer == 4500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // Two spawns with first argument 30 face each other at (17, 11) and (23,
                        // 11). Six more with first arguments 37 and 38 spawn along y value 7.
                        enemyHandler.SpawnEnemy(30, 17, 11, 6, -1);
                        enemyHandler.SpawnEnemy(30, 23, 11, 2, -1);
                        enemyHandler.SpawnEnemy(37, 6, 7, 4, -1);
                        enemyHandler.SpawnEnemy(37, 12, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 21, 7, 4, -1);
                        enemyHandler.SpawnEnemy(37, 28, 7, 4, -1);
                        enemyHandler.SpawnEnemy(37, 34, 7, 4, -1);
                    }
                    if (eventTimer == 5400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // Six spawns with first argument 31 come in along y value 15, and four
                        // with first argument 6 surround the centre.
                        enemyHandler.SpawnEnemy(31, 10, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 13, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 16, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 23, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 26, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 29, 15, 0, 1);
                        enemyHandler.SpawnEnemy(6, 17, 9, 4, -1);
                        enemyHandler.SpawnEnemy(6, 23, 9, 4, -1);
                        enemyHandler.SpawnEnemy(6, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(6, 23, 14, 4, -1);
                    }

                    if (eventTimer == 6300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave and the two 300 calls later repeat the same five spawns, one 6
                        // and four 5 around it. They differ only in where the spawn with first
                        // argument 10 appears.
                        enemyHandler.SpawnEnemy(10, 8, 15, 0, 1);
                        enemyHandler.SpawnEnemy(6, 20, 7, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 22, 9, 4, -1);
                    }
                    if (eventTimer == 6600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(10, 31, 15, 0, 1);
                        enemyHandler.SpawnEnemy(6, 20, 7, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 22, 9, 4, -1);
                    }
                    if (eventTimer == 6900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(10, 20, 16, 0, 1);
                        enemyHandler.SpawnEnemy(6, 20, 7, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 22, 9, 4, -1);
                    }

                    if (eventTimer == 7500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This six-spawn group with first argument 29 repeats unchanged at 12000.
                        enemyHandler.SpawnEnemy(29, 9, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 12, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 15, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 25, 8, 6, -1);
                        enemyHandler.SpawnEnemy(29, 28, 8, 6, -1);
                        enemyHandler.SpawnEnemy(29, 31, 8, 6, -1);
                    }
                    if (eventTimer == 8400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // The side spawns with first argument 32 return doubled; the same four
                        // come back at 12900.
                        enemyHandler.SpawnEnemy(32, 3, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 3, 12, 2, 1);
                        enemyHandler.SpawnEnemy(32, 36, 9, 6, 1);
                        enemyHandler.SpawnEnemy(32, 36, 12, 6, 1);
                        enemyHandler.SpawnEnemy(32, 15, 15, 0, 1);
                        enemyHandler.SpawnEnemy(32, 24, 15, 0, 1);
                        enemyHandler.SpawnEnemy(10, 20, 4, 4, 1);
                    }

                    if (eventTimer == 9300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(5, 6, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 9, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 12, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 15, 5, 4, 1);
                        enemyHandler.SpawnEnemy(6, 20, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 25, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 28, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 31, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 34, 5, 4, 1);

                        enemyHandler.SpawnEnemy(5, 7, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 10, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 13, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 16, 17, 0, 1);
                        enemyHandler.SpawnEnemy(6, 21, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 26, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 29, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 32, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 35, 17, 0, 1);
                    }
                    if (eventTimer == 10200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This is the 4500 layout with first argument 38 on every spawn along y
                        // value 7, and with the directions of the first two swapped.
                        enemyHandler.SpawnEnemy(30, 17, 11, 2, -1);
                        enemyHandler.SpawnEnemy(30, 23, 11, 6, -1);
                        enemyHandler.SpawnEnemy(38, 6, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 12, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 21, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 28, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 34, 7, 4, -1);
                    }
                    if (eventTimer == 11100)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave alternates first arguments 32 and 31 along y value 8, with one
                        // spawn with first argument 10 below.
                        enemyHandler.SpawnEnemy(32, 10, 8, 4, -1);
                        enemyHandler.SpawnEnemy(31, 13, 8, 4, -1);
                        enemyHandler.SpawnEnemy(32, 16, 8, 4, -1);
                        enemyHandler.SpawnEnemy(32, 23, 8, 4, -1);
                        enemyHandler.SpawnEnemy(31, 26, 8, 4, -1);
                        enemyHandler.SpawnEnemy(32, 29, 8, 4, -1);
                        enemyHandler.SpawnEnemy(10, 19, 16, 0, 1);
                    }

                    if (eventTimer == 12000)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(29, 9, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 12, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 15, 8, 2, -1);
                        enemyHandler.SpawnEnemy(29, 25, 8, 6, -1);
                        enemyHandler.SpawnEnemy(29, 28, 8, 6, -1);
                        enemyHandler.SpawnEnemy(29, 31, 8, 6, -1);
                    }
                    if (eventTimer == 12600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This repeats the five-spawn centre group from 6300 without the spawn
                        // with first argument 10.
                        enemyHandler.SpawnEnemy(6, 20, 7, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 19, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 21, 9, 4, -1);
                        enemyHandler.SpawnEnemy(5, 22, 9, 4, -1);
                    }
                    if (eventTimer == 12900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(32, 3, 9, 2, 1);
                        enemyHandler.SpawnEnemy(32, 3, 12, 2, 1);
                        enemyHandler.SpawnEnemy(32, 36, 9, 6, 1);
                        enemyHandler.SpawnEnemy(32, 36, 12, 6, 1);
                        enemyHandler.SpawnEnemy(10, 19, 16, 4, 1);
                    }
                    if (eventTimer == 13200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This is a thinned copy of the 2700 layout: every other spawn in each
                        // line, plus two with first argument 30.
                        enemyHandler.SpawnEnemy(30, 15, 8, 2, -1);
                        enemyHandler.SpawnEnemy(30, 25, 8, 6, -1);
                        enemyHandler.SpawnEnemy(5, 9, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 15, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 25, 5, 4, 1);
                        enemyHandler.SpawnEnemy(5, 31, 5, 4, 1);

                        enemyHandler.SpawnEnemy(5, 10, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 16, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 26, 17, 0, 1);
                        enemyHandler.SpawnEnemy(5, 32, 17, 0, 1);
                    }
                    if (eventTimer == 13680)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This is the last scheduled wave. After it, no spawns are added until the
                        // four-minute end above fires.
                        enemyHandler.SpawnEnemy(38, 6, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 12, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 21, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 28, 7, 4, -1);
                        enemyHandler.SpawnEnemy(38, 34, 7, 4, -1);
                        enemyHandler.SpawnEnemy(31, 13, 15, 0, 1);
                        enemyHandler.SpawnEnemy(31, 26, 15, 0, 1);
                    }
                }
            }
            #endregion

        }
    }
}
