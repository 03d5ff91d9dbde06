/*
 * Drives the scripted events of the temple stage. It does so one step per call, branching first on
 * currentScreen (which room) and then on currentLocation (where the room was entered) or
 * currentZone (how far the player has progressed inside it). Progress lives in shared fields.
 * levelTriggers and enemyTriggers are small counters that move from 0 upward so each spawn group,
 * door change or phase change happens once, while eventTimer counts calls for delays and timed
 * waves. Rooms hand off to each other by setting the screenTransition fields together with a new
 * currentScreen and currentLocation, which the matching branch then reads on later calls. Falling
 * into a pit, reaching an exit spot, defeating the boss on screen 8 or surviving on screen 9 are
 * the ways out, and the last two also write results into SaveLoad.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        /// <summary>
        /// Only some of the passed objects are touched here; all persistent progress is kept in
        /// this class's own fields. Because the top-level branches form an else-if chain on
        /// currentScreen, a branch that sets a new currentScreen never runs the destination room in
        /// the same call; that room's branch first sees its new location on the next call. Any
        /// per-room reset of levelTriggers and enemyTriggers has to happen outside this method,
        /// since it never zeroes them when it changes rooms.
        /// </summary>
        public void UpdateTemple(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, System.Diagnostics.Stopwatch stopwatch)
        {
            // Screen 0 is split by entry point. Location 0 is the raft arrival. Locations 1 and 2
            // share one climb and lead to screen 6. Locations 3 and 4 share another climb and lead
            // to screen 7. Locations 2 and 4 are reached from pits in screens 2 and 3 and skip
            // straight to the last stretch of their climb.
            if (currentScreen == 0)
            {
                // levelTriggers[0] runs as a three-state sequence here. At 0 the raft is placed,
                // at 1 it is climbing, and at 2 the player is free to move.
                if (currentLocation == 0)
                {
                    //-----------------------------------------------------------------------
                    //Main Exit room
                    if (levelTriggers[0] < 2)
                    {
                        MovementArea(1, 1, 1, 1, camera, collision);

                        if (levelTriggers[0] == 0)
                        {
                            // The raft starts at Y 2976 and climbs to 1728, a distance of 1248.
                            // With a raftSpeed of 4, for example, that takes 312 calls.
                            // screenScrollUp is given the same per-call step so it moves with the
                            // raft, and it is zeroed again when the raft stops.
                            collision.raftPosX = 2400;
                            collision.raftPosY = 2976;

                            // raftDirection and screenScrollUp are assigned after LevelStart, so
                            // these values win over anything LevelStart leaves in those fields.
                            LevelStart(eventHandler, mainAction, npcHandler, collision);
                            collision.raftDirection = 0;
                            screenScrollUp = collision.raftSpeed;
                            // Moving to 1 here lets the block below run in this same call, so the
                            // raft makes its first step on the call that placed it.
                            levelTriggers[0] = 1;
                        }
                        if (levelTriggers[0] == 1)
                        {
                            // Each call moves the raft up by raftSpeed until Y is 1728 or less. If
                            // 1248 is not a multiple of raftSpeed, the raft stops a little past
                            // 1728 rather than exactly on it.
                            if (collision.raftPosY > 1728)
                            {
                                collision.raftPosY -= collision.raftSpeed;
                            }
                            // This is written as the negated test rather than an else, so the call
                            // whose decrement reaches 1728 or below also ends the ride at once
                            // instead of waiting one more call.
                            if (!(collision.raftPosY > 1728))
                            {
                                collision.raftMovement = false;
                                levelStart = false;
                                levelTriggers[0] = 2;
                                screenScrollUp = 0;
                                // Three collision cells in row 20 (columns 25 to 27) are set to 7
                                // exactly once, at the moment the raft arrives. The cell values
                                // before that moment come from wherever the map was loaded.
                                collision.currentMapCollision[20, 25] = 7;
                                collision.currentMapCollision[20, 26] = 7;
                                collision.currentMapCollision[20, 27] = 7;
                            }
                        }
                    }
                    if (levelTriggers[0] == 2)
                        MovementArea(6, 1, 1, 1, camera, collision);

                    // The exit test sits outside the raft sequence and runs on every call at
                    // location 0, whatever the raft state.
                    if (PositionTrigger(26, 26, 8, 8, mainAction, collision))
                    {
                        // This is the warp sequence. It raises screenTransition with no scripted
                        // walk, sets the transition timer to its full length, unlocks the screen
                        // and names screen 5 as the destination. The same field pattern recurs at
                        // every exit in this method. Only screenTransitionMove,
                        // screenTransitionMoveDirection and whether largeTileHitBox and a sound
                        // are set vary between exits.
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 5;
                        currentLocation = (int)templeLocation.temple1_location0;
                        Game1.templeWarp.Play();
                    }
                }
                else if (currentLocation == 1 || currentLocation == 2)
                {
                    //-----------------------------------------------------------------------
                    //Main Exit room
                    if (currentLocation == 1)
                    {
                        if (levelTriggers[0] == 0)
                        {
                            levelTriggers[0] = 1;
                            currentZone = (int)zone_temple_stages.stage0;
                        }
                        if (currentZone == (int)zone_temple_stages.stage0)
                        {
                            // All four stretches of this climb call MovementArea with the same
                            // last three arguments (18, 1, 5). Only the first argument changes: 0
                            // in stage0 and stage2, 1 during the locked wave fight of stage1, and
                            // 6 in the final stretch.
                            MovementArea(0, 18, 1, 5, camera, collision);

                            // The first group has no position or camera condition. It spawns on
                            // the first call in stage0, and enemyTriggers[0] prevents a repeat.
                            if (enemyTriggers[0] == 0)
                            {
                                enemyTriggers[0] = 1;
                                // The first SpawnEnemy argument is offset by gameDifficulty, so
                                // this spawn passes 1 on difficulty 0 and 2 on difficulty 1. The
                                // same offset pattern is used throughout the method to swap in a
                                // different first argument on the harder setting.
                                enemyHandler.SpawnEnemy(1 + gameDifficulty, 10, 47, 2, 0);
                                enemyHandler.SpawnEnemy(1, 8, 43, 2, 0);
                                enemyHandler.SpawnEnemy(1, 16, 44, 6, 0);
                                enemyHandler.SpawnEnemy(4, 12, 38, 5, 1);
                            }
                            // Each camera-triggered group pairs CameraTriggerUp with a one-shot
                            // enemyTriggers slot. Without the slot check, the group would respawn
                            // on every call while the camera condition holds.
                            if (CameraTriggerUp(37, camera, collision) && enemyTriggers[1] == 0)
                            {
                                enemyTriggers[1] = 1;
                                enemyHandler.SpawnEnemy(24, 11, 35, 2, 1);
                                enemyHandler.SpawnEnemy(23, 9, 35, 6, 1);
                                // Blocks guarded by gameDifficulty == 1 add extra spawns only on
                                // that setting. The base group is the same on both settings.
                                if (gameDifficulty == 1)
                                    enemyHandler.SpawnEnemy(10, 12, 31, 4, 1);
                            }
                            // These are plain if blocks, not else-ifs, so moving to stage1 here
                            // also runs the stage1 block below in the same call.
                            if (CameraTriggerUp(30, camera, collision))
                                currentZone = (int)zone_temple_stages.stage1;
                        }
                        if (currentZone == (int)zone_temple_stages.stage1)
                        {
                            MovementArea(1, 18, 1, 5, camera, collision);

                            // This runs once on entering stage1. It resets eventTimer and prunes
                            // through RemoveOffScreenEnemy before the waves start, so the wave
                            // thresholds below count only what is left near the camera.
                            if (levelTriggers[1] == 0)
                            {
                                levelTriggers[1] = 1;
                                eventTimer = 0;
                                enemyHandler.RemoveOffScreenEnemy(camera);
                            }
                            if (levelTriggers[1] == 1)
                            {
                                // enemyTriggers[6] steps from 0 to 3, one wave per step. The
                                // second and third waves wait until enemyTypeList.Count is at most
                                // 1 + gameDifficulty. For example, on difficulty 0 the next wave
                                // comes when one or no enemies remain, and on difficulty 1 when
                                // two or fewer remain.
                                if (enemyTriggers[6] == 0)
                                {
                                    enemyTriggers[6] = 1;
                                    enemyHandler.SpawnEnemy(9, 3, 33, 2, 1);
                                    enemyHandler.SpawnEnemy(26, 11, 29, 6, 1);
                                    if (gameDifficulty == 1)
                                        enemyHandler.SpawnEnemy(26, 11, 28, 2, 1);
                                }
                                // The checks run one after another in the same call. If the count
                                // is already at or under the threshold right after a wave is
                                // spawned, the next wave can follow in that same call.
                                if (enemyTriggers[6] == 1 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                                {
                                    enemyTriggers[6] = 2;
                                    enemyHandler.SpawnEnemy(26, 11, 38, 2, 1);
                                    enemyHandler.SpawnEnemy(25, 20, 35, 6, 1);
                                    if (gameDifficulty == 1)
                                        enemyHandler.SpawnEnemy(10, 12, 28, 4, 1);
                                }
                                if (enemyTriggers[6] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                                {
                                    enemyTriggers[6] = 3;
                                    enemyHandler.SpawnEnemy(9 + gameDifficulty, 19, 31, 2, 1);
                                    enemyHandler.SpawnEnemy(26, 3, 33, 2, 1);
                                    if (gameDifficulty == 1)
                                        enemyHandler.SpawnEnemy(26, 12, 38, 2, 1);
                                    // levelTriggers[1] is set to 2 in the same step as the third
                                    // wave, which ends the wave sequence. From here the stage
                                    // waits only for the field to be fully cleared.
                                    levelTriggers[1] = 2;
                                }
                            }
                            if (levelTriggers[1] == 2)
                            {
                                // Here the condition is an empty enemy list rather than the looser
                                // wave threshold, so every remaining enemy must be gone before the
                                // direction arrow appears and the climb resumes in stage2.
                                if (enemyHandler.enemyTypeList.Count == 0)
                                {
                                    enemyHandler.RemoveOffScreenEnemy(camera);
                                    DirectionArrow(0, 6, userInterface);
                                    eventTimer = 0;
                                    currentZone = (int)zone_temple_stages.stage2;
                                }
                            }
                        }
                        if (currentZone == (int)zone_temple_stages.stage2)
                        {
                            MovementArea(0, 18, 1, 5, camera, collision);

                            // Two camera heights each release a one-shot group: row 25 uses
                            // enemyTriggers[2] and row 19 uses enemyTriggers[3]. Passing row 16
                            // then moves to the final stretch.
                            if (CameraTriggerUp(25, camera, collision) && enemyTriggers[2] == 0)
                            {
                                enemyTriggers[2] = 1;
                                enemyHandler.SpawnEnemy(24, 9, 24, 2, 1);
                                enemyHandler.SpawnEnemy(23, 14, 23, 6, 1);

                                enemyHandler.SpawnEnemy(4, 12, 20, 3, 1);
                            }
                            if (CameraTriggerUp(19, camera, collision) && enemyTriggers[3] == 0)
                            {
                                enemyTriggers[3] = 1;
                                // Both side spawns use 9 + gameDifficulty, so on difficulty 1 they
                                // pass 10 instead of 9.
                                enemyHandler.SpawnEnemy(9 + gameDifficulty, 6, 18, 2, 1);
                                enemyHandler.SpawnEnemy(9 + gameDifficulty, 17, 18, 6, 1);
                                enemyHandler.SpawnEnemy(6, 10, 16, 4, 1);
                                enemyHandler.SpawnEnemy(6, 13, 16, 4, 1);
                            }
                            if (CameraTriggerUp(16, camera, collision))
                                currentZone = (int)zone_temple_stages.stage3;
                        }
                    }
                    // The final stretch is shared. Location 1 reaches it by playing through
                    // stage3, while location 2, entered after a pit fall on screen 2, lands here
                    // directly without any zone being set.
                    if ((currentLocation == 1 && currentZone == (int)zone_temple_stages.stage3) || currentLocation == 2)
                    {
                        MovementArea(6, 18, 1, 5, camera, collision);

                        // These use enemyTriggers[4] and [5], which are distinct from the slots
                        // used earlier in the climb. A player arriving through location 2
                        // therefore still meets these groups, provided those slots are 0 on entry.
                        if (CameraTriggerUp(14, camera, collision) && enemyTriggers[4] == 0)
                        {
                            enemyTriggers[4] = 1;
                            enemyHandler.SpawnEnemy(24, 9, 13, 2, 1);
                            enemyHandler.SpawnEnemy(23, 14, 12, 6, 1);
                            enemyHandler.SpawnEnemy(23, 8, 11, 2, 1);
                            if (gameDifficulty == 1)
                                enemyHandler.SpawnEnemy(24, 19, 13, 6, 1);
                        }
                        if (CameraTriggerUp(9, camera, collision) && enemyTriggers[5] == 0)
                        {
                            enemyTriggers[5] = 1;
                            enemyHandler.SpawnEnemy(4, 11, 8, 3, 1);
                            enemyHandler.SpawnEnemy(4, 13, 8, 5, 1);
                        }
                    }
                    // The exit spot leads to screen 6. The entry point passed on depends on which
                    // location this climb was started from, so the next room can tell a full climb
                    // from a pit shortcut.
                    if (PositionTrigger(12, 12, 8, 8, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 6;
                        // Location 1 (the full climb) maps to temple1_location0, and location 2
                        // (the pit shortcut) maps to temple1_location1.
                        if (currentLocation == 1)
                            currentLocation = (int)templeLocation.temple1_location0;
                        else
                            currentLocation = (int)templeLocation.temple1_location1;
                        Game1.templeWarp.Play();
                    }
                }
                else if (currentLocation == 3 || currentLocation == 4)
                {
                    //-----------------------------------------------------------------------
                    //Main Exit room
                    if (currentLocation == 3)
                    {
                        // This is the same once-per-visit zone setup as location 1, but for the
                        // second climb.
                        if (levelTriggers[0] == 0)
                        {
                            levelTriggers[0] = 1;
                            currentZone = (int)zone_temple_stages.stage0;
                        }
                        if (currentZone == (int)zone_temple_stages.stage0)
                        {
                            // This climb always passes 47, 1 and 34 as the last three MovementArea
                            // arguments. The first argument is 0 while moving, 1 during the stage1
                            // wave fight and 3 in the final stretch.
                            MovementArea(0, 47, 1, 34, camera, collision);

                            if (enemyTriggers[0] == 0)
                            {
                                enemyTriggers[0] = 1;
                                // The opening group needs no trigger and spawns on the first
                                // stage0 call.
                                enemyHandler.SpawnEnemy(2, 43, 47, 6, 0);
                                enemyHandler.SpawnEnemy(1, 37, 43, 2, 0);
                                enemyHandler.SpawnEnemy(26, 46, 44, 6, 1);
                            }
                            if (CameraTriggerUp(38, camera, collision) && enemyTriggers[1] == 0)
                            {
                                enemyTriggers[1] = 1;
                                enemyHandler.SpawnEnemy(24, 40, 37, 2, 1);
                                enemyHandler.SpawnEnemy(4, 36, 36, 3, 1);
                                enemyHandler.SpawnEnemy(4, 45, 36, 5, 1);
                                if (gameDifficulty == 1)
                                {
                                    // These two difficulty-only spawns pass -1 as the last
                                    // argument. The last argument varies between -1, 0 and 1
                                    // across this method.
                                    enemyHandler.SpawnEnemy(5, 37, 41, 4, -1);
                                    enemyHandler.SpawnEnemy(5, 44, 41, 4, -1);
                                }
                            }
                            if (CameraTriggerUp(27, camera, collision))
                                currentZone = (int)zone_temple_stages.stage1;
                        }
                        if (currentZone == (int)zone_temple_stages.stage1)
                        {
                            // Stage1 of this climb repeats the locked wave pattern but has four
                            // steps instead of three. levelTriggers[1] is used again as the phase
                            // flag: 0 means enter, 1 means waves, 2 means wait for an empty field.
                            MovementArea(1, 47, 1, 34, camera, collision);

                            if (levelTriggers[1] == 0)
                            {
                                levelTriggers[1] = 1;
                                eventTimer = 0;
                                enemyHandler.RemoveOffScreenEnemy(camera);
                            }
                            if (levelTriggers[1] == 1)
                            {
                                if (enemyTriggers[6] == 0)
                                {
                                    enemyTriggers[6] = 1;
                                    // The first wave places four spawns at the corners of a
                                    // rectangle, at columns 37 and 44 and rows 29 and 33.
                                    enemyHandler.SpawnEnemy(6, 37, 29, 4, -1);
                                    enemyHandler.SpawnEnemy(6, 37, 33, 4, -1);
                                    enemyHandler.SpawnEnemy(6, 44, 29, 4, -1);
                                    enemyHandler.SpawnEnemy(6, 44, 33, 4, -1);
                                }
                                // As on the first climb, waves two to four each wait until the
                                // count drops to 1 + gameDifficulty or lower.
                                if (enemyTriggers[6] == 1 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                                {
                                    enemyTriggers[6] = 2;
                                    if (gameDifficulty == 1)
                                        enemyHandler.SpawnEnemy(26, 32, 29, 2, 1);
                                    enemyHandler.SpawnEnemy(25, 40, 35, 2, 1);
                                    enemyHandler.SpawnEnemy(25, 48, 32, 6, 1);
                                    enemyHandler.SpawnEnemy(4, 42, 26, 5, 1);
                                }
                                if (enemyTriggers[6] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                                {
                                    enemyTriggers[6] = 3;
                                    // On difficulty 1 these first arguments become 6 instead of 5.
                                    enemyHandler.SpawnEnemy(5 + gameDifficulty, 40, 26, 4, 1);
                                    enemyHandler.SpawnEnemy(5 + gameDifficulty, 48, 33, 4, 1);
                                    enemyHandler.SpawnEnemy(26, 32, 32, 2, 1);
                                }
                                // This fourth step closes the sequence by setting levelTriggers[1]
                                // to 2. enemyTriggers[6] is left at 4, so none of the wave tests
                                // can match again.
                                if (enemyTriggers[6] == 3 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                                {
                                    enemyTriggers[6] = 4;
                                    enemyHandler.SpawnEnemy(5 + gameDifficulty, 32, 29, 4, 1);
                                    enemyHandler.SpawnEnemy(5 + gameDifficulty, 41, 35, 4, 1);
                                    enemyHandler.SpawnEnemy(26, 48, 29, 6, 1);
                                    levelTriggers[1] = 2;
                                }
                            }
                            if (levelTriggers[1] == 2)
                            {
                                // The climb only resumes once every enemy is gone. It then prunes,
                                // shows the arrow and resets eventTimer before stage2.
                                if (enemyHandler.enemyTypeList.Count == 0)
                                {
                                    enemyHandler.RemoveOffScreenEnemy(camera);
                                    DirectionArrow(0, 6, userInterface);
                                    eventTimer = 0;
                                    currentZone = (int)zone_temple_stages.stage2;
                                }
                            }
                        }
                        if (currentZone == (int)zone_temple_stages.stage2)
                        {
                            MovementArea(0, 47, 1, 34, camera, collision);

                            // One camera-triggered group guards the middle stretch. Passing row 13
                            // then starts the final stretch.
                            if (CameraTriggerUp(21, camera, collision) && enemyTriggers[2] == 0)
                            {
                                enemyTriggers[2] = 1;
                                enemyHandler.SpawnEnemy(29, 37, 22, 2, -1);
                                enemyHandler.SpawnEnemy(29, 44, 22, 6, -1);
                                enemyHandler.SpawnEnemy(9 + gameDifficulty, 38, 19, 4, 1);
                            }
                            // CameraTriggerUp(13) is also the first trigger inside the
                            // final-stretch block. In the call that moves the zone to stage3, that
                            // block is entered straight away and its row-13 group can spawn in the
                            // same call.
                            if (CameraTriggerUp(13, camera, collision))
                                currentZone = (int)zone_temple_stages.stage3;
                        }
                    }
                    // Location 3 reaches this block through stage3, and location 4 (the pit
                    // shortcut from screen 3) reaches it directly.
                    if ((currentLocation == 3 && currentZone == (int)zone_temple_stages.stage3) || currentLocation == 4)
                    {
                        MovementArea(3, 47, 1, 34, camera, collision);

                        if (CameraTriggerUp(13, camera, collision) && enemyTriggers[4] == 0)
                        {
                            enemyTriggers[4] = 1;
                            enemyHandler.SpawnEnemy(24, 41, 11, 6, 1);
                            enemyHandler.SpawnEnemy(23, 36, 12, 2, 1);
                            enemyHandler.SpawnEnemy(9 + gameDifficulty, 46, 11, 6, 1);
                        }
                        if (CameraTriggerUp(6, camera, collision) && enemyTriggers[5] == 0)
                        {
                            enemyTriggers[5] = 1;
                            enemyHandler.SpawnEnemy(6, 40, 5, 4, -1);
                            // Only the difficulty-1 spawns are conditional. The other two in this
                            // group spawn on both settings.
                            if (gameDifficulty == 1)
                            {
                                enemyHandler.SpawnEnemy(5, 35, 8, 2, -1);
                                enemyHandler.SpawnEnemy(5, 46, 9, 6, -1);
                            }
                            enemyHandler.SpawnEnemy(29, 38, 7, 2, -1);
                        }
                    }
                    // The exit spot of the second climb leads to screen 7, again passing on
                    // whether the player came the full way or by the pit shortcut.
                    if (PositionTrigger(40, 40, 5, 5, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.largeTileHitBox = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 7;
                        if (currentLocation == 3)
                            currentLocation = (int)templeLocation.temple1_location0;
                        else
                            currentLocation = (int)templeLocation.temple1_location1;
                        Game1.templeWarp.Play();
                    }
                }
            }
            //___________________________________________________________
            //-----------------------------------------------------------
            else if (currentScreen == 1)
            {
                //Main corridor temple 1
                {
                    // This branch runs once per visit, keyed on levelTriggers[0], and picks the
                    // starting zone from the entry point. Locations 0 and 1 start the fight in
                    // stage0 and spawn three enemies immediately, location 2 resumes at stage3 and
                    // location 3 at stage6.
                    if (levelTriggers[0] == 0 && (currentLocation == (int)templeLocation.temple1_location0 || currentLocation == (int)templeLocation.temple1_location1))
                    {
                        levelTriggers[0] = 1;
                        currentZone = (int)zone_temple_stages.stage0;
                        eventTimer = 0;
                        // On difficulty 1, the first and third spawns pass 2 instead of 1.
                        enemyHandler.SpawnEnemy(1 + gameDifficulty, 21, 12, 2, 0);
                        enemyHandler.SpawnEnemy(2, 27, 11, 6, 0);
                        enemyHandler.SpawnEnemy(1 + gameDifficulty, 31, 14, 6, 0);
                    }
                    if (levelTriggers[0] == 0 && currentLocation == (int)templeLocation.temple1_location2)
                    {
                        levelTriggers[0] = 1;
                        currentZone = (int)zone_temple_stages.stage3;
                    }
                    if (levelTriggers[0] == 0 && currentLocation == (int)templeLocation.temple1_location3)
                    {
                        levelTriggers[0] = 1;
                        currentZone = (int)zone_temple_stages.stage6;
                    }
                    //-------------------------------------------------------
                    //Zone 1
                    if (currentZone == (int)zone_temple_stages.stage0)
                    {
                        // In stage0, levelTriggers[1] gates a three-step wave chain on
                        // enemyTriggers[0], then waits for an empty field.
                        MovementArea(8, 1, 18, 1, camera, collision);

                        if (levelTriggers[1] == 0)
                        {
                            // Unlike the climbs, these thresholds are a fixed 1, not 1 +
                            // gameDifficulty. Each new pair comes only when at most one enemy
                            // remains, and the first pair waits for the three entry spawns to drop
                            // to one.
                            if (enemyTriggers[0] == 0 && enemyHandler.enemyTypeList.Count <= 1)
                            {
                                enemyTriggers[0] = 1;
                                enemyHandler.SpawnEnemy(23 + gameDifficulty, 26, 7, 6, 1);
                                enemyHandler.SpawnEnemy(4, 26, 19, 1, 1);
                            }
                            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[0] == 1)
                            {
                                enemyTriggers[0] = 2;
                                enemyHandler.SpawnEnemy(23 + gameDifficulty, 19, 14, 2, 1);
                                enemyHandler.SpawnEnemy(4, 25, 6, 3, 1);
                            }
                            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[0] == 2)
                            {
                                enemyTriggers[0] = 3;
                                // The last wave places four spawns on the corners of a 6-by-6
                                // square: columns 23 and 29, rows 10 and 16.
                                enemyHandler.SpawnEnemy(5 + gameDifficulty, 23, 10, 4, -1);
                                enemyHandler.SpawnEnemy(5 + gameDifficulty, 23, 16, 4, -1);
                                enemyHandler.SpawnEnemy(5 + gameDifficulty, 29, 10, 4, -1);
                                enemyHandler.SpawnEnemy(5 + gameDifficulty, 29, 16, 4, -1);
                                levelTriggers[1] = 1;
                            }
                        }
                        if (levelTriggers[1] == 1)
                        {
                            // An empty field opens two 2-by-2 blocks of the room, at columns 9–10
                            // and 16–17 of rows 32–33.
                            if (enemyHandler.enemyTypeList.Count == 0)
                            {
                                DirectionArrow(2, 0, 2, 6, userInterface);
                                currentZone = (int)zone_temple_stages.stage1;
                                eventTimer = 0;
                                // The collision grid and the drawn tile grid are separate arrays.
                                // Both are written for the same eight cells here, so what blocks
                                // movement and what is drawn stay in step. Both blocks get the
                                // identical tile layout: 42 and 39 on row 32, 43 and 36 on row 33.
                                collision.currentMapCollision[9, 32] = 0;
                                collision.currentMapCollision[10, 32] = 0;
                                collision.currentMapCollision[9, 33] = 0;
                                collision.currentMapCollision[10, 33] = 0;
                                collision.currentMapCollision[16, 32] = 0;
                                collision.currentMapCollision[17, 32] = 0;
                                collision.currentMapCollision[16, 33] = 0;
                                collision.currentMapCollision[17, 33] = 0;
                                baseLayer.currentMap[9, 32] = 42;
                                baseLayer.currentMap[10, 32] = 39;
                                baseLayer.currentMap[9, 33] = 43;
                                baseLayer.currentMap[10, 33] = 36;

                                baseLayer.currentMap[16, 32] = 42;
                                baseLayer.currentMap[17, 32] = 39;
                                baseLayer.currentMap[16, 33] = 43;
                                baseLayer.currentMap[17, 33] = 36;
                                Game1.doorOpen.Play();
                            }
                        }
                    }

                    if (currentZone == (int)zone_temple_stages.stage1)
                    {
                        // Stage1 is a walk with no spawns. Moving the camera right to column 43
                        // hands over to stage2.
                        MovementArea(8, 46, 18, 1, camera, collision);
                        if (CameraTriggerRight(43, camera, collision))
                            currentZone = (int)zone_temple_stages.stage2;
                    }

                    if (currentZone == (int)zone_temple_stages.stage2)
                    {
                        MovementArea(1, 46, 28, 1, camera, collision);
                        if (enemyTriggers[1] == 0)
                        {
                            enemyTriggers[1] = 1;
                            // SpawnEnemyHealth is used for this spawn, and for a few others in the
                            // method, in place of SpawnEnemy with the same argument pattern.
                            enemyHandler.SpawnEnemyHealth(10, 44, 7, 4, 1);
                            if (gameDifficulty == 1)
                                enemyHandler.SpawnEnemy(26, 47, 11, 6, 1);
                            enemyHandler.SpawnEnemy(25, 46, 16, 6, 1);
                        }
                        // This zone change is driven by the camera moving down, unlike the upward
                        // triggers of screen 0.
                        if (CameraTriggerDown(22, camera, collision))
                            currentZone = (int)zone_temple_stages.stage3;
                    }

                    if (currentZone == (int)zone_temple_stages.stage3)
                    {
                        MovementArea(22, 1, 30, 17, camera, collision);
                        // The four corner spawns are only released when the player reaches the
                        // trigger area. The enemyTriggers[3] check keeps them to one release.
                        if (PositionTrigger(35, 36, 24, 25, mainAction, collision) && enemyTriggers[3] == 0)
                        {
                            enemyTriggers[3] = 1;
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 34, 22, 4, -1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 37, 22, 4, -1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 34, 27, 4, -1);
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 37, 27, 4, -1);
                        }
                        // Moving left past column 18 starts stage4. It resets eventTimer and
                        // prunes enemies before the arena fight.
                        if (CameraTriggerLeft(18, camera, collision))
                        {
                            currentZone = (int)zone_temple_stages.stage4;
                            eventTimer = 0;
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        }
                    }

                    if (currentZone == (int)zone_temple_stages.stage4)
                    {
                        MovementArea(22, 1, 29, 1, camera, collision);

                        // Stage4 chains four waves with different release conditions. Step 1 waits
                        // for an empty field, step 2 for at most 1 + gameDifficulty enemies, and
                        // step 3 for at most gameDifficulty enemies. For example, on difficulty 0
                        // the last wave needs every enemy gone, while on difficulty 1 it tolerates
                        // one survivor.
                        if (levelTriggers[2] == 0)
                        {
                            if (enemyTriggers[4] == 0)
                            {
                                enemyTriggers[4] = 1;
                                enemyHandler.SpawnEnemy(29 + gameDifficulty, 21, 23, 2, -1);
                                enemyHandler.SpawnEnemy(29 + gameDifficulty, 27, 23, 6, -1);
                            }
                            if (enemyTriggers[4] == 1 && enemyHandler.enemyTypeList.Count == 0)
                            {
                                enemyTriggers[4] = 2;
                                if (gameDifficulty == 1)
                                    enemyHandler.SpawnEnemy(26, 19, 31, 2, 1);
                                enemyHandler.SpawnEnemy(25, 29, 31, 6, 1);
                                enemyHandler.SpawnEnemy(25, 16, 23, 2, 1);
                                enemyHandler.SpawnEnemy(9 + gameDifficulty, 24, 21, 4, 1);
                            }
                            if (enemyTriggers[4] == 2 && enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty)
                            {
                                enemyTriggers[4] = 3;
                                enemyHandler.SpawnEnemy(23, 21, 20, 2, 1);
                                enemyHandler.SpawnEnemy(23, 27, 20, 6, 1);
                                enemyHandler.SpawnEnemy(23, 20, 31, 2, 1);
                                if (gameDifficulty == 1)
                                    enemyHandler.SpawnEnemyHealth(29, 24, 28, 2, -1);
                            }
                            // This last step does not advance enemyTriggers[4]. Instead it sets
                            // levelTriggers[2] to 1, which stops the whole wave block from running
                            // again.
                            if (enemyTriggers[4] == 3 && enemyHandler.enemyTypeList.Count <= gameDifficulty)
                            {
                                enemyHandler.SpawnEnemy(3 + gameDifficulty, 19, 23, 3, -1);
                                enemyHandler.SpawnEnemy(3 + gameDifficulty, 19, 29, 1, -1);
                                enemyHandler.SpawnEnemy(3 + gameDifficulty, 30, 23, 5, -1);
                                enemyHandler.SpawnEnemy(3 + gameDifficulty, 30, 29, 7, -1);
                                levelTriggers[2] = 1;
                            }
                        }
                        if (levelTriggers[2] == 1)
                        {
                            // Clearing the arena shows the arrow and opens stage5. This stage
                            // keeps its current eventTimer value.
                            if (enemyHandler.enemyTypeList.Count == 0)
                            {
                                DirectionArrow(6, 3, userInterface);
                                currentZone = (int)zone_temple_stages.stage5;
                            }
                        }
                    }
                    if (currentZone == (int)zone_temple_stages.stage5)
                    {
                        MovementArea(14, 14, 1, 2, camera, collision);

                        // Because stage5 and stage6 are tested in separate if blocks, the call
                        // that switches to stage6 still runs the remaining stage5 triggers below
                        // and then the stage6 MovementArea.
                        if (CameraTriggerUp(15, camera, collision))
                            currentZone = (int)zone_temple_stages.stage6;

                        // Two areas share enemyTriggers[5], and two others share enemyTriggers[6].
                        // Whichever area of a pair the player enters first decides which spawn set
                        // appears, and the other set never spawns on that visit.
                        if (PositionTrigger(12, 13, 25, 26, mainAction, collision) && enemyTriggers[5] == 0)
                        {
                            enemyTriggers[5] = 1;
                            enemyHandler.SpawnEnemy(29, 9, 25, 2, -1);
                            enemyHandler.SpawnEnemy(29, 15, 22, 6, -1);
                        }
                        if (PositionTrigger(14, 15, 22, 23, mainAction, collision) && enemyTriggers[5] == 0)
                        {
                            enemyTriggers[5] = 1;
                            enemyHandler.SpawnEnemy(29, 12, 25, 2, -1);
                            enemyHandler.SpawnEnemy(29, 13, 19, 2, -1);
                        }
                        if (PositionTrigger(8, 9, 22, 23, mainAction, collision) && enemyTriggers[6] == 0)
                        {
                            enemyTriggers[6] = 1;
                            // On difficulty 1 the first argument becomes 30 instead of 29.
                            enemyHandler.SpawnEnemyHealth(29 + gameDifficulty, 11, 19, 6, -1);
                            enemyHandler.SpawnEnemy(9, 2, 23, 2, 1);
                        }
                        if (PositionTrigger(10, 11, 19, 20, mainAction, collision) && enemyTriggers[6] == 0)
                        {
                            enemyTriggers[6] = 1;
                            enemyHandler.SpawnEnemyHealth(29 + gameDifficulty, 8, 16, 2, -1);
                            enemyHandler.SpawnEnemy(9, 11, 27, 0, 1);
                        }
                    }
                    if (currentZone == (int)zone_temple_stages.stage6)
                        MovementArea(2, 14, 1, 2, camera, collision);


                    // This exit leads to screen 8. Unlike the warps, it sets screenTransitionMove
                    // to true and leaves largeTileHitBox and sound untouched.
                    if (PositionTrigger(7, 9, 2, 4, mainAction, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 8;
                        currentLocation = (int)templeLocation.temple1_location0;
                    }
                }
            }
            else if (currentScreen == 2)
            {
                //___________________________________________________________
                //-----------------------------------------------------------
                //Tile room 1a
                if (levelTriggers[2] == 0)
                {
                    // The entry point becomes the starting zone directly: location 0 starts in
                    // zone 0 and location 1 in zone 1. levelTriggers[2] keeps this from being
                    // redone on later calls.
                    currentZone = currentLocation; //note there's not different overlapping zones
                    levelTriggers[2] = 1;
                }
                // This area test is not one-shot. It sets zone 2 on every call the player stands
                // inside, and nothing in this room sets the zone back.
                if (PositionTrigger(28, 32, 23, 28, mainAction, collision))
                    currentZone = 2;
                // Each player with pitFall set is hidden once, gets hurtCerberusTime 130 and
                // cerberusDirection 4. eventTimer is reset only when neither player was hidden
                // before, so the count starts at the first fall. For example, if player 0 falls
                // and player 1 follows 30 calls later, the timer is not reset again and the
                // transition still comes 80 calls after player 0's fall.
                if (collision.pitFall[0] || collision.pitFall[1])
                {
                    if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[0] = true;
                        mainAction.hurtCerberusTime[0] = 130;
                        mainAction.cerberusDirection[0] = 4;
                    }
                    if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[1] = true;
                        mainAction.hurtCerberusTime[1] = 130;
                        mainAction.cerberusDirection[1] = 4;
                    }
                    // levelTriggers[0] becomes 1 as soon as either pitFall flag is set, and from
                    // then on the countdown below runs on every call.
                    levelTriggers[0] = 1;
                }
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    // The exact-equality test fires the transition once, on the 80th increment
                    // after the last reset.
                    if (eventTimer == 80)
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        // Both pitFall flags are cleared here. This stops the pit block from
                        // re-arming, and both flags start clear in the next room.
                        collision.pitFall[0] = false;
                        collision.pitFall[1] = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        // The landing cell is checked only now, 80 calls after the fall. Landing
                        // on it opens a door (the doorOpen sound) and sends the player to screen 0
                        // location 2, the shortcut to the end of that climb. Any other spot gives
                        // location 1, the full climb.
                        if (PositionTrigger(30, 30, 5, 5, mainAction, collision))
                        {
                            Game1.doorOpen.Play();
                            currentLocation = 2;
                        }
                        else
                            currentLocation = 1;
                    }
                }

                // Zones 0 and 1 reuse enemyTriggers 0 to 2. This works because the zone is fixed
                // on entry and only changes to 2, so only one of the two blocks consumes those
                // slots on a visit.
                if (currentZone == 0)
                {
                    MovementArea(0, 0, 33, 3, camera, collision);
                    if (enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(14, 1, 18, 2, 1);
                        enemyHandler.SpawnEnemy(4, 12, 9, 5, 1);
                    }
                    // Both areas check enemyTriggers[1]. Entering either one releases its group
                    // and cancels the other.
                    if (PositionTrigger(19, 23, 13, 17, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(14, 21, 8, 4, 1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 19, 16, 2, -1);
                        enemyHandler.SpawnEnemy(29, 23, 16, 6, -1);
                    }
                    if (PositionTrigger(7, 11, 24, 28, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(14, 2, 28, 0, 1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 11, 26, 6, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 7, 27, 2, -1);
                    }
                    // The one-shot group here surrounds an area with four corner spawns at columns
                    // 20 and 23, rows 25 and 28. One extra enemy spawns through SpawnEnemyHealth.
                    if (PositionTrigger(20, 22, 25, 27, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemyHealth(14, 13, 19, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 20, 25, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 23, 25, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 20, 28, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 23, 28, 4, -1);
                    }
                }
                if (currentZone == 1)
                {
                    MovementArea(0, 58, 33, 0, camera, collision);
                    if (enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(14, 58, 20, 6, 1);
                        enemyHandler.SpawnEnemy(4, 47, 9, 3, 1);
                    }
                    // As in zone 0, the first of these two areas the player reaches takes
                    // enemyTriggers[1] and the other never fires.
                    if (PositionTrigger(39, 42, 14, 16, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(14, 34, 12, 2, 1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 42, 17, 4, -1);
                    }
                    if (PositionTrigger(50, 52, 24, 27, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(38, 49, 24, 4, -1);
                        enemyHandler.SpawnEnemy(38, 54, 24, 4, -1);
                        enemyHandler.SpawnEnemy(3 + gameDifficulty, 51, 31, 1, 1);
                    }
                    // These use fixed first arguments, except the one spawned through
                    // SpawnEnemyHealth, which adds gameDifficulty.
                    if (PositionTrigger(38, 42, 24, 28, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemyHealth(29 + gameDifficulty, 38, 26, 2, -1);
                        enemyHandler.SpawnEnemy(5, 37, 23, 4, -1);
                        enemyHandler.SpawnEnemy(5, 43, 23, 4, -1);
                        enemyHandler.SpawnEnemy(5, 37, 29, 4, -1);
                        enemyHandler.SpawnEnemy(5, 43, 29, 4, -1);
                    }
                }

                // Zone 2 uses enemyTriggers 3 and 4, so its groups are independent of whichever
                // start zone came before.
                if (currentZone == 2)
                {
                    MovementArea(3, 36, 1, 24, camera, collision);
                    if (CameraTriggerUp(18, camera, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(13 + gameDifficulty, 30, 16, 4, 1);
                        enemyHandler.SpawnEnemy(4, 26, 20, 1, -1);
                        enemyHandler.SpawnEnemy(4, 34, 20, 5, -1);
                        if (gameDifficulty == 1)
                        {
                            // Difficulty 1 adds two spawns at the same cells as the preceding
                            // pair. They pass 3 and 7 instead of 1 and 5 as the fourth argument.
                            enemyHandler.SpawnEnemy(4, 26, 20, 3, -1);
                            enemyHandler.SpawnEnemy(4, 34, 20, 7, -1);
                        }
                    }
                    if (CameraTriggerUp(8, camera, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(13 + gameDifficulty, 26, 6, 4, 1);
                        enemyHandler.SpawnEnemy(13 + gameDifficulty, 34, 6, 4, 1);
                    }
                }
            }
            else if (currentScreen == 3)
            {
                //___________________________________________________________
                //-----------------------------------------------------------
                if (levelTriggers[2] == 0)
                {
                    // This mirrors screen 2: the entry location picks zone 0 or 1 once per visit.
                    currentZone = currentLocation;
                    levelTriggers[2] = 1;
                }
                // This area sets zone 2 on every call the player is inside it, as on screen 2.
                if (PositionTrigger(24, 29, 16, 25, mainAction, collision))
                    currentZone = 2;

                // The pit handling is the same as on screen 2. The first fall starts an 80-call
                // count, both players are hidden as they fall, and levelTriggers[0] arms the
                // countdown.
                if (collision.pitFall[0] || collision.pitFall[1])
                {
                    if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[0] = true;
                        mainAction.hurtCerberusTime[0] = 130;
                        mainAction.cerberusDirection[0] = 4;
                    }
                    if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[1] = true;
                        mainAction.hurtCerberusTime[1] = 130;
                        mainAction.cerberusDirection[1] = 4;
                    }
                    levelTriggers[0] = 1;
                }
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    if (eventTimer == 80)
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.pitFall[0] = false;
                        collision.pitFall[1] = false;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        // Landing on this cell opens a door and gives location 4, the shortcut to
                        // the end of the second climb on screen 0. Anywhere else gives location 3.
                        if (PositionTrigger(27, 27, 15, 15, mainAction, collision))
                        {
                            Game1.doorOpen.Play();
                            currentLocation = 4;
                        }
                        else
                            currentLocation = 3;
                    }
                }
                if (currentZone == 0)
                {
                    MovementArea(2, 28, 32, 2, camera, collision);
                    // Zone 0 of this room releases five one-shot groups purely by player position,
                    // each with its own enemyTriggers slot from 0 to 4.
                    if (PositionTrigger(15, 17, 4, 10, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29, 15, 4, 2, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 17, 9, 6, -1);
                        enemyHandler.SpawnEnemy(5, 14, 4, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 4, 4, -1);
                        enemyHandler.SpawnEnemy(5, 14, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5, 18, 10, 4, -1);
                    }
                    if (PositionTrigger(6, 12, 11, 13, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        // Six spawns in two rows of three (rows 10 and 14). Only the middle spawn
                        // of each row follows gameDifficulty.
                        enemyHandler.SpawnEnemy(5, 8, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5, 10, 10, 4, -1);
                        enemyHandler.SpawnEnemy(5, 8, 14, 0, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 14, 0, -1);
                        enemyHandler.SpawnEnemy(5, 10, 14, 0, -1);
                    }
                    if (PositionTrigger(6, 12, 15, 17, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(29, 9, 13, 2, -1);
                        enemyHandler.SpawnEnemy(29, 9, 18, 6, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(37, 4, 17, 4, -1);
                            enemyHandler.SpawnEnemy(37, 14, 17, 4, -1);
                        }
                    }
                    if (PositionTrigger(11, 13, 20, 28, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(29, 14, 19, 6, -1);
                        enemyHandler.SpawnEnemy(29, 14, 27, 6, -1);
                        enemyHandler.SpawnEnemy(14, 21, 24, 6, 1);
                        enemyHandler.SpawnEnemy(5, 16, 21, 0, -1);
                        enemyHandler.SpawnEnemy(5, 16, 27, 0, -1);
                    }
                    if (PositionTrigger(21, 24, 23, 25, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(4, 21, 20, 3, -1);
                        enemyHandler.SpawnEnemy(4, 21, 27, 1, -1);
                        enemyHandler.SpawnEnemy(4, 29, 20, 5, -1);
                        enemyHandler.SpawnEnemyHealth(4, 29, 27, 7, -1);
                    }
                }

                if (currentZone == 1)
                {
                    // Zone 1 reuses enemyTriggers 0, 1, 3 and 4. As on screen 2, this is only
                    // sound because the start zone is fixed at entry.
                    MovementArea(2, 46, 32, 26, camera, collision);
                    if (PositionTrigger(34, 36, 9, 11, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29, 31, 9, 2, -1);
                        enemyHandler.SpawnEnemy(29, 35, 6, 6, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(38, 37, 12, 4, -1);
                    }
                    // These two areas share enemyTriggers[1], so only the first one entered
                    // spawns.
                    if (PositionTrigger(33, 35, 15, 17, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 38, 15, 6, -1);
                        enemyHandler.SpawnEnemy(14, 26, 15, 0, 1);
                    }
                    if (PositionTrigger(40, 42, 8, 10, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 42, 12, 6, -1);
                        enemyHandler.SpawnEnemy(14, 46, 5, 4, 1);
                    }
                    if (PositionTrigger(38, 39, 21, 25, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemyHealth(29, 42, 21, 6, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(29, 42, 24, 6, -1);
                        enemyHandler.SpawnEnemy(37, 37, 19, 4, -1);
                        enemyHandler.SpawnEnemy(37, 37, 27, 4, -1);
                    }
                    if (PositionTrigger(32, 33, 24, 25, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 32, 21, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 33, 21, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 32, 22, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 33, 22, 4, -1);
                    }
                }

                // Zone 2 only sets the movement area. It has no spawns of its own.
                if (currentZone == 2)
                {
                    MovementArea(0, 30, 32, 24, camera, collision);
                }
            }
            else if (currentScreen == 4)
            {
                //___________________________________________________________
                //-----------------------------------------------------------
                //corrider down tile screen 1/2
                if (levelTriggers[2] == 0)
                {
                    // Screen 4 always starts in zone 0, whatever the entry location, and resets
                    // eventTimer once per visit.
                    currentZone = 0;
                    levelTriggers[2] = 1;
                    eventTimer = 0;
                }

                if (currentZone == 0)
                {
                    MovementArea(49, 0, 63, 0, camera, collision);
                    // Zone 0 is a four-step fight on enemyTriggers[0]. A camera height starts it,
                    // the next two waves wait for at most gameDifficulty enemies (none on
                    // difficulty 0), and an empty field finishes it.
                    if (CameraTriggerUp(50, camera, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 11, 54, 2, -1);
                        enemyHandler.SpawnEnemy(30, 14, 54, 6, -1);
                    }
                    if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[0] == 1)
                    {
                        enemyTriggers[0] = 2;
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 5, 55, 4, 1);
                        enemyHandler.SpawnEnemy(38, 21, 53, 4, 1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 13, 47, 4, 1);
                    }
                    if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[0] == 2)
                    {
                        enemyTriggers[0] = 3;
                        enemyHandler.SpawnEnemy(14, 12, 54, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 10, 52, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 15, 52, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 10, 57, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 15, 57, 4, -1);
                    }
                    // The final check demands an empty field even on difficulty 1, unlike the wave
                    // thresholds above it.
                    if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[0] == 3)
                    {
                        DirectionArrow(0, 6, userInterface);
                        currentZone = 1;
                        eventTimer = 0;
                    }
                }
                // Zone 1 is a gap between fights with no spawns. Passing camera row 40 starts zone
                // 2, which keeps the same MovementArea arguments.
                if (currentZone == 1)
                {
                    MovementArea(39, 0, 49, 0, camera, collision);
                    if (CameraTriggerUp(40, camera, collision))
                        currentZone = 2;
                }

                if (currentZone == 2)
                {
                    MovementArea(39, 0, 49, 0, camera, collision);
                    // The zone 2 fight starts on the first call in the zone, with no trigger.
                    if (enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 9, 49, 0, 1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 15, 49, 0, 1);
                        enemyHandler.SpawnEnemy(4, 8, 38, 3, 1);
                        enemyHandler.SpawnEnemy(4, 16, 38, 5, 1);
                    }
                    if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[1] == 1)
                    {
                        enemyTriggers[1] = 2;
                        enemyHandler.SpawnEnemy(14, 12, 37, 4, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 41, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 15, 41, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 9, 44, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 15, 44, 4, -1);
                    }
                    if (enemyHandler.enemyTypeList.Count <= gameDifficulty && enemyTriggers[1] == 2)
                    {
                        enemyTriggers[1] = 3;
                        // The first spawn of this pair uses SpawnEnemyHealth, the second uses
                        // SpawnEnemy.
                        enemyHandler.SpawnEnemyHealth(29 + gameDifficulty, 9, 42, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 15, 42, 6, -1);
                    }
                    // Clearing zone 2 shows the arrow and moves to zone 3 for the
                    // position-triggered stretch.
                    if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[1] == 3)
                    {
                        DirectionArrow(0, 6, userInterface);
                        currentZone = 3;
                        eventTimer = 0;
                    }
                }
                if (currentZone == 3)
                {
                    MovementArea(3, 0, 39, 0, camera, collision);
                    // Each area releases one group through its own enemyTriggers slot, 2 to 4.
                    if (PositionTrigger(17, 19, 31, 35, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(13, 12, 27, 2, 1);
                        enemyHandler.SpawnEnemy(13, 22, 40, 0, 1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 19, 30, 4, -1);
                    }
                    if (PositionTrigger(20, 23, 27, 29, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(29, 23, 30, 6, -1);
                        enemyHandler.SpawnEnemy(29, 23, 25, 6, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(4, 17, 26, 3, -1);
                    }
                    if (PositionTrigger(18, 19, 21, 22, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemyHealth(30, 15, 20, 2, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(13, 21, 18, 4, -1);
                    }
                }
                // The pit handling here comes after the zone logic but works the same way. This
                // exit, unlike screens 2 and 3, also calls UnlockScreen.
                if (collision.pitFall[0] || collision.pitFall[1])
                {
                    if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[0] = true;
                        mainAction.hurtCerberusTime[0] = 130;
                        mainAction.cerberusDirection[0] = 4;
                    }
                    if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                    {
                        if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                            eventTimer = 0;
                        mainAction.hideCerberus[1] = true;
                        mainAction.hurtCerberusTime[1] = 130;
                        mainAction.cerberusDirection[1] = 4;
                    }
                    levelTriggers[0] = 1;
                }
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    if (eventTimer == 80)
                    {
                        screenTransition = true;
                        screenTransitionMove = false;
                        collision.pitFall[0] = false;
                        collision.pitFall[1] = false;
                        UnlockScreen();
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 1;
                        // The landing cell decides between location 3 and location 2 on screen 1.
                        // Screen 1 compares these integers against templeLocation values.
                        if (PositionTrigger(12, 12, 6, 6, mainAction, collision))
                            currentLocation = 3;
                        else
                            currentLocation = 2;
                    }
                }
                // levelTriggers[1] is the treasure flag for this room. If part 18 is already
                // owned, the tile at [11, 12] is bumped once so the room shows it taken, and the
                // pickup below can no longer fire.
                if (levelTriggers[1] == 0 && mainAction.partAcquired[18] != 0)
                {
                    levelTriggers[1] = 1;
                    baseLayer.currentMap[11, 12]++;
                }
                // Both blocks check levelTriggers[1] before acting, so the tile is incremented at
                // most once per visit whichever block runs. The ownership check comes first, so on
                // a call where both would apply, only the first block runs and no second
                // TreasureGet happens.
                if (levelTriggers[1] == 0 && PositionTrigger(11, 13, 10, 12, mainAction, collision))
                {
                    TreasureGet(18, eventHandler, mainAction, textBox);
                    levelTriggers[1] = 1;
                    baseLayer.currentMap[11, 12]++;
                    Game1.treasureGet.Play();
                    Game1.equip.Play();
                }
            }

            //___________________________________________________________
            //-----------------------------------------------------------
            //Boss tile temple 1

            else if (currentScreen == 5)
            {
                {
                    // Screen 5 uses levelTriggers[1] as its zone-setup flag, levelTriggers[0] for
                    // the pit countdown, and enemyTriggers 0 to 3 for groups.
                    if (levelTriggers[1] == 0)
                    {
                        currentZone = (int)zone_temple.zone0;
                        levelTriggers[1] = 1;
                    }
                    if (currentZone == (int)zone_temple.zone0)
                    {
                        MovementArea(0, 0, 0, 0, camera, collision);

                        // From zone 0, stepping into either area changes the zone permanently.
                        // Both resulting zones use the same MovementArea arguments.
                        if (PositionTrigger(18, 20, 23, 24, mainAction, collision))
                            currentZone = (int)zone_temple.zone1;

                        if (PositionTrigger(30, 32, 23, 24, mainAction, collision))
                            currentZone = (int)zone_temple.zone2;
                    }
                    if (currentZone == (int)zone_temple.zone1)
                        MovementArea(0, 0, 1, 0, camera, collision);

                    if (currentZone == (int)zone_temple.zone2)
                        MovementArea(0, 0, 1, 0, camera, collision);

                    // This is the same two-player pit handling as the other rooms. The first fall
                    // resets eventTimer and the transition comes 80 calls later.
                    if (collision.pitFall[0] || collision.pitFall[1])
                    {
                        if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[0] = true;
                            mainAction.hurtCerberusTime[0] = 130;
                            mainAction.cerberusDirection[0] = 4;
                        }
                        if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[1] = true;
                            mainAction.hurtCerberusTime[1] = 130;
                            mainAction.cerberusDirection[1] = 4;
                        }
                        levelTriggers[0] = 1;
                    }
                    if (levelTriggers[0] == 1)
                    {
                        eventTimer++;
                        if (eventTimer == 80)
                        {
                            screenTransition = true;
                            screenTransitionMove = false;
                            collision.pitFall[0] = false;
                            collision.pitFall[1] = false;
                            UnlockScreen();
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 2;
                            // Two landing cells map to the two entry points of screen 2. If the
                            // player is on neither cell, currentLocation keeps its current value
                            // while currentScreen still becomes 2.
                            if (PositionTrigger(11, 11, 6, 6, mainAction, collision))
                                currentLocation = (int)tileLocationTemple1.boss0tile0;
                            else if (PositionTrigger(39, 39, 6, 6, mainAction, collision))
                                currentLocation = (int)tileLocationTemple1.boss0tile1;
                        }
                    }


                    // These groups depend only on position, not on currentZone. An area can fire
                    // in any zone, and each fires at most once through its own slot.
                    if (PositionTrigger(13, 15, 23, 24, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 18, 21, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 12, 21, 4, -1);
                        enemyHandler.SpawnEnemy(30, 11, 23, 2, -1);
                    }
                    if (PositionTrigger(9, 10, 13, 15, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(6, 9, 12, 4, -1);
                        enemyHandler.SpawnEnemy(6, 10, 12, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 9, 18, 4, -1);
                            enemyHandler.SpawnEnemy(6, 10, 18, 4, -1);
                        }
                    }
                    if (PositionTrigger(36, 38, 23, 24, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(38, 32, 21, 4, -1);
                        enemyHandler.SpawnEnemy(38, 38, 21, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 34, 20, 4, -1);
                            enemyHandler.SpawnEnemy(6, 36, 20, 4, -1);
                        }
                    }
                    if (PositionTrigger(38, 43, 15, 17, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(29, 42, 15, 6, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 38, 15, 2, -1);
                    }
                }
            }

            //___________________________________________________________
            //-----------------------------------------------------------
            //Boss tile temple 2 (left corner room)
            else if (currentScreen == 6)
            {
                {
                    // Screen 6 uses levelTriggers[2] for zone setup, levelTriggers[1] for the
                    // treasure, and levelTriggers[0] for the pit countdown.
                    if (levelTriggers[2] == 0)
                    {
                        currentZone = (int)zone_temple.zone0;
                        levelTriggers[2] = 1;
                    }
                    if (currentZone == (int)zone_temple.zone0)
                    {
                        MovementArea(0, 0, 0, 0, camera, collision);

                        if (PositionTrigger(18, 20, 23, 24, mainAction, collision))
                            currentZone = (int)zone_temple.zone1;

                        if (PositionTrigger(30, 32, 23, 24, mainAction, collision))
                            currentZone = (int)zone_temple.zone2;
                    }
                    // Once the zone leaves zone0, the third MovementArea argument becomes 27.
                    // Zone1 and zone2 use the same arguments.
                    if (currentZone == (int)zone_temple.zone1)
                        MovementArea(0, 0, 27, 0, camera, collision);

                    if (currentZone == (int)zone_temple.zone2)
                        MovementArea(0, 0, 27, 0, camera, collision);

                    // When entered with location 1, three cells in column 36 (rows 24 to 26) are
                    // cleared in the collision grid and drawn as tile 134. This block is rewritten
                    // on every call, and each call writes the same values.
                    if (currentLocation == 1) //bridge
                    {
                        collision.currentMapCollision[36, 24] = 0;
                        collision.currentMapCollision[36, 25] = 0;
                        collision.currentMapCollision[36, 26] = 0;
                        baseLayer.currentMap[36, 24] = 134;
                        baseLayer.currentMap[36, 25] = 134;
                        baseLayer.currentMap[36, 26] = 134;
                    }

                    // Owning part 12 marks the treasure tile at [38, 25] as taken once, and the
                    // shared levelTriggers[1] check blocks the pickup below.
                    if (levelTriggers[1] == 0 && mainAction.partAcquired[12] != 0)
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[38, 25]++;
                    }
                    // The pickup grants part 12 through TreasureGet, bumps the same tile as the
                    // block above and plays the two sounds. The shared flag limits the tile change
                    // to one increment.
                    if (levelTriggers[1] == 0 && PositionTrigger(24, 26, 37, 39, mainAction, collision))
                    {
                        TreasureGet(12, eventHandler, mainAction, textBox);
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[38, 25]++;
                        Game1.treasureGet.Play();
                        Game1.equip.Play();
                    }

                    if (collision.pitFall[0] || collision.pitFall[1])
                    {
                        if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[0] = true;
                            mainAction.hurtCerberusTime[0] = 130;
                            mainAction.cerberusDirection[0] = 4;
                        }
                        if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[1] = true;
                            mainAction.hurtCerberusTime[1] = 130;
                            mainAction.cerberusDirection[1] = 4;
                        }
                        levelTriggers[0] = 1;
                    }
                    if (levelTriggers[0] == 1)
                    {
                        eventTimer++;
                        if (eventTimer == 80)
                        {
                            screenTransition = true;
                            screenTransitionMove = false;
                            collision.pitFall[0] = false;
                            collision.pitFall[1] = false;
                            UnlockScreen();
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 3;
                            // A fall lands on screen 3, with the entry point taken from one of two
                            // landing cells. Off both cells, currentLocation is left unchanged.
                            if (PositionTrigger(8, 8, 6, 6, mainAction, collision))
                                currentLocation = (int)templeLocation.temple1_location0;
                            else if (PositionTrigger(41, 41, 6, 6, mainAction, collision))
                                currentLocation = (int)templeLocation.temple1_location1;
                        }
                    }

                    // These six position-only groups each own enemyTriggers slot 0 to 5 and fire
                    // at most once per visit.
                    if (PositionTrigger(9, 11, 23, 24, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(6, 8, 21, 4, -1);
                        enemyHandler.SpawnEnemy(6, 14, 21, 4, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 6, 24, 2, -1);
                    }
                    if (PositionTrigger(12, 14, 15, 16, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        // On difficulty 1 the row at 13 is filled in with two extra spawns between
                        // the outer pair.
                        enemyHandler.SpawnEnemy(38, 12, 13, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 13, 13, 4, -1);
                            enemyHandler.SpawnEnemy(6, 14, 13, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(38, 15, 13, 4, -1);
                    }
                    if (PositionTrigger(6, 7, 13, 15, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(6, 5, 13, 4, -1);
                        if (gameDifficulty == 1)
                            enemyHandler.SpawnEnemy(6, 8, 13, 4, -1);
                        enemyHandler.SpawnEnemy(30, 9, 15, 6, -1);
                    }
                    if (PositionTrigger(41, 43, 23, 24, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(29, 38, 23, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 42, 21, 6, -1);
                    }
                    if (PositionTrigger(37, 39, 15, 16, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(38, 36, 13, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 37, 13, 4, -1);
                            enemyHandler.SpawnEnemy(6, 38, 13, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(38, 39, 13, 4, -1);
                    }
                    if (PositionTrigger(42, 43, 13, 15, mainAction, collision) && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(6, 43, 12, 4, -1);
                        enemyHandler.SpawnEnemy(6, 42, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 41, 18, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 44, 18, 4, -1);
                    }
                }
            }
            //___________________________________________________________
            //-----------------------------------------------------------
            //Boss tile temple 2 (right corner room)

            else if (currentScreen == 7)
            {
                {
                    if (levelTriggers[2] == 0)
                    {
                        currentZone = (int)zone_temple.zone0;
                        levelTriggers[2] = 1;
                    }
                    // Any zone other than zone0 gets the else-branch arguments. Only zone1 is ever
                    // set here, through the wide area at columns 18 to 32.
                    if (currentZone == (int)zone_temple.zone0)
                    {
                        MovementArea(0, 0, 0, 0, camera, collision);
                        if (PositionTrigger(18, 32, 22, 24, mainAction, collision))
                            currentZone = (int)zone_temple.zone1;
                    }
                    else
                        MovementArea(0, 0, 1, 0, camera, collision);

                    // This is the same bridge rewrite as on screen 6, applied on each call when
                    // currentLocation is 1.
                    if (currentLocation == 1) //bridge
                    {
                        collision.currentMapCollision[36, 24] = 0;
                        collision.currentMapCollision[36, 25] = 0;
                        collision.currentMapCollision[36, 26] = 0;
                        baseLayer.currentMap[36, 24] = 134;
                        baseLayer.currentMap[36, 25] = 134;
                        baseLayer.currentMap[36, 26] = 134;
                    }

                    // This is the treasure pattern again for part 15, on the same tile cell as
                    // screen 6. Prior ownership marks the tile, and otherwise the pickup area
                    // grants it once.
                    if (levelTriggers[1] == 0 && mainAction.partAcquired[15] != 0)
                    {
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[38, 25]++;
                    }
                    if (levelTriggers[1] == 0 && PositionTrigger(24, 26, 37, 39, mainAction, collision))
                    {
                        TreasureGet(15, eventHandler, mainAction, textBox);
                        levelTriggers[1] = 1;
                        baseLayer.currentMap[38, 25]++;
                        Game1.treasureGet.Play();
                        Game1.equip.Play();
                    }

                    if (collision.pitFall[0] || collision.pitFall[1])
                    {
                        if (collision.pitFall[0] && !mainAction.hideCerberus[0])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[0] = true;
                            mainAction.hurtCerberusTime[0] = 130;
                            mainAction.cerberusDirection[0] = 4;
                        }
                        if (collision.pitFall[1] && !mainAction.hideCerberus[1])
                        {
                            if (!mainAction.hideCerberus[0] && !mainAction.hideCerberus[1])
                                eventTimer = 0;
                            mainAction.hideCerberus[1] = true;
                            mainAction.hurtCerberusTime[1] = 130;
                            mainAction.cerberusDirection[1] = 4;
                        }
                        levelTriggers[0] = 1;
                    }
                    if (levelTriggers[0] == 1)
                    {
                        eventTimer++;
                        if (eventTimer == 80)
                        {
                            screenTransition = true;
                            screenTransitionMove = false;
                            collision.pitFall[0] = false;
                            collision.pitFall[1] = false;
                            UnlockScreen();
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 1;
                            // Falls land on screen 1 at one of two entry points, or, from the
                            // third landing cell, on screen 4 instead. If the player is on none of
                            // the three cells, the destination is screen 1 with currentLocation
                            // unchanged.
                            if (PositionTrigger(9, 9, 6, 6, mainAction, collision))
                                currentLocation = (int)templeLocation.temple1_location0;
                            else if (PositionTrigger(40, 40, 6, 6, mainAction, collision))
                                currentLocation = (int)templeLocation.temple1_location1;
                            else if (PositionTrigger(25, 25, 6, 6, mainAction, collision))
                            {
                                currentScreen = 4;
                                currentLocation = (int)templeLocation.temple1_location0;
                            }
                        }
                    }

                    if (PositionTrigger(16, 18, 23, 24, mainAction, collision) && enemyTriggers[0] == 0)
                    {
                        enemyTriggers[0] = 1;
                        // On difficulty 1, the two spawns that add gameDifficulty pass 38, the
                        // same as their fixed neighbours.
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 16, 21, 4, -1);
                        enemyHandler.SpawnEnemy(38, 17, 21, 4, -1);
                        enemyHandler.SpawnEnemy(37 + gameDifficulty, 18, 21, 4, -1);
                        enemyHandler.SpawnEnemy(38, 19, 21, 4, -1);
                    }
                    if (PositionTrigger(7, 8, 14, 16, mainAction, collision) && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        enemyHandler.SpawnEnemy(5, 7, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 8, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 7, 18, 4, -1);
                        enemyHandler.SpawnEnemy(5, 8, 18, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 6, 13, 4, -1);
                            enemyHandler.SpawnEnemy(6, 9, 13, 4, -1);
                        }
                    }
                    if (PositionTrigger(22, 28, 15, 17, mainAction, collision) && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(29, 23, 16, 2, -1);
                        enemyHandler.SpawnEnemy(29, 27, 16, 6, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 25, 13, 2, -1);
                    }
                    if (PositionTrigger(35, 37, 23, 24, mainAction, collision) && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(38, 33, 21, 4, -1);
                        enemyHandler.SpawnEnemy(6, 36, 21, 4, -1);
                        if (gameDifficulty == 1)
                        {
                            enemyHandler.SpawnEnemy(6, 35, 20, 4, -1);
                            enemyHandler.SpawnEnemy(6, 37, 20, 4, -1);
                        }
                        enemyHandler.SpawnEnemy(38, 39, 21, 4, -1);
                    }
                    if (PositionTrigger(41, 42, 15, 17, mainAction, collision) && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 40, 17, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 43, 15, 6, -1);
                    }
                }
            }

            //___________________________________________________________
            //-----------------------------------------------------------
            //Boss rush 1

            else if (currentScreen == 8)
            {
                // MovementArea is set on every call, before any of the boss phases run.
                MovementArea(5, 24, 12, 6, camera, collision);

                // On the first call the NPC is placed only if this level has not been cleared
                // before.
                if (levelTriggers[0] == 0)
                {
                    currentZone = 0;
                    levelTriggers[0] = 1;
                    if (levelClear[currentLevel] == 0)
                        npcHandler.NpcPosition(5, 11, 7);
                }
                // levelTriggers[1] is the boss phase. 0 waits for the camera to reach row 9, 1
                // counts a 200-call delay, 2 is the fight, and 3 is the post-fight delay.
                if (levelTriggers[1] == 0 && CameraTriggerUp(9, camera, collision))
                {
                    levelTriggers[1] = 1;
                    soundManager.SongTransition(200f, 0f, 0);
                    eventTimer = 0;
                }
                // The song transition starts when phase 1 begins. Once eventTimer reaches 200, the
                // boss is initialised, bossBattle is raised and song 9 starts.
                if (levelTriggers[1] == 1)
                {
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
                    // When both boss health entries are at or below zero, projectiles and enemies
                    // are cleared. levelTriggers[5] limits this to once, even though the health
                    // condition stays true on later calls.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0)
                    {
                        projectiles.RemoveAllProjectileDecay();
                        levelTriggers[5] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }

                    // Victory needs both boss entries dead, both decay timers at 0, and a living
                    // player. That is player 0 with health above zero, or, in a two-player game,
                    // player 1 with health above zero.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                    {
                        // bossDefeated is set except in a boss rush of type 0. That run continues
                        // to another room instead of ending here.
                        if (!bossRush || bossRushType != 0)
                            bossDefeated = true;
                        bossBattle = false;
                        mainAction.lockPause = true;
                        levelTriggers[1] = 3;
                        levelClear[currentLevel] = 1;
                        // Outside boss rush the song moves to 7. A boss rush other than type 0
                        // moves to song 10 and stops the stopwatch. A type-0 rush leaves both the
                        // song and the stopwatch running.
                        if (!bossRush)
                            soundManager.SongTransition(200f, 50f, 7);
                        else if (bossRush && bossRushType != 0)
                        {
                            soundManager.SongTransition(200f, 50f, 10);
                            stopwatch.Stop();
                        }
                    }
                }
                // The post-fight delay counts only while bossDefeated is set or a player is still
                // alive. In a type-0 rush, where bossDefeated is not set here, a wipe pauses the
                // count.
                if (levelTriggers[1] == 3 && (bossDefeated || (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2))))
                {
                    eventTimer++;
                    if (eventTimer == 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;

                        // After 240 calls the result depends on the mode. The normal game goes to
                        // level 7 at screen 0 location 0, a type-0 rush with a survivor goes to
                        // level 7 at screen 4 location 1, and any other rush quits and records the
                        // time.
                        if (!bossRush)
                        {
                            nextLevel = 7;
                            currentScreen = 0;
                            currentLocation = 0;
                        }
                        else if (bossRush && bossRushType == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                        {
                            nextLevel = 7;
                            currentScreen = 4;
                            currentLocation = 1;
                        }
                        else if (bossRush)
                        {
                            quitCurrentGame = true;
                            saveLoad.currentLoadTime = stopwatch.Elapsed;
                            saveLoad.newBestTime = 0;
                            // The best-time slot is (totalPlayer - 1) * 8 + currentLevel + 2. For
                            // example, two players on level 3 give 8 + 3 + 2 = 13. A stored time
                            // of zero counts as an empty slot, so the first result always records.
                            // newBestTime stays 0 unless the slot was written.
                            if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds || saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds == 0)
                            {
                                saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 8 + currentLevel + 2;
                                saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2] = saveLoad.currentLoadTime;
                            }
                        }
                    }
                }
            }
            else if (currentScreen == 9)
            {
                // Screen 9 is a timed survival room. A call-counted spawn schedule runs until the
                // stopwatch passes four minutes with a living player.
                MovementArea(3, 26, 23, 4, camera, collision);

                // The win fires once, guarded by levelTriggers[0]. Setting levelTriggers[1] to 1
                // freezes the spawn schedule below, and eventTimer is reset so it can be reused
                // for the 240-call exit delay.
                if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)))
                {
                    levelTriggers[0] = 1;
                    soundManager.SongTransition(200f, 50f, 10);
                    eventTimer = 0;
                    levelTriggers[1] = 1;
                    enemyHandler.RemoveAllEnemy();
                    projectiles.RemoveAllProjectileDecay();
                    bossDefeated = true;
                }
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    // After the delay the run ends and is stored. The survival slot is
                    // (totalPlayer - 1) * 6 + currentLevel - 1, and newBestTime becomes
                    // (totalPlayer - 1) * 6 + currentLevel + 17. For example, one player on level
                    // 1 gives slot 0 and newBestTime 18.
                    if (eventTimer >= 240)
                    {
                        levelTransition = true;
                        screenTransition = true;
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = screenTransitionTimeTotal;
                        eventTimer = 0;
                        quitCurrentGame = true;
                        stopwatch.Stop();
                        saveLoad.survivalMapComplete[(mainAction.totalPlayer - 1) * 6 + currentLevel - 1] = true;
                        saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 6 + currentLevel + 17;
                    }
                }
                // The schedule reads eventTimer, which advances once per call. Waves fire only at
                // the exact listed counts, from 300 up to 13800. After 13800 the timer keeps
                // counting with no further matches, so spawning stops until the stopwatch ends the
                // run. Because the waves count calls while the end reads the stopwatch, how they
                // line up depends on the call rate.
                if (levelTriggers[1] == 0)
                {
                    eventTimer++;
                    if (eventTimer == 300)
                    {
                        // Before each wave, if the list is over maxEnemyCount,
                        // RemoveOffScreenEnemy is called first. This is a single pruning pass, not
                        // a hard cap on the number of enemies.
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(9, 7, 1, 4, 1);
                        enemyHandler.SpawnEnemy(9, 23, 24, 4, 1);
                        enemyHandler.SpawnEnemy(13, 7, 24, 4, 1);
                        enemyHandler.SpawnEnemy(13, 23, 1, 4, 1);
                    }
                    if (eventTimer == 900)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // This wave places four spawns in a ring around the centre of the arena,
                        // at (13,12), (16,11), (17,14) and (14,15), plus four that pass 25 as the
                        // first argument, placed near the edges.
                        enemyHandler.SpawnEnemy(5, 13, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 16, 11, 4, -1);
                        enemyHandler.SpawnEnemy(5, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(5, 14, 15, 4, -1);

                        enemyHandler.SpawnEnemy(25, 2, 18, 2, 1);
                        enemyHandler.SpawnEnemy(25, 9, 1, 2, 1);
                        enemyHandler.SpawnEnemy(25, 27, 6, 6, 1);
                        enemyHandler.SpawnEnemy(25, 21, 24, 6, 1);
                    }
                    if (eventTimer == 1800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(37, 8, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 8, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 20, 4, -1);

                        enemyHandler.SpawnEnemy(23, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(23, 8, 24, 6, 1);
                    }
                    if (eventTimer == 2700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // From 2700 to 3600 the waves come every 300 calls and are smaller, three
                        // spawns each. Later the spacing goes back to 900 or more, apart from the
                        // 8100–9000 run.
                        enemyHandler.SpawnEnemy(29, 12, 12, 2, -1);
                        enemyHandler.SpawnEnemy(4, 27, 24, 7, 1);
                        enemyHandler.SpawnEnemy(9, 2, 12, 4, 1);
                    }
                    if (eventTimer == 3000)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(29, 18, 12, 6, -1);

                        enemyHandler.SpawnEnemy(4, 3, 2, 3, 1);
                        enemyHandler.SpawnEnemy(13, 27, 12, 4, 1);
                    }
                    if (eventTimer == 3300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(29, 15, 9, 6, -1);
                        enemyHandler.SpawnEnemy(4, 3, 24, 1, 1);
                        enemyHandler.SpawnEnemy(9, 14, 1, 4, 1);
                    }
                    if (eventTimer == 3600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(29, 15, 16, 2, -1);

                        enemyHandler.SpawnEnemy(4, 27, 2, 5, 1);
                        enemyHandler.SpawnEnemy(13, 14, 24, 4, 1);
                    }
                    if (eventTimer == 4500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // The wave at 4500 repeats the ring positions from 900. The four edge
                        // spawns use the coordinates from the 1800 wave.
                        enemyHandler.SpawnEnemy(5, 13, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 16, 11, 4, -1);
                        enemyHandler.SpawnEnemy(5, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(5, 14, 15, 4, -1);

                        enemyHandler.SpawnEnemy(25, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(25, 21, 1, 2, 1);
                        enemyHandler.SpawnEnemy(25, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(25, 8, 24, 6, 1);
                    }
                    if (eventTimer == 5400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(23, 2, 18, 2, 1);
                        enemyHandler.SpawnEnemy(23, 9, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 27, 6, 6, 1);
                        enemyHandler.SpawnEnemy(23, 21, 24, 6, 1);
                    }
                    if (eventTimer == 6300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(23, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(23, 8, 24, 6, 1);
                        enemyHandler.SpawnEnemy(29, 14, 12, 6, -1);
                        enemyHandler.SpawnEnemy(29, 16, 12, 2, -1);
                    }
                    if (eventTimer == 7200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // At 7200 the arena gets eight spawns at once: a cross at the four side
                        // midpoints plus the four inner corners first used at 1800.
                        enemyHandler.SpawnEnemy(13, 15, 3, 4, -1);
                        enemyHandler.SpawnEnemy(13, 15, 22, 4, -1);
                        enemyHandler.SpawnEnemy(9, 5, 13, 4, -1);
                        enemyHandler.SpawnEnemy(9, 24, 13, 4, -1);

                        enemyHandler.SpawnEnemy(37, 8, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 8, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 20, 4, -1);
                    }
                    if (eventTimer == 8100)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(25, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(23, 9, 1, 2, 1);
                        enemyHandler.SpawnEnemy(5, 6, 22, 4, -1);
                        enemyHandler.SpawnEnemy(4, 27, 2, 5, 1);
                    }
                    if (eventTimer == 8400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(4, 27, 24, 7, 1);
                        enemyHandler.SpawnEnemy(5, 6, 4, 4, -1);
                        enemyHandler.SpawnEnemy(25, 21, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 2, 18, 2, 1);
                    }
                    if (eventTimer == 8700)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(4, 3, 2, 3, 1);
                        enemyHandler.SpawnEnemy(5, 24, 22, 4, -1);
                        enemyHandler.SpawnEnemy(25, 8, 24, 6, 1);
                        enemyHandler.SpawnEnemy(23, 27, 6, 6, 1);
                    }
                    if (eventTimer == 9000)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(4, 3, 24, 1, 1);
                        enemyHandler.SpawnEnemy(5, 24, 4, 4, -1);
                        enemyHandler.SpawnEnemy(25, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 24, 6, 1);
                    }
                    if (eventTimer == 9600)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // The 9600 wave surrounds the centre with four spawns at (12,12), (18,12),
                        // (15,9) and (15,16).
                        enemyHandler.SpawnEnemy(29, 12, 12, 6, -1);
                        enemyHandler.SpawnEnemy(29, 18, 12, 2, -1);
                        enemyHandler.SpawnEnemy(29, 15, 9, 2, -1);
                        enemyHandler.SpawnEnemy(29, 15, 16, 6, -1);
                    }
                    if (eventTimer == 10500)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(37, 8, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 8, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 20, 4, -1);

                        enemyHandler.SpawnEnemy(25, 2, 18, 2, 1);
                        enemyHandler.SpawnEnemy(25, 9, 1, 2, 1);
                        enemyHandler.SpawnEnemy(25, 27, 6, 6, 1);
                        enemyHandler.SpawnEnemy(25, 21, 24, 6, 1);
                    }
                    if (eventTimer == 11400)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(6, 13, 12, 4, -1);
                        enemyHandler.SpawnEnemy(6, 16, 11, 4, -1);
                        enemyHandler.SpawnEnemy(6, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(6, 14, 15, 4, -1);

                        enemyHandler.SpawnEnemy(23, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(23, 8, 24, 6, 1);
                    }
                    if (eventTimer == 12300)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        enemyHandler.SpawnEnemy(9, 14, 3, 4, -1);
                        enemyHandler.SpawnEnemy(9, 14, 22, 4, -1);
                        enemyHandler.SpawnEnemy(13, 5, 13, 4, -1);
                        enemyHandler.SpawnEnemy(13, 24, 13, 4, -1);

                        enemyHandler.SpawnEnemy(25, 2, 6, 2, 1);
                        enemyHandler.SpawnEnemy(25, 27, 19, 6, 1);
                        enemyHandler.SpawnEnemy(23, 9, 1, 2, 1);
                        enemyHandler.SpawnEnemy(23, 21, 24, 6, 1);
                    }
                    if (eventTimer == 13200)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // At 13200 the schedule's largest wave is released: ten spawns, covering
                        // the four outer corners, both centre sides and the four inner corners.
                        enemyHandler.SpawnEnemy(6, 6, 22, 4, -1);
                        enemyHandler.SpawnEnemy(6, 6, 4, 4, -1);
                        enemyHandler.SpawnEnemy(6, 24, 22, 4, -1);
                        enemyHandler.SpawnEnemy(6, 24, 4, 4, -1);

                        enemyHandler.SpawnEnemy(29, 12, 12, 6, -1);
                        enemyHandler.SpawnEnemy(29, 18, 12, 2, -1);
                        enemyHandler.SpawnEnemy(37, 8, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 6, 4, -1);
                        enemyHandler.SpawnEnemy(37, 8, 20, 4, -1);
                        enemyHandler.SpawnEnemy(37, 22, 20, 4, -1);
                    }
                    if (eventTimer == 13800)
                    {
                        if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
                            enemyHandler.RemoveOffScreenEnemy(camera);
                        // This is the final scheduled wave. It combines the centre ring of 900
                        // with two spawns above and below the centre. After this, only the
                        // stopwatch check can change the room's state.
                        enemyHandler.SpawnEnemy(5, 13, 12, 4, -1);
                        enemyHandler.SpawnEnemy(5, 16, 11, 4, -1);
                        enemyHandler.SpawnEnemy(5, 17, 14, 4, -1);
                        enemyHandler.SpawnEnemy(5, 14, 15, 4, -1);
                        enemyHandler.SpawnEnemy(29, 15, 9, 2, -1);
                        enemyHandler.SpawnEnemy(29, 15, 16, 6, -1);
                    }
                }
            }
        }
    }
}
