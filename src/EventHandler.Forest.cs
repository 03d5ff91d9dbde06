/*
 * Runs the scripted events of the forest stage on each call. UpdateForest branches on
 * currentScreen (0 to 7), picks currentZone from player-position and camera triggers, and then
 * runs that zone's script. Scripts keep their progress in the shared levelTriggers and
 * enemyTriggers arrays, used as one-shot flags or small step counters, and in eventTimer, a call
 * counter that several scripts reset and reuse. A typical arena clears off-screen enemies once,
 * confines the view with MovementArea, spawns a first wave 60 calls in, releases later waves as
 * enemyHandler.enemyTypeList shrinks, and finally unlocks the screen and shows a direction arrow.
 * Leaving a screen sets the screenTransition fields plus currentScreen and currentLocation, and
 * the destination screen reads currentLocation to choose its starting zone.
 */
namespace Chasing_Styx {
  partial class EventHandler {

    //Update Function
    public void UpdateForest(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles, NpcHandler npcHandler, BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, System.Diagnostics.Stopwatch stopwatch) {

      // Only one screen's script runs per call, because the screens form an else-if chain on
      // currentScreen. When a script changes currentScreen, the chain has already been passed, so
      // the new screen's branch first runs on a later call. Each screen chooses its zone first and
      // then runs the matching zone blocks. Those blocks are separate ifs, so a zone change made
      // inside one block can let a later block run on the same call.
      if (currentScreen == 0) {

        //Level 0

        if (currentLocation == 1 || PositionTrigger(34, 40, 53, 55, mainAction, collision))
          currentZone = 1;
        // The zone tests run in order on every call, and any later test that passes overrides an
        // earlier one. The entry test above selects zone 1 again on every call while
        // currentLocation is 1, and these camera tests then move the zone on before any zone
        // script runs. Zones 2, 3 and 4 are reached only from the zone before them, but zones 6
        // and 7 depend only on two camera tests each, so they apply from any zone.
        if (CameraTriggerUp(38, camera, collision) && currentZone == 1)
          currentZone = 2;
        if (CameraTriggerRight(55, camera, collision) && currentZone == 2)
          currentZone = 3;
        if (CameraTriggerLeft(28, camera, collision) && currentZone == 2)
          currentZone = 4;
        if (CameraTriggerLeft(19, camera, collision) && CameraTriggerUp(10, camera, collision))
          currentZone = 6;
        if (CameraTriggerRight(48, camera, collision) && CameraTriggerUp(10, camera, collision))
          currentZone = 7;

        // If partAcquired[1] is already nonzero, the treasure counts as collected without a
        // pickup. The map cell is still incremented, exactly as it is after a pickup.
        // levelTriggers[1] guards both this path and the pickup below, so the cell is incremented
        // only once while the flag stays set.
        if (levelTriggers[1] == 0 && mainAction.partAcquired[1] != 0) {
          levelTriggers[1] = 1;
          baseLayer.currentMap[52, 56]++;
        }
        // Pickup path. TreasureGet is passed part index 1, the same index tested in partAcquired
        // above. Setting levelTriggers[1] here stops both this block and the one above from
        // running again.
        if (levelTriggers[1] == 0 && PositionTrigger(55, 57, 51, 53, mainAction, collision)) {
          TreasureGet(1, eventHandler, mainAction, textBox);
          levelTriggers[1] = 1;
          baseLayer.currentMap[52, 56]++;
          Game1.treasureGet.Play();
          Game1.equip.Play();
        }
        
        // Opening raft ride, stepped by levelTriggers[0]: 0 places the raft and starts the level,
        // 1 moves the raft, and 2 ends the ride. Once the step reaches 2, zone 0 does nothing
        // further, because both checks require a step below 2.
        if (currentZone == 0) {
          if (levelTriggers[0] < 2) {
            MovementArea(0,1,1,1,camera,collision);
            if (levelTriggers[0] == 0) {
              // Raft positions are tile counts times 24. The raft starts at 196*24 = 4704 and
              // stops at 144*24 = 3456, a distance of 1248 units.
              collision.raftPosX = 196 * 24;
              collision.raftPosY = 232 * 24;
              LevelStart(eventHandler,mainAction,npcHandler,collision);
              collision.raftDirection = 6;
              // screenScrollLeft is given the raft speed so that the scroll rate matches the
              // raft's step on each call. It goes back to 0 when the ride stops.
              screenScrollLeft = collision.raftSpeed;
              levelTriggers[0] = 1;
            }
            if (levelTriggers[0] == 1) {
              // The raft moves left by raftSpeed on each call. At a speed of 4, the 1248-unit ride
              // takes 312 calls. The stop test is a separate if, not an else, so the call that
              // reaches or passes 3456 also ends the ride. The <= comparison catches an overshoot
              // when 1248 is not a multiple of raftSpeed.
              if (collision.raftPosX > 144 * 24) {
                collision.raftPosX -= collision.raftSpeed;
              }
              if (collision.raftPosX <= 144 * 24) {
                collision.raftMovement = false;
                levelStart = false;
                levelTriggers[0] = 2;
                screenScrollLeft = 0;
                // Writes collision value 2 into two cells once the ride has ended. These are the
                // only collision-map edits in this script.
                collision.currentMapCollision[58,39] = 2;
                collision.currentMapCollision[59,39] = 2;
              }
            }
          }
        }
        // Each spawn group fires once, guarded by its own enemyTriggers slot. The camera tests are
        // checked on every call, so the slot is what stops a group from repeating. A third enemy
        // is added only when gameDifficulty is 1.
        if (currentZone == 1) {
          MovementArea(0,1,1,1,camera,collision);
          if (CameraTriggerUp(48,camera,collision)) {
            if (enemyTriggers[0] == 0) {
              enemyHandler.SpawnEnemy(18,34,45,2,1);
              enemyHandler.SpawnEnemy(19,41,45,6,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(20,38,45,4,1);
              enemyTriggers[0] = 1;
            }
          }
          if (CameraTriggerUp(46,camera,collision)) {
            if (enemyTriggers[1] == 0) {
              enemyHandler.SpawnEnemy(20,34,43,2,1);
              enemyHandler.SpawnEnemy(18,41,43,6,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(19,36,43,4,1);
              enemyTriggers[1] = 1;
            }
          }
        }
        // Arena script stepped by levelTriggers[2]. Step 0 removes off-screen enemies once, step 1
        // runs the waves, and step 2 marks the arena as finished. enemyTriggers[1], which zone 1
        // used as a one-shot flag, is reused here as the wave counter. It is set to 2 when
        // eventTimer reaches 60.
        if (currentZone == 2) {
          if (levelTriggers[2] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[2] = 1;
          }
          if (levelTriggers[2] == 1) {
            MovementArea(32,1,1,1,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[1] = 2;
              enemyHandler.SpawnEnemy(11,40,30,5,1);
              enemyHandler.SpawnEnemy(19,30,36,2,1);
              enemyHandler.SpawnEnemy(18,45,39,7,1);
            }
            // A new wave is released once at most one enemy remains. The counter then moves from 2
            // to 3 to 4, so each wave spawns only once. These checks test equality on the counter,
            // so a wave cannot start before the one before it has been spawned.
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[1] == 2) {
              enemyTriggers[1] = 3;
              enemyHandler.SpawnEnemy(11,33,30,3,1);
              enemyHandler.SpawnEnemy(20,32,40,2,1);
              enemyHandler.SpawnEnemy(19,45,36,7,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[1] == 3) {
              enemyTriggers[1] = 4;
              enemyHandler.SpawnEnemy(19,30,36,2,1);
              enemyHandler.SpawnEnemy(18,45,39,7,1);
              enemyHandler.SpawnEnemy(20,32,40,2,1);
              enemyHandler.SpawnEnemy(19,45,36,7,1);
            }
            // Clearing the last wave resets eventTimer to 0, so the next arena can count its own
            // 60-call delay from a fresh start. The screen is unlocked and then locked downward
            // again, and a four-argument DirectionArrow points the way on. Setting step 2 stops
            // every block in this arena.
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[1] == 4) {
              eventTimer = 0;
              UnlockScreen();
              screenLockDown = true;
              DirectionArrow(2,3,6,3,userInterface);
              levelTriggers[2] = 2;
            }
          }
        }
        // The MovementArea bounds depend on camera height. The checks are ordered so that when
        // both Up(22) and Up(30) pass, the bounds for 22 are used. The fallback applies only when
        // neither test passes.
        if (currentZone == 3) {
          if (CameraTriggerUp(22,camera,collision))
            MovementArea(0,0,1,38,camera,collision);
          else if (CameraTriggerUp(30,camera,collision))
            MovementArea(0,0,1,1,camera,collision);
          else
            MovementArea(0,61,0,51,camera,collision);
          
          // Three one-shot spawn groups fire as the camera passes each threshold, with slots 2, 3
          // and 4 of enemyTriggers as their guards. Unlike zone 1, none of these groups change
          // with gameDifficulty.
          if (CameraTriggerRight(53,camera,collision)) {
            if (enemyTriggers[2] == 0) {
              enemyHandler.SpawnEnemy(18,53,29,4,1);
              enemyHandler.SpawnEnemy(19,59,33,6,1);
              enemyHandler.SpawnEnemy(21,58,31,6,1);
              enemyTriggers[2] = 1;
            }
          }
          if (CameraTriggerUp(30,camera,collision)) {
            if (enemyTriggers[3] == 0) {
              enemyHandler.SpawnEnemy(11,56,26,5,1);
              enemyHandler.SpawnEnemy(21,60,27,6,1);
              enemyHandler.SpawnEnemy(21,53,27,2,1);
              enemyTriggers[3] = 1;
            }
          }
          if (CameraTriggerUp(24,camera,collision)) {
            if (enemyTriggers[4] == 0) {
              enemyHandler.SpawnEnemy(3,54,20,3,1);
              enemyHandler.SpawnEnemy(3,59,20,5,1);
              enemyHandler.SpawnEnemy(18,61,21,6,1);
              enemyTriggers[4] = 1;
            }
          }
        }
        // Zone 4 has a fixed MovementArea and three one-shot spawn groups guarded by enemyTriggers
        // slots 5 to 7. The groups fire as the camera reaches the left and up thresholds.
        if (currentZone == 4) {
          MovementArea(0,29,1,0,camera,collision);
          if (CameraTriggerLeft(27,camera,collision)) {
            if (enemyTriggers[5] == 0) {
              enemyHandler.SpawnEnemy(19,20,33,2,1);
              enemyHandler.SpawnEnemy(21,29,28,4,1);
              enemyHandler.SpawnEnemy(21,20,30,2,1);
              enemyTriggers[5] = 1;
            }
          }
          if (CameraTriggerUp(28,camera,collision)) {
            if (enemyTriggers[6] == 0) {
              enemyHandler.SpawnEnemy(11,19,25,3,1);
              enemyHandler.SpawnEnemy(18,28,24,4,1);
              enemyHandler.SpawnEnemy(21,20,26,2,1);
              enemyTriggers[6] = 1;
            }
          }
          if (CameraTriggerUp(21,camera,collision)) {
            if (enemyTriggers[7] == 0) {
              enemyHandler.SpawnEnemy(3,26,18,5,1);
              enemyHandler.SpawnEnemy(21,28,20,6,1);
              enemyHandler.SpawnEnemy(20,19,20,2,1);
              enemyTriggers[7] = 1;
            }
          }
        }
        // Same arena pattern as zone 2, with levelTriggers[3] and enemyTriggers[8] as the step
        // counters. The middle waves use a threshold of 1 + gameDifficulty. With gameDifficulty 1,
        // the next wave comes when two enemies are left; with 0, it comes when one is left.
        if (currentZone == 6) {
          if (levelTriggers[3] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[3] = 1;
          }
          if (levelTriggers[3] == 1) {
            MovementArea(6,21,13,7,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[8] = 1;
              enemyHandler.SpawnEnemy(3,11,14,7,1);
              enemyHandler.SpawnEnemy(3,23,4,5,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 1) {
              enemyTriggers[8] = 2;
              enemyHandler.SpawnEnemy(18,9,6,2,1);
              enemyHandler.SpawnEnemy(21,20,13,6,1);
              enemyHandler.SpawnEnemy(19,10,12,0,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 2) {
              enemyTriggers[8] = 3;
              // The second enemy of this wave's first spawn goes through SpawnEnemyHealth instead
              // of SpawnEnemy. It is the only such call in zone 6.
              enemyHandler.SpawnEnemyHealth(11,14,15,5,1);
              enemyHandler.SpawnEnemy(20,9,12,2,1);
              enemyHandler.SpawnEnemy(18,18,13,0,1);
            }
            // The final check always waits for one enemy or none, whatever the difficulty. It
            // clears only screenLockUp instead of calling UnlockScreen, so the other lock flags
            // keep their values.
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[8] == 3) {
              eventTimer = 0;
              screenLockUp = false;
              DirectionArrow(0,5,userInterface);
              levelTriggers[3] = 2;
            }
          }
          // After the fight, the first MovementArea argument changes from 6 to 0. The other three
          // arguments stay the same.
          if (levelTriggers[3] == 2)
            MovementArea(0,21,13,7,camera,collision);
          // Entering this area starts a moving transition to screen 1 with currentLocation 0.
          // currentZone is not reset here, and screen 1 picks its zone from the player's position
          // when the location is 0. The trigger is tested on every call in zone 6, even before the
          // fight ends.
          if (PositionTrigger(9,21,2,5,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 0;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 1;
            currentLocation = 0;    
          }
        }
        // Mirrors zone 6 with its own levelTriggers[4] step. It reuses enemyTriggers[8] and
        // eventTimer, so the two arenas share one wave counter and one timer.
        if (currentZone == 7) {
          if (levelTriggers[4] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[4] = 1;
          }
          if (levelTriggers[4] == 1) {
            MovementArea(6,60,13,42,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[8] = 1;
              enemyHandler.SpawnEnemy(11,56,14,7,1);
              enemyHandler.SpawnEnemy(11,44,4,3,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 1) {
              enemyTriggers[8] = 2;
              enemyHandler.SpawnEnemy(21,48,3,4,1);
              enemyHandler.SpawnEnemy(21,55,12,0,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 2) {
              enemyTriggers[8] = 3;
              enemyHandler.SpawnEnemyHealth(3,52,15,7,1);
              enemyHandler.SpawnEnemy(19,43,9,2,1);
              enemyHandler.SpawnEnemy(18,57,4,6,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[8] == 3) {
              eventTimer = 0;
              screenLockUp = false;
              DirectionArrow(0,5,userInterface);
              levelTriggers[4] = 2;
            }
          }
          if (levelTriggers[4] == 2)
            MovementArea(0,60,13,42,camera,collision);
          // This exit leads to screen 2 in direction 1. Unlike zone 6's exit, it also resets
          // currentZone to 0, the zone screen 2 starts from.
          if (PositionTrigger(48,58,2,5,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 1;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 2;
            currentLocation = 0;
            currentZone = 0;
          }
        }
      }

      else if (currentScreen == 1) {
  
        //Level 1

        if (PositionTrigger(43,48,44,48,mainAction,collision))
          currentZone = 0;
        if (PositionTrigger(32,35,20,31,mainAction,collision))
          currentZone = 1;
        if (PositionTrigger(16,18,34,40,mainAction,collision))
          currentZone = 2;
        // Zones 0 to 2 come only from player position. Zone 3 is also forced on every call while
        // currentLocation is 1, which is the location set when returning from screen 4's zone 0.
        if (currentLocation == 1 || PositionTrigger(11,17,22,30,mainAction,collision))
          currentZone = 3;

        // In zone 0, each spawn group also sets scroll locks. A lock is applied once, together
        // with its group, and nothing in this zone clears it again when the camera moves on.
        // Groups that combine a down test with a left test fire as the view moves left along the
        // lower edge.
        if (currentZone == 0) {
          MovementArea(0,52,49,0,camera,collision);
          if (CameraTriggerDown(38,camera,collision) && CameraTriggerLeft(36,camera,collision)) {
            if (enemyTriggers[0] == 0) {
              screenLockRight = true;
              enemyTriggers[0] = 1;
              enemyHandler.SpawnEnemy(33,32,38,3,1);
              enemyHandler.SpawnEnemy(20,30,39,2,1);
            }
          }
          if (CameraTriggerDown(38,camera,collision) && CameraTriggerLeft(32,camera,collision)) {
            if (enemyTriggers[1] == 0) {
              // Unlike the other groups, this one releases the downward lock.
              screenLockDown = false;
              enemyTriggers[1] = 1;
              enemyHandler.SpawnEnemy(33,28,43,1,1);
              enemyHandler.SpawnEnemy(21,28,36,4,1);
            }
          }
          if (CameraTriggerDown(38,camera,collision) && CameraTriggerLeft(25,camera,collision)) {
            if (enemyTriggers[2] == 0) {
              enemyTriggers[2] = 1;
              enemyHandler.SpawnEnemy(33,20,34,3,1);
              enemyHandler.SpawnEnemy(33,20,42,1,1);
            }
          }
          if (CameraTriggerUp(31,camera,collision)) {
            if (enemyTriggers[3] == 0) {
              screenLockDown = true;
              screenLockRight = true;
              enemyTriggers[3] = 1;
              enemyHandler.SpawnEnemy(33,41,25,3,1);
              enemyHandler.SpawnEnemy(33,40,28,3,1);
              enemyHandler.SpawnEnemy(21,43,30,4,1);
            }
          }
          if (CameraTriggerUp(27,camera,collision) && CameraTriggerLeft(22,camera,collision)) {
            if (enemyTriggers[4] == 0) {
              screenLockDown = true;
              screenLockRight = true;
              enemyTriggers[4] = 1;
              enemyHandler.SpawnEnemy(33,15,24,3,1);
              enemyHandler.SpawnEnemy(33,15,31,1,1);
              enemyHandler.SpawnEnemy(21,20,29,4,1);
            }
          }
        }
        // Arena script stepped by levelTriggers[0]. enemyTriggers[4], which was a one-shot flag in
        // zone 0, becomes the wave counter here and starts at 2. Two waves add extra enemies when
        // gameDifficulty is 1.
        if (currentZone == 1) {
          if (levelTriggers[0] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[0] = 1;
          }
          if (levelTriggers[0] == 1) {
            MovementArea(0,37,0,24,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[4] = 2;
              enemyHandler.SpawnEnemy(33,23,22,3,1);
              enemyHandler.SpawnEnemy(33,38,33,3,1);
              enemyHandler.SpawnEnemy(19,25,31,2,1);
              enemyHandler.SpawnEnemy(18,33,20,6,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[4] == 2) {
              enemyTriggers[4] = 3;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(33,23,31,1,1);
              enemyHandler.SpawnEnemy(33,38,22,0,1);
              enemyHandler.SpawnEnemy(19,36,31,2,1);
              enemyHandler.SpawnEnemy(20,26,20,6,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(3,27,17,3,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[4] == 3) {
              enemyTriggers[4] = 4;
              enemyHandler.SpawnEnemy(33,23,22,3,1);
              enemyHandler.SpawnEnemy(33,38,33,3,1);
              enemyHandler.SpawnEnemy(21,25,31,2,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(3,34,35,7,1);
            }
            // When the last wave is cleared, the screen is unlocked and the right lock is set
            // again. The step then moves to 2, and the step-2 MovementArea bounds replace the
            // arena bounds.
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[4] == 4) {
              eventTimer = 0;
              UnlockScreen();
              screenLockRight = true;
              DirectionArrow(6,3,userInterface);
              levelTriggers[0] = 2;
            }
          }
          if (levelTriggers[0] == 2)
            MovementArea(0,1,0,8,camera,collision);
        }
        // Same arena pattern, using levelTriggers[1] and enemyTriggers[2]. The second wave adds
        // two enemies when gameDifficulty is 1, and the third wave adds one.
        if (currentZone == 2) {
          if (levelTriggers[1] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[1] = 1;
          }
          if (levelTriggers[1] == 1) {
            MovementArea(34,19,0,8,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[2] = 2;
              enemyHandler.SpawnEnemy(33,8,32,3,1);
              enemyHandler.SpawnEnemy(33,18,31,5,1);
              enemyHandler.SpawnEnemy(21,16,41,6,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 2) {
              enemyTriggers[2] = 3;
              enemyHandler.SpawnEnemy(33,8,45,3,1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(3,15,46,7,1);
                enemyHandler.SpawnEnemy(33,18,44,5,1);
              }
              enemyHandler.SpawnEnemy(3,14,31,5,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 3) {
              enemyTriggers[2] = 4;
              enemyHandler.SpawnEnemy(19,23,39,6,1);
              enemyHandler.SpawnEnemy(20,12,31,4,1);
              enemyHandler.SpawnEnemy(18,9,35,2,1);
              enemyHandler.SpawnEnemy(21,16,41,0,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(3,9,30,3,1);
            }
            // The end of this arena sets both the right and down locks after unlocking. Step 2
            // then applies its own MovementArea on every call.
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[2] == 4) {
              eventTimer = 0;
              UnlockScreen();
              screenLockRight = true;
              screenLockDown = true;
              DirectionArrow(0,5,userInterface);
              levelTriggers[1] = 2;
            }
          }
          if (levelTriggers[1] == 2)
            MovementArea(0,18,1,8,camera,collision);
        }
        // MovementArea runs on every call in zone 3. While the player is inside the large area
        // below, a second MovementArea call with a first argument of 0 follows it in the same
        // call.
        if (currentZone == 3) {
          MovementArea(0,18,14,8,camera,collision);
          // The locks are applied once, and only on a normal entry with currentLocation 0.
          // Arriving back from screen 4 with currentLocation 1 skips them.
          if (currentLocation == 0 && levelTriggers[2] == 0) {
            levelTriggers[2] = 1;
            screenLockRight = true;
            screenLockDown = true;
          }
          if (PositionTrigger(11,52,6,19,mainAction,collision)) {
            MovementArea(0,0,14,8,camera,collision);
            if (PositionTrigger(12,15,17,19,mainAction,collision)) {
              if (enemyTriggers[5] == 0) {
                enemyTriggers[5] = 1;
                enemyHandler.SpawnEnemy(11,12,7,5,1);
                enemyHandler.SpawnEnemy(33,19,14,5,1);
                enemyHandler.SpawnEnemy(21,12,12,4,1);
              }
            }
            // The biggest group on this screen fires once when the camera passes right 27. It adds
            // two more enemies when gameDifficulty is 1.
            if (CameraTriggerRight(27,camera,collision)) {
              if (enemyTriggers[6] == 0) {
                enemyTriggers[6] = 1;
                enemyHandler.SpawnEnemy(11,30,4,5,1);
                enemyHandler.SpawnEnemy(33,42,15,1,1);
                enemyHandler.SpawnEnemy(33,35,7,3,1);
                enemyHandler.SpawnEnemyHealth(21,40,11,6,1);
                enemyHandler.SpawnEnemy(20,33,14,0,1);
                enemyHandler.SpawnEnemy(19,30,7,4,1);
                if (gameDifficulty == 1) {
                  enemyHandler.SpawnEnemy(33,33,14,1,1);
                  enemyHandler.SpawnEnemy(33,35,13,3,1);
                }
              }
            }
          }
          // There are two exits from zone 3. This one leads to screen 4 with location 0, and the
          // next leads to screen 3 with location 0 in transition direction 2. Both call
          // UnlockScreen before switching.
          if (PositionTrigger(17,18,1,4,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 0;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 4;
            currentLocation = 0;
          }
          if (PositionTrigger(51,55,6,12,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 2;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 3;
            currentLocation = 0;
          }
        }
      }

      else if (currentScreen == 2) {

        //Level 2

        if (PositionTrigger(20,27,44,47,mainAction,collision))
          currentZone = 0;
        // Zone 0 is set by position. Zones 1 and 2 branch only from zone 0, and zone 3 is reached
        // from zone 1 by position or from zone 2 by camera.
        if (CameraTriggerLeft(12,camera,collision) && currentZone == 0)
          currentZone = 1;
        if (CameraTriggerUp(18,camera,collision) && currentZone == 0)
          currentZone = 2;
        if ((PositionTrigger(21,24,13,20,mainAction,collision) && currentZone == 1) || (CameraTriggerLeft(32,camera,collision) && currentZone == 2))
          currentZone = 3;

        // Until levelTriggers[3] is set, the two locks are recomputed on every call from the
        // camera. The down lock follows CameraTriggerDown(46), and the left lock stays on until
        // CameraTriggerUp(41) passes.
        if (currentZone == 0) {
          if (levelTriggers[3] == 0) {
            if (CameraTriggerDown(46,camera,collision))
              screenLockDown = true;
            else
              screenLockDown = false;

            if (!CameraTriggerUp(41,camera,collision))
              screenLockLeft = true;
            else
              screenLockLeft = false;

          }
          // The first group fires when either camera test passes. It adds two enemies when
          // gameDifficulty is 1.
          if (CameraTriggerUp(40,camera,collision) || CameraTriggerRight(32,camera,collision)) {
            if (enemyTriggers[0] == 0) {
              enemyTriggers[0] = 1;
              enemyHandler.SpawnEnemy(25,35,40,6,1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(25,24,34,2,1);
                enemyHandler.SpawnEnemy(21,30,36,4,1);
              }
              enemyHandler.SpawnEnemy(19,31,46,0,1);
              enemyHandler.SpawnEnemy(20,21,38,2,1);
            }
          }
          // This group sets both locks and sets levelTriggers[3] to 1. That stops the per-call
          // recomputation above, so the locks stay on.
          if (CameraTriggerRight(38,camera,collision)) {
            if (enemyTriggers[1] == 0) {
              screenLockLeft = true;
              screenLockDown = true;
              levelTriggers[3] = 1;
              enemyTriggers[1] = 1;
              enemyHandler.SpawnEnemy(3,40,34,5,1);
              enemyHandler.SpawnEnemy(3,35,33,3,1);
              enemyHandler.SpawnEnemy(21,44,39,6,1);
            }
          }
        }
        // Arena stepped by levelTriggers[0]. enemyTriggers[0], which was a one-shot flag in zone
        // 0, becomes the wave counter starting at 2. Step 2 widens the movement area without
        // calling UnlockScreen.
        if (currentZone == 1) {
          if (levelTriggers[0] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[0] = 1;
          }
          if (levelTriggers[0] == 1) {
            MovementArea(31,1,40,8,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[0] = 2;
              enemyHandler.SpawnEnemy(11,11,29,3,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(21,10,38,0,1);
              enemyHandler.SpawnEnemy(20,21,32,6,1);
              enemyHandler.SpawnEnemy(25,25,36,6,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[0] == 2) {
              enemyTriggers[0] = 3;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(25,20,39,0,1);
              enemyHandler.SpawnEnemy(25,11,29,4,1);
              enemyHandler.SpawnEnemy(19,10,38,1,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[0] == 3) {
              enemyTriggers[0] = 4;
              enemyHandler.SpawnEnemy(11,11,29,3,1);
              enemyHandler.SpawnEnemy(25,25,36,6,1);
              enemyHandler.SpawnEnemy(19,11,30,4,1);
              enemyHandler.SpawnEnemy(20,18,38,0,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[0] == 4) {
              eventTimer = 0;
              DirectionArrow(0,5,userInterface);
              levelTriggers[0] = 2;
            }
          }
          if (levelTriggers[0] == 2)
            MovementArea(12,21,1,8,camera,collision);
          // This ambush does not check levelTriggers[0]. It fires once when the camera passes up
          // 24, the first time enemyTriggers[4] is still 0, and moves the zone to step 3 with its
          // own MovementArea bounds.
          if (CameraTriggerUp(24,camera,collision) && enemyTriggers[4] == 0) {
            levelTriggers[0] = 3;
            enemyTriggers[4] = 1;
            enemyHandler.SpawnEnemy(3,16,17,5,1);
            enemyHandler.SpawnEnemy(20,13,20,4,1);
            enemyHandler.SpawnEnemy(19,17,22,6,1);
            enemyHandler.SpawnEnemy(20,20,20,6,1);
            enemyHandler.SpawnEnemy(18,11,23,2,1);
          }
          if (levelTriggers[0] == 3)
            MovementArea(10,0,21,8,camera,collision);
        }
        // Arena stepped by levelTriggers[1] and enemyTriggers[2]. It has only two waves after the
        // first, and the final check waits for one enemy or none.
        if (currentZone == 2) {
          if (levelTriggers[1] == 0) {
            enemyHandler.RemoveOffScreenEnemy(camera);
            levelTriggers[1] = 1;
          }
          if (levelTriggers[1] == 1) {
            MovementArea(10,47,20,36,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[2] = 2;
              enemyHandler.SpawnEnemy(25,33,17,2,1);
              enemyHandler.SpawnEnemy(25,44,15,6,1);
              enemyHandler.SpawnEnemy(19,38,12,4,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[2] == 2) {
              enemyTriggers[2] = 3;
              enemyHandler.SpawnEnemy(18,37,20,0,1);
              enemyHandler.SpawnEnemy(25,33,16,2,1);
              enemyHandler.SpawnEnemy(3,38,10,5,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[2] == 3) {
              enemyTriggers[2] = 4;
              eventTimer = 0;
              UnlockScreen();
              DirectionArrow(6,3,userInterface);
              levelTriggers[1] = 2;
            }
          }
          if (levelTriggers[1] == 2)
            MovementArea(0,1,22,0,camera,collision);
        }
        // This arena has no separate step for removing off-screen enemies. The removal happens at
        // call 60, together with the first wave. Completion sets levelTriggers[2] to 1, which
        // switches the zone to the open MovementArea below.
        if (currentZone == 3) {
          if (levelTriggers[2] == 0) {
            MovementArea(12,35,21,21,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[3] = 1;
              enemyHandler.RemoveOffScreenEnemy(camera);
              enemyHandler.SpawnEnemy(25,21,10,4,1);
              enemyHandler.SpawnEnemy(3,32,7,5,1);
              enemyHandler.SpawnEnemy(3,25,7,3,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[3] == 1) {
              enemyTriggers[3] = 2;
              enemyHandler.SpawnEnemy(21,25,20,0,1);
              enemyHandler.SpawnEnemy(21,33,19,0,1);
              enemyHandler.SpawnEnemy(18,29,21,0,1);
              enemyHandler.SpawnEnemy(20,23,19,0,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(25,41,17,6,1);
              enemyHandler.SpawnEnemy(25,16,20,2,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[3] == 2) {
              enemyTriggers[3] = 3;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(25,21,10,4,1);
              enemyHandler.SpawnEnemyHealth(25,41,17,6,1);
              enemyHandler.SpawnEnemy(3,28,24,1,1);
              enemyHandler.SpawnEnemy(19,28,9,4,1);
              enemyHandler.SpawnEnemy(21,29,21,0,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 && enemyTriggers[3] == 3) {
              eventTimer = 0;
              UnlockScreen();
              DirectionArrow(0,2,userInterface);
              levelTriggers[2] = 1;
            }
          }
          if (levelTriggers[2] == 1)
            MovementArea(0,25,1,0,camera,collision);;
          // The exit leads to screen 3 with location 1 in transition direction 6. Screen 3 uses
          // that location as its starting zone.
          if (PositionTrigger(8,11,6,10,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 6;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 3;
            currentLocation = 1;
          }
        }
      }

      else if (currentScreen == 3) {

        //Level 3

        if (levelTriggers[2] == 0) {
          // On the first call after arrival, currentZone is copied from currentLocation once: 0
          // when coming from screen 1 and 1 when coming from screen 2. levelTriggers[2] stops the
          // copy from repeating.
          currentZone = currentLocation;
          levelTriggers[2] = 1;
        }

        // Position can override the latched zone at any time and move the player into the
        // upward-scrolling zone 2.
        if (PositionTrigger(21,38,31,41,mainAction,collision)) currentZone = 2;

        // Zones 0 and 1 are side columns with fixed MovementArea bounds. Each has three one-shot
        // groups that fire as the camera reaches down 16, then about 22 or 23, then 30 or 34. Each
        // group is guarded by its own enemyTriggers slot.
        if (currentZone == 0) {
          MovementArea(1,0,0,7,camera,collision);
          if (CameraTriggerDown(16,camera,collision) && enemyTriggers[0] == 0) {
            enemyTriggers[0] = 1;
            enemyHandler.SpawnEnemy(33,10,18,2,1);
            enemyHandler.SpawnEnemy(33,17,18,0,1);
            enemyHandler.SpawnEnemy(21,13,20,0,1);
          }
          if (CameraTriggerDown(22,camera,collision) && enemyTriggers[1] == 0){
            enemyTriggers[1] = 1;
            enemyHandler.SpawnEnemy(33,12,25,2,1);
            enemyHandler.SpawnEnemy(19,15,24,0,1);
            enemyHandler.SpawnEnemy(18,10,24,0,1);
          }
          if (CameraTriggerDown(30,camera,collision) && enemyTriggers[2] == 0) {
            enemyTriggers[2] = 1;
            enemyHandler.SpawnEnemy(33,16,39,6,1);
            enemyHandler.SpawnEnemy(33,11,36,2,1);
            enemyHandler.SpawnEnemy(20,12,38,0,1);
            if (gameDifficulty == 1) {
              enemyHandler.SpawnEnemy(33,16,32,6,1);
              enemyHandler.SpawnEnemy(21,15,39,0,1);
            }
          }
        }
        if (currentZone == 1) {
          MovementArea(1,53,0,0,camera,collision);
          if (CameraTriggerDown(16,camera,collision) && enemyTriggers[3] == 0) {
            enemyTriggers[3] = 1;
            enemyHandler.SpawnEnemy(33,50,17,6,1);
            enemyHandler.SpawnEnemy(20,44,18,0,1);
            enemyHandler.SpawnEnemy(19,47,18,0,1);
          }
          if (CameraTriggerDown(23,camera,collision) && enemyTriggers[4] == 0){
            enemyTriggers[4] = 1;
            enemyHandler.SpawnEnemy(33,44,23,0,1);
            enemyHandler.SpawnEnemy(33,48,24,0,1);
            enemyHandler.SpawnEnemy(20,50,23,0,1);
          }
          if (CameraTriggerDown(34,camera,collision) && enemyTriggers[5] == 0) {
            enemyTriggers[5] = 1;
            if (gameDifficulty == 1)
              enemyHandler.SpawnEnemy(33,43,35,0,1);
            enemyHandler.SpawnEnemy(33,50,36,0,1);
            enemyHandler.SpawnEnemy(21,47,39,0,1);
            enemyHandler.SpawnEnemy(18,45,40,0,1);
            enemyHandler.SpawnEnemy(19,42,39,2,1);
          }
        }
        // Auto-scrolling climb. While levelTriggers[0] is 0, screenScrollUp is held at 1 on every
        // call. levelTriggers[1] records whether the view has been brought back inside the
        // horizontal range.
        if (currentZone == 2) {
          if (levelTriggers[0] == 0) {
            screenScrollUp = 1;
            // While the camera is beyond left 18 or right 41 and centring is not yet done, the
            // view scrolls 1 unit per call back toward the middle, and the screen is locked. The
            // left test is checked first, so it wins if both pass.
            if ((CameraTriggerLeft(18,camera,collision) || CameraTriggerRight(41,camera,collision)) && levelTriggers[1] == 0) {
              if (CameraTriggerLeft(18,camera,collision))
                screenScrollRight = 1;
              else if (CameraTriggerRight(41,camera,collision))
                screenScrollLeft = 1;
              LockScreen();
            }
            else {
              // Once the camera is inside the range, horizontal scrolling stops and
              // levelTriggers[1] is set. From then on this else branch runs on every call,
              // applying MovementArea while the upward scroll continues.
              screenScrollRight = 0;
              screenScrollLeft = 0;
              levelTriggers[1] = 1;
              MovementArea(1,40,1,20,camera,collision);
            }
            // Reaching camera up 7 ends the climb. The next block then sets screenScrollUp back to
            // 0 and switches to its MovementArea.
            if (CameraTriggerUp(7,camera,collision))
              levelTriggers[0] = 1;

            // Each climb group first removes off-screen enemies and then spawns. Several spawns
            // pass 0 as the last argument instead of 1, and extra enemies join when gameDifficulty
            // is 1. The groups fire at camera heights 32, 27, 21 and 16.
            if (CameraTriggerUp(32,camera,collision) && enemyTriggers[6] == 0) {
              enemyTriggers[6] = 1;
              enemyHandler.RemoveOffScreenEnemy(camera);
              enemyHandler.SpawnEnemy(33,28,30,4,0);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(33,26,29,0,0);
                enemyHandler.SpawnEnemy(33,34,27,0,0);
                enemyHandler.SpawnEnemy(21,29,27,0,1);
              }
              enemyHandler.SpawnEnemy(25,31,31,6,1);
              enemyHandler.SpawnEnemy(11,33,26,5,1);
            }
            if (CameraTriggerUp(27,camera,collision) && enemyTriggers[7] == 0) {
              enemyTriggers[7] = 1;
              enemyHandler.RemoveOffScreenEnemy(camera);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(21,25,22,4,1);
                enemyHandler.SpawnEnemy(33,34,25,6,0);
              }
              enemyHandler.SpawnEnemy(33,35,23,4,0);
              enemyHandler.SpawnEnemy(25,28,24,2,1);
            }
            if (CameraTriggerUp(21,camera,collision) && enemyTriggers[8] == 0) {
              enemyTriggers[8] = 1;
              enemyHandler.RemoveOffScreenEnemy(camera);
              enemyHandler.SpawnEnemy(33,28,18,2,0);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(33,26,17,4,0);
                enemyHandler.SpawnEnemy(25,32,19,6,1);
              }
              enemyHandler.SpawnEnemy(11,25,20,3,1);
            }
            if (CameraTriggerUp(16,camera,collision) && enemyTriggers[9] == 0) {
              enemyTriggers[9] = 1;
              enemyHandler.RemoveOffScreenEnemy(camera);
              enemyHandler.SpawnEnemy(33,33,14,6,0);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(33,24,11,4,1);
                enemyHandler.SpawnEnemy(33,35,12,4,0);
                enemyHandler.SpawnEnemy(25,29,13,2,1);
              }
              enemyHandler.SpawnEnemyHealth(3,28,10,3,1);
              enemyHandler.SpawnEnemy(3,34,10,5,1);
            }
          }
          if (levelTriggers[0] == 1) {
            MovementArea(0,40,1,20,camera,collision);
            screenScrollUp = 0;
            if (enemyHandler.enemyTypeList.Count == 0 && levelTriggers[1] == 0) {
              levelTriggers[1] = 1;
            }
          }
          // The top exit leads to screen 4 with location 1, so screen 4 starts in zone 1.
          if (PositionTrigger(31,32,1,4,mainAction,collision)) {
            screenTransition = true;
            screenTransitionMove = true;
            UnlockScreen();
            screenTransitionMoveDirection = 0;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 4;
            currentLocation = 1;
        }
        }
      }

      else if (currentScreen == 4) {

        //Level 4 Level 4 Map//
        if (levelTriggers[2] == 0 && mainAction.partAcquired[4] != 0) {
          // This uses the same treasure pattern as screen 0, with part index 4, a one-tile trigger
          // and map cell [20, 34]. levelTriggers[2] lets the cell be incremented only once.
          levelTriggers[2] = 1;
          baseLayer.currentMap[20, 34]++;
        }
        if (levelTriggers[2] == 0 && PositionTrigger(34, 34, 21, 21, mainAction, collision)) {
          TreasureGet(4, eventHandler, mainAction, textBox);
          levelTriggers[2] = 1;
          baseLayer.currentMap[20, 34]++;
          Game1.treasureGet.Play();
          Game1.equip.Play();
        }

        // currentZone is copied from currentLocation once per arrival, and only for locations
        // below 8. A larger value leaves currentZone unchanged.
        if (levelTriggers[3] == 0) {
          if (currentLocation < 8)
            currentZone = currentLocation;
          levelTriggers[3] = 1;
        }

        // Two narrow position strips move the player into the arena zones 2 and 3. The other zones
        // come only from the latch above.
        if (PositionTrigger(61, 64, 16, 16, mainAction, collision))
          currentZone = 2;
        if (PositionTrigger(76, 79, 16, 16, mainAction, collision))
          currentZone = 3;

        if (currentZone == 0) {
          // This returns to screen 1 with location 1, which screen 1 maps to zone 3. It is the
          // only exit here that sets neither screenTransitionMove nor a direction, so both keep
          // their previous values.
          if (PositionTrigger(34, 35, 25, 28, mainAction, collision)) {
            screenTransition = true;
            screenTransitionTime = screenTransitionTimeTotal;
            currentScreen = 1;
            currentLocation = 1;
          }
        }

        if (currentZone == 1) {
          MovementArea(0,0,22,0,camera,collision);
        }

        // Arena stepped by levelTriggers[4] and enemyTriggers[8]. It spawns one or two enemies per
        // wave. Unlike earlier arenas, it finishes only when no enemies remain, and it then also
        // calls RemoveAllEnemy.
        if (currentZone == 2) {
          if (levelTriggers[4] == 0) {
            MovementArea(0,64,22,52,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[8] = 1;
              enemyHandler.SpawnEnemy(25,55,12,2,1);
              enemyHandler.SpawnEnemy(11,56,23,1,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(25,55,17,2,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 1) {
              enemyTriggers[8] = 2;
              enemyHandler.SpawnEnemy(11,60,23,7,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 2) {
              enemyTriggers[8] = 3;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(3,54,7,3,1);
              enemyHandler.SpawnEnemy(3,63,23,7,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 3) {
              enemyTriggers[8] = 4;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(3,54,23,1,1);
              enemyHandler.SpawnEnemy(3,62,6,5,1);
            }
            if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[8] == 4) {
              eventTimer = 0;
              UnlockScreen();
              DirectionArrow(6,3,userInterface);
              levelTriggers[4] = 1;
              enemyHandler.RemoveAllEnemy();
            }
          }
          // After the arena, the view scrolls left through one-shot groups at camera left 49, 35,
          // 32 and 23. Reaching left 16 removes off-screen enemies and moves to step 2.
          if (levelTriggers[4] == 1) {
            MovementArea(0,57,22,15,camera,collision);
            if (CameraTriggerLeft(49,camera,collision)) {
              if (enemyTriggers[0] == 0) {
                enemyTriggers[0] = 1;
                enemyHandler.SpawnEnemy(25,43,16,2,1);
                enemyHandler.SpawnEnemy(25,40,13,2,1);
                enemyHandler.SpawnEnemy(33,47,22,3,1);
                enemyHandler.SpawnEnemy(33,39,21,5,1);
                if (gameDifficulty == 1) {
                  enemyHandler.SpawnEnemy(25,43,12,2,1);
                  enemyHandler.SpawnEnemy(33,45,20,2,1);
                }
              }
            }
            if (CameraTriggerLeft(35,camera,collision)) {
              if (enemyTriggers[1] == 0) {
                enemyTriggers[1] = 1;
                enemyHandler.SpawnEnemy(33,34,15,2,1);
                enemyHandler.SpawnEnemy(11,31,9,3,1);
              }
            }
            if (CameraTriggerLeft(32,camera,collision)) {
              if (enemyTriggers[2] == 0) {
                enemyTriggers[2] = 1;
                enemyHandler.SpawnEnemy(33,27,16,2,1);
                if (gameDifficulty == 1)
                  enemyHandler.SpawnEnemy(33,26,19,2,1);
              }
            }
            if (CameraTriggerLeft(23,camera,collision)) {
              if (enemyTriggers[3] == 0) {
                enemyHandler.RemoveOffScreenEnemy(camera);
                enemyTriggers[3] = 1;
                enemyHandler.SpawnEnemy(25,19,12,2,1);
                if (gameDifficulty == 1)
                  enemyHandler.SpawnEnemy(25,19,17,2,1);
                enemyHandler.SpawnEnemyHealth(11,25,6,5,1);
                enemyHandler.SpawnEnemy(11,20,20,1,1);
              }
            }
            if (CameraTriggerLeft(16,camera,collision)) {
              levelTriggers[4] = 2;
              enemyHandler.RemoveOffScreenEnemy(camera);
            }
          }
          // Step 2 narrows the area and waits until every enemy is gone. It then shows the arrow
          // and opens the last stretch as step 3.
          if (levelTriggers[4] == 2) {
            MovementArea(0,23,0,15,camera,collision);
            if (enemyHandler.enemyTypeList.Count == 0) {
              DirectionArrow(6,3,userInterface);
              levelTriggers[4] = 3;
            }
          }
          // Step 3 holds the boss cutscene, stepped by levelTriggers[0]. Stepping into the trigger
          // area sets up the boss once: slot 0 gets 600 health, a position, a facing, action type
          // 10, a decay time of 60 and animation counter 0. eventTimer is reset to 0 for the
          // timeline.
          if (levelTriggers[4] == 3) {
            MovementArea(0,1,0,7,camera,collision);
            if (PositionTrigger(9,11,12,14,mainAction,collision)) {
              if (levelTriggers[0] == 0) {
                cutscene = true;
                levelTriggers[0] = 1;
                bossHandler.currentBoss = 1;
                bossHandler.bossHealth[0] = 600;
                bossHandler.bossPosX[0] = 2216;
                bossHandler.bossPosY[0] = 1100;
                bossHandler.bossDirection[0] = 6;
                bossHandler.bossOrientation[0] = 6;
                bossHandler.bossActionType[0] = 10;
                bossHandler.bossDecayTime[0] = 60;
                bossHandler.bossAnimationCounter[0] = 0;
                eventTimer = 0;
              }
            }
            // Cutscene timeline. At call 80, both players are given pose 3 and direction 4. At
            // call 160, the boss switches to action type 11, its counters are reset, eventTimer is
            // cleared, and the cutscene moves to step 2.
            if (levelTriggers[0] == 1) {
              eventTimer++;
              if (eventTimer == 80) {
                mainAction.strikeAPose[0] = 3;
                mainAction.strikeAPose[1] = 3;
                mainAction.cerberusDirection[0] = 4;
                mainAction.cerberusDirection[1] = 4;
              }
              if (eventTimer == 160) {
                bossHandler.bossActionType[0] = 11;
                bossHandler.bossAnimationCounter[0] = 0;
                bossHandler.bossActionCounter[0] = 0;
                levelTriggers[0] = 2;
                eventTimer = 0;
              }
            }
            // Second timeline. From call 20 onward, both players' pose and hurt time are rewritten
            // on every call, so the hurt time stays at 130. Four screen shakes run at calls 20,
            // 23, 26 and 29. From call 30, both players drop 7 units per call, and the boss turns
            // at call 50.
            if (levelTriggers[0] == 2) {
              eventTimer++;
              if (eventTimer > 19) {
                mainAction.strikeAPose[0] = 5;
                mainAction.strikeAPose[1] = 5;
                mainAction.hurtCerberusTime[0] = 130;
                mainAction.hurtCerberusTime[1] = 130;
              }
              if (eventTimer == 20) {
                Game1.bombExplode.Play();
                camera.ScreenShakeDown();
              }
              if (eventTimer == 23)
                camera.ScreenShakeLeft();
              if (eventTimer == 26)
                camera.ScreenShakeUp();
              if (eventTimer == 29) {
                Game1.pitfallFast.Play();
                camera.ScreenShakeRight();
              }

              if (eventTimer == 50) {
                bossHandler.bossActionType[0] = 10;
                bossHandler.bossAnimationCounter[0] = 0;
                bossHandler.bossDirection[0] = 2;
                bossHandler.bossOrientation[0] = 2;
              }
              if (eventTimer >= 30) {
                mainAction.cerberusPositionY[0] += 7;
                mainAction.cerberusPositionY[1] += 7;
              }
              // Once the falling players reach the lower area, a non-moving transition to screen 5
              // starts in direction 4. The cutscene ends and currentBoss is cleared, so the boss
              // set up above leaves with the screen.
              if (PositionTrigger(9,19,21,23,mainAction,collision)) {
                screenTransition = true;
                screenTransitionMove = false;
                screenTransitionMoveDirection = 4;
                screenTransitionTime = screenTransitionTimeTotal;
                currentScreen = 5;
                currentLocation = 0;
                cutscene = false;
                bossHandler.currentBoss = 0;
              }
            }
          }
        }

        // Mirror of zone 2 toward the right. The arena uses levelTriggers[5] and enemyTriggers[8],
        // the scroll triggers fire at camera right 89, 98 and 105, and the area ends at 115. The
        // cutscene uses levelTriggers[1] and sends the players to screen 5 with location 1.
        if (currentZone == 3) {
          if (levelTriggers[5] == 0) {
            MovementArea(0,88,22,77,camera,collision);
            eventTimer++;
            if (eventTimer == 60) {
              enemyTriggers[8] = 1;
              enemyHandler.SpawnEnemy(25,84,12,6,1);
              enemyHandler.SpawnEnemy(3,78,21,1,1);
              enemyHandler.SpawnEnemy(3,84,8,5,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(25,84,16,6,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 1) {
              enemyTriggers[8] = 2;
              enemyHandler.SpawnEnemy(11,79,7,3,1);
            }
            // When gameDifficulty is not 1, this wave spawns nothing. It only advances the
            // counter, so the next wave follows as soon as its own check passes.
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 2) {
              enemyTriggers[8] = 3;
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(11,85,21,7,1);
            }
            if (enemyHandler.enemyTypeList.Count <= 1 + gameDifficulty && enemyTriggers[8] == 3) {
              enemyTriggers[8] = 4;
              enemyHandler.SpawnEnemy(11,89,14,5,1);
            }
            if (enemyHandler.enemyTypeList.Count == 0 && enemyTriggers[8] == 4) {
              eventTimer = 0;
              UnlockScreen();
              DirectionArrow(2,3,userInterface);
              levelTriggers[5] = 1;
              enemyHandler.RemoveAllEnemy();
            }
          }
          if (levelTriggers[5] == 1) {
            MovementArea(0,116,22,83,camera,collision);
            if (CameraTriggerRight(89,camera,collision)) {
              if (enemyTriggers[4] == 0) {
                    enemyTriggers[4] = 1;
                    enemyHandler.SpawnEnemy(25,93,12,6,1);
                    enemyHandler.SpawnEnemy(33,91,19,2,1);
                if (gameDifficulty == 1) {
                  enemyHandler.SpawnEnemy(25,95,15,6,1);
                  enemyHandler.SpawnEnemy(33,95,20,3,1);
                }
                    enemyHandler.SpawnEnemy(3,93,7,5,1);
                }
            }
            if (CameraTriggerRight(98,camera,collision)) {
              if (enemyTriggers[5] == 0) {
                    enemyTriggers[5] = 1;
                    enemyHandler.SpawnEnemy(33,100,14,2,1);
                    enemyHandler.SpawnEnemy(33,101,18,2,1);
                    enemyHandler.SpawnEnemy(11,103,6,5,1);
              }
            }
            if (CameraTriggerRight(105,camera,collision)) {
              if (enemyTriggers[7] == 0) {
                enemyHandler.RemoveOffScreenEnemy(camera);
                enemyTriggers[7] = 1;
                enemyHandler.SpawnEnemy(25,112,10,6,1);
                enemyHandler.SpawnEnemyHealth(25,111,16,6,1);
                enemyHandler.SpawnEnemy(11,106,21,1,1);
                if (gameDifficulty == 1) {
                  enemyHandler.SpawnEnemy(25,110,13,6,1);
                  enemyHandler.SpawnEnemy(25,108,13,1,1);
                }
              }
            }
            // Reaching right 115 removes off-screen enemies and moves to step 2. Step 2 waits for
            // the area to be empty before opening step 3.
            if (CameraTriggerRight(115,camera,collision)) {
              levelTriggers[5] = 2;
              enemyHandler.RemoveOffScreenEnemy(camera);
            }
          }
          if (levelTriggers[5] == 2) {
            MovementArea(0,116,0,104,camera,collision);
            if (enemyHandler.enemyTypeList.Count == 0) {
              DirectionArrow(2,3,userInterface);
              levelTriggers[5] = 3;
            }
          }
          if (levelTriggers[5] == 3) {
            MovementArea(0,124,0,1,camera,collision);
            if (PositionTrigger(120,123,11,13,mainAction,collision)) {
              // The boss is placed at its own coordinates and facing for this side. The timeline
              // below matches zone 2's, except that the boss turns the other way at call 50.
              if (levelTriggers[1] == 0) {
                cutscene = true;
                levelTriggers[1] = 1;
                bossHandler.currentBoss = 1;
                bossHandler.bossHealth[0] = 600;
                bossHandler.bossPosX[0] = 10068;
                bossHandler.bossPosY[0] = 1004;
                bossHandler.bossDirection[0] = 2;
                bossHandler.bossOrientation[0] = 2;
                bossHandler.bossActionType[0] = 10;
                bossHandler.bossDecayTime[0] = 60;
                bossHandler.bossAnimationCounter[0] = 0;
                eventTimer = 0;
              }
            }
            if (levelTriggers[1] == 1) {
              eventTimer++;
              if (eventTimer == 80) {
                mainAction.strikeAPose[0] = 3;
                mainAction.strikeAPose[1] = 3;
                mainAction.cerberusDirection[0] = 4;
                mainAction.cerberusDirection[1] = 4;
              }
              if (eventTimer == 160) {
                bossHandler.bossActionType[0] = 11;
                bossHandler.bossAnimationCounter[0] = 0;
                bossHandler.bossActionCounter[0] = 0;
                levelTriggers[1] = 2;
                eventTimer = 0;
              }
            }
            if (levelTriggers[1] == 2) {
              eventTimer++;
              if (eventTimer > 19) {
                mainAction.strikeAPose[0] = 5;
                mainAction.strikeAPose[1] = 5;
                mainAction.hurtCerberusTime[0] = 130;
                mainAction.hurtCerberusTime[1] = 130;
              }
              if (eventTimer == 20) {
                Game1.bombExplode.Play();
                camera.ScreenShakeDown();
              }
              if (eventTimer == 23)
                camera.ScreenShakeLeft();
              if (eventTimer == 26)
                camera.ScreenShakeUp();
              if (eventTimer == 29) {
                camera.ScreenShakeRight();
                Game1.pitfallFast.Play();
              }

              if (eventTimer == 50) {
                bossHandler.bossActionType[0] = 10;
                bossHandler.bossAnimationCounter[0] = 0;
                bossHandler.bossDirection[0] = 6;
                bossHandler.bossOrientation[0] = 6;
              }
              if (eventTimer >= 30) {
                mainAction.cerberusPositionY[0] += 7;
                mainAction.cerberusPositionY[1] += 7;
              }
              if (PositionTrigger(111,123,20,22,mainAction,collision)) {
                screenTransition = true;
                screenTransitionMove = false;
                screenTransitionMoveDirection = 4;
                screenTransitionTime = screenTransitionTimeTotal;
                currentScreen = 5;
                currentLocation = 1;
                cutscene = false;
                bossHandler.currentBoss = 0;
              }
            }
          }
        }
      }

      else if (currentScreen == 5) {

        //Level5 Tower

        currentZone = 0;

        // The tower is a single zone with fixed bounds, and its encounters are all position
        // triggers. currentZone is forced to 0 on every call.
        MovementArea(4,74,69,7,camera,collision);

        // This check has no levelTriggers guard, so it runs on every call once the part is owned.
        // The map cell is set to 186 instead of incremented, so repeating the write changes
        // nothing.
        if (mainAction.partAcquired[7] != 0) {
          levelTriggers[0] = 1;
          baseLayer.currentMap[50,30] = 186;
        }
        if (levelTriggers[0] == 0 && PositionTrigger(29,31,49,51,mainAction,collision)) {
          TreasureGet(7,eventHandler,mainAction,textBox);
          levelTriggers[0] = 1;
          baseLayer.currentMap[50,30] = 186;
          Game1.treasureGet.Play();
          Game1.equip.Play();
        }

        // Each room's group fires once when the player enters the room. It is held back while 30
        // or more enemies exist, in which case the slot stays 0 and the group tries again on later
        // calls.
        if (PositionTrigger(14,24,10,17,mainAction,collision)) {
          if (enemyTriggers[0] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[0] = 1;
              enemyHandler.SpawnEnemy(26,15,9,4,1);
              enemyHandler.SpawnEnemy(19,13,15,2,1);
              enemyHandler.SpawnEnemy(21,20,9,4,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(11,22,4,5,1);
            }
          }
        }
        // Some spawns in the tower pass -1 as the last argument, a value used elsewhere only in
        // the survival schedule.
        if (PositionTrigger(64,70,10,17,mainAction,collision)) {
          if (enemyTriggers[1] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[1] = 1;
              enemyHandler.SpawnEnemy(33,66,9,4,-1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(33,70,13,2,-1);
              enemyHandler.SpawnEnemy(34,64,14,4,-1);
              enemyHandler.SpawnEnemy(18,64,16,2,1);
              enemyHandler.SpawnEnemy(19,70,14,6,1);
            }
          }
        }
        if (PositionTrigger(27,36,21,29,mainAction,collision)) {
          if (enemyTriggers[2] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[2] = 1;
              enemyHandler.SpawnEnemy(18,36,28,6,1);
              enemyHandler.SpawnEnemy(19,27,21,0,1);
              enemyHandler.SpawnEnemy(3,38,18,5,-1);
              enemyHandler.SpawnEnemy(3,25,31,1,-1);
              if (gameDifficulty == 1)
              enemyHandler.SpawnEnemy(11,40,18,5,1);
            }
          }
        }
        if (PositionTrigger(50,58,20,27,mainAction,collision)) {
          if (enemyTriggers[3] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[3] = 1;
              enemyHandler.SpawnEnemy(25,59,26,6,1);
              enemyHandler.SpawnEnemy(25,49,22,4,1);
              enemyHandler.SpawnEnemy(25,58,18,6,1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(21,52,28,0,1);
                enemyHandler.SpawnEnemy(21,50,20,4,1);
              }
            }
          }
        }
        if (PositionTrigger(41,47,32,39,mainAction,collision)) {
          if (enemyTriggers[4] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[4] = 1;
              enemyHandler.SpawnEnemy(18,41,40,0,1);
              enemyHandler.SpawnEnemy(19,48,39,0,1);
              enemyHandler.SpawnEnemy(20,39,32,4,1);
              // The wave's last enemy is spawned through SpawnEnemyHealth.
              enemyHandler.SpawnEnemyHealth(4,51,26,5,-1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(4,36,45,1,-1);
            }
          }
        }
        if (PositionTrigger(63,69,33,38,mainAction,collision)) {
          if (enemyTriggers[5] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[5] = 1;
              enemyHandler.SpawnEnemy(33,63,31,4,-1);
              enemyHandler.SpawnEnemy(33,70,33,2,-1);
              enemyHandler.SpawnEnemy(33,63,39,4,-1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(21,64,39,0,1);
                enemyHandler.SpawnEnemy(21,70,35,6,1);
              }
            }
          }
        }
        if (PositionTrigger(53,58,44,51,mainAction,collision)) {
          if (enemyTriggers[6] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[6] = 1;
              enemyHandler.SpawnEnemy(18,53,51,0,1);
              enemyHandler.SpawnEnemy(19,60,44,4,1);
              enemyHandler.SpawnEnemy(20,60,53,6,1);
              enemyHandler.SpawnEnemy(21,50,46,2,1);
              enemyHandler.SpawnEnemy(11,50,58,1,1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(19,53,51,0,1);
                enemyHandler.SpawnEnemy(20,60,44,4,1);
                enemyHandler.SpawnEnemy(18,60,53,6,1);
              }
            }
          }
        }
        if (PositionTrigger(11,19,60,65,mainAction,collision)) {
          if (enemyTriggers[7] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[7] = 1;
              enemyHandler.SpawnEnemy(18,11,63,0,1);
              enemyHandler.SpawnEnemy(19,19,59,4,1);
              enemyHandler.SpawnEnemy(20,15,66,0,1);
              enemyHandler.SpawnEnemy(12,22,54,5,1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(12,8,70,1,1);
            }
          }
        }
        if (PositionTrigger(41,47,59,65,mainAction,collision)) {
          if (enemyTriggers[8] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[8] = 1;
              enemyHandler.SpawnEnemy(3,37,69,1,-1);
              enemyHandler.SpawnEnemy(3,37,55,3,-1);
              enemyHandler.SpawnEnemy(3,51,55,5,-1);
              enemyHandler.SpawnEnemy(3,50,69,7,-1);
              if (gameDifficulty == 1) {
                enemyHandler.SpawnEnemy(21,48,65,0,1);
                enemyHandler.SpawnEnemy(21,48,58,6,1);
              }
            }
          }
        }
        if (PositionTrigger(64,70,59,65,mainAction,collision)) {
          if (enemyTriggers[9] == 0) {
            if (enemyHandler.enemyTypeList.Count < 30) {
              enemyTriggers[9] = 1;
              enemyHandler.SpawnEnemy(33,70,58,4,-1);
              enemyHandler.SpawnEnemy(33,65,64,2,-1);
              if (gameDifficulty == 1)
                enemyHandler.SpawnEnemy(33,70,64,2,-1);
              enemyHandler.SpawnEnemy(11,60,53,3,1);
            }
          }
        }

        // This exit leads to screen 6, the boss room. It is the only tower exit that does not set
        // keepTriggers.
        if (PositionTrigger(39,45,5,8,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          screenTransitionMoveDirection = 0;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 6;
          currentLocation = 0;
        }
        // The remaining exits re-enter screen 5 itself with keepTriggers set, each with its own
        // currentLocation from 2 to 9 and a direction matching its side. Direction 0 is used at
        // the top, 6 at the left, 2 at the right and 4 at the bottom.
        if (PositionTrigger(28,35,5,8,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 0;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 8;
        }
        if (PositionTrigger(56,63,4,7,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 0;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 9;
        }
        if (PositionTrigger(7,10,20,25,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 6;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 6;
        }
        if (PositionTrigger(6,9,50,56,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 6;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 7;
        }
        if (PositionTrigger(71,74,17,24,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 2;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 4;
        }
        if (PositionTrigger(72,75,47,55,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 2;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 5;
        }
        if (PositionTrigger(25,35,67,70,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 4;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 2;
        }
        if (PositionTrigger(54,62,67,70,mainAction,collision)) {
          screenTransition = true;
          screenTransitionMove = true;
          keepTriggers = true;
          screenTransitionMoveDirection = 4;
          screenTransitionTime = screenTransitionTimeTotal;
          currentScreen = 5;
          currentLocation = 3;
        }
      }

      else if (currentScreen == 6) {

        //Boss B
        MovementArea(6,1,12,1,camera,collision);

        // On the first pass, zone 0 is set. When the camera reaches up 14, levelTriggers[0] is
        // latched, and an NPC is positioned if levelClear[1] is still 0.
        if (levelTriggers[0] == 0) {
          currentZone = 0;
          if (CameraTriggerUp(14,camera,collision) && levelTriggers[0] == 0) {
            levelTriggers[0] = 1;
            if (levelClear[1] == 0)
              npcHandler.NpcPosition(0, 18, 10);
          }
        }
        // Reaching camera up 7 starts a song transition and resets eventTimer. The boss fight
        // starts 200 calls later, when step 2 begins and song 9 plays.
        if (levelTriggers[1] == 0) {
          if (CameraTriggerUp(7,camera,collision)) {
            levelTriggers[1] = 1;
            eventTimer = 0;
            soundManager.SongTransition(200.0f, 0.0f, 0);
          }
        }
        if (levelTriggers[1] == 1) {
          eventTimer++;
          if (eventTimer >= 200) {
            bossBattle = true;
            bossHandler.InitializeBoss(eventHandler,mainAction);
            levelTriggers[1] = 2;
            eventTimer = 0;
            soundManager.PlaySong(9);
          }
        }
        if (levelTriggers[1] == 2) {
          // The first call on which both boss slots have health at or below 0 clears decaying
          // projectiles and all enemies. levelTriggers[5] stops this from running again.
          if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0) {
            projectiles.RemoveAllProjectileDecay();
            levelTriggers[5] = 1;
            enemyHandler.RemoveAllEnemy();
          }
          // Victory is declared only after both bossDecayTime values are also 0 and at least one
          // player is alive. Player 2 counts only when totalPlayer is 2.
          if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0  && (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0))) {
            // In a boss rush of type 0, bossDefeated is not set here, because that run continues
            // to screen 8 below instead of ending.
            if (!bossRush || bossRushType != 0)
              bossDefeated = true;
            bossBattle = false;
            mainAction.lockPause = true;
            levelTriggers[1] = 3;
            // TreasureGet(19) runs only on the first clear of currentLevel, because levelClear is
            // set right after the test.
            if (levelClear[currentLevel] == 0)
              TreasureGet(19,eventHandler,mainAction,textBox);
            levelClear[currentLevel] = 1;
            

            // In a boss rush of type 0, the music is left as it is and the stopwatch keeps running
            // into the next fight. A normal game fades to song 7. Other boss rush types fade to
            // song 10 and stop the timer.
            if (!bossRush)
              soundManager.SongTransition(200.0f,50.0f,7);
            else if (bossRush && bossRushType != 0) {
              soundManager.SongTransition(200.0f,50.0f,10);
              stopwatch.Stop();
            }
          }
        }
        // The level transition starts 240 calls after victory, in direction 4.
        if (levelTriggers[1] == 3) {
          eventTimer++;
          if (eventTimer == 240) {
            levelTransition = true;
            screenTransition = true;
            screenTransitionMoveDirection = 4;
            screenTransitionTime = screenTransitionTimeTotal;
            eventTimer = 0;
            // A normal game moves on to nextLevel 7 and resets the screen and location to 0 for
            // that level.
            if (!bossRush) {  
            nextLevel = 7;
            currentScreen = 0;
            currentLocation = 0;
            }
            else if (bossRush && bossRushType == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2))) {
              // A type-0 boss rush with a surviving player continues to nextLevel 2 on screen 8 at
              // location 1, and turns on largeTileHitBox. If no player is alive by then, it falls
              // through to the finishing branch below.
              nextLevel = 2;
              currentScreen = 8;
              currentLocation = 1;
              collision.largeTileHitBox = true;
            }
            else if (bossRush) {
              // Finishing a boss rush stores the elapsed time and clears newBestTime. newBestTime
              // is then set only when this run beats the stored record.
              quitCurrentGame = true;
              saveLoad.currentLoadTime = stopwatch.Elapsed;
              saveLoad.newBestTime = 0;              
              // The record slot is (totalPlayer - 1) * 8 + currentLevel + 2. For example, two
              // players at currentLevel 1 give 8 + 1 + 2 = 11. A stored time of 0 ms counts as no
              // record, so any finish replaces it.
              if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2].TotalMilliseconds || saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2].TotalMilliseconds == 0) {
                saveLoad.newBestTime = ((mainAction.totalPlayer - 1) * 8) + currentLevel + 2;
                saveLoad.bestTimes[((mainAction.totalPlayer - 1) * 8) + currentLevel + 2] = saveLoad.currentLoadTime;
              }
            }
          }
        }
      }

      else if (currentScreen == 7) { //Survival Screen

        // Survival arena with fixed bounds. The stopwatch decides when the round ends, while
        // eventTimer drives the spawn schedule.
        MovementArea(3,33,27,5,camera,collision);

        // After four minutes by the stopwatch, with a player alive, the round is won.
        // levelTriggers[1] is set to stop the spawn schedule, enemies and decaying projectiles are
        // cleared, and eventTimer is reset so it can time the 240-call exit delay.
        if (stopwatch.Elapsed.TotalMinutes >= 4 && levelTriggers[0] == 0 && (mainAction.cerberusHealth[0] > 0 || (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2))) {
          levelTriggers[0] = 1;
          soundManager.SongTransition(200.0f,50.0f,10);
          eventTimer = 0;
          levelTriggers[1] = 1;
          enemyHandler.RemoveAllEnemy();
          bossDefeated = true;
          projectiles.RemoveAllProjectileDecay();
        }
        // eventTimer counts up for the ending as soon as the round is won. At 240 calls the game
        // quits through a level transition and the stopwatch is stopped.
        if (levelTriggers[0] == 1) {
          eventTimer++;
          if (eventTimer >= 240) {
            levelTransition = true;
            screenTransition = true;
            screenTransitionMoveDirection = 4;
            screenTransitionTime = screenTransitionTimeTotal;
            eventTimer = 0;
            quitCurrentGame = true;
            stopwatch.Stop();

            // The survival slot is (totalPlayer - 1) * 6 + currentLevel - 1, and newBestTime gets
            // that base plus 17 instead of minus 1. For example, one player at currentLevel 1
            // gives slot 0 and newBestTime 18.
            saveLoad.survivalMapComplete[((mainAction.totalPlayer - 1) * 6) + currentLevel - 1] = true;
            saveLoad.newBestTime = ((mainAction.totalPlayer - 1) * 6) + currentLevel + 17;
          }
        }
        // Spawn schedule keyed to exact eventTimer values. Waves come at 300, 900 and 1800, then
        // every 900 calls up to 11700, then at 12300, 12900 and 13500. At a steady 60 calls a
        // second, the last wave lands at 225 seconds, before the four-minute check ends the round.
        if (levelTriggers[1] == 0) {
          eventTimer++;
          if (eventTimer == 300) {
            // Before each wave, if the enemy list is larger than maxEnemyCount, off-screen enemies
            // are removed. The wave is spawned either way.
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
            enemyHandler.SpawnEnemy(22,10,14,4,1);
            enemyHandler.SpawnEnemy(22,31,14,4,1);
            enemyHandler.SpawnEnemy(22,19,4,4,1);
          }
          if (eventTimer == 900) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
            enemyHandler.SpawnEnemy(12,8,26,1,1);
            enemyHandler.SpawnEnemy(12,35,1,5,1);
          }           
          // Later waves mix in more enemy types and grow to as many as fourteen spawns. Each wave
          // fires exactly once, because eventTimer passes each value only once.
          if (eventTimer == 1800) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(21,11,17,4,1);
            enemyHandler.SpawnEnemy(22,30,17,4,1);
            enemyHandler.SpawnEnemy(21,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
            enemyHandler.SpawnEnemy(25,8,12,2,1);
            enemyHandler.SpawnEnemy(25,30,9,6,1);
            enemyHandler.SpawnEnemy(26,16,23,2,1);
            enemyHandler.SpawnEnemy(26,26,23,6,1);
          }
          if (eventTimer == 2700) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(4,4,1,3,1);
            enemyHandler.SpawnEnemy(4,35,1,5,1);
            enemyHandler.SpawnEnemy(4,7,26,1,1);
            enemyHandler.SpawnEnemy(4,33,26,7,1);
          }
          if (eventTimer == 3600) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(12,3,1,3,1);
            enemyHandler.SpawnEnemy(12,32,26,7,1);
            enemyHandler.SpawnEnemy(33,15,10,4,-1);
            enemyHandler.SpawnEnemy(34,17,11,4,-1);
            enemyHandler.SpawnEnemy(33,15,12,4,-1);
            enemyHandler.SpawnEnemy(34,23,10,4,-1);
            enemyHandler.SpawnEnemy(33,25,11,4,-1);
            enemyHandler.SpawnEnemy(34,23,12,4,-1);
          }
          if (eventTimer == 4500) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
            enemyHandler.SpawnEnemy(26,10,14,2,1);
            enemyHandler.SpawnEnemy(25,31,14,6,1);
            enemyHandler.SpawnEnemy(26,18,3,2,1);
          }
          if (eventTimer == 5400) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(21,11,17,4,1);
            enemyHandler.SpawnEnemy(22,30,17,4,1);
            enemyHandler.SpawnEnemy(21,16,23,4,1);
            enemyHandler.SpawnEnemy(22,27,23,4,1);
            enemyHandler.SpawnEnemy(21,8,8,4,1);
            enemyHandler.SpawnEnemy(22,30,8,4,1);
            enemyHandler.SpawnEnemy(4,16,27,1,1);
            enemyHandler.SpawnEnemy(4,26,27,7,1);
            enemyHandler.SpawnEnemy(4,3,2,3,1);
            enemyHandler.SpawnEnemy(4,35,2,5,1);
          }
          if (eventTimer == 6300) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
            enemyHandler.SpawnEnemy(12,3,13,1,1);
            enemyHandler.SpawnEnemy(12,35,14,5,1);
          }           
          if (eventTimer == 7200) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(33,11,5,4,-1);
            enemyHandler.SpawnEnemy(34,17,5,4,-1);
            enemyHandler.SpawnEnemy(33,24,5,4,-1);
            enemyHandler.SpawnEnemy(34,12,17,4,-1);
            enemyHandler.SpawnEnemy(34,29,17,4,-1);
            enemyHandler.SpawnEnemy(33,15,10,4,-1);
            enemyHandler.SpawnEnemy(34,17,11,4,-1);
            enemyHandler.SpawnEnemy(33,15,12,4,-1);
            enemyHandler.SpawnEnemy(34,23,10,4,-1);
            enemyHandler.SpawnEnemy(33,25,11,4,-1);
            enemyHandler.SpawnEnemy(34,23,12,4,-1);
            enemyHandler.SpawnEnemy(4,16,27,1,1);
            enemyHandler.SpawnEnemy(4,26,27,7,1);
            enemyHandler.SpawnEnemy(4,3,2,3,1);
            enemyHandler.SpawnEnemy(4,35,2,5,1);
          }
          if (eventTimer == 8100) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(26,11,17,2,1);
            enemyHandler.SpawnEnemy(26,30,17,6,1);
            enemyHandler.SpawnEnemy(25,16,23,2,1);
            enemyHandler.SpawnEnemy(25,27,23,6,1);
            enemyHandler.SpawnEnemy(25,15,3,2,1);
            enemyHandler.SpawnEnemy(25,21,3,2,1);
            enemyHandler.SpawnEnemy(12,3,13,3,1);
            enemyHandler.SpawnEnemy(12,35,14,7,1);
          }           
          if (eventTimer == 9000) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(21,30,8,4,1);
            enemyHandler.SpawnEnemy(22,8,8,4,1);
            enemyHandler.SpawnEnemy(21,16,4,4,1);
            enemyHandler.SpawnEnemy(22,23,4,4,1);
            enemyHandler.SpawnEnemy(21,11,17,4,1);
            enemyHandler.SpawnEnemy(22,30,17,4,1);
            enemyHandler.SpawnEnemy(21,26,23,4,1);
            enemyHandler.SpawnEnemy(22,16,23,4,1);
            enemyHandler.SpawnEnemy(12,3,13,3,1);
            enemyHandler.SpawnEnemy(12,35,14,7,1);
          }
          if (eventTimer == 9900) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(4,3,1,3,1);
            enemyHandler.SpawnEnemy(4,34,1,5,1);
            enemyHandler.SpawnEnemy(4,8,25,1,1);
            enemyHandler.SpawnEnemy(4,32,25,7,1);
            enemyHandler.SpawnEnemy(18,11,17,4,1);
            enemyHandler.SpawnEnemy(19,30,17,4,1);
            enemyHandler.SpawnEnemy(20,16,23,4,1);
            enemyHandler.SpawnEnemy(18,27,23,4,1);
            enemyHandler.SpawnEnemy(19,8,8,4,1);
            enemyHandler.SpawnEnemy(20,30,8,4,1);
          }
          if (eventTimer == 10800) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(22,11,17,4,1);
            enemyHandler.SpawnEnemy(22,30,17,4,1);
            enemyHandler.SpawnEnemy(22,16,23,4,1);
            enemyHandler.SpawnEnemy(22,27,23,4,1);
            enemyHandler.SpawnEnemy(22,8,8,4,1);
            enemyHandler.SpawnEnemy(22,30,8,4,1);
            enemyHandler.SpawnEnemy(4,8,25,1,1);
            enemyHandler.SpawnEnemy(4,32,25,7,1);
            enemyHandler.SpawnEnemy(4,3,1,3,1);
            enemyHandler.SpawnEnemy(4,34,1,5,1);
          }
          if (eventTimer == 11700) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(26,11,17,2,1);
            enemyHandler.SpawnEnemy(26,30,17,6,1);
            enemyHandler.SpawnEnemy(26,16,23,2,1);
            enemyHandler.SpawnEnemy(26,27,23,6,1);
            enemyHandler.SpawnEnemy(26,15,3,2,1);
            enemyHandler.SpawnEnemy(26,21,3,2,1);
            enemyHandler.SpawnEnemy(12,3,13,3,1);
            enemyHandler.SpawnEnemy(12,35,14,7,1);
          }           
          // This wave uses only type 34, with the last argument -1 for every spawn. The positions
          // repeat the 7200 wave's layout.
          if (eventTimer == 12300) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(34,11,5,4,-1);
            enemyHandler.SpawnEnemy(34,17,5,4,-1);
            enemyHandler.SpawnEnemy(34,24,5,4,-1);
            enemyHandler.SpawnEnemy(34,12,17,4,-1);
            enemyHandler.SpawnEnemy(34,29,17,4,-1);
            enemyHandler.SpawnEnemy(34,15,10,4,-1);
            enemyHandler.SpawnEnemy(34,17,11,4,-1);
            enemyHandler.SpawnEnemy(34,15,12,4,-1);
            enemyHandler.SpawnEnemy(34,23,10,4,-1);
            enemyHandler.SpawnEnemy(34,25,11,4,-1);
            enemyHandler.SpawnEnemy(34,23,12,4,-1);
          }
          if (eventTimer == 12900) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(12,3,13,1,1);
            enemyHandler.SpawnEnemy(12,35,14,5,1);
            enemyHandler.SpawnEnemy(26,11,17,2,1);
            enemyHandler.SpawnEnemy(26,30,17,6,1);
            enemyHandler.SpawnEnemy(26,16,23,2,1);
            enemyHandler.SpawnEnemy(26,27,23,6,1);
            enemyHandler.SpawnEnemy(26,15,3,2,1);
            enemyHandler.SpawnEnemy(26,21,3,2,1);
            enemyHandler.SpawnEnemy(22,11,17,4,1);
            enemyHandler.SpawnEnemy(22,30,17,4,1);
            enemyHandler.SpawnEnemy(22,16,23,4,1);
            enemyHandler.SpawnEnemy(22,27,23,4,1);
            enemyHandler.SpawnEnemy(22,8,8,4,1);
            enemyHandler.SpawnEnemy(22,30,8,4,1);
          }
          // The final scheduled wave adds two spawns. After it, eventTimer keeps counting without
          // further spawns until the stopwatch ends the round.
          if (eventTimer == 13500) {
            if (enemyHandler.enemyTypeList.Count > enemyHandler.maxEnemyCount)
              enemyHandler.RemoveOffScreenEnemy(camera);
            enemyHandler.SpawnEnemy(12,3,13,3,1);
            enemyHandler.SpawnEnemy(12,35,14,7,1);
          }
        }
      }
    }
  }
}
