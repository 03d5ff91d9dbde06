/*
 * Drives the swamp levels' scripted events: currentScreen picks one branch of an else-if chain (0
 * to 9, so at most one runs per call). Inside that branch currentZone acts as a state machine that
 * calls MovementArea, tests camera and position triggers, and spawns enemy groups through
 * enemyHandler. Slots in enemyTriggers and levelTriggers are set as groups fire, so each group
 * appears once while its slot stays set. eventTimer counts calls for delays and timed waves. Door
 * triggers write the screenTransition fields, currentScreen and currentLocation for the next
 * screen. The boss and survival screens end by setting level-transition fields and writing results
 * into saveLoad.
 */
using System;
using System.Linq;

namespace Chasing_Styx
{
    partial class EventHandler
    {

        //Swamp Screens Events
        public void UpdateSwamp(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer,
            ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler,
            BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad,
            SoundManager soundManager, System.Diagnostics.Stopwatch stopwatch)
        {
            //Level: Swamp Chapel
            if (currentScreen == 0)
            {
                //Intro Trigger;
                if (currentZone == 0)
                {
                    // The intro raft ride runs while levelTriggers[0] is 0 or 1, and state 2 marks
                    // it finished. MovementArea(0, 1, 1, 1) is called in both states, with the
                    // same arguments the first area uses.
                    if (levelTriggers[0] < 2)
                    {
                        MovementArea(0, 1, 1, 1, camera, collision);
                        // State 0 lasts a single call: it places the raft, calls LevelStart and
                        // moves to state 1. The state-1 block below is a separate if, so it also
                        // runs in this same call, and the raft takes its first step on the call it
                        // appears.
                        if (levelTriggers[0] == 0)
                        {
                            // The raft starts at 2880, 5088, and only the X value changes during
                            // the ride. It falls to 1632, a distance of 1248.
                            collision.raftPosX = 2880;
                            collision.raftPosY = 5088;
                            // LevelStart is called with the raft position already set to its start
                            // point. raftDirection and screenScrollLeft are written after it
                            // returns, so any values it leaves in them are replaced.
                            LevelStart(eventHandler, mainAction, npcHandler, collision);
                            collision.raftDirection = 6;
                            // screenScrollLeft is set to the raft's own speed so the scroll keeps
                            // pace with the raft for the whole ride; it is set back to 0 on
                            // arrival.
                            screenScrollLeft = collision.raftSpeed;
                            levelTriggers[0] = 1;
                        }

                        if (levelTriggers[0] == 1)
                        {
                            // Each call moves the raft left by raftSpeed while it is still right
                            // of 1632. With a raftSpeed of 4, for example, the 1248 units take 312
                            // calls. A speed that does not divide 1248 evenly steps past 1632 on
                            // the last move, and the test below still treats that as arrival.
                            if (collision.raftPosX > 1632) { collision.raftPosX -= collision.raftSpeed; }
                            // This test reads the position after the step above, so arrival is
                            // handled in the same call as the last move rather than one call
                            // later.
                            if (!(collision.raftPosX > 1632))
                            {
                                // On arrival the ride ends: raft movement and levelStart are
                                // cleared, the scroll stops, and two collision-map cells are set
                                // to 2. Setting currentZone to 1 at the end lets the first-area
                                // block below run in this same call, because the zone blocks are
                                // separate ifs.
                                collision.raftMovement = false;
                                levelStart = false;
                                levelTriggers[0] = 2;
                                screenScrollLeft = 0;
                                collision.currentMapCollision[53, 20] = 2;
                                collision.currentMapCollision[54, 20] = 2;

                                currentZone = 1;
                            }
                        }
                    }
                }

                //First Area
                if (currentZone == 1)
                {
                    // The first area has three one-shot enemy groups, each guarded by its own
                    // enemyTriggers slot, and then an exit at CameraTriggerUp(19). The groups are
                    // tested in the order 39, 31, 22. If several of those triggers are true in one
                    // call, all of their groups spawn in that call.
                    MovementArea(0, 1, 1, 1, camera, collision);
                    if (CameraTriggerUp(39, camera, collision) && enemyTriggers[0] == 0)
                    {
                        // The slot is written before the spawns. The check above then fails on
                        // every later call, so these three enemies appear only once while the slot
                        // stays 1.
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(17, 16, 36, 2, 1);
                        enemyHandler.SpawnEnemy(26, 24, 36, 6, 1);
                        enemyHandler.SpawnEnemy(25, 10, 38, 2, 1);
                    }
                    // This second group uses slot 1 and depends only on its own slot being 0, not
                    // on the first group having fired.
                    if (CameraTriggerUp(31, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(21, 22, 30, 4, 1);
                        enemyHandler.SpawnEnemy(26, 13, 29, 2, 1);
                        enemyHandler.SpawnEnemy(22, 26, 32, 4, 1);
                    }
                    // This third group fires at 22. The thresholds fall from 39 to 22, and the
                    // exit sits at 19, below all of them.
                    if (CameraTriggerUp(22, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(27, 18, 19, 4, 100);
                        enemyHandler.SpawnEnemy(25, 10, 22, 2, 1);
                        enemyHandler.SpawnEnemy(17, 23, 20, 4, 1);
                    }
                    // The exit has no slot of its own. It acts only once because it moves
                    // currentZone to 2, after which this block is skipped. Off-screen enemies are
                    // cleared before the switch, and the zone-2 block then runs in the same call.
                    if (CameraTriggerUp(19, camera, collision))
                    {
                        DirectionArrow(2, 3, 6, 3, userInterface);
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        currentZone = 2;
                    }
                }

                //Second Area
                if (currentZone == 2)
                {
                    // Zone 2 is a fork. Whichever of CameraTriggerLeft(8) or
                    // CameraTriggerRight(30) is true sends the script to zone 3 or zone 4, and
                    // each branch spawns its own group on the way. Neither branch has a slot;
                    // changing currentZone is what stops it repeating.
                    MovementArea(0, 0, 1, 0, camera, collision);
                    if (CameraTriggerLeft(8, camera, collision))
                    {
                        // Both tests sit inside the same zone-2 block, so changing currentZone
                        // here does not skip the right-hand test below in this call. If both
                        // triggers are true together, both groups spawn and currentZone ends at 4.
                        enemyHandler.SpawnEnemy(36, 7, 18, 4, 102);
                        enemyHandler.SpawnEnemy(22, 5, 17, 2, 1);
                        enemyHandler.SpawnEnemy(17, 6, 22, 0, 1);
                        // gameDifficulty adds this extra enemy only when it equals 1; any other
                        // value gives the base group.
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(17, 4, 22, 0, 1);
                        currentZone = 3;
                    }
                    if (CameraTriggerRight(30, camera, collision))
                    {
                        enemyHandler.SpawnEnemy(26, 31, 16, 6, 1);
                        enemyHandler.SpawnEnemy(22, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(17, 30, 15, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(17, 32, 15, 4, 1);
                        currentZone = 4;
                    }
                }

                //Third Area
                if (currentZone == 3)
                {
                    // Zone 3 is reached only from the left fork and has a single group, fired by
                    // CameraTriggerUp(7).
                    MovementArea(0, 14, 1, 2, camera, collision);
                    if (CameraTriggerUp(7, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        // 27 + gameDifficulty chooses the first argument by difficulty: 27 at
                        // difficulty 0 and 28 at difficulty 1. The same pattern recurs throughout
                        // the file.
                        enemyHandler.SpawnEnemy(27 + gameDifficulty, 7, 4, 4, 100);
                        enemyHandler.SpawnEnemy(21, 7, 6, 4, 1);
                        enemyHandler.SpawnEnemy(21, 8, 6, 4, 1);
                        enemyHandler.SpawnEnemy(7, 1, 5, 2, 1);
                    }
                }

                //Forth Area
                if (currentZone == 4)
                {
                    // Zone 4 is reached only from the right fork and reuses enemyTriggers[3], the
                    // slot zone 3 uses. No code on this screen moves between zones 3 and 4, so on
                    // a given route only one of the two groups can claim the slot.
                    MovementArea(0, 38, 1, 27, camera, collision);
                    if (CameraTriggerUp(10, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(33, 36, 8, 6, 0);
                        enemyHandler.SpawnEnemy(34, 33, 6, 6, 0);
                        enemyHandler.SpawnEnemy(17, 29, 9, 2, 1);
                    }
                    // levelTriggers[1] makes this two-argument DirectionArrow call happen once. On
                    // screen 1 the same slot is the entry flag, so each slot's meaning depends on
                    // the screen.
                    if (CameraTriggerUp(6, camera, collision) && levelTriggers[1] == 0)
                    {
                        DirectionArrow(2, 1, userInterface);
                        levelTriggers[1] = 1;
                    }
                }

                //Door Trigger to Zone 1
                if (PositionTrigger(7, 8, 4, 4, mainAction, collision))
                {
                    // The door checks run after the zone logic and do not leave the method.
                    // Because the screens form an else-if chain, the new currentScreen takes
                    // effect on the next call. This door targets screen 5 with currentLocation 0
                    // and screenTransitionMove false.
                    screenTransition = true;
                    screenTransitionMove = false;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 5;
                    currentLocation = 0;
                }

                //Door Trigger to Zone 2
                if (PositionTrigger(36, 38, 5, 8, mainAction, collision))
                {
                    // The second door leads to screen 1 with screenTransitionMove true and
                    // direction 2, where the door above uses false and 0.
                    screenTransition = true;
                    screenTransitionMove = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 2;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 1;
                    currentLocation = 0;
                }

            }

            //Level: Swamp Mill
            else if (currentScreen == 1)
            {
                //Entering the Level
                if (levelTriggers[1] == 0)
                {
                    // On screen 1 levelTriggers[1] is an entry flag. On the first call with it at
                    // 0, currentZone is forced to 0 and the flag is set, so the reset happens
                    // once.
                    currentZone = 0;
                    levelTriggers[1] = 1;
                }

                //Second Part Acquired
                if (mainAction.partAcquired[10] != 0 && levelTriggers[0] == 0)
                {
                    // If part 10 is already acquired, the flag is set and the map tile is bumped
                    // without running the treasure event. This test comes before the position test
                    // below, which also needs levelTriggers[0] at 0, so the treasure event cannot
                    // run again once the part is recorded.
                    levelTriggers[0] = 1;
                    // The ++ raises the tile's stored value by one instead of writing a fixed
                    // value, so the result depends on what is stored there. The levelTriggers[0]
                    // guard limits it to one increment while the flag stays set.
                    ++baseLayer.currentMap[35, 27];

                }

                //Treasure Trigger;
                if (levelTriggers[0] == 0 && PositionTrigger(26, 28, 34, 36, mainAction, collision)) // Hidden Area Top Secret Part Obtained (Defog)
                {
                    // Collecting the treasure calls TreasureGet with part 10, sets the same flag,
                    // makes the same tile change as the branch above, and plays two sounds through
                    // the static Game1 fields.
                    TreasureGet(10, eventHandler, mainAction, textBox);
                    levelTriggers[0] = 1;
                    ++baseLayer.currentMap[35, 27];
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                //First Area
                if (currentZone == 0)
                {
                    // The mill has a single zone. Its groups are paired: 1b and 1c share
                    // enemyTriggers[1], and 2a and 2b share enemyTriggers[2]. Whichever trigger of
                    // a pair is true first spawns its group and locks out the other.
                    MovementArea(0, 0, 0, 10, camera, collision);
                    //1a
                    if (CameraTriggerRight(15, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(33, 17, 40, 6, 1);
                        enemyHandler.SpawnEnemy(34, 18, 44, 6, 1);
                        // 35 + gameDifficulty gives 35 at difficulty 0 and 36 at difficulty 1,
                        // while the other three spawns in this group are the same at both.
                        enemyHandler.SpawnEnemy(35 + gameDifficulty, 11, 40, 4, 102);
                        enemyHandler.SpawnEnemy(21, 17, 43, 6, 1);
                    }
                    //1b
                    if (CameraTriggerUp(33, camera, collision) && enemyTriggers[1] == 0)
                    {
                        // This is the first of the shared-slot pair. If CameraTriggerUp(33)
                        // becomes true before CameraTriggerRight(28), this group spawns and 1c
                        // never does. If both are true in one call, this block runs first and its
                        // slot blocks 1c in that call too.
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(33 + gameDifficulty, 14, 32, 2, 1);
                        enemyHandler.SpawnEnemy(34, 13, 30, 2, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 21, 32, 2, 1);
                        enemyHandler.SpawnEnemy(36, 20, 33, 4, 102);
                        enemyHandler.SpawnEnemy(35, 15, 35, 4, 102);
                    }
                    //1c
                    if (CameraTriggerRight(28, camera, collision) && enemyTriggers[1] == 0)
                    {
                        // This is the alternative to 1b, reached from the right. It only spawns
                        // while enemyTriggers[1] is still 0.
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(34, 29, 44, 2, 1);
                        enemyHandler.SpawnEnemy(36, 23, 41, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(17, 31, 40, 6, 1);
                        enemyHandler.SpawnEnemy(17, 29, 42, 6, 1);
                    }
                    //2a
                    if (CameraTriggerUp(27, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(34, 15, 25, 2, 1);
                        enemyHandler.SpawnEnemy(33, 23, 25, 2, 1);
                        enemyHandler.SpawnEnemy(36, 15, 27, 4, 102);
                        enemyHandler.SpawnEnemy(25 + gameDifficulty, 20, 25, 6, 1);
                    }
                    //2b
                    if (CameraTriggerRight(35, camera, collision) && enemyTriggers[2] == 0)
                    {
                        // This is the alternative to 2a under the same enemyTriggers[2] slot; only
                        // the first of the two to pass spawns.
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(34, 33, 33, 2, 1);
                        enemyHandler.SpawnEnemy(33, 40, 32, 6, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 38, 42, 6, 1);
                        enemyHandler.SpawnEnemy(25, 37, 36, 6, 1);
                        enemyHandler.SpawnEnemy(26, 39, 39, 6, 1);
                    }
                    //2c end
                    if (PositionTrigger(28, 36, 18, 25, mainAction, collision) && levelTriggers[2] == 0)
                    {
                        // The ambush sets its flag to 1, clears off-screen enemies and restarts
                        // eventTimer, so the follow-up spawns below are timed from this moment.
                        // Its last three spawns pass -1 as the final argument where most calls
                        // pass 1.
                        levelTriggers[2] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        eventTimer = 0;
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(26, 32, 19, 6, 1);
                        enemyHandler.SpawnEnemy(36, 30, 19, 4, 102);
                        enemyHandler.SpawnEnemy(34, 31, 26, 2, -1);
                        enemyHandler.SpawnEnemy(33, 26, 24, 6, -1);
                        enemyHandler.SpawnEnemy(34, 30, 22, 6, -1);
                    }
                    // While levelTriggers[2] is 1 the timer rises by one per call. The trigger
                    // above runs first in the same call, so the count is already 1 on the ambush
                    // call. At exactly 240 one more enemy appears, and at 480 the last one does
                    // (two at difficulty 1). The state then goes to 2, which stops the counting.
                    if (levelTriggers[2] == 1)
                    {
                        ++eventTimer;
                        if (eventTimer == 240)
                        {
                            enemyHandler.SpawnEnemy(36, 33, 26, 4, 102);
                        }
                        if (eventTimer == 480)
                        {
                            enemyHandler.SpawnEnemy(36, 27, 25, 4, 102);
                            if (gameDifficulty == 1) enemyHandler.SpawnEnemy(36, 30, 26, 4, 102);
                            levelTriggers[2] = 2;
                            eventTimer = 0;
                        }
                    }

                    //3a

                    if (PositionTrigger(28, 31, 27, 29, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        // 3a uses a position trigger rather than a camera trigger, with its own
                        // slot enemyTriggers[3].
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(17, 26, 33, 0, 1);
                        enemyHandler.SpawnEnemy(17, 30, 34, 0, 1);
                        enemyHandler.SpawnEnemy(22, 28, 34, 0, 1);
                    }

                    //4a
                    if (CameraTriggerUp(12, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(34, 28, 10, 2, 0);
                        enemyHandler.SpawnEnemy(33, 35, 9, 6, 0);
                        enemyHandler.SpawnEnemy(25, 30, 8, 2, 1);
                        // One enemy of this group goes through SpawnEnemyHealth instead of
                        // SpawnEnemy, with the same five kinds of arguments.
                        enemyHandler.SpawnEnemyHealth(26, 33, 9, 6, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(26, 32, 7, 2, 1);
                    }
                    //4b, dog section
                    if (PositionTrigger(18, 20, 6, 8, mainAction, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        // The dog-section trigger is a position test guarded by enemyTriggers[5].
                        // 7 + gameDifficulty gives 7 or 8 as the first argument.
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 13, 3, 4, 1);
                        enemyHandler.SpawnEnemy(33, 14, 8, 0, 0);
                        enemyHandler.SpawnEnemy(17, 13, 6, 2, 1);
                    }

                }

                //Door Trigger
                if (PositionTrigger(13, 14, 4, 4, mainAction, collision))
                {
                    // This door, the only one on the screen, leads to screen 6 with
                    // currentLocation 0 and screenTransitionMove false.
                    screenTransition = true;
                    screenTransitionMove = false;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 6;
                    currentLocation = 0;
                }

            }

            //Level: Swamp Village
            else if (currentScreen == 2)
            {

                // The village has no stepwise zone sequence. currentZone is recomputed on each
                // call from the player's position, then each camera trigger fires once and spawns
                // the group for whichever zone is current at that moment.
                MovementArea(0, 0, 16, 0, camera, collision);

                // In the three position tests the first two arguments span 3–16, 17–29 and 30–44,
                // and the last two are 2–50 each. They run in order, so the last true one wins.
                // Outside all three bands currentZone keeps its previous value.
                if (PositionTrigger(3, 16, 2, 50, mainAction, collision)) currentZone = 0;
                if (PositionTrigger(17, 29, 2, 50, mainAction, collision)) currentZone = 1;
                if (PositionTrigger(30, 44, 2, 50, mainAction, collision)) currentZone = 2;

                //Treasure Trigger;
                if (mainAction.partAcquired[13] != 0 && levelTriggers[0] == 0) // Hidden Area Lower Left Part Obtained (Cop)
                {
                    // This uses the same held-part shortcut as the mill, for part 13 and tile [13,
                    // 12].
                    levelTriggers[0] = 1;
                    ++baseLayer.currentMap[13, 12];
                }

                // The position test can only pass while the flag is still 0, so TreasureGet(13)
                // runs on one call and the tile is bumped once.
                if (levelTriggers[0] == 0 && PositionTrigger(11, 13, 12, 14, mainAction, collision)) // Hidden Area Lower Left Part Obtained (Cop)
                {
                    TreasureGet(13, eventHandler, mainAction, textBox);
                    levelTriggers[0] = 1;
                    ++baseLayer.currentMap[13, 12];
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }
                //First Area
                if (CameraTriggerUp(40, camera, collision) && enemyTriggers[0] == 0)
                {
                    // The slot is set before the zone checks, so each threshold fires once for the
                    // whole screen. Only the group for the current zone is created, and the groups
                    // for the other two zones are never spawned for that threshold.
                    enemyTriggers[0] = 1;
                    //0a
                    if (currentZone == 0)
                    {
                        // Zone 0's group here spawns only if currentZone is 0 on the call the slot
                        // fires. Walking into zone 0 afterwards does not bring it back.
                        enemyHandler.SpawnEnemy(34, 8, 38, 2, 1);
                        enemyHandler.SpawnEnemy(33, 13, 37, 2, 1);
                        enemyHandler.SpawnEnemy(17, 6, 38, 4, 1);
                        enemyHandler.SpawnEnemy(18, 5, 39, 6, 1);
                    }
                    //1a
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(34, 22, 39, 6, 1);
                        enemyHandler.SpawnEnemy(33, 25, 38, 2, 1);
                        enemyHandler.SpawnEnemy(21, 19, 38, 4, 1);
                        enemyHandler.SpawnEnemy(36, 17, 39, 4, 102);
                    }
                    //2a
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(34, 32, 38, 6, 1);
                        enemyHandler.SpawnEnemy(33, 37, 37, 6, 1);
                        enemyHandler.SpawnEnemy(25, 33, 36, 6, 1);
                        enemyHandler.SpawnEnemy(36, 35, 39, 4, 102);
                    }
                }

                if (CameraTriggerUp(35, camera, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;
                    // From this second threshold on, off-screen enemies are cleared before each
                    // new group is spawned.
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0b
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(34, 5, 32, 2, 1);
                        enemyHandler.SpawnEnemy(34, 13, 31, 2, 1);
                        enemyHandler.SpawnEnemy(36, 9, 32, 4, 102);
                        // Difficulty 1 adds two more enemies to each of the 0b, 1b and 2b groups;
                        // any other value spawns only the base group.
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(34, 10, 30, 2, 1);
                            enemyHandler.SpawnEnemy(34, 9, 31, 2, 1);
                        }
                    }
                    //1b
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(17, 20, 31, 6, 1);
                        enemyHandler.SpawnEnemy(17, 22, 31, 2, 1);
                        enemyHandler.SpawnEnemy(19, 21, 30, 4, 1);
                        enemyHandler.SpawnEnemy(22, 21, 34, 4, 1);
                        enemyHandler.SpawnEnemy(21, 23, 34, 4, 1);
                        enemyHandler.SpawnEnemy(21, 23, 32, 4, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(34, 20, 31, 2, 1);
                            enemyHandler.SpawnEnemy(34, 21, 32, 2, 1);
                        }
                    }
                    //2b
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(34, 38, 32, 6, 1);
                        enemyHandler.SpawnEnemy(26, 34, 30, 6, 1);
                        enemyHandler.SpawnEnemy(26, 40, 31, 6, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(34, 33, 31, 2, 1);
                            enemyHandler.SpawnEnemy(34, 32, 30, 2, 1);
                        }
                    }
                }

                // This third threshold, at CameraTriggerUp(29), uses the same single slot and
                // current-zone choice.
                if (CameraTriggerUp(29, camera, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0c
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(22, 9, 27, 4, 1);
                        enemyHandler.SpawnEnemy(17, 9, 26, 4, 1);
                        enemyHandler.SpawnEnemy(26, 7, 27, 2, 1);
                        enemyHandler.SpawnEnemy(26, 12, 26, 2, 1);
                    }
                    //1c
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(34, 25, 26, 6, 1);
                        enemyHandler.SpawnEnemy(26, 19, 25, 2, 1);
                        enemyHandler.SpawnEnemy(36, 21, 28, 4, 102);
                    }
                    //2c
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(33, 38, 27, 6, 1);
                        enemyHandler.SpawnEnemy(34, 34, 26, 6, 1);
                        enemyHandler.SpawnEnemy(22, 36, 27, 4, 1);
                        enemyHandler.SpawnEnemy(22, 37, 27, 4, 1);
                    }
                }

                // At this fourth threshold, CameraTriggerUp(22), several of the difficulty extras
                // pass 0 as the last argument instead of 1.
                if (CameraTriggerUp(22, camera, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    // 0d
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(33, 9, 18, 4, 1);
                        enemyHandler.SpawnEnemy(34, 10, 18, 4, 1);
                        enemyHandler.SpawnEnemy(22, 12, 20, 4, 1);
                        enemyHandler.SpawnEnemy(17, 12, 19, 4, 1);
                        enemyHandler.SpawnEnemy(17, 7, 18, 4, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 13, 20, 4, 0);
                            enemyHandler.SpawnEnemy(21, 11, 20, 4, 0);
                        }
                    }
                    //1d
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(34, 19, 19, 2, 1);
                        enemyHandler.SpawnEnemy(34, 24, 19, 6, 1);
                        enemyHandler.SpawnEnemy(26, 21, 18, 2, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 19, 20, 4, 0);
                            enemyHandler.SpawnEnemy(21, 25, 20, 4, 0);
                        }
                    }
                    //2d
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(22, 37, 20, 4, 0);
                        enemyHandler.SpawnEnemy(21, 39, 20, 4, 0);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 36, 19, 4, 0);
                            enemyHandler.SpawnEnemy(21, 40, 19, 4, 0);
                        }
                        enemyHandler.SpawnEnemy(19, 37, 18, 4, 1);
                        enemyHandler.SpawnEnemy(20, 39, 18, 4, 1);
                        enemyHandler.SpawnEnemy(17, 38, 17, 4, 1);
                        enemyHandler.SpawnEnemy(26, 33, 19, 6, 1);
                    }
                }

                //Trap Switch Towers
                if (PositionTrigger(26, 34, 8, 13, mainAction, collision) && enemyTriggers[4] == 0)
                {
                    // The trap towers use a position trigger on enemyTriggers[4] and do not depend
                    // on currentZone. The block clears off-screen enemies first. It then spawns
                    // three enemies with a last argument of -1 (five at difficulty 1), one with
                    // 102, and one through SpawnEnemyHealth.
                    enemyTriggers[4] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    enemyHandler.SpawnEnemy(34, 25, 12, 2, -1);
                    enemyHandler.SpawnEnemy(33, 29, 11, 6, -1);
                    enemyHandler.SpawnEnemy(34, 36, 10, 6, -1);
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(34, 30, 15, 6, -1);
                        enemyHandler.SpawnEnemy(34, 30, 9, 6, -1);
                    }
                    enemyHandler.SpawnEnemy(36, 28, 9, 4, 102);
                    enemyHandler.SpawnEnemyHealth(28, 30, 4, 4, 1);
                }

                //Door Trigger to Zone 3
                if (PositionTrigger(29, 33, 2, 4, mainAction, collision))
                {
                    // This door leads to screen 3 with currentLocation 0 and screenTransitionMove
                    // true.
                    screenTransition = true;
                    screenTransitionMove = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 3;
                    currentLocation = 0;
                }

            }

