/*
 * Runs one step of this level's scripted events. It picks its work by currentScreen (0 to 4), then
 * by the phase values kept in levelTriggers, and uses eventTimer as a shared call counter that
 * most phases zero when they hand over. Screen 0 is a hub with NPC talks, a save menu, and a party
 * scene that ends in a raft ride. Screens 1 to 3 steer the raft along fixed legs, moving raft
 * position and screen scroll together and spawning enemy groups at camera thresholds. Screens 2
 * and 3 also hold two switch-started boss fights that open a gate, and screen 4 holds the final
 * fight. A screen change only sets currentScreen and transition flags, so the next block picks it
 * up with the trigger arrays as they then stand.
 */
namespace Chasing_Styx
{
    using System;
    using System.Diagnostics;

    partial class EventHandler
    {
        /// <summary>
        /// Every duration in this method is a count of calls to it, not seconds; for example,
        /// gameStart stays set for 260 calls. The flags and arrays it reads and writes
        /// (currentScreen, levelTriggers, enemyTriggers, eventTimer, the screenScroll values) are
        /// fields of this partial class, so their values carry from one call to the next. Enemies,
        /// bosses, NPCs and dialogue are all reached through the handler objects passed in.
        /// </summary>
        public void UpdateStyx(MainAction mainAction, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, Collision collision, 
            BaseLayer baseLayer, ObjectsLayer objectsLayer, Background background, TextBox textBox, InputManager inputManager, Projectiles projectiles,
            NpcHandler npcHandler, BossHandler bossHandler, UserInterface userInterface, InGameMenu inGameMenu, SaveLoad saveLoad, SoundManager soundManager, 
            Stopwatch stopwatch)
        {
            // The screen 0 and screen 1 tests are two plain ifs, not an if/else chain. So when a
            // branch here sets currentScreen to 1, the screen 1 block runs later in this same
            // call, reading levelTriggers exactly as this block left them. Screens 2 to 4 sit in
            // an else-if chain after screen 1, so a change to one of them waits for the next call.
            if (currentScreen == 0)
            {
                // gameStart counts 260 calls, then clears itself and zeroes eventTimer. Both
                // transition branches below also clear it, together with eventTimer, when they
                // start.
                if (gameStart == true)
                {
                    eventTimer++;
                    if (eventTimer == 260)
                    {
                        gameStart = false;
                        eventTimer = 0;
                    }
                }

                // This is one-time setup for the screen. It moves levelTriggers[0] to 1 at once,
                // so the placement and level-up code below does not repeat on later calls.
                if (levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                    npcHandler.activeNpc = true;

                    // NPC a is placed only if level a + 1 is cleared, so levelClear is read at
                    // indices 1 to 6. NPCs 0, 2 and 3 go to (9, 17), and NPCs 1, 4 and 5 go to
                    // (31, 17). For example, with only levels 1 and 5 cleared, NPC 0 is placed at
                    // (9, 17), NPC 4 at (31, 17), and the other four are left alone.
                    for (int a = 0; a < 6; a++ )
                    {
                        if (levelClear[a+1] == 1)
                        {
                            if (a == 0 || a == 2 || a == 3)
                                npcHandler.NpcPosition(a, 9, 17);
                            else
                                npcHandler.NpcPosition(a, 31, 17);
                        }
                    }
                    // NPCs 6, 7 and 8 are placed on every entry. After NpcPosition, their npcPosX
                    // and npcPosY values are changed directly, so the offsets add onto whatever
                    // NpcPosition stored. For example, NPC 7 ends with 40 added to Y and 12 taken
                    // from X, and NPC 8 with 30 added to Y and 42 taken from X.
                    npcHandler.NpcPosition(6, 31, 13, 4);
                    npcHandler.npcPosY[6] -= 4;
                    npcHandler.NpcPosition(7, 12, 13);
                    npcHandler.npcPosY[7] += 40;
                    npcHandler.npcPosX[7] -= 12;
                    npcHandler.NpcPosition(8, 7, 13);
                    npcHandler.npcPosY[8] += 30;
                    npcHandler.npcPosX[8] -= 42;
                    // Puts the raft at its hub spot (2880, 1248). The departure code later moves
                    // it to (2592, 1440), resizes it to 864 by 480, and only then starts it
                    // moving.
                    collision.raftPosX = 2880;
                    collision.raftPosY = 1248;
                    MovementArea(0, 0, 0, 0, camera, collision);
                    recentTrade[0] = false;
                    recentTrade[1] = false;
                    // The level-up test reads only cerberusLevel[0] and the number of cleared
                    // levels among levelClear[1] to [6], but it raises both entries, each with its
                    // own 135-call levelUpTimer. It allows one step per pass. For example, a level
                    // of 1 with levels 2, 3 and 6 cleared (count 3) becomes 2. A level of 2 needs
                    // all six cleared to become 3. A level of 1 with six clears still moves only
                    // to 2 on this pass.
                    if (demonDog == true)
                    {
                        clearedLevelCount = 0;
                        for (int c = 1; c < 7; c++)
                        {
                            if (levelClear[c] == 1) clearedLevelCount++;
                        }
                        if (((mainAction.cerberusLevel[0] == 1 && clearedLevelCount >= 3) || (mainAction.cerberusLevel[0] == 2 && clearedLevelCount >= 6)))
                        {
                            mainAction.cerberusLevel[0]++;
                            mainAction.levelUp[0] = true;
                            mainAction.levelUpTimer[0] = 135;
                            mainAction.cerberusLevel[1]++;
                            mainAction.levelUp[1] = true;
                            mainAction.levelUpTimer[1] = 135;
                            Game1.treasureGet.Play();
                        }
                    }
                }

                // Everything below runs on every call once setup is done. Each block tests its own
                // trigger value, so several can act in the same call.
                if (levelTriggers[0] == 1)
                {
                    // checks char player 1 position and interacts with object or npc
                    if (textBox.textBoxState == TextBoxState.Off && eventInputDelay == 0 && 
                        ((inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]]) && 
                        PositionTrigger0(31, 31, 14, 14, mainAction, collision) && (mainAction.cerberusDirection[0] == 7 || mainAction.cerberusDirection[0] == 0 || mainAction.cerberusDirection[0] == 1)) || 
                        (inputManager.IsInputJustPressed(1, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[1]]) &&
                        PositionTrigger1(31, 31, 14, 14, mainAction, collision) && (mainAction.cerberusDirection[1] == 7 || mainAction.cerberusDirection[1] == 0 || mainAction.cerberusDirection[1] == 1))))
                    {
                        // A talk needs four things: the text box closed, eventInputDelay at 0, a
                        // fresh attack press, and the pressing player on tile (31, 14) facing 7, 0
                        // or 1. Those three values sit around 0, the direction the raft takes
                        // while it moves up. The player passed to NpcConversation is found by
                        // testing player 0's press again, so if both players press in the same
                        // call, player 0 is passed.
                        if (inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]])) NpcConversation(3, 0, eventHandler, textBox);
                        else NpcConversation(3, 1, eventHandler, textBox);
                    }

                    // nextLevel differing from currentLevel is read as a request to leave. The
                    // check waits until the text box is closed, then starts a level transition
                    // with the song change for nextLevel and puts screen, location and zone back
                    // to 0.
                    if (textBox.textBoxState == TextBoxState.Off && nextLevel != currentLevel)
                    {
                        screenTransition = true;
                        levelTransition = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 0;
                        currentLocation = 0;
                        currentZone = 0;
                        soundManager.SongTransition(24f, 0, nextLevel);
                        gameStart = false;
                        eventTimer = 0;
                    }

                    // levelTriggers[1] = 1 is acted on only once the text box is closed, and
                    // danceParty chooses between two exits. On the first pass, a same-level fade
                    // to location 1 with keepTriggers set moves the script to phase 2 and marks
                    // danceParty. On a later pass, with danceParty already true, it starts a level
                    // transition onto screen 1 with song 8.
                    if(levelTriggers[1] == 1 && textBox.textBoxState == TextBoxState.Off)
                    {
                        if (danceParty == false)
                        {
                            screenTransition = true;
                            keepTriggers = true;
                            currentLocation = 1;
                            screenTransitionTime = screenTransitionTimeTotal;
                            screenTransitionMoveDirection = 0;
                            // levelTriggers[1] becomes 2 before the phase 2 test below, which is a
                            // separate if. That block therefore runs in this same call and counts
                            // eventTimer from the 0 set here up to 1.
                            levelTriggers[1] = 2;
                            danceParty = true;
                            soundManager.SongTransition(24f, 0, 0);
                            gameStart = false;
                            eventTimer = 0;
                        }

                        else
                        {
                            screenTransition = true;
                            levelTransition = true;
                            screenTransitionMoveDirection = 0;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 1;
                            currentLocation = 0;
                            currentZone = 0;
                            soundManager.SongTransition(24f, 0, 8);
                            gameStart = false;
                            eventTimer = 0;
                        }
                    }

                    // In party phase 2 the screen is locked and cutscene is set on every call.
                    // After 20 calls, conversation 3 opens with charonConversation set to 2, for
                    // the player that textBox.playerInitiateText names rather than one found from
                    // a key press. Phase 3 then waits for the text box to close.
                    if (levelTriggers[1] == 2)
                    {
                        eventTimer++;
                        LockScreen();
                        cutscene = true;

                        if (eventTimer >= 20)
                        {
                            charonConversation = 2;
                            NpcConversation(3, textBox.playerInitiateText, eventHandler, textBox);
                            levelTriggers[1] = 3;
                        }
                    }

                    if (levelTriggers[1] == 3)
                    {
                        // eventTimer is zeroed only when the dialogue closes, so phase 4's
                        // 120-call pause counts from that moment and not from when the dialogue
                        // opened.
                        if (textBox.textBoxState == TextBoxState.Off)
                        {
                            eventTimer = 0;
                            levelTriggers[1] = 4;
                        }
                    }

                    if (levelTriggers[1] == 4)
                    {
                        eventTimer++;
                        if (eventTimer >= 120)
                        {
                            eventTimer = 0;
                            levelTriggers[1] = 5;
                        }
                    }

                    // Phase 5 is a short choreography counted from 1. At call 25 the two players
                    // turn to 2 and 6. At call 60 both face 4. At call 78 NPCs 0 to 5 face 4 with
                    // action 2, both players get strikeAPose 1, song 8 starts, and the dance loop
                    // in phase 6 begins.
                    if (levelTriggers[1] == 5)
                    {
                        eventTimer++;

                        if (eventTimer == 25)
                        {
                            mainAction.cerberusDirection[0] = 2;
                            mainAction.cerberusDirection[1] = 6;
                        }

                        if (eventTimer == 60)
                        {
                            mainAction.cerberusDirection[0] = 4;
                            mainAction.cerberusDirection[1] = 4;
                        }

                        if (eventTimer >= 78)
                        {
                            npcHandler.npcDirection[0] = 4;
                            npcHandler.npcDirection[1] = 4;
                            npcHandler.npcDirection[2] = 4;
                            npcHandler.npcDirection[3] = 4;
                            npcHandler.npcDirection[4] = 4;
                            npcHandler.npcDirection[5] = 4;

                            npcHandler.npcAction[0] = 2;
                            npcHandler.npcAction[1] = 2;
                            npcHandler.npcAction[2] = 2;
                            npcHandler.npcAction[3] = 2;
                            npcHandler.npcAction[4] = 2;
                            npcHandler.npcAction[5] = 2;

                            eventTimer = 0;
                            levelTriggers[1] = 6;
                            mainAction.strikeAPose[0] = 1;
                            mainAction.strikeAPose[1] = 1;
                            soundManager.PlaySong(8);
                        }
                    }

                    // Phases 6 to 9 form a loop of four steps of 100 calls each. On every call
                    // eventTimer is copied into npcActionCounter for NPCs 0 to 5. NPC 6 gets
                    // action 3 while the counter is 1 to 24 and action 4 from 25 to 50, so its
                    // action flips once in each 50-call half.
                    if (levelTriggers[1] == 6)
                    {
                        eventTimer++;
                        for(int b = 0; b < 6; b++)
                            npcHandler.npcActionCounter[b] = eventTimer;

                        if (eventTimer < 25) npcHandler.npcAction[6] = 3;
                        else npcHandler.npcAction[6] = 4;

                        // levelTriggers[9] splits each 100-call step into two halves. The first
                        // time the counter reaches 50 with the flag clear, the counter restarts
                        // from 0 and the flag is set, and nothing turns.
                        if (eventTimer >= 50 && levelTriggers[9] == 0)
                        {
                            eventTimer = 0;
                            levelTriggers[9] = 1;
                        }

                        // This test can pass only in the second half. On the first pass through
                        // 50, the branch above has just zeroed eventTimer in the same call, so
                        // this test fails until the counter climbs to 50 again. Then all seven
                        // NPCs turn, the flag is cleared and the next phase begins.
                        if (eventTimer >= 50)
                        {
                            npcHandler.npcDirection[0] = 2;
                            npcHandler.npcDirection[1] = 2;
                            npcHandler.npcDirection[2] = 2;
                            npcHandler.npcDirection[3] = 2;
                            npcHandler.npcDirection[4] = 2;
                            npcHandler.npcDirection[5] = 2;
                            npcHandler.npcDirection[6] = 2;

                            eventTimer = 0;
                            levelTriggers[1] = 7;
                            levelTriggers[9] = 0;
                        }
                    }

                    if (levelTriggers[1] == 7)
                    {
                        eventTimer++;
                        for (int b = 0; b < 6; b++)
                            npcHandler.npcActionCounter[b] = eventTimer;

                        if (eventTimer < 25) npcHandler.npcAction[6] = 3;
                        else npcHandler.npcAction[6] = 4;

                        if (eventTimer >= 50 && levelTriggers[9] == 0)
                        {
                            eventTimer = 0;
                            levelTriggers[9] = 1;
                        }

                        if (eventTimer >= 50)
                        {
                            // Phase 7 ends with everyone facing 0. The four steps turn the group
                            // to 2, 0, 6 and then 4 in that order.
                            npcHandler.npcDirection[0] = 0;
                            npcHandler.npcDirection[1] = 0;
                            npcHandler.npcDirection[2] = 0;
                            npcHandler.npcDirection[3] = 0;
                            npcHandler.npcDirection[4] = 0;
                            npcHandler.npcDirection[5] = 0;
                            npcHandler.npcDirection[6] = 0;

                            eventTimer = 0;
                            levelTriggers[1] = 8;
                            levelTriggers[9] = 0;
                        }
                    }

                    if (levelTriggers[1] == 8)
                    {
                        eventTimer++;
                        for (int b = 0; b < 6; b++)
                            npcHandler.npcActionCounter[b] = eventTimer;

                        if (eventTimer < 25) npcHandler.npcAction[6] = 3;
                        else npcHandler.npcAction[6] = 4;

                        if (eventTimer >= 50 && levelTriggers[9] == 0)
                        {
                            eventTimer = 0;
                            levelTriggers[9] = 1;
                        }

                        if (eventTimer >= 50)
                        {
                            npcHandler.npcDirection[0] = 6;
                            npcHandler.npcDirection[1] = 6;
                            npcHandler.npcDirection[2] = 6;
                            npcHandler.npcDirection[3] = 6;
                            npcHandler.npcDirection[4] = 6;
                            npcHandler.npcDirection[5] = 6;
                            npcHandler.npcDirection[6] = 6;

                            eventTimer = 0;
                            levelTriggers[1] = 9;
                            levelTriggers[9] = 0;
                        }
                    }

                    // Phase 9 turns everyone back to 4, where phase 5 left the NPCs, and jumps
                    // back to phase 6, so the dance repeats for as long as this screen runs. Its
                    // first completion also starts the raft sequence by moving levelTriggers[8]
                    // from 0 to 1.
                    if (levelTriggers[1] == 9)
                    {
                        eventTimer++;
                        for (int b = 0; b < 6; b++)
                            npcHandler.npcActionCounter[b] = eventTimer;

                        if (eventTimer < 25) npcHandler.npcAction[6] = 3;
                        else npcHandler.npcAction[6] = 4;

                        if (eventTimer >= 50 && levelTriggers[9] == 0)
                        {
                            eventTimer = 0;
                            levelTriggers[9] = 1;
                        }

                        if (eventTimer >= 50)
                        {
                            npcHandler.npcDirection[0] = 4;
                            npcHandler.npcDirection[1] = 4;
                            npcHandler.npcDirection[2] = 4;
                            npcHandler.npcDirection[3] = 4;
                            npcHandler.npcDirection[4] = 4;
                            npcHandler.npcDirection[5] = 4;
                            npcHandler.npcDirection[6] = 4;

                            eventTimer = 0;
                            levelTriggers[1] = 6;
                            levelTriggers[9] = 0;

                            if (levelTriggers[8] == 0) levelTriggers[8] = 1;
                        }
                    }


                    // levelTriggers[8] becomes 1 in the same call that phase 9 zeroes eventTimer,
                    // so this block waits while the next dance step counts up to 49. At 49 it
                    // moves to 2. Because the following test is a separate if, that block sees 2
                    // in the same call and still finds eventTimer at 49, so the raft is placed,
                    // sized and launched at once.
                    if(levelTriggers[8] == 1)
                    {
                        bigRaft = true;
                        if (eventTimer >= 49)
                        {
                            levelTriggers[8] = 2;
                        }
                    }

                    if (levelTriggers[8] == 2)
                    {
                        collision.raftPosX = 2592;
                        collision.raftPosY = 1440;
                        collision.raftSizeX = 864;
                        collision.raftSizeY = 480;

                        if (eventTimer >= 49)
                        {
                            levelTriggers[8] = 3;
                            // raftSpeed 2 is the per-call step used below for raftPosY, for the
                            // six NPCs riding the raft, and for screenScrollUp, which keeps the
                            // camera moving with them. Both players get strikeAPose 6 at launch.
                            collision.raftSpeed = 2;
                            collision.raftDirection = 0;
                            collision.raftMovement = true;
                            mainAction.strikeAPose[0] = 6;
                            mainAction.strikeAPose[1] = 6;
                            collision.currentMapCollision[12, 30] = 0;
                            collision.currentMapCollision[12, 32] = 0;
                        }
                    }

                    else if (levelTriggers[8] == 3)
                    {
                        // The camera scroll, the raft and NPCs 0 to 5 all move up by raftSpeed on
                        // each call, so they stay lined up. NPCs 6 to 8 stay where they are.
                        // Starting from raftPosY 1440 at speed 2, reaching 480 takes (1440 − 480)
                        // / 2 = 480 calls. The dance phases keep running during the ride because
                        // they use levelTriggers[1], not [8].
                        screenScrollUp = collision.raftSpeed;
                        LockScreen();
                        collision.raftPosY -= collision.raftSpeed;
                        npcHandler.npcPosY[0] -= collision.raftSpeed;
                        npcHandler.npcPosY[1] -= collision.raftSpeed;
                        npcHandler.npcPosY[2] -= collision.raftSpeed;
                        npcHandler.npcPosY[3] -= collision.raftSpeed;
                        npcHandler.npcPosY[4] -= collision.raftSpeed;
                        npcHandler.npcPosY[5] -= collision.raftSpeed;

                        // This uses <= rather than ==, so the hand-off to screen 1 still happens
                        // if a step jumps past 480. NPCs 0 to 5 get action 1 again, which ends the
                        // action 2 set when the dance started.
                        if (collision.raftPosY <= 480)
                        {
                            screenTransition = true;
                            screenTransitionMoveDirection = 0;
                            screenTransitionTime = screenTransitionTimeTotal;
                            currentScreen = 1;
                            currentLocation = 0;
                            currentZone = 0;
                            cutscene = false;
                            collision.raftMovement = false;
                            npcHandler.npcAction[0] = 1;
                            npcHandler.npcAction[1] = 1;
                            npcHandler.npcAction[2] = 1;
                            npcHandler.npcAction[3] = 1;
                            npcHandler.npcAction[4] = 1;
                            npcHandler.npcAction[5] = 1;
                        }
                    }

                    //////////////////////////////////////////////////////////////////////NPC

                    // checks char player 1 position and interacts with object or npc
                    if (textBox.textBoxState == TextBoxState.Off && eventInputDelay == 0 &&
                        ((inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]]) &&
                        PositionTrigger0(7, 7, 15, 15, mainAction, collision) && (mainAction.cerberusDirection[0] == 7 || mainAction.cerberusDirection[0] == 0 || mainAction.cerberusDirection[0] == 1)) ||
                        (inputManager.IsInputJustPressed(1, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[1]]) &&
                        PositionTrigger1(7, 7, 15, 15, mainAction, collision) && (mainAction.cerberusDirection[1] == 7 || mainAction.cerberusDirection[1] == 0 || mainAction.cerberusDirection[1] == 1))))
                    {
                        // This talk works like the one at (31, 14): tile (7, 15) opens
                        // conversation 1, and player 0 is passed when both players pressed.
                        if (inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]])) NpcConversation(1, 0, eventHandler, textBox);
                        else NpcConversation(1, 1, eventHandler, textBox);
                    }

                    // checks char player 1 position and interacts with object or npc
                    if (textBox.textBoxState == TextBoxState.Off && eventInputDelay == 0 &&
                        ((inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]]) &&
                        PositionTrigger0(12, 12, 15, 15, mainAction, collision) && (mainAction.cerberusDirection[0] == 7 || mainAction.cerberusDirection[0] == 0 || mainAction.cerberusDirection[0] == 1)) ||
                        (inputManager.IsInputJustPressed(1, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[1]]) &&
                        PositionTrigger1(12, 12, 15, 15, mainAction, collision) && (mainAction.cerberusDirection[1] == 7 || mainAction.cerberusDirection[1] == 0 || mainAction.cerberusDirection[1] == 1))))
                    {
                        // Same pattern again: tile (12, 15) opens conversation 2.
                        if (inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]])) NpcConversation(2, 0, eventHandler, textBox);
                        else NpcConversation(2, 1, eventHandler, textBox);
                    }

                    

                    // Unlike the talk checks above, this test does not look at the text box or
                    // eventInputDelay. A press by a player standing on (20, 16) and facing 7, 0 or
                    // 1 sets Game1.gameState to 2 and the in-game menu to state 14 with the first
                    // entry selected, and records which player pressed.
                    if ((inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]]) && PositionTrigger0(20, 20, 16, 16, mainAction, collision)
                        && (mainAction.cerberusDirection[0] == 7 || mainAction.cerberusDirection[0] == 0 || mainAction.cerberusDirection[0] == 1))||
                        (inputManager.IsInputJustPressed(1, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[1]]) && PositionTrigger1(20, 20, 16, 16, mainAction, collision)
                        && (mainAction.cerberusDirection[1] == 7 || mainAction.cerberusDirection[1] == 0 || mainAction.cerberusDirection[1] == 1)))
                    {
                        Game1.gameState = 2;
                        if (inputManager.IsInputJustPressed(0, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[0]])) textBox.playerInitiateText = 0;
                        else textBox.playerInitiateText = 1;

                        inGameMenu.gameMenuState = 14;
                        inGameMenu.saveFrontEndSelection = 0;

                        // Hours under 10 are printed with one digit and larger values with two, so
                        // 1 h 5 min 9 s reads 1:05:09 and 12 h 3 min 0 s reads 12:03:00.
                        // TimeSpan.Hours is the hour part only (0 to 23), so whole days are not in
                        // the string. The same rule is used for all three save slots.
                        if (saveLoad.save1Time.Hours < 10) saveLoad.save1Clock = string.Format("{0:0}:{1:00}:{2:00}", saveLoad.save1Time.Hours, saveLoad.save1Time.Minutes, saveLoad.save1Time.Seconds);
                        else saveLoad.save1Clock = string.Format("{0:00}:{1:00}:{2:00}", saveLoad.save1Time.Hours, saveLoad.save1Time.Minutes, saveLoad.save1Time.Seconds);

                        if (saveLoad.save2Time.Hours < 10) saveLoad.save2Clock = string.Format("{0:0}:{1:00}:{2:00}", saveLoad.save2Time.Hours, saveLoad.save2Time.Minutes, saveLoad.save2Time.Seconds);
                        else saveLoad.save2Clock = string.Format("{0:00}:{1:00}:{2:00}", saveLoad.save2Time.Hours, saveLoad.save2Time.Minutes, saveLoad.save2Time.Seconds);

                        if (saveLoad.save3Time.Hours < 10) saveLoad.save3Clock = string.Format("{0:0}:{1:00}:{2:00}", saveLoad.save3Time.Hours, saveLoad.save3Time.Minutes, saveLoad.save3Time.Seconds);
                        else saveLoad.save3Clock = string.Format("{0:00}:{1:00}:{2:00}", saveLoad.save3Time.Hours, saveLoad.save3Time.Minutes, saveLoad.save3Time.Seconds);
                    }
                }
            }

            if (currentScreen == 1)
            {
                // This runs on the first call of screen 1 only if levelTriggers[0] is 0 at that
                // point. levelStart is then held true for the first 416 calls of phase 1, because
                // eventTimer counts up from the 0 set here.
                if (levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                    levelStart = true;
                    eventTimer = 0;
                }

                // Phase 1 carries the raft up. This leg changes raftPosY but sets no
                // screenScrollUp, which only the later legs assign, yet it still sets
                // screenScrollUp to 0 when it ends.
                if (levelTriggers[0] == 1)
                {
                    eventTimer++;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (eventTimer >= 416) levelStart = false;
                    
                    //first set of enemies
                    if (CameraTriggerUp(52, camera, collision) == true && enemyTriggers[0] == 0)
                    {
                        // Each enemy group spawns once. Its enemyTriggers entry is tested first
                        // and set to 1 before the spawns, so later calls past the same camera row
                        // 52 skip it.
                        enemyTriggers[0] = 1;
                        enemyHandler.SpawnEnemy(38, 21, 50, 4, 1);
                        enemyHandler.SpawnEnemy(38, 29, 50, 4, 1);
                    }

                    //second set of enemies
                    if (CameraTriggerUp(48, camera, collision) == true && enemyTriggers[1] == 0)
                    {
                        enemyTriggers[1] = 1;
                        // gameDifficulty is added to the first argument, so the enemy type changes
                        // with difficulty: 29 at difficulty 0 and 30 at difficulty 1. Calls
                        // without the offset, like the two type 38 spawns above, are the same at
                        // every difficulty.
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 20, 47, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 29, 47, 6, -1);
                    }

                    //third set of enemies
                    if (CameraTriggerUp(42, camera, collision) == true && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(6, 22, 40, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 24, 40, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 26, 40, 4, -1);
                        enemyHandler.SpawnEnemy(6, 28, 40, 4, -1);
                    }

                    // The legs end on an exact == match, so they stop only if the stepping lands
                    // on the value. Every stop value in this method is a multiple of 96, and so a
                    // multiple of 2, the raftSpeed set on screen 0. When the leg ends, enemies off
                    // screen are removed before the raft turns.
                    if (collision.raftPosY == 3648)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollUp = 0;
                        levelTriggers[0] = 2;
                        // raftDirection follows the motion. It is 0 while raftPosY falls, 6 while
                        // raftPosX falls, 2 while raftPosX rises, and 9 when the raft is held
                        // still on screens 2 and 3.
                        collision.raftDirection = 6;
                    }
                }

                else if (levelTriggers[0] == 2)
                {
                    screenScrollLeft = collision.raftSpeed;
                    collision.raftPosX -= collision.raftSpeed;
                    LockScreen();

                    //first set of enemies
                    if (CameraTriggerLeft(15, camera, collision) == true && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 12, 36, 2, 1);
                        enemyHandler.SpawnEnemy(9 + gameDifficulty, 12, 44, 2, 1);
                    }

                    //second set of enemies
                    if (CameraTriggerLeft(6, camera, collision) == true && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 6, 37, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 13, 37, 2, -1);
                    }

                    if (collision.raftPosX == 576)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollLeft = 0;
                        levelTriggers[0] = 3;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 3)
                {
                    screenScrollUp = collision.raftSpeed;
                    collision.raftPosY -= collision.raftSpeed;
                    LockScreen();

                    //first set of enemies
                    if (CameraTriggerUp(33, camera, collision) == true && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(38, 8, 32, 4, 1);
                        enemyHandler.SpawnEnemy(38, 12, 32, 4, 1);
                    }

                    if (collision.raftPosY == 2112)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollUp = 0;
                        levelTriggers[0] = 4;
                        collision.raftDirection = 2;
                        // These four enemies spawn at the turn itself, not at a camera threshold,
                        // so they are in place as the rightward leg begins.
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 8, 22, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 8, 26, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 16, 22, 4, -1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 16, 26, 4, -1);
                    }
                }

                else if (levelTriggers[0] == 4)
                {
                    screenScrollRight = collision.raftSpeed;
                    collision.raftPosX += collision.raftSpeed;
                    LockScreen();

                    //first set of enemies
                    if (CameraTriggerRight(20, camera, collision) == true && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;
                        // One enemy of this pair is created through SpawnEnemyHealth instead of
                        // SpawnEnemy. Otherwise the pair matches the other groups: same type
                        // offset and direction, stacked three rows apart.
                        enemyHandler.SpawnEnemyHealth(29 + gameDifficulty, 23, 22, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 23, 25, 2, -1);
                    }
                    if (collision.raftPosX == 2016)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollRight = 0;
                        levelTriggers[0] = 5;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 5)
                {
                    screenScrollUp = collision.raftSpeed;
                    collision.raftPosY -= collision.raftSpeed;
                    LockScreen();

                    //first set of enemies
                    if (CameraTriggerUp(18, camera, collision) == true && enemyTriggers[7] == 0)
                    {
                        enemyTriggers[7] = 1;
                        // The type 12 enemy at (20, 15) is spawned only when gameDifficulty is
                        // exactly 1. This group therefore has six enemies at that difficulty and
                        // five otherwise.
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(12, 20, 15, 3, 1);
                        enemyHandler.SpawnEnemy(12, 30, 25, 7, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 23, 12, 4, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 26, 15, 4, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 32, 14, 4, 1);
                        enemyHandler.SpawnEnemy(5 + gameDifficulty, 19, 16, 4, 1);
                    }

                    // The last leg ends with <= instead of ==, hands over to screen 2 and stops
                    // the raft. Because screen 2 is in the else-if chain, its code first runs on
                    // the next call.
                    if (collision.raftPosY <= 480)
                    {
                        screenTransition = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 2;
                        currentLocation = 0;
                        currentZone = 0;
                        collision.raftMovement = false;
                    }
                }
            }

            else if (currentScreen == 2)
            {
                if (levelTriggers[0] == 0)
                {
                    levelTriggers[0] = 1;
                }

                // Phase 1 moves the raft up until raftPosY is exactly 4224. Then raftDirection 9
                // holds it still and phase 2, the switch stage, begins.
                if (levelTriggers[0] == 1)
                {
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (collision.raftPosY == 4224)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 2;
                        collision.raftDirection = 9;
                    }
                }

                // Phase 2 runs only while no boss fight is under way. Each of levelTriggers[1] and
                // [2] is 0 before its fight, 2 or 3 during it, and 1 after, so the other switch
                // can be used only once the current fight has ended. The map arrays are indexed
                // [row, column], which is why PositionTrigger(7, 7, 45, 45) pairs with
                // currentMap[45, 7].
                if (levelTriggers[0] == 2 && levelTriggers[1] < 2 && levelTriggers[2] < 2)
                {
                    MovementArea(40, 63, 49, 4, camera, collision);

                    if (PositionTrigger(7, 7, 45, 45, mainAction, collision))
                    {
                        // The switch cell is set to tile 4 and the fight flag goes to 2. Standing
                        // on the switch again cannot restart the fight, because the test around
                        // this block fails once levelTriggers[1] is 2 or more.
                        baseLayer.currentMap[45, 7] = 4;
                        levelTriggers[1] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    if (PositionTrigger(61, 61, 45, 45, mainAction, collision))
                    {
                        baseLayer.currentMap[45, 61] = 4;
                        levelTriggers[2] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    // Leaving through the strip at columns 33 to 35 and rows 44 to 48 also needs
                    // levelTriggers[3] == 1. Only the both-fights gate block below sets that
                    // value.
                    if (PositionTrigger(33, 35, 44, 48, mainAction, collision) && levelTriggers[3] == 1)
                    {
                        levelTriggers[0] = 3;
                    }
                }

                // Fight setup runs for one call and moves to 3 at once. Presetting eventTimer to
                // 600 makes the next call count it to 601, so the first reinforcement check comes
                // straight away rather than after 600 calls.
                if (levelTriggers[1] == 2)
                {
                    bossHandler.currentBoss = 3;
                    bossHandler.InitializeBoss(eventHandler, mainAction);
                    levelTriggers[1] = 3;
                    eventTimer = 600;
                    enemyHandler.RemoveAllEnemy();
                }

                if (levelTriggers[1] == 3)
                {
                    eventTimer++;

                    if (eventTimer >= 600)
                    {
                        eventTimer = 0;

                        // At most one enemy is added per 600 calls, and only while enemyTypeList
                        // holds fewer than 2 entries. enemyTriggers[0] switches between two spawn
                        // spots, 0 then 1 and back. When the list is full, the timer still resets,
                        // so the next try is another 600 calls away.
                        if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 0)
                        {
                            enemyHandler.SpawnEnemy(11 + gameDifficulty, 15, 51, 7, 1);
                            enemyTriggers[0] = 1;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 1)
                        {
                            enemyHandler.SpawnEnemy(11 + gameDifficulty, 10, 38, 3, 1);
                            enemyTriggers[0] = 0;
                        }
                    }

                    MovementArea(40, 19, 49, 5, camera, collision);

                    // This fight ends when boss slot 0 is at or below zero health and its
                    // bossDecayTime has reached 0. The slot is then cleared, the flag goes to 1
                    // (fight done), and all enemies are removed.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossDecayTime[0] == 0)
                    {
                        bossHandler.currentBoss = 0;
                        levelTriggers[1] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                }


                // The second fight has the same shape: boss 1, a 400-call reinforcement interval
                // preset to 400, and three spawn spots that enemyTriggers[1] steps through as 0,
                // 1, 2 and back to 0.
                if (levelTriggers[2] == 2)
                {
                    bossHandler.currentBoss = 1;
                    bossHandler.InitializeBoss(eventHandler, mainAction);
                    levelTriggers[2] = 3;
                    eventTimer = 400;
                    enemyHandler.RemoveAllEnemy();
                }

                if (levelTriggers[2] == 3)
                {
                    eventTimer++;

                    if (eventTimer >= 400)
                    {
                        eventTimer = 0;

                        if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 0)
                        {
                            enemyHandler.SpawnEnemy(27 + gameDifficulty, 56, 38, 4, 1);
                            enemyTriggers[1] = 1;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 1)
                        {
                            enemyHandler.SpawnEnemy(27 + gameDifficulty, 65, 45, 4, 1);
                            enemyTriggers[1] = 2;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 2)
                        {
                            enemyHandler.SpawnEnemy(27 + gameDifficulty, 56, 50, 4, 1);
                            enemyTriggers[1] = 0;
                        }
                    }

                    MovementArea(40, 63, 49, 50, camera, collision);

                    // This end test needs both boss slots dead and decayed, unlike the first
                    // fight, which checks only slot 0.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[1] == 0)
                    {
                        bossHandler.currentBoss = 0;
                        levelTriggers[2] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                }

                // Once one fight is done, the objects on row 42, columns 30 to 38, are cleared,
                // row 43 gets alternating tiles 34 and 35, and levelTriggers[3] becomes 2. The
                // levelTriggers[1] == 1 case has no levelTriggers[3] guard, so after that fight
                // this block runs on every call.
                if (levelTriggers[1] == 1 || (levelTriggers[2] == 1 && levelTriggers[3] == 0))
                {
                    //Clear Gates
                    objectsLayer.currentObjects[42, 30] = 0;
                    objectsLayer.currentObjects[42, 31] = 0;
                    objectsLayer.currentObjects[42, 32] = 0;
                    objectsLayer.currentObjects[42, 33] = 0;
                    objectsLayer.currentObjects[42, 34] = 0;
                    objectsLayer.currentObjects[42, 35] = 0;
                    objectsLayer.currentObjects[42, 36] = 0;
                    objectsLayer.currentObjects[42, 37] = 0;
                    objectsLayer.currentObjects[42, 38] = 0;

                    baseLayer.currentMap[43, 30] = 34;
                    baseLayer.currentMap[43, 31] = 35;
                    baseLayer.currentMap[43, 32] = 34;
                    baseLayer.currentMap[43, 33] = 35;
                    baseLayer.currentMap[43, 34] = 34;
                    baseLayer.currentMap[43, 35] = 35;
                    baseLayer.currentMap[43, 36] = 34;
                    baseLayer.currentMap[43, 37] = 35;
                    baseLayer.currentMap[43, 38] = 34;

                    levelTriggers[3] = 2;
                }

                // With both fights done, this block runs right after the one above in the same
                // call and overrides it: row 43 gets tile 31 with collision 7. levelTriggers[3]
                // ends the call at 1, and that is the value the exit test in phase 2 reads at the
                // start of the next call, because that test comes earlier in the method. Both
                // blocks rewrite the gate on every later call.
                if (levelTriggers[1] == 1 && levelTriggers[2] == 1 && levelTriggers[3] == 2)
                {
                    //Clear Gates
                    objectsLayer.currentObjects[42, 30] = 0;
                    objectsLayer.currentObjects[42, 31] = 0;
                    objectsLayer.currentObjects[42, 32] = 0;
                    objectsLayer.currentObjects[42, 33] = 0;
                    objectsLayer.currentObjects[42, 34] = 0;
                    objectsLayer.currentObjects[42, 35] = 0;
                    objectsLayer.currentObjects[42, 36] = 0;
                    objectsLayer.currentObjects[42, 37] = 0;
                    objectsLayer.currentObjects[42, 38] = 0;
                    //Open Gates
                    baseLayer.currentMap[43, 30] = 31;
                    baseLayer.currentMap[43, 31] = 31;
                    baseLayer.currentMap[43, 32] = 31;
                    baseLayer.currentMap[43, 33] = 31;
                    baseLayer.currentMap[43, 34] = 31;
                    baseLayer.currentMap[43, 35] = 31;
                    baseLayer.currentMap[43, 36] = 31;
                    baseLayer.currentMap[43, 37] = 31;
                    baseLayer.currentMap[43, 38] = 31;
                    collision.currentMapCollision[43, 30] = 7;
                    collision.currentMapCollision[43, 31] = 7;
                    collision.currentMapCollision[43, 32] = 7;
                    collision.currentMapCollision[43, 33] = 7;
                    collision.currentMapCollision[43, 34] = 7;
                    collision.currentMapCollision[43, 35] = 7;
                    collision.currentMapCollision[43, 36] = 7;
                    collision.currentMapCollision[43, 37] = 7;
                    collision.currentMapCollision[43, 38] = 7;

                    levelTriggers[3] = 1;
                }

                // Phase 3 brings the camera into a target box. It requests a scroll of 3 per call
                // on each axis until distanceScrolledX is 2669 to 2672 and distanceScrolledY is
                // 4077 to 4080. Each range is four values wide against a step of 3, so a camera
                // that moves 3 per request cannot jump over it. For example, X 2678 takes two
                // steps to reach 2672, and then that axis stops.
                if (levelTriggers[0] == 3)
                {
                    LockScreen();
                    if(camera.distanceScrolledX > 2672) screenScrollLeft = 3;
                    else if (camera.distanceScrolledX < 2669) screenScrollRight = 3;
                    else { screenScrollRight = 0; screenScrollLeft = 0; }
                    if (camera.distanceScrolledY > 4080) screenScrollUp = 3;
                    else if (camera.distanceScrolledY < 4077) screenScrollDown = 3;
                    else { screenScrollUp = 0; screenScrollDown = 0; }
                    
                    if (camera.distanceScrolledX <= 2672 && camera.distanceScrolledX >= 2669 && camera.distanceScrolledY <= 4080 && camera.distanceScrolledY >= 4077)
                    {
                        // screenScrollUp is not zeroed here, but phase 4 overwrites it with
                        // raftSpeed on the next call, since that branch is an else-if.
                        screenScrollRight = 0; screenScrollLeft = 0; screenScrollDown = 0; collision.raftDirection = 0;
                        levelTriggers[0] = 4;
                    }
                }
                else if (levelTriggers[0] == 4)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    // enemyTriggers[0] and [1] serve as the reinforcement counters for the boss
                    // fights, so the raft groups on this screen use [2] to [10]. Entry [10]
                    // belongs to the first group of phase 7.
                    if (CameraTriggerUp(31, camera, collision) == true && enemyTriggers[2] == 0)
                    {
                        enemyTriggers[2] = 1;
                        enemyHandler.SpawnEnemy(34, 32, 29, 2, 0);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 41, 32, 6, 1);
                    }

                    if (collision.raftPosY == 2880)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollUp = 0;
                        levelTriggers[0] = 5;
                        collision.raftDirection = 2;
                    }
                }
                else if (levelTriggers[0] == 5)
                {
                    screenScrollRight = collision.raftSpeed;
                    collision.raftPosX += collision.raftSpeed;
                    LockScreen();

                    if (CameraTriggerRight(42, camera, collision) == true && enemyTriggers[3] == 0)
                    {
                        enemyTriggers[3] = 1;
                        enemyHandler.SpawnEnemy(33 + gameDifficulty, 44, 28, 2, 0);
                        enemyHandler.SpawnEnemy(33 + gameDifficulty, 45, 35, 2, 0);
                    }

                    if (CameraTriggerRight(52, camera, collision) == true && enemyTriggers[4] == 0)
                    {
                        enemyTriggers[4] = 1;
                        enemyHandler.SpawnEnemy(34, 53, 30, 6, 0);
                        enemyHandler.SpawnEnemy(8, 48, 27, 4, 1);
                        // The third type 8 enemy appears only when gameDifficulty is 1. The first
                        // two spawns in this group do not depend on difficulty.
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(8, 48, 36, 4, 1);
                    }

                    if (collision.raftPosX == 4224)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollRight = 0;
                        levelTriggers[0] = 6;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 6)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (CameraTriggerUp(26, camera, collision) == true && enemyTriggers[5] == 0)
                    {
                        enemyTriggers[5] = 1;
                        enemyHandler.SpawnEnemy(33 + gameDifficulty, 53, 24, 6, 0);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 41, 24, 2, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(8, 47, 23, 4, 1);
                    }

                    if (collision.raftPosY == 2016)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollUp = 0;
                        levelTriggers[0] = 7;
                        collision.raftDirection = 6;
                    }
                }

                else if (levelTriggers[0] == 7)
                {
                    screenScrollLeft = collision.raftSpeed;
                    collision.raftPosX -= collision.raftSpeed;
                    LockScreen();

                    // Phase 7 has three groups at camera columns 40, 30 and 18. They fire in that
                    // order, because raftPosX and the camera move left through this leg.
                    if (CameraTriggerLeft(40, camera, collision) == true && enemyTriggers[10] == 0)
                    {
                        enemyTriggers[10] = 1;
                        enemyHandler.SpawnEnemy(34, 35, 20, 2, 0);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 40, 28, 0, 1);
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemy(8, 38, 18, 4, 1);
                    }

                    if (CameraTriggerLeft(30, camera, collision) == true && enemyTriggers[6] == 0)
                    {
                        enemyTriggers[6] = 1;
                        enemyHandler.SpawnEnemy(34, 28, 25, 2, 0);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 28, 20, 2, -1);
                        enemyHandler.SpawnEnemy(29 + gameDifficulty, 33, 20, 6, -1);
                    }

                    if (CameraTriggerLeft(18, camera, collision) == true && enemyTriggers[7] == 0)
                    {
                        enemyTriggers[7] = 1;
                        enemyHandler.SpawnEnemyHealth(7 + gameDifficulty, 14, 23, 2, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 20, 27, 0, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 18, 17, 4, 1);
                        enemyHandler.SpawnEnemy(7 + gameDifficulty, 22, 17, 4, 1);
                    }

                    if (collision.raftPosX == 1536)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollLeft = 0;
                        levelTriggers[0] = 8;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 8)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (CameraTriggerUp(13, camera, collision) == true && enemyTriggers[8] == 0)
                    {
                        enemyTriggers[8] = 1;
                        enemyHandler.SpawnEnemy(34, 18, 11, 2, 0);
                        enemyHandler.SpawnEnemy(34, 22, 11, 6, 0);
                    }

                    if (collision.raftPosY == 1152)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollUp = 0;
                        levelTriggers[0] = 9;
                        collision.raftDirection = 2;
                    }
                }

                else if (levelTriggers[0] == 9)
                {
                    screenScrollRight = collision.raftSpeed;
                    collision.raftPosX += collision.raftSpeed;
                    LockScreen();

                    if (CameraTriggerRight(30, camera, collision) == true && enemyTriggers[9] == 0)
                    {
                        enemyTriggers[9] = 1;
                        enemyHandler.SpawnEnemy(34, 31, 11, 6, 1);
                        enemyHandler.SpawnEnemy(34, 32, 12, 6, 1);
                        enemyHandler.SpawnEnemy(34, 33, 13, 6, 1);
                        enemyHandler.SpawnEnemy(8, 27, 20, 0, 1);
                        // At difficulty 1, an extra enemy of type 30 is added through
                        // SpawnEnemyHealth. The line of three type 34 enemies and the type 8 enemy
                        // spawn at every difficulty.
                        if (gameDifficulty == 1) enemyHandler.SpawnEnemyHealth(30, 29, 11, 6, -1);
                    }

                    if (collision.raftPosX == 2880)
                    {
                        enemyHandler.RemoveOffScreenEnemy(camera);
                        screenScrollRight = 0;
                        levelTriggers[0] = 10;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 10)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    // The ride on screen 2 ends with <=, stops the raft and moves on to screen 3.
                    if (collision.raftPosY <= 576)
                    {
                        screenTransition = true;
                        screenTransitionMoveDirection = 0;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 3;
                        currentLocation = 0;
                        currentZone = 0;
                        collision.raftMovement = false;
                    }
                }
            }

            else if (currentScreen == 3)
            {
                // The currentZone == 0 guard keeps this start from firing when the screen is
                // entered with currentZone 1, as the left exit of screen 4 does.
                if (levelTriggers[0] == 0 && currentZone == 0)
                {
                    levelTriggers[0] = 1;
                }

                if (levelTriggers[0] == 1)
                {
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (collision.raftPosY == 4704)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 2;
                        collision.raftDirection = 9;
                    }
                }

                // The layout matches screen 2, shifted on the map. The switches are at (7, 51) and
                // (59, 53), the exit strip covers columns 33 to 35 and rows 49 to 53, and the gate
                // rows are 47 and 48.
                if (levelTriggers[0] == 2 && levelTriggers[1] < 2 && levelTriggers[2] < 2)
                {
                    MovementArea(46, 64, 54, 4, camera, collision);

                    if (PositionTrigger(7, 7, 51, 51, mainAction, collision))
                    {
                        baseLayer.currentMap[51, 7] = 4;
                        levelTriggers[1] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    if (PositionTrigger(59, 59, 53, 53, mainAction, collision))
                    {
                        baseLayer.currentMap[53, 59] = 4;
                        levelTriggers[2] = 2;
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }

                    if (PositionTrigger(33, 35, 49, 53, mainAction, collision) && levelTriggers[3] == 1)
                    {
                        levelTriggers[0] = 3;
                    }
                }

                if (levelTriggers[1] == 2)
                {
                    bossHandler.currentBoss = 6;
                    bossHandler.InitializeBoss(eventHandler, mainAction);
                    levelTriggers[1] = 3;
                    eventTimer = 600;
                    enemyHandler.RemoveAllEnemy();
                }

                if (levelTriggers[1] == 3)
                {
                    eventTimer++;

                    if (eventTimer >= 600)
                    {
                        eventTimer = 0;

                        // This fight cycles through four spawn spots, with enemyTriggers[0]
                        // running 0, 1, 2, 3 and back to 0. As on screen 2, one enemy is added per
                        // 600 calls, and only while fewer than 2 exist.
                        if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 0)
                        {
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 5, 51, 4, -1);
                            enemyTriggers[0] = 1;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 1)
                        {
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 15, 54, 4, -1);
                            enemyTriggers[0] = 2;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 2)
                        {
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 12, 46, 4, -1);
                            enemyTriggers[0] = 3;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[0] == 3)
                        {
                            enemyHandler.SpawnEnemy(5 + gameDifficulty, 10, 54, 4, -1);
                            enemyTriggers[0] = 0;
                        }
                    }

                    MovementArea(46, 18, 54, 4, camera, collision);

                    // Boss 6 is done only when both boss slots are dead and decayed. The boss 4
                    // fight below checks only slot 0.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[1] == 0)
                    {
                        bossHandler.currentBoss = 0;
                        levelTriggers[1] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                }

                // Boss 4's fight uses a 600-call interval and three spawn spots, with
                // enemyTriggers[1] going 0, 1, 2 and back.
                if (levelTriggers[2] == 2)
                {
                    bossHandler.currentBoss = 4;
                    bossHandler.InitializeBoss(eventHandler, mainAction);
                    levelTriggers[2] = 3;
                    enemyHandler.RemoveAllEnemy();
                    eventTimer = 600;
                }

                if (levelTriggers[2] == 3)
                {
                    eventTimer++;

                    if (eventTimer >= 600)
                    {
                        eventTimer = 0;

                        if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 0)
                        {
                            enemyHandler.SpawnEnemy(23 + gameDifficulty, 65, 51, 6, 1);
                            enemyTriggers[1] = 1;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 1)
                        {
                            enemyHandler.SpawnEnemy(23 + gameDifficulty, 52, 45, 2, 1);
                            enemyTriggers[1] = 2;
                        }
                        else if (enemyHandler.enemyTypeList.Count < 2 && enemyTriggers[1] == 2)
                        {
                            enemyHandler.SpawnEnemy(23 + gameDifficulty, 61, 45, 6, 1);
                            enemyTriggers[1] = 0;
                        }
                    }

                    MovementArea(46, 63, 54, 50, camera, collision);

                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossDecayTime[0] == 0)
                    {
                        bossHandler.currentBoss = 0;
                        levelTriggers[2] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                }

                // The gate logic is the same as on screen 2, one row pair lower. Row 48 shows
                // alternating tiles 34 and 35 after one fight, then tile 31 with collision 7 after
                // both.
                if (levelTriggers[1] == 1 || (levelTriggers[2] == 1 && levelTriggers[3] == 0))
                {
                    //Clear Gates
                    objectsLayer.currentObjects[47, 30] = 0;
                    objectsLayer.currentObjects[47, 31] = 0;
                    objectsLayer.currentObjects[47, 32] = 0;
                    objectsLayer.currentObjects[47, 33] = 0;
                    objectsLayer.currentObjects[47, 34] = 0;
                    objectsLayer.currentObjects[47, 35] = 0;
                    objectsLayer.currentObjects[47, 36] = 0;
                    objectsLayer.currentObjects[47, 37] = 0;
                    objectsLayer.currentObjects[47, 38] = 0;

                    baseLayer.currentMap[48, 30] = 34;
                    baseLayer.currentMap[48, 31] = 35;
                    baseLayer.currentMap[48, 32] = 34;
                    baseLayer.currentMap[48, 33] = 35;
                    baseLayer.currentMap[48, 34] = 34;
                    baseLayer.currentMap[48, 35] = 35;
                    baseLayer.currentMap[48, 36] = 34;
                    baseLayer.currentMap[48, 37] = 35;
                    baseLayer.currentMap[48, 38] = 34;

                    levelTriggers[3] = 2;
                }

                if (levelTriggers[1] == 1 && levelTriggers[2] == 1 && levelTriggers[3] == 2)
                {
                    //Clear Gates
                    objectsLayer.currentObjects[47, 30] = 0;
                    objectsLayer.currentObjects[47, 31] = 0;
                    objectsLayer.currentObjects[47, 32] = 0;
                    objectsLayer.currentObjects[47, 33] = 0;
                    objectsLayer.currentObjects[47, 34] = 0;
                    objectsLayer.currentObjects[47, 35] = 0;
                    objectsLayer.currentObjects[47, 36] = 0;
                    objectsLayer.currentObjects[47, 37] = 0;
                    objectsLayer.currentObjects[47, 38] = 0;
                    //Open Gates
                    baseLayer.currentMap[48, 30] = 31;
                    baseLayer.currentMap[48, 31] = 31;
                    baseLayer.currentMap[48, 32] = 31;
                    baseLayer.currentMap[48, 33] = 31;
                    baseLayer.currentMap[48, 34] = 31;
                    baseLayer.currentMap[48, 35] = 31;
                    baseLayer.currentMap[48, 36] = 31;
                    baseLayer.currentMap[48, 37] = 31;
                    baseLayer.currentMap[48, 38] = 31;
                    collision.currentMapCollision[48, 30] = 7;
                    collision.currentMapCollision[48, 31] = 7;
                    collision.currentMapCollision[48, 32] = 7;
                    collision.currentMapCollision[48, 33] = 7;
                    collision.currentMapCollision[48, 34] = 7;
                    collision.currentMapCollision[48, 35] = 7;
                    collision.currentMapCollision[48, 36] = 7;
                    collision.currentMapCollision[48, 37] = 7;
                    collision.currentMapCollision[48, 38] = 7;

                    levelTriggers[3] = 1;
                }

                // The centering target here is X 2669 to 2672 and Y 4557 to 4560, again four
                // values wide against a scroll step of 3.
                if (levelTriggers[0] == 3)
                {
                    LockScreen();
                    if (camera.distanceScrolledX > 2672) screenScrollLeft = 3;
                    else if (camera.distanceScrolledX < 2669) screenScrollRight = 3;
                    else { screenScrollRight = 0; screenScrollLeft = 0; }
                    if (camera.distanceScrolledY > 4560) screenScrollUp = 3;
                    else if (camera.distanceScrolledY < 4557) screenScrollDown = 3;
                    else { screenScrollUp = 0; screenScrollDown = 0; }

                    if (camera.distanceScrolledX <= 2672 && camera.distanceScrolledX >= 2669 && camera.distanceScrolledY <= 4560 && camera.distanceScrolledY >= 4557)
                    {
                        screenScrollRight = 0; screenScrollLeft = 0; screenScrollDown = 0; collision.raftDirection = 0;
                        levelTriggers[0] = 4;
                    }
                }
                else if (levelTriggers[0] == 4)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (collision.raftPosY == 3264)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 5;
                        collision.raftDirection = 6;
                    }
                }

                else if (levelTriggers[0] == 5)
                {
                    // Phase 5 is the only leg with a mid-route event. raftPosX only falls on this
                    // leg, so 2208 is reached before 960. Passing 2208 starts boss 5 and places a
                    // type 39 enemy through SpawnEnemyPrecise at (2496, 1680).
                    screenScrollLeft = collision.raftSpeed;
                    collision.raftPosX -= collision.raftSpeed;
                    LockScreen();

                    if (collision.raftPosX == 960)
                    {
                        screenScrollLeft = 0;
                        levelTriggers[0] = 6;
                        collision.raftDirection = 0;
                    }

                    // levelTriggers[4] = 2 hands boss 5 to the block further down. That block runs
                    // beside the remaining raft legs, so this fight happens while the raft keeps
                    // moving.
                    if (collision.raftPosX == 2208)
                    {
                        bossHandler.currentBoss = 5;
                        bossHandler.InitializeBoss(eventHandler, mainAction);
                        enemyHandler.SpawnEnemyPrecise(39, 2496, 1680, 4, 20);
                        levelTriggers[4] = 2;
                        eventTimer = 0;
                    }
                }

                else if (levelTriggers[0] == 6)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    if (collision.raftPosY == 1920)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 7;
                        collision.raftDirection = 2;
                    }
                }

                else if (levelTriggers[0] == 7)
                {
                    screenScrollRight = collision.raftSpeed;
                    collision.raftPosX += collision.raftSpeed;
                    LockScreen();

                    if (collision.raftPosX == 4800)
                    {
                        screenScrollRight = 0;
                        levelTriggers[0] = 8;
                        collision.raftDirection = 0;
                    }
                }

                else if (levelTriggers[0] == 8)
                {
                    screenScrollUp = collision.raftSpeed;
                    LockScreen();
                    collision.raftPosY -= collision.raftSpeed;

                    // Setting bossHealth[0] to 0 when the raft arrives means the levelTriggers[4]
                    // block winds boss 5 down at the end of the ride, as soon as bossDecayTime[0]
                    // is 0, whether or not the boss was beaten.
                    if (collision.raftPosY == 960)
                    {
                        screenScrollUp = 0;
                        levelTriggers[0] = 9;
                        collision.raftDirection = 9;
                        bossHandler.bossHealth[0] = 0;
                    }
                }

                // Phase 9 is the end of the ride. Reaching camera column 66 on the right starts a
                // moving transition in direction 2 into screen 4.
                if(levelTriggers[0] == 9)
                {
                    MovementArea(0, 0, 1, 0, camera, collision);
                    if(CameraTriggerRight(66, camera, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 2;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 4;
                        currentLocation = 0;
                        currentZone = 0;
                    }
                }

                // These are two separate steps. Enemies are removed once, guarded by
                // levelTriggers[6], as soon as boss health drops to 0 or below. The boss slot is
                // released only after bossDecayTime[0] reaches 0.
                if(levelTriggers[4] == 2)
                {
                    if (bossHandler.bossHealth[0] <= 0 && levelTriggers[6] == 0)
                    {
                        levelTriggers[6] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }
                    
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossDecayTime[0] == 0)
                    {
                        bossHandler.currentBoss = 0;
                        levelTriggers[4] = 3;
                    }
                }

                // Zone 1 is the return path entered from screen 4. lockPause is set on every call
                // here. The one-time block, guarded by levelTriggers[7], adds 29 to each tile with
                // +=, so the guard is what keeps those tiles from being shifted again on later
                // calls.
                if(currentZone == 1)
                {
                    MovementArea(6, 60, 14, 48, camera, collision);
                    mainAction.lockPause = true;

                    if(levelTriggers[7] == 0)
                    {
                        levelTriggers[7] = 1;

                        collision.currentMapCollision[9, 50] = 0;
                        collision.currentMapCollision[9, 51] = 0;
                        collision.currentMapCollision[9, 52] = 0;
                        collision.currentMapCollision[9, 53] = 0;
                        collision.currentMapCollision[9, 54] = 0;
                        collision.currentMapCollision[9, 55] = 0;
                        collision.currentMapCollision[9, 56] = 0;
                        collision.currentMapCollision[9, 57] = 0;
                        collision.currentMapCollision[9, 58] = 0;
                        objectsLayer.currentObjects[8, 50] = 0;
                        objectsLayer.currentObjects[8, 51] = 0;
                        objectsLayer.currentObjects[8, 52] = 0;
                        objectsLayer.currentObjects[8, 53] = 0;
                        objectsLayer.currentObjects[8, 54] = 0;
                        objectsLayer.currentObjects[8, 55] = 0;
                        objectsLayer.currentObjects[8, 56] = 0;
                        objectsLayer.currentObjects[8, 57] = 0;
                        objectsLayer.currentObjects[8, 58] = 0;
                        baseLayer.currentMap[9, 50] += 29;
                        baseLayer.currentMap[9, 51] += 29;
                        baseLayer.currentMap[9, 52] += 29;
                        baseLayer.currentMap[9, 53] += 29;
                        baseLayer.currentMap[9, 54] += 29;
                        baseLayer.currentMap[9, 55] += 29;
                        baseLayer.currentMap[9, 56] += 29;
                        baseLayer.currentMap[9, 57] += 29;
                        baseLayer.currentMap[9, 58] += 29;
                    }

                    // Leaving from tile (54, 7) returns to screen 0 at location 1 with nextLevel
                    // 0. The transition uses a fixed 112 instead of screenTransitionTimeTotal.
                    // This is the only place in this method that calls UnlockScreen.
                    if(PositionTrigger(54, 54, 7, 7, mainAction, collision)) //EXIT SCREEN
                    {
                        eventTimer = 0;
                        nextLevel = 0;
                        levelTransition = true;
                        screenTransition = true;
                        UnlockScreen();
                        screenTransitionMoveDirection = 4;
                        screenTransitionTime = 112;
                        currentScreen = 0;
                        currentLocation = 1;
                        soundManager.SongTransition(100f, 12f, 7);
                    }
                }


            }

            else if (currentScreen == 4)
            {
                // The movement area is chosen before the phase logic. Phases 0 and 5 each have
                // their own area, boss rush forces (1, 1, 1, 1) from phase 1 onward, and other
                // phases lock the screen. Phase 0 is tested first, so a boss rush still gets the
                // phase 0 area until the switch is pressed.
                if (levelTriggers[0] == 0) MovementArea(6, 21, 14, 7, camera, collision);
                else if (bossRush == true) MovementArea(1, 1, 1, 1, camera, collision);
                else if (levelTriggers[0] == 5) MovementArea(6, 21, 19, 2, camera, collision);
                else LockScreen();

                if (levelTriggers[0] == 0)
                {
                    if (PositionTrigger(14, 14, 10, 10, mainAction, collision))
                    {
                        baseLayer.currentMap[10, 14] = 4;
                        levelTriggers[0] = 1;
                        LockScreen();
                        Game1.doorOpen.Play();
                        Game1.floorSwitch.Play();
                    }
                }

                if(levelTriggers[0] == 1)
                {
                    if (bossRush == true) baseLayer.currentMap[10, 14] = 4;
                    // Phase 1 brings the camera into the box X 749 to 752 and Y 717 to 720, in
                    // steps of 3. The song fades only outside boss rush, so a rush keeps its
                    // current music through the 120-call wait.
                    if (camera.distanceScrolledX > 752) screenScrollLeft = 3;
                    else if (camera.distanceScrolledX < 749) screenScrollRight = 3;
                    else { screenScrollRight = 0; screenScrollLeft = 0; }
                    if (camera.distanceScrolledY > 720) screenScrollUp = 3;
                    else if (camera.distanceScrolledY < 717) screenScrollDown = 3;
                    else { screenScrollUp = 0; screenScrollDown = 0; }

                    if (camera.distanceScrolledX <= 752 && camera.distanceScrolledX >= 749 && camera.distanceScrolledY <= 720 && camera.distanceScrolledY >= 717)
                    {
                        screenScrollUp = 0; screenScrollRight = 0; screenScrollLeft = 0; screenScrollDown = 0;
                        levelTriggers[0] = 2;
                        eventTimer = 0;
                        if (bossRush == false) soundManager.SongTransition(120f, 0, 0);
                    }
                }

                if (levelTriggers[0] == 2)
                {
                    eventTimer++;

                    // After 120 calls of phase 2, boss 7 starts with bossBattle set and song 9
                    // playing.
                    if(eventTimer >= 120)
                    {
                        bossBattle = true;
                        bossHandler.currentBoss = 7;
                        bossHandler.InitializeBoss(eventHandler, mainAction);
                        levelTriggers[0] = 3;
                        eventTimer = 0;
                        soundManager.PlaySong(9);
                    }
                }

                if (levelTriggers[0] == 3)
                {
                    // While baseLayerFade is true, eventTimer climbs to at most 50. Phase 4 later
                    // counts it back down to 0, so that countdown lasts as many calls as were
                    // counted here, up to 50.
                    if(baseLayerFade == true)
                    {
                        if (eventTimer < 50) eventTimer++;
                    }

                    // This one-time cleanup needs bossHandler.currentBoss to read 8, while this
                    // method starts the fight with 7. So it fires only after currentBoss has
                    // changed to 8 and both boss slots are at or below zero health.
                    if(bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && levelTriggers[5] == 0 && bossHandler.currentBoss == 8)
                    {
                        projectiles.RemoveAllProjectileDecay();
                        levelTriggers[5] = 1;
                        enemyHandler.RemoveAllEnemy();
                    }

                    // The win also needs a living player: player 0's health above 0, or in a
                    // two-player game player 1's. If both players are down when the bosses finish
                    // decaying, phase 3 simply continues.
                    if (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0 && bossHandler.bossDecayTime[0] == 0 && bossHandler.bossDecayTime[1] == 0 &&
                        (mainAction.cerberusHealth[0] > 0 || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0)))
                    {
                        bossBattle = false;
                        mainAction.lockPause = true;
                        levelTriggers[0] = 4;
                        // In boss rush the stopwatch stops when the win is decided, so the
                        // recorded time leaves out the outro and the 200-call wait.
                        if (bossRush == true)
                        {
                            stopwatch.Stop();
                            soundManager.SongTransition(262f, 0, 10);
                        }
                        else soundManager.SongTransition(262f, 0, 0);
                    }
                }

                if(levelTriggers[0] == 4)
                {
                    if (eventTimer > 0) eventTimer--;

                    if(eventTimer <= 0)
                    {
                        baseLayerFade = false;
                        levelTriggers[0] = 5;
                    }
                }

                // In boss rush, phase 5 waits 200 calls, then starts the level transition, sets
                // quitCurrentGame, and stores the stopwatch time for the best-time check.
                // newBestTime stays 0 unless a record is written below.
                if (levelTriggers[0] == 5)
                {
                    if(bossRush == true)
                    {
                        eventTimer++;
                        if (eventTimer == 200)
                        {
                            levelTransition = true;
                            screenTransition = true;
                            screenTransitionMoveDirection = 4;
                            screenTransitionTime = screenTransitionTimeTotal;
                            eventTimer = 0;
                            quitCurrentGame = true;
                            saveLoad.currentLoadTime = stopwatch.Elapsed;

                            saveLoad.newBestTime = 0;

                            if(bossRushType == 7)
                            {
                                // bestTimes is laid out in blocks of 8 for each player count. With
                                // 2 players and currentLevel 3, the index is (2 − 1) × 8 + 3 + 2 =
                                // 13. A stored time of 0 ms counts as no record, so the first
                                // finish always writes its time.
                                if(saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds ||
                                    saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2].TotalMilliseconds == 0)
                                {
                                    saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 8 + currentLevel + 2;
                                    saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 8 + currentLevel + 2] = saveLoad.currentLoadTime;
                                }
                            }
                            else if(bossRushType == 0)
                            {
                                // Boss rush type 0 uses index 2 for one player and 10 for two. A
                                // new record there also sets challengeComplete[4].
                                if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[2 + (mainAction.totalPlayer - 1) * 8].TotalMilliseconds || 
                                    saveLoad.bestTimes[2 + (mainAction.totalPlayer - 1) * 8].TotalMilliseconds == 0)
                                {
                                    saveLoad.newBestTime = 2 + (mainAction.totalPlayer - 1) * 8;
                                    saveLoad.bestTimes[2 + (mainAction.totalPlayer - 1) * 8] = saveLoad.currentLoadTime;
                                    saveLoad.challengeComplete[4] = true;
                                }
                            }
                        }
                    }

                    // Outside boss rush, reaching camera column 2 on the left moves back to screen
                    // 3 at location 1 and zone 1, where the return-path block takes over.
                    if(bossRush == false && CameraTriggerLeft(2, camera, collision))
                    {
                        screenTransition = true;
                        screenTransitionMove = true;
                        screenTransitionMoveDirection = 6;
                        screenTransitionTime = screenTransitionTimeTotal;
                        currentScreen = 3;
                        currentLocation = 1;
                        currentZone = 1;
                    }
                }
            }
        }
    }
}