            //Level: Swamp Temple
            else if (currentScreen == 3)
            {
                // The temple repeats the village pattern. currentZone is recomputed from position
                // bands on each call, and each camera trigger spawns only the group for the zone
                // current at that moment.
                MovementArea(0, 0, 10, 0, camera, collision);

                // The bands are 2–18, 19–33 and 34–49 for the first two arguments, with 2–63 for
                // the last two. Later tests override earlier ones, and outside all bands the zone
                // is left unchanged.
                if (PositionTrigger(2, 18, 2, 63, mainAction, collision)) currentZone = 0;
                if (PositionTrigger(19, 33, 2, 63, mainAction, collision)) currentZone = 1;
                if (PositionTrigger(34, 49, 2, 63, mainAction, collision)) currentZone = 2;

                //Treasure Trigger;
                if (mainAction.partAcquired[16] != 0 && levelTriggers[0] == 0) // Hidden Area Middle Part Obtained (Ham)
                {
                    // This held-part shortcut is for part 16 and bumps tile [9, 26] once while the
                    // flag stays set.
                    levelTriggers[0] = 1;
                    ++baseLayer.currentMap[9, 26];
                }

                if (levelTriggers[0] == 0 && PositionTrigger(25, 27, 8, 10, mainAction, collision)) // Hidden Area Middle Part Obtained (Ham)
                {
                    // Part 16 is collected when the position test passes while the flag is 0, with
                    // the same tile change and sounds as the other treasures.
                    TreasureGet(16, eventHandler, mainAction, textBox);
                    levelTriggers[0] = 1;
                    ++baseLayer.currentMap[9, 26];
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }

                //First Area
                if (CameraTriggerUp(48, camera, collision) && enemyTriggers[0] == 0)
                {
                    // Six camera thresholds follow, at 48, 42, 36, 31, 23 and 15, each with its
                    // own enemyTriggers slot from 0 to 5. The ones at 42, 36, 23 and 15 clear
                    // off-screen enemies before spawning; those at 48 and 31 do not.
                    enemyTriggers[0] = 1;
                    //0a
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(26, 7, 45, 2, 1);
                        enemyHandler.SpawnEnemy(27, 14, 45, 4, 1);
                        enemyHandler.SpawnEnemy(22, 10, 46, 4, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(17, 9, 45, 2, 1);
                            enemyHandler.SpawnEnemy(17, 10, 45, 2, 1);
                        }
                    }
                    //1a
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(17, 24, 46, 4, 1);
                        enemyHandler.SpawnEnemy(28, 27, 45, 4, 1);
                        enemyHandler.SpawnEnemy(18, 30, 46, 4, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(17, 29, 44, 2, 1);
                            enemyHandler.SpawnEnemy(17, 21, 44, 2, 1);
                        }
                    }
                    //2a
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(28, 45, 45, 6, 1);
                        enemyHandler.SpawnEnemy(25, 37, 45, 6, 1);
                        enemyHandler.SpawnEnemy(17, 40, 45, 4, 1);
                    }
                    if (gameDifficulty == 1)
                    {
                        enemyHandler.SpawnEnemy(17, 39, 43, 2, 1);
                        enemyHandler.SpawnEnemy(17, 41, 43, 2, 1);
                    }
                }

                if (CameraTriggerUp(42, camera, collision) && enemyTriggers[1] == 0)
                {
                    enemyTriggers[1] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0b
                    if (currentZone == 0)
                    {
                        // The 0b group includes an enemy with 102 as the last argument, which the
                        // zone-1 and zone-2 groups at this threshold do not.
                        enemyHandler.SpawnEnemy(36, 11, 39, 4, 102);
                        enemyHandler.SpawnEnemy(28, 17, 39, 6, 1);
                        enemyHandler.SpawnEnemy(17, 8, 40, 4, 1);
                    }
                    //1b
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(22, 24, 41, 4, 1);
                        enemyHandler.SpawnEnemy(27, 25, 39, 4, 1);
                        enemyHandler.SpawnEnemy(22, 27, 40, 4, 1);
                    }
                    //2b
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(28, 35, 40, 4, 1);
                        enemyHandler.SpawnEnemy(21, 38, 40, 4, 1);
                        enemyHandler.SpawnEnemy(22, 40, 39, 4, 1);
                        enemyHandler.SpawnEnemy(21, 38, 38, 4, 1);
                    }
                }

                if (CameraTriggerUp(36, camera, collision) && enemyTriggers[2] == 0)
                {
                    enemyTriggers[2] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0c
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(28, 19, 32, 4, 100);
                        enemyHandler.SpawnEnemy(27, 16, 31, 4, 1);
                        enemyHandler.SpawnEnemy(28, 22, 33, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 19, 33, 2, 1);
                            enemyHandler.SpawnEnemy(22, 22, 34, 2, 1);
                        }
                    }
                    //1c
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(27, 29, 32, 4, 100);
                        enemyHandler.SpawnEnemy(28, 27, 33, 4, 100);
                        enemyHandler.SpawnEnemy(28, 23, 32, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 23, 33, 2, 1);
                            enemyHandler.SpawnEnemy(22, 29, 33, 2, 1);
                        }
                    }
                    //2c
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(28, 35, 32, 4, 1);
                        enemyHandler.SpawnEnemy(27, 31, 31, 4, 100);
                        enemyHandler.SpawnEnemy(28, 32, 32, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(22, 32, 32, 2, 1);
                            enemyHandler.SpawnEnemy(22, 33, 33, 2, 1);
                        }
                    }
                }

                if (CameraTriggerUp(31, camera, collision) && enemyTriggers[3] == 0)
                {
                    enemyTriggers[3] = 1;
                    //0d
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(28, 19, 28, 6, 1);
                        enemyHandler.SpawnEnemy(27, 21, 28, 4, 100);
                        // At this threshold each zone's group includes one enemy spawned through
                        // SpawnEnemyHealth.
                        enemyHandler.SpawnEnemyHealth(28, 20, 29, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(18, 22, 28, 2, 1);
                            enemyHandler.SpawnEnemy(18, 21, 29, 2, 1);
                        }
                    }
                    //1d
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(27, 27, 29, 4, 1);
                        enemyHandler.SpawnEnemy(28, 25, 28, 4, 100);
                        enemyHandler.SpawnEnemyHealth(28, 22, 27, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(18, 25, 29, 2, 1);
                            enemyHandler.SpawnEnemy(18, 22, 28, 2, 1);
                        }
                    }
                    //2d
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(27, 32, 26, 2, 1);
                        enemyHandler.SpawnEnemy(28, 30, 27, 4, 100);
                        enemyHandler.SpawnEnemyHealth(28, 28, 28, 4, 100);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(18, 22, 28, 2, 1);
                            enemyHandler.SpawnEnemy(18, 21, 29, 2, 1);
                        }
                    }
                }

                if (CameraTriggerUp(23, camera, collision) && enemyTriggers[4] == 0)
                {
                    enemyTriggers[4] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0e
                    if (currentZone == 0)
                    {
                        enemyHandler.SpawnEnemy(21, 12, 21, 4, 1);
                        enemyHandler.SpawnEnemy(22, 13, 21, 4, 1);
                        enemyHandler.SpawnEnemy(26, 7, 20, 2, 1);
                        enemyHandler.SpawnEnemy(17, 13, 20, 4, 1);
                    }
                    //1e
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(19, 25, 18, 4, 1);
                        enemyHandler.SpawnEnemy(22, 25, 19, 4, 1);
                        enemyHandler.SpawnEnemy(18, 26, 19, 2, 1);
                        enemyHandler.SpawnEnemy(17, 26, 18, 4, 1);
                    }
                    //2e
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(26, 39, 19, 6, 1);
                        enemyHandler.SpawnEnemy(21, 38, 20, 4, 1);
                        enemyHandler.SpawnEnemy(22, 39, 20, 4, 1);
                        enemyHandler.SpawnEnemy(21, 40, 20, 4, 1);
                    }
                }

                if (CameraTriggerUp(15, camera, collision) && enemyTriggers[5] == 0)
                {
                    enemyTriggers[5] = 1;
                    enemyHandler.RemoveOffScreenEnemy(camera);
                    //0f
                    if (currentZone == 0)
                    {
                        // The band at 15 is the last camera trigger on this screen; after it only
                        // the two doors remain.
                        enemyHandler.SpawnEnemy(19, 9, 12, 4, 1);
                        enemyHandler.SpawnEnemy(20, 11, 13, 4, 1);
                        enemyHandler.SpawnEnemy(18, 8, 14, 4, 1);
                        enemyHandler.SpawnEnemy(17, 10, 11, 4, 1);
                        enemyHandler.SpawnEnemy(26, 15, 11, 6, 1);
                    }
                    //1f
                    if (currentZone == 1)
                    {
                        enemyHandler.SpawnEnemy(28, 24, 8, 4, 1);
                        enemyHandler.SpawnEnemy(28, 27, 8, 4, 1);
                        // Difficulty here changes the first argument of all three spawns from 21
                        // to 22 instead of adding enemies.
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 23, 11, 4, 1);
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 26, 11, 4, 1);
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 29, 11, 4, 1);
                    }
                    //2f
                    if (currentZone == 2)
                    {
                        enemyHandler.SpawnEnemy(35, 37, 15, 4, 102);
                        enemyHandler.SpawnEnemy(36, 41, 12, 4, 102);
                        enemyHandler.SpawnEnemy(17, 40, 12, 4, 1);
                        enemyHandler.SpawnEnemy(22, 40, 13, 4, 1);
                    }
                }

                //Door Trigger to Zone 2
                if (PositionTrigger(6, 12, 2, 4, mainAction, collision))
                {
                    // Both temple doors lead to screen 4 but set currentLocation to 0 or 1. Screen
                    // 4 reads that value to choose its starting zone.
                    screenTransition = true;
                    screenTransitionMove = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 4;
                    currentLocation = 0;
                }

                //Door Trigger to Zone 3
                if (PositionTrigger(39, 45, 2, 4, mainAction, collision))
                {
                    // The right-hand door sets currentLocation 1, so screen 4 starts in zone 1.
                    screenTransition = true;
                    screenTransitionMove = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 4;
                    currentLocation = 1;
                }

            }

            //Swamp Pit Top
            else if (currentScreen == 4)
            {
                // The pit top uses one MovementArea call for all of its zones.
                MovementArea(0, 35, 1, 23, camera, collision);

                //Determines the starting zone from the entry door.
                if (currentLocation == 0 && levelTriggers[0] == 0) currentZone = 0;
                // These assignments run on every call. While levelTriggers[0] stays 0, currentZone
                // is re-derived from the entry door each time. The CameraTriggerUp(33) line after
                // them replaces it with 2 whenever that trigger is true, and the last assignment
                // is what the zone blocks below see. No code on this screen sets levelTriggers[0].
                if (currentLocation == 1 && levelTriggers[0] == 0) currentZone = 1;
                if (CameraTriggerUp(33, camera, collision)) currentZone = 2;

                //First Area
                if (currentZone == 0)
                {
                    // Zone 0 (entered with currentLocation 0) and zone 1 (currentLocation 1) both
                    // use enemyTriggers[0] and [1]. The two entrances therefore share slots, and
                    // each slot's group comes from whichever zone fires it first.
                    if (CameraTriggerRight(19, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(36, 19, 38, 4, 102);
                        enemyHandler.SpawnEnemy(34, 21, 40, 4, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 18, 41, 4, -1);
                        enemyHandler.SpawnEnemy(33, 16, 37, 4, -1);
                    }
                    if (CameraTriggerRight(23, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(36, 22, 39, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 23, 37, 4, -1);
                        enemyHandler.SpawnEnemy(34, 20, 34, 4, -1);
                        enemyHandler.SpawnEnemy(26, 24, 35, 6, 1);
                    }
                }
                //Kind of second area
                if (currentZone == 1)
                {
                    if (CameraTriggerLeft(34, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(36, 35, 43, 4, 102);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 34, 41, 4, -1);
                        enemyHandler.SpawnEnemy(34, 36, 37, 4, -1);
                        enemyHandler.SpawnEnemy(22, 33, 39, 4, 1);
                    }
                    if (CameraTriggerUp(36, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(36, 30, 37, 4, 102);
                        enemyHandler.SpawnEnemy(34, 30, 34, 4, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 36, 35, 4, -1);
                        enemyHandler.SpawnEnemy(17, 35, 34, 6, 1);
                    }
                }

                //Second Area
                if (currentZone == 2)
                {
                    // Zone 2 opens with a timed sequence. CameraTriggerUp(30) sets
                    // levelTriggers[1] to 1, zeroes eventTimer and spawns four enemies at once.
                    if (CameraTriggerUp(30, camera, collision) && levelTriggers[1] == 0)
                    {
                        levelTriggers[1] = 1;
                        eventTimer = 0;
                        enemyHandler.SpawnEnemy(36, 29, 33, 4, 102);
                        enemyHandler.SpawnEnemy(34, 27, 34, 2, -1);
                        enemyHandler.SpawnEnemy(34, 29, 29, 6, -1);
                        enemyHandler.SpawnEnemy(33, 27, 29, 2, -1);
                    }
                    // The counter starts in the same call as the trigger, so it is 1 when that
                    // call ends. At exactly 240 and 480 one enemy spawns each time, with first
                    // argument 35 or 36 by difficulty. At 480 the state becomes 2 and counting
                    // stops; eventTimer is not reset here, so it stays at 480.
                    if (levelTriggers[1] == 1)
                    {
                        ++eventTimer;
                        if (eventTimer == 240)
                        {
                            enemyHandler.SpawnEnemy(35 + gameDifficulty, 33, 28, 4, 102);
                        }
                        if (eventTimer == 480)
                        {
                            enemyHandler.SpawnEnemy(35 + gameDifficulty, 29, 28, 4, 102);
                            levelTriggers[1] = 2;
                        }
                    }
                    // The remaining three groups in zone 2 use enemyTriggers[2] to [4] and fire on
                    // CameraTriggerUp at 23, 17 and 8.
                    if (CameraTriggerUp(23, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(36, 27, 19, 4, 102);
                        enemyHandler.SpawnEnemy(25, 29, 21, 4, 1);
                        enemyHandler.SpawnEnemy(26, 32, 20, 6, 1);
                        enemyHandler.SpawnEnemy(26, 25, 20, 2, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(34, 27, 19, 4, 1);
                            enemyHandler.SpawnEnemy(33, 31, 19, 4, 1);
                        }
                    }
                    if (CameraTriggerUp(17, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(22, 33, 16, 4, 1);
                        enemyHandler.SpawnEnemy(22, 26, 16, 4, 1);
                        enemyHandler.SpawnEnemy(34, 25, 16, 2, -1);
                        enemyHandler.SpawnEnemy(33, 33, 17, 6, -1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(34, 33, 15, 6, -1);
                    }
                    if (CameraTriggerUp(8, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        // At this threshold difficulty raises the first argument of three spawns
                        // by one and adds a seventh spawn.
                        enemyHandler.SpawnEnemy(27 + gameDifficulty, 27, 4, 4, 100);
                        enemyHandler.SpawnEnemyHealth(27 + gameDifficulty, 29, 4, 4, 100);
                        enemyHandler.SpawnEnemy(34, 25, 6, 2, 0);
                        enemyHandler.SpawnEnemy(33, 33, 5, 6, 0);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 28, 4, 4, 1);
                        enemyHandler.SpawnEnemy(22, 28, 5, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(22, 29, 5, 4, 1);
                    }
                }

                //Door Trigger to Entrance
                if (PositionTrigger(28, 29, 4, 4, mainAction, collision))
                {
                    // This door leads to screen 7 with currentLocation 0.
                    screenTransition = true;
                    screenTransitionMove = false;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 7;
                    currentLocation = 0;
                }

            }

            //Swamp Pit
            else if (currentScreen == 5)
            {
                //Intro Trigger;
                if (levelTriggers[0] == 0)
                {
                    // On first entry levelTriggers[0] is 0, so currentZone is forced to 0 once and
                    // the flag blocks any later reset.
                    currentZone = 0;
                    levelTriggers[0] = 1;
                }

                //First Area
                if (currentZone == 0) MovementArea(0, 0, 1, 0, camera, collision);
                // MovementArea(0, 0, 1, 0) is called only in zone 0. The position test after it is
                // not limited to zone 0, so on any call where it is true currentZone is set to 1.
                if (PositionTrigger(25, 30, 52, 55, mainAction, collision)) currentZone = 1;

                //Dog Section
                if (currentZone == 1)
                {
                    // From zone 1 on, every zone calls MovementArea(1, 1, 1, 1) and sets one
                    // screenScroll field to 2 on each call. It sets that field back to 0 on the
                    // call its exit trigger is true, which is the same call that moves to the next
                    // zone.
                    MovementArea(1, 1, 1, 1, camera, collision);
                    screenScrollLeft = 2;
                    // After the exit sets zone 2, the rest of this block (the triggers at 18 and
                    // 10) still runs in that call, and the zone-2 block then runs too.
                    if (CameraTriggerLeft(5, camera, collision))
                    {
                        currentZone = 2;
                        screenScrollLeft = 0;
                    }

                    //1a
                    if (CameraTriggerLeft(18, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(25, 16, 53, 2, 1);
                        enemyHandler.SpawnEnemy(18, 17, 55, 2, 1);
                        enemyHandler.SpawnEnemy(7, 21, 48, 4, 1);
                    }
                    //1b
                    if (CameraTriggerLeft(10, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(25 + gameDifficulty, 7, 53, 2, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 12, 58, 0, 1);
                    }
                }

                //Second Area
                if (currentZone == 2)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Scrolling switches to upward here, since screenScrollLeft was set back to 0
                    // on leaving zone 1.
                    screenScrollUp = 2;
                    if (CameraTriggerUp(40, camera, collision))
                    {
                        currentZone = 3;
                        screenScrollUp = 0;
                    }

                    // This group clears off-screen enemies first, and difficulty 1 adds one enemy
                    // with first argument 7.
                    if (CameraTriggerUp(45, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(17, 7, 41, 2, 1);
                        enemyHandler.SpawnEnemy(17, 9, 42, 2, 1);
                        enemyHandler.SpawnEnemy(17, 7, 43, 2, 1);
                        enemyHandler.SpawnEnemy(22, 9, 43, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 11, 39, 4, 1);
                    }

                }

                //Third Area
                if (currentZone == 3)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    screenScrollRight = 2;
                    if (CameraTriggerRight(23, camera, collision))
                    {
                        currentZone = 4;
                        screenScrollRight = 0;
                    }
                }

                //Pit Up
                if (currentZone == 4)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // The left scroll is active only while CameraTriggerUp(27) is true and
                    // CameraTriggerUp(23) is false. It is written on every call, so it switches
                    // off again outside that band. screenScrollUp stays at 2 for the whole zone
                    // until CameraTriggerUp(4).
                    if (CameraTriggerUp(27, camera, collision) && !CameraTriggerUp(23, camera, collision))
                        screenScrollLeft = 2;
                    else screenScrollLeft = 0;

                    screenScrollUp = 2;
                    if (CameraTriggerUp(4, camera, collision))
                    {
                        currentZone = 5;
                        screenScrollUp = 0;
                    }
                    //2a
                    if (CameraTriggerUp(39, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(36, 20, 40, 4, 102);
                        enemyHandler.SpawnEnemy(25 + gameDifficulty, 13, 37, 2, 1);
                        enemyHandler.SpawnEnemy(18, 16, 38, 2, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 24, 37, 6, 1);
                    }
                    if (CameraTriggerUp(32, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(26, 13, 30, 2, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 16, 28, 4, 1);
                    }
                    //1b
                    if (CameraTriggerUp(23, camera, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(26, 11, 21, 2, 1);
                        enemyHandler.SpawnEnemy(17, 14, 19, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemyHealth(22, 17, 19, 4, 1);
                    }

                    // Room with 2 Waves
                    if (CameraTriggerUp(15, camera, collision) && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(26, 9, 13, 2, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 4, 13, 2, 1);
                    }
                    //3
                    if (CameraTriggerUp(8, camera, collision) && enemyTriggers[7] == 0)
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(36, 10, 8, 4, 102);
                        enemyHandler.SpawnEnemy(26, 14, 6, 6, 1);
                        enemyHandler.SpawnEnemy(17, 7, 6, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(8, 15, 2, 4, 1);
                    }
                }

                //4
                if (currentZone == 5)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    screenScrollRight = 2;
                    if (CameraTriggerRight(23, camera, collision))
                    {
                        // Leaving zone 5 clears off-screen enemies as well as stopping the right
                        // scroll.
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollRight = 0;
                        currentZone = 6;
                    }
                }

                //5
                if (currentZone == 6)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // The last zone sets screenScrollUp to 2 at the start of every call and back
                    // to 0 when CameraTriggerUp(1) is true. Once that trigger holds, the value
                    // left at the end of each call is 0. No code here changes currentZone again,
                    // so this block runs until the door below changes the screen.
                    screenScrollUp = 2;
                    if (CameraTriggerUp(1, camera, collision))
                    {
                        screenScrollUp = 0;
                    }
                }

                //Door Trigger
                if (PositionTrigger(19, 19, 3, 3, mainAction, collision))
                {
                    // The exit door goes to screen 2 with currentLocation 0 and also zeroes
                    // screenScrollUp, which the last zone would otherwise leave at 2 on any call
                    // where its trigger is false.
                    screenTransition = true;
                    screenTransitionMove = false;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 2;
                    currentLocation = 0;
                    screenScrollUp = 0;
                }
            }

            //Swamp Pit Second Section
            else if (currentScreen == 6)
            {
                //Intro Trigger;
                if (levelTriggers[0] == 0)
                {
                    // Screen 6 follows the layout of screen 5: an entry flag, a free zone 0, a
                    // position test that starts the forced-scroll sequence, and a door at the end.
                    currentZone = 0;
                    levelTriggers[0] = 1;
                }

                //First Area
                if (currentZone == 0) MovementArea(0, 0, 1, 0, camera, collision);
                // As on screen 5, this test is not limited to zone 0; any call on which it is true
                // sets zone 1.
                if (PositionTrigger(9, 15, 44, 47, mainAction, collision)) currentZone = 1;

                //Left And Right Wings
                if (currentZone == 1)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 1 scrolls right until CameraTriggerRight(33), with enemy groups at 20
                    // and 25 on slots 0 and 1.
                    screenScrollRight = 2;
                    if (CameraTriggerRight(33, camera, collision))
                    {
                        currentZone = 2;
                        screenScrollRight = 0;
                    }

                    //1a
                    if (CameraTriggerRight(20, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(25, 22, 46, 6, 1);
                        enemyHandler.SpawnEnemy(18, 23, 44, 6, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(7, 22, 40, 2, 1);
                    }
                    //1b
                    if (CameraTriggerRight(25, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(25, 26, 43, 6, 1);
                        enemyHandler.SpawnEnemy(26, 29, 44, 6, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(22, 28, 45, 6, 1);
                    }
                }

                //Middle
                if (currentZone == 2)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 2 scrolls up until CameraTriggerUp(32), and its groups fire at 40 and
                    // 33. Both spawns at 33 use 7 + gameDifficulty, so difficulty changes their
                    // first argument without adding any.
                    screenScrollUp = 2;
                    if (CameraTriggerUp(32, camera, collision))
                    {
                        currentZone = 3;
                        screenScrollUp = 0;
                    }

                    if (CameraTriggerUp(40, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(18, 26, 39, 4, 1);
                        enemyHandler.SpawnEnemy(26, 28, 38, 6, 1);
                        enemyHandler.SpawnEnemy(19, 30, 37, 4, 1);
                    }
                    if (CameraTriggerUp(33, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 33, 36, 6, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 24, 31, 4, 1);
                    }

                }

                //Door Tower
                if (currentZone == 3)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 3 scrolls left until CameraTriggerLeft(6), with groups at 17 and 12;
                    // the second clears off-screen enemies first.
                    screenScrollLeft = 2;
                    if (CameraTriggerLeft(6, camera, collision))
                    {
                        currentZone = 4;
                        screenScrollLeft = 0;
                    }
                    //1a
                    if (CameraTriggerLeft(17, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(18, 15, 36, 0, 1);
                        enemyHandler.SpawnEnemy(19, 16, 37, 4, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(21, 16, 36, 4, 1);
                    }
                    //1b
                    if (CameraTriggerLeft(12, camera, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(26, 9, 33, 2, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 12, 40, 0, 1);
                    }
                }

                //Up Right Section
                if (currentZone == 4)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 4 scrolls up until CameraTriggerUp(22). Here the difficulty extra is
                    // spawned before the base group instead of after it.
                    screenScrollUp = 2;
                    if (CameraTriggerUp(22, camera, collision))
                    {
                        currentZone = 5;
                        screenScrollUp = 0;
                    }
                    //1a
                    if (CameraTriggerUp(28, camera, collision) && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(21, 9, 26, 4, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 5, 25, 2, 1);
                        enemyHandler.SpawnEnemy(19, 8, 24, 2, 1);
                    }

                }

                //Zone 6
                if (currentZone == 5)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 5 scrolls right until 33. Its second group uses 25 + gameDifficulty for
                    // two spawns and adds two more at difficulty 1, one of them through
                    // SpawnEnemyHealth.
                    screenScrollRight = 2;
                    if (CameraTriggerRight(33, camera, collision))
                    {
                        currentZone = 6;
                        screenScrollRight = 0;
                    }
                    //1a
                    if (CameraTriggerRight(21, camera, collision) && enemyTriggers[7] == 0)
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(36, 21, 27, 4, 102);
                        enemyHandler.SpawnEnemy(26, 23, 24, 6, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 19, 21, 4, 1);
                    }
                    //1b
                    if (CameraTriggerRight(31, camera, collision) && enemyTriggers[8] == 0)
                    {
                        enemyTriggers[8] = 1;
                        enemyHandler.SpawnEnemy(25 + gameDifficulty, 26, 20, 2, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemyHealth(21, 27, 21, 4, 1);
                            enemyHandler.SpawnEnemy(21, 28, 21, 4, 1);
                        }
                        enemyHandler.SpawnEnemy(25 + gameDifficulty, 29, 20, 6, 1);
                    }
                }

                //Zone 7
                if (currentZone == 6)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 6 scrolls up until 11 and has one group, on enemyTriggers[9].
                    screenScrollUp = 2;
                    if (CameraTriggerUp(11, camera, collision))
                    {
                        currentZone = 7;
                        screenScrollUp = 0;
                    }
                    //1a
                    if (CameraTriggerUp(15, camera, collision) && enemyTriggers[9] == 0)
                    {
                        enemyTriggers[9] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(36, 28, 15, 4, 102);
                        enemyHandler.SpawnEnemy(26, 24, 13, 2, 1);
                    }
                }

                //Zone 8 Final Tower
                if (currentZone == 7)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 7 scrolls left until 6. Its groups use slots 10 and 11, so
                    // enemyTriggers must have at least twelve entries for this screen to run.
                    screenScrollLeft = 2;
                    if (CameraTriggerLeft(6, camera, collision))
                    {
                        currentZone = 8;
                        screenScrollLeft = 0;
                    }
                    //1a
                    if (CameraTriggerLeft(18, camera, collision) && enemyTriggers[10] == 0)
                    {
                        enemyTriggers[10] = 1;
                        enemyHandler.SpawnEnemy(36, 19, 15, 4, 102);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 14, 15, 2, 1);
                    }
                    //1b
                    if (CameraTriggerLeft(13, camera, collision) && enemyTriggers[11] == 0)
                    {
                        enemyTriggers[11] = 1;
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(18, 10, 14, 4, 1);
                        enemyHandler.SpawnEnemy(19, 10, 16, 6, 1);
                        enemyHandler.SpawnEnemy(22, 12, 15, 6, 1);
                        enemyHandler.SpawnEnemyHealth(26, 8, 12, 2, 1);
                    }

                }

                //Zone 9 Ending
                if (currentZone == 8)
                {
                    MovementArea(1, 1, 1, 1, camera, collision);
                    // Zone 8 ends the sequence and never changes currentZone. Like the last zone
                    // of screen 5, it rewrites screenScrollUp to 2 on each call and clears it once
                    // CameraTriggerUp(3) is true.
                    screenScrollUp = 2;

                    if (CameraTriggerUp(3, camera, collision))
                    {
                        screenScrollUp = 0;
                    }
                }

                //Door Trigger
                if (PositionTrigger(11, 11, 5, 5, mainAction, collision))
                {
                    // This door returns to screen 3 with currentLocation 1 and clears
                    // screenScrollUp.
                    screenTransition = true;
                    screenTransitionMove = false;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 3;
                    currentLocation = 1;
                    screenScrollUp = 0;
                }
            }

            //Cerberus Keep
            else if (currentScreen == 7)
            {

                //Intro Trigger

                if (levelTriggers[0] == 0)
                {
                    // On the first call this entry flag sets zone 0 and blocks later resets.
                    levelTriggers[0] = 1;
                    currentZone = 0;
                }
                //Entrance Zone
                if (currentZone == 0)
                {
                    // eventTimer counts every call spent in zone 0, not only those after the first
                    // group. The trigger below sets it back to 0 when the fight starts.
                    MovementArea(49, 23, 57, 6, camera, collision);
                    ++eventTimer;
                    if (CameraTriggerUp(51, camera, collision) && levelTriggers[1] == 0)
                    {
                        levelTriggers[1] = 1;
                        eventTimer = 0;
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 10, 49, 4, 1);
                        enemyHandler.SpawnEnemy(8, 19, 49, 4, 1);
                        enemyHandler.SpawnEnemy(36, 11, 52, 4, 102);
                    }

                    if (levelTriggers[1] == 1)
                    {
                        // The second group waits on the enemy count rather than on time. It spawns
                        // once at most 1 + gameDifficulty enemies remain: at most 1 at difficulty
                        // 0, at most 2 at difficulty 1.
                        if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[0] == 0)
                        {
                            enemyTriggers[0] = 1;
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 5, 54, 2, 1);
                            enemyHandler.SpawnEnemy(8, 24, 52, 6, 1);
                            enemyHandler.SpawnEnemy(36, 18, 55, 4, 102);
                        }
                        // The third stage needs the count at or below gameDifficulty: none left at
                        // difficulty 0, at most one at difficulty 1. It zeroes eventTimer so the
                        // three timed spawns below are measured from this moment.
                        if (enemyTriggers[0] == 1 && enemyHandler.enemyTypeList.Count <= gameDifficulty)
                        {
                            enemyTriggers[0] = 2;
                            enemyHandler.SpawnEnemy(21 + gameDifficulty, 12, 51, 4, -1);
                            enemyHandler.SpawnEnemy(25 + gameDifficulty, 20, 57, 6, -1);
                            eventTimer = 0;
                        }
                        // The timed stages use exact equality, so each runs on one call only. At
                        // difficulty 0 they fall at 120, 240 and 540 calls; at difficulty 1 they
                        // fall at 180, 360 and 541, since the last offset adds gameDifficulty
                        // itself rather than a multiple of it.
                        if (enemyTriggers[0] == 2 && eventTimer == 120 + (60 * gameDifficulty))
                        {
                            enemyHandler.SpawnEnemy(21 + gameDifficulty, 17, 51, 4, -1);
                            enemyHandler.SpawnEnemy(25 + gameDifficulty, 9, 57, 2, -1);
                        }
                        if (enemyTriggers[0] == 2 && eventTimer == 240 + (120 * gameDifficulty))
                        {
                            enemyHandler.SpawnEnemy(21 + gameDifficulty, 12, 55, 4, -1);
                            enemyHandler.SpawnEnemy(25 + gameDifficulty, 18, 49, 6, -1);
                        }
                        if (enemyTriggers[0] == 2 && eventTimer == 540 + (gameDifficulty))
                        {
                            enemyHandler.SpawnEnemy(21 + gameDifficulty, 17, 55, 4, -1);
                            enemyHandler.SpawnEnemyHealth(25 + gameDifficulty, 10, 49, 2, -1);
                            enemyTriggers[0] = 3;
                        }
                        // Once the last timed stage has set enemyTriggers[0] to 3, the zone ends
                        // when enemyTypeList is empty. eventTimer is reset, DirectionArrow is
                        // called, and the script moves to zone 1.
                        if (enemyTriggers[0] == 3 && enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 0;
                            DirectionArrow(0, 2, 0, 10, userInterface);
                            currentZone = 1;
                        }
                    }
                }

                //Tower Left
                if (currentZone == 1)
                {
                    // The left tower opens with eight enemies at once on CameraTriggerUp(36), then
                    // sends four reinforcement waves gated on the enemy count.
                    MovementArea(35, 22, 42, 7, camera, collision);
                    if (CameraTriggerUp(36, camera, collision) && levelTriggers[2] == 0)
                    {
                        levelTriggers[2] = 1;
                        eventTimer = 0;
                        enemyHandler.SpawnEnemy(17, 12, 37, 4, -1);
                        enemyHandler.SpawnEnemy(18, 13, 36, 4, -1);
                        enemyHandler.SpawnEnemy(19, 12, 40, 4, -1);
                        enemyHandler.SpawnEnemy(17, 13, 41, 4, -1);
                        enemyHandler.SpawnEnemy(20, 16, 41, 4, -1);
                        enemyHandler.SpawnEnemy(18, 17, 40, 4, -1);
                        enemyHandler.SpawnEnemy(20, 16, 36, 4, -1);
                        enemyHandler.SpawnEnemy(18, 17, 37, 4, -1);
                    }

                    // Each wave needs the previous one done (enemyTriggers[4] stepping from 0 to
                    // 4) and the count at or below 3 + 2 × gameDifficulty, which is 3 at
                    // difficulty 0 and 5 at difficulty 1. The waves are separate ifs, so if the
                    // count is still low enough after one wave in a call, the next can start in
                    // that call.
                    if (levelTriggers[2] == 1)
                    {
                        //Wave 1
                        if (enemyTriggers[4] == 0 && enemyHandler.enemyTypeList.Count <= 3 + (2 * gameDifficulty))
                        {
                            enemyTriggers[4] = 1;
                            enemyHandler.SpawnEnemy(28, 12, 33, 4, 1);
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 23, 38, 6, 1);
                        }
                        //Wave 2
                        if (enemyTriggers[4] == 1 && enemyHandler.enemyTypeList.Count <= 3 + (2 * gameDifficulty))
                        {
                            enemyTriggers[4] = 2;
                            enemyHandler.SpawnEnemy(25 + gameDifficulty, 15, 44, 6, 1);
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 5, 37, 2, 1);
                        }
                        //Wave 3
                        if (enemyTriggers[4] == 2 && enemyHandler.enemyTypeList.Count <= 3 + (2 * gameDifficulty))
                        {
                            enemyTriggers[4] = 3;
                            enemyHandler.SpawnEnemy(25 + gameDifficulty, 16, 33, 6, 1);
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 13, 44, 0, 1);
                        }
                        //Wave 4
                        if (enemyTriggers[4] == 3 && enemyHandler.enemyTypeList.Count <= 3 + (2 * gameDifficulty))
                        {
                            // The fourth wave also moves levelTriggers[2] to 2, which hands over
                            // to the empty-list check below.
                            enemyTriggers[4] = 4;
                            enemyHandler.SpawnEnemy(8, 6, 36, 2, 1);
                            enemyHandler.SpawnEnemy(8, 23, 40, 6, 1);
                            levelTriggers[2] = 2;
                        }
                    }
                    if (levelTriggers[2] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 0;
                            // With no enemies left, DirectionArrow(0, 6) is called and the zone
                            // moves to 2.
                            DirectionArrow(0, 6, userInterface);
                            currentZone = 2;
                        }
                    }

                }

                //Tower Right
                if (currentZone == 2)
                {
                    // The right tower repeats the left tower's pattern with four opening enemies
                    // and three waves, using enemyTriggers[5] and levelTriggers[3]. Its threshold
                    // is 2 + 2 × gameDifficulty: 2 at difficulty 0, 4 at difficulty 1.
                    MovementArea(24, 22, 31, 7, camera, collision);
                    if (CameraTriggerUp(25, camera, collision) && levelTriggers[3] == 0)
                    {
                        levelTriggers[3] = 1;
                        eventTimer = 0;
                        // All four opening enemies use 21 + gameDifficulty and pass -1 as the last
                        // argument, as the left tower's opening group does.
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 10, 25, 4, -1);
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 19, 25, 4, -1);
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 10, 30, 4, -1);
                        enemyHandler.SpawnEnemy(21 + gameDifficulty, 19, 30, 4, -1);
                    }

                    if (levelTriggers[3] == 1)
                    {

                        //Wave 1
                        if (enemyTriggers[5] == 0 && enemyHandler.enemyTypeList.Count <= 2 + (2 * gameDifficulty))
                        {
                            enemyTriggers[5] = 1;
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 5, 27, 2, 1);
                            enemyHandler.SpawnEnemy(7 + gameDifficulty, 23, 27, 6, 1);
                        }
                        //Wave 2
                        if (enemyTriggers[5] == 1 && enemyHandler.enemyTypeList.Count <= 2 + (2 * gameDifficulty))
                        {
                            enemyTriggers[5] = 2;
                            enemyHandler.SpawnEnemy(28, 14, 21, 4, 1);
                            enemyHandler.SpawnEnemy(8, 15, 34, 0, 1);

                        }
                        //Wave 3
                        if (enemyTriggers[5] == 2 && enemyHandler.enemyTypeList.Count <= 2 + (2 * gameDifficulty))
                        {
                            enemyTriggers[5] = 3;
                            enemyHandler.SpawnEnemyHealth(25 + gameDifficulty, 12, 33, 2, 1);
                            enemyHandler.SpawnEnemy(26, 16, 33, 6, 1);
                            levelTriggers[3] = 2;
                        }
                    }
                    if (levelTriggers[3] == 2)
                    {
                        if (enemyHandler.enemyTypeList.Count == 0)
                        {
                            eventTimer = 0;
                            // As in the left tower, an empty list ends the zone, this time moving
                            // it to 3.
                            DirectionArrow(0, 6, userInterface);
                            currentZone = 3;
                        }

                    }
                }

                //Wall
                if (currentZone == 3)
                {
                    // The wall has three camera-triggered groups on enemyTriggers[1] to [3]. The
                    // tower zones use [0], [4] and [5], so the wall's slots do not clash with
                    // theirs.
                    MovementArea(0, 21, 1, 8, camera, collision);
                    if (CameraTriggerUp(22, camera, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(28, 10, 19, 4, 100);
                        enemyHandler.SpawnEnemy(28, 18, 19, 4, 100);
                        enemyHandler.SpawnEnemy(19, 13, 18, 4, 1);
                        enemyHandler.SpawnEnemy(18, 14, 18, 4, 1);
                        enemyHandler.SpawnEnemy(19, 15, 18, 4, 1);
                        enemyHandler.SpawnEnemy(18, 16, 18, 4, 1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(17, 12, 18, 4, 1);
                            enemyHandler.SpawnEnemy(17, 17, 18, 4, 1);
                        }
                    }
                    if (CameraTriggerUp(17, camera, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(27 + gameDifficulty, 13, 14, 4, 100);
                        enemyHandler.SpawnEnemy(27 + gameDifficulty, 15, 14, 4, 100);
                        enemyHandler.SpawnEnemy(26, 9, 15, 2, 1);
                        enemyHandler.SpawnEnemy(26, 19, 15, 6, 1);
                    }
                    if (CameraTriggerUp(12, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(28, 12, 9, 4, 100);
                        enemyHandler.SpawnEnemy(28, 16, 9, 4, 100);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 14, 6, 4, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 15, 6, 4, 1);
                    }

                }

                //Boss Door
                if (PositionTrigger(14, 15, 2, 4, mainAction, collision))
                {
                    // The boss door leads to screen 8 with currentLocation 0. It is tested in
                    // every zone of the keep, not only at the wall.
                    screenTransition = true;
                    screenTransitionMove = true;
                    UnlockScreen();
                    screenTransitionMoveDirection = 0;
                    screenTransitionTime = screenTransitionTimeTotal;
                    currentScreen = 8;
                    currentLocation = 0;
                }
            }

            //Boss Level: Cerberus
            else if (currentScreen == 8)
            {
                // The boss arena runs a state machine in levelTriggers[1]. State 0 waits for
                // CameraTriggerUp(6), state 1 counts 200 calls, state 2 runs the fight until the
                // victory test passes, and state 3 counts 240 calls before the level transition.
                MovementArea(3, 19, 11, 5, camera, collision);

                //Intro Trigger;
                if (levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;
                    // NpcPosition runs only while levelClear for the current level is 0, and the
                    // levelTriggers[0] flag keeps it to one call while the flag stays set.
                    if (levelClear[currentLevel] == 0) npcHandler.NpcPosition(3, 11, 6);
                }

                if (levelTriggers[1] == 0)
                {
                    // Passing CameraTriggerUp(6) starts a song transition and restarts eventTimer
                    // for the arrival delay.
                    if (CameraTriggerUp(6, camera, collision))
                    {
                        levelTriggers[1] = 1;
                        soundManager.SongTransition(200, 0, 0);
                        eventTimer = 0;
                    }
                }

                //Boss Phase
                if (levelTriggers[1] == 1)
                {
                    // eventTimer counts up from 0, and at 200 the fight begins. bossBattle is set
                    // before InitializeBoss is called, and PlaySong(9) follows the move to state
                    // 2.
                    ++eventTimer;
                    //Boss Appears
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
                    // When both bossHealth entries are at or below 0, a cleanup guarded by
                    // levelTriggers[5] runs once. It removes decaying projectiles, the tentacle
                    // hit box and all enemies.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0)
                    {
                        projectiles.RemoveAllProjectileDecay();
                        bossHandler.MuckRemoveTentacleHitBox(eventHandler, collision);
                        levelTriggers[5] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                    // Victory also waits for both bossDecayTime entries to reach 0, and needs a
                    // living player: player one's cerberusHealth above 0, or player two's in a
                    // two-player game.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0 &&
                        (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                    {
                        // bossDefeated is set in story mode and in boss rush types other than 0,
                        // but not in boss rush type 0. Story mode's song transition ends with 7.
                        // Other boss rush types use 10 and stop the stopwatch. Boss rush type 0
                        // gets no transition here.
                        if (!bossRush || (bossRush && bossRushType != 0)) bossDefeated = true;
                        bossBattle = false;
                        mainAction.lockPause = true;
                        levelTriggers[1] = 3;
                        // levelClear[currentLevel] becomes 1, which the intro block above reads to
                        // skip NpcPosition on a later visit.
                        levelClear[currentLevel] = 1;
                        if (!bossRush)
                            soundManager.SongTransition(200, 50, 7);
                        else if (bossRush && bossRushType != 0)
                        {
                            soundManager.SongTransition(200, 50, 10);
                            stopwatch.Stop();
                        }

                    }
                }

                //Level Clear

                if (levelTriggers[1] == 3)
                {
                    // The level transition starts 240 calls after victory, and which exit follows
                    // depends on the mode.
                    ++eventTimer;
                    if (eventTimer == 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;

                        //Story Mode Transition Part 1
                        if (!bossRush)
                        {
                            // Story mode goes to nextLevel 7, starting at screen 0 with
                            // currentLocation 0.
                            nextLevel = 7;
                            currentScreen = 0;
                            currentLocation = 0;
                        }

                        //Boss Rush Transition Part 1
                        else if (bossRush && bossRushType == 0 &&
                            (mainAction.cerberusHealth[0] > 0 || ((mainAction.cerberusHealth[0] > 0 || mainAction.cerberusHealth[1] > 0) && mainAction.totalPlayer == 2)))
                        {
                            // Boss rush type 0 continues to nextLevel 5 at screen 10, location 1,
                            // if a player is alive. The health test reduces to: player one above
                            // 0, or two players with player two above 0.
                            nextLevel = 5;
                            currentScreen = 10;
                            currentLocation = 1;
                        }
                        else if (bossRush)
                        {
                            // Every other boss rush case ends the run: types other than 0, and
                            // type 0 with no living player. The stopwatch time is stored, and a
                            // new best is recorded when it beats the stored time or the stored
                            // time is 0, which counts as no record.
                            quitCurrentGame = true;
                            saveLoad.currentLoadTime = stopwatch.Elapsed;
                            saveLoad.newBestTime = 0;
                            // The best-time index is (totalPlayer − 1) × 8 + currentLevel + 2; two
                            // players on level 3, for example, give 8 + 3 + 2 = 13. newBestTime
                            // stays 0 unless a record is set, in which case it holds that index.
                            if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2].TotalMilliseconds ||
                                saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2].TotalMilliseconds == 0)
                            {
                                saveLoad.newBestTime = ((mainAction.totalPlayer - 1) * 8) + currentLevel + 2;
                                saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2] = saveLoad.currentLoadTime;
                            }
                        }
                    }
                }
            }
            // Cerberus Crush Levels
            else if (currentScreen == 9)
            {
                // In the survival arena, enemy waves spawn at fixed eventTimer values, and the map
                // ends by stopwatch time rather than by clearing enemies.
                MovementArea(4, 30, 22, 4, camera, collision);


                // After four minutes of stopwatch time with a living player (the same health test
                // as screen 8), survival ends. levelTriggers[0] starts the exit countdown, and
                // levelTriggers[1] becomes 1 to stop the waves. Enemies and decaying projectiles
                // are removed, and bossDefeated is set.
                if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0 &&
                    (mainAction.cerberusHealth[0] > 0 || ((mainAction.cerberusHealth[0] > 0 || mainAction.cerberusHealth[1] > 0) && mainAction.totalPlayer == 2)))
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
                    // After 240 more calls the level transition starts, the stopwatch stops, and
                    // completion is written to saveLoad.
                    ++eventTimer;
                    if (eventTimer >= 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;
                        quitCurrentGame = true;
                        stopwatch.Stop();
                        // Survival results use six slots per player count. Completion goes at
                        // (totalPlayer − 1) × 6 + currentLevel − 1, and newBestTime is that base +
                        // currentLevel + 17. For one player on level 3 that gives completion index
                        // 2 and newBestTime 20; unlike screen 8, newBestTime is set without
                        // comparing times.
                        saveLoad.survivalMapComplete[((mainAction.totalPlayer - 1) * 6) + currentLevel - 1] = true;
                        saveLoad.newBestTime = ((mainAction.totalPlayer - 1) * 6) + currentLevel + 17;
                    }
                }

                // While levelTriggers[1] is 0, eventTimer counts each call. Waves spawn at exactly
                // 300, 900, 1800, 2700, 3600, 4500, 5400, 6300, 7200, 8220, 9120, 10200, 11220,
                // 12000, 12600, 13200 and 13800. No wave follows 13800, and the map still ends
                // only through the stopwatch test above.
                if (levelTriggers[1] == 0)
                {
                    ++eventTimer;
                    //Wave 1
                    if (eventTimer == 300)
                    {
                        // Before each wave, off-screen enemies are removed if the live count
                        // already exceeds maxEnemyCount. The wave then spawns in full whatever the
                        // count.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(18, 13, 3, 4, 1);
                        enemyHandler.SpawnEnemy(19, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(20, 21, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 13, 23, 4, 1);
                        enemyHandler.SpawnEnemy(19, 3, 11, 4, 1);
                        enemyHandler.SpawnEnemy(20, 3, 6, 4, 1);
                        enemyHandler.SpawnEnemy(21, 22, 3, 4, 1);
                        enemyHandler.SpawnEnemy(21, 4, 16, 4, 1);
                    }
                    //Wave 2
                    if (eventTimer == 900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // From this wave on, enemies with 102 as the last argument appear. None of
                        // the waves on this screen use gameDifficulty.
                        enemyHandler.SpawnEnemy(36, 11, 9, 4, 102);
                        enemyHandler.SpawnEnemy(36, 20, 18, 4, 102);
                        enemyHandler.SpawnEnemy(8, 3, 3, 4, 1);
                        enemyHandler.SpawnEnemy(8, 31, 23, 4, 1);
                        enemyHandler.SpawnEnemy(8, 31, 7, 4, 1);
                        enemyHandler.SpawnEnemy(18, 19, 3, 4, 1);
                        enemyHandler.SpawnEnemy(19, 16, 23, 4, 1);
                        enemyHandler.SpawnEnemy(20, 3, 9, 4, 1);
                        enemyHandler.SpawnEnemy(21, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(21, 31, 17, 4, 1);
                    }
                    //Wave 3
                    if (eventTimer == 1800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(36, 21, 7, 4, 102);
                        enemyHandler.SpawnEnemy(36, 11, 17, 4, 102);
                        enemyHandler.SpawnEnemy(26, 31, 17, 6, 1);
                        enemyHandler.SpawnEnemy(26, 31, 13, 6, 1);
                        enemyHandler.SpawnEnemy(26, 31, 8, 6, 1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 19, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 17, 4, 1);
                    }
                    //Wave 4
                    if (eventTimer == 2700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(8, 20, 3, 4, 1);
                        enemyHandler.SpawnEnemy(8, 11, 23, 4, 1);
                        enemyHandler.SpawnEnemy(28, 31, 17, 4, 1);
                        enemyHandler.SpawnEnemy(27, 31, 13, 4, 1);
                        enemyHandler.SpawnEnemy(28, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(18, 19, 3, 4, 1);
                        enemyHandler.SpawnEnemy(19, 16, 23, 4, 1);
                        enemyHandler.SpawnEnemy(20, 3, 9, 4, 1);
                    }
                    //Wave 5
                    if (eventTimer == 3600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(36, 24, 16, 4, 102);
                        enemyHandler.SpawnEnemy(36, 11, 9, 4, 102);
                        enemyHandler.SpawnEnemy(34, 15, 13, 2, -1);
                        enemyHandler.SpawnEnemy(34, 17, 11, 6, -1);
                        enemyHandler.SpawnEnemy(34, 19, 14, 6, -1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 19, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(21, 12, 3, 4, 1);
                        enemyHandler.SpawnEnemy(21, 23, 3, 4, 1);
                    }
                    //Wave 6
                    if (eventTimer == 4500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(8, 2, 18, 4, 1);
                        enemyHandler.SpawnEnemy(8, 31, 9, 4, 1);
                        enemyHandler.SpawnEnemy(34, 7, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 11, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 15, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 18, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 22, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 26, 3, 4, 1);
                        enemyHandler.SpawnEnemy(18, 8, 23, 4, 1);
                        enemyHandler.SpawnEnemy(19, 31, 17, 4, 1);
                        enemyHandler.SpawnEnemy(20, 31, 9, 4, 1);
                        enemyHandler.SpawnEnemy(26, 17, 23, 6, 1);
                    }
                    //Wave 7
                    if (eventTimer == 5400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave and the ones at 10200 and 13800 place eight enemies with first
                        // argument 7 at the same eight points.
                        enemyHandler.SpawnEnemy(7, 10, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 18, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 18, 4, 1);
                        enemyHandler.SpawnEnemy(21, 12, 23, 4, 1);
                        enemyHandler.SpawnEnemy(21, 23, 23, 4, 1);
                    }
                    //Wave 8
                    if (eventTimer == 6300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(36, 11, 8, 4, 102);
                        enemyHandler.SpawnEnemy(36, 22, 9, 4, 102);
                        enemyHandler.SpawnEnemy(26, 10, 23, 6, 1);
                        enemyHandler.SpawnEnemy(26, 14, 23, 6, 1);
                        enemyHandler.SpawnEnemy(26, 20, 23, 6, 1);
                        enemyHandler.SpawnEnemy(26, 25, 23, 6, 1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 3, 15, 4, 1);
                        enemyHandler.SpawnEnemy(18, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 17, 4, 1);
                        enemyHandler.SpawnEnemy(21, 31, 18, 4, 1);
                    }
                    //Wave 9
                    if (eventTimer == 7200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(8, 10, 3, 4, 1);
                        enemyHandler.SpawnEnemy(8, 25, 23, 4, 1);
                        enemyHandler.SpawnEnemy(27, 3, 7, 6, 1);
                        enemyHandler.SpawnEnemy(27, 3, 13, 6, 1);
                        enemyHandler.SpawnEnemy(27, 3, 17, 6, 1);
                        enemyHandler.SpawnEnemy(27, 31, 6, 6, 1);
                        enemyHandler.SpawnEnemy(27, 31, 15, 6, 1);
                        enemyHandler.SpawnEnemy(27, 31, 18, 6, 1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 20, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 11, 23, 4, 1);
                        enemyHandler.SpawnEnemy(21, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(21, 12, 23, 4, 1);
                    }
                    //Wave 10
                    if (eventTimer == 8220)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // This wave spawns five enemies with -1 as the last argument. The waves at
                        // 3600, 12000 and 13200 use three of the same points.
                        enemyHandler.SpawnEnemy(34, 14, 11, 2, -1);
                        enemyHandler.SpawnEnemy(34, 21, 13, 6, -1);
                        enemyHandler.SpawnEnemy(34, 15, 13, 2, -1);
                        enemyHandler.SpawnEnemy(34, 17, 11, 6, -1);
                        enemyHandler.SpawnEnemy(34, 19, 14, 6, -1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 19, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(21, 31, 18, 4, 1);
                    }
                    //Wave 12
                    if (eventTimer == 9120)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(36, 24, 16, 4, 102);
                        enemyHandler.SpawnEnemy(36, 11, 9, 4, 102);
                        enemyHandler.SpawnEnemy(34, 7, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 11, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 15, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 18, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 22, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 26, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 18, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 5, 23, 4, 1);
                        enemyHandler.SpawnEnemy(26, 3, 12, 2, 1);
                        enemyHandler.SpawnEnemy(26, 31, 14, 6, 1);
                    }

                    //Wave 13
                    if (eventTimer == 10200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(7, 10, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 18, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 18, 4, 1);
                        enemyHandler.SpawnEnemy(21, 17, 23, 4, 1);
                        enemyHandler.SpawnEnemy(21, 3, 10, 4, 1);
                    }
                    //Wave 14
                    if (eventTimer == 11220)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(36, 21, 9, 4, 102);
                        enemyHandler.SpawnEnemy(36, 13, 15, 4, 102);
                        enemyHandler.SpawnEnemy(28, 3, 6, 4, 1);
                        enemyHandler.SpawnEnemy(27, 3, 10, 4, 1);
                        enemyHandler.SpawnEnemy(27, 8, 2, 4, 1);
                        enemyHandler.SpawnEnemy(28, 13, 2, 4, 1);
                        enemyHandler.SpawnEnemy(26, 21, 23, 6, 1);
                        enemyHandler.SpawnEnemy(26, 26, 23, 6, 1);
                        enemyHandler.SpawnEnemy(26, 31, 19, 6, 1);
                        enemyHandler.SpawnEnemy(26, 31, 14, 6, 1);
                    }
                    //Wave 15
                    if (eventTimer == 12000)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(8, 3, 18, 4, 1);
                        enemyHandler.SpawnEnemy(8, 31, 9, 4, 1);
                        enemyHandler.SpawnEnemy(34, 15, 13, 2, -1);
                        enemyHandler.SpawnEnemy(34, 17, 11, 6, -1);
                        enemyHandler.SpawnEnemy(34, 19, 14, 6, -1);
                        enemyHandler.SpawnEnemy(19, 17, 3, 4, 1);
                        enemyHandler.SpawnEnemy(20, 19, 23, 4, 1);
                        enemyHandler.SpawnEnemy(18, 31, 19, 4, 1);
                        enemyHandler.SpawnEnemy(21, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(21, 24, 3, 4, 1);
                    }
                    //Wave 16
                    if (eventTimer == 12600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        // The wave at 12600 is the largest, with fourteen spawns.
                        enemyHandler.SpawnEnemy(36, 12, 9, 4, 102);
                        enemyHandler.SpawnEnemy(36, 20, 17, 4, 102);
                        enemyHandler.SpawnEnemy(27, 31, 7, 4, 1);
                        enemyHandler.SpawnEnemy(28, 31, 13, 4, 1);
                        enemyHandler.SpawnEnemy(28, 20, 2, 4, 1);
                        enemyHandler.SpawnEnemy(27, 26, 2, 4, 1);
                        enemyHandler.SpawnEnemy(26, 8, 23, 2, 1);
                        enemyHandler.SpawnEnemy(26, 15, 23, 2, 1);
                        enemyHandler.SpawnEnemy(26, 3, 15, 2, 1);
                        enemyHandler.SpawnEnemy(26, 3, 20, 2, 1);
                        enemyHandler.SpawnEnemy(22, 10, 3, 4, 1);
                        enemyHandler.SpawnEnemy(22, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(22, 12, 23, 4, 1);
                        enemyHandler.SpawnEnemy(22, 22, 23, 4, 1);

                    }
                    //Wave 17
                    if (eventTimer == 13200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(34, 15, 13, 2, -1);
                        enemyHandler.SpawnEnemy(34, 17, 11, 6, -1);
                        enemyHandler.SpawnEnemy(34, 19, 14, 6, -1);
                        enemyHandler.SpawnEnemy(34, 7, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 11, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 15, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 18, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 22, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 26, 23, 4, 1);
                        enemyHandler.SpawnEnemy(34, 18, 3, 4, 1);
                        enemyHandler.SpawnEnemy(34, 5, 23, 4, 1);
                        enemyHandler.SpawnEnemy(26, 3, 10, 2, 1);
                        enemyHandler.SpawnEnemy(26, 31, 16, 2, 1);
                    }

                    //Wave 18
                    if (eventTimer == 13800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);

                        enemyHandler.SpawnEnemy(7, 10, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 3, 4, 1);
                        enemyHandler.SpawnEnemy(7, 10, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 24, 23, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 3, 18, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 8, 4, 1);
                        enemyHandler.SpawnEnemy(7, 31, 18, 4, 1);
                        // The last wave ends with two spawns that use 102 as the last argument; no
                        // spawn follows at any later eventTimer value.
                        enemyHandler.SpawnEnemy(36, 21, 9, 4, 102);
                        enemyHandler.SpawnEnemy(36, 13, 15, 4, 102);
                    }
                }
            }
        }

    }
}
