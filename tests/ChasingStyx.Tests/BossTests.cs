/*
 * xUnit tests that drive the boss fights frame by frame inside GameHost.Run, calling
 * BossHandler.UpdateBoss and EventHandler.UpdateEvent directly on the game's own parts. Each test
 * sets up a fight by writing the event, player and boss fields by hand. It then runs frames and
 * asserts boss health, positions, action types or the collision map. Loops stop on a state change
 * or on a frame cap, so a broken fight fails an assertion instead of hanging.
 */
using System.Diagnostics;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class BossTests
    {
        /// <summary>
        /// Fetches a game part by its name through GameHost.Part.
        /// </summary>
        static T P<T>(string name) { return GameHost.Part<T>(name); }

        /// <summary>
        /// Runs one UpdateEvent with every part; the event handler is also passed as an argument to
        /// its own method. It is internal so that other test classes can step events.
        /// </summary>
        internal static void UpdateEvent()
        {
            P<EventHandler>("eventHandler").UpdateEvent(P<MainAction>("mainAction"), P<EnemyHandler>("enemyHandler"), P<Camera>("camera"), P<EventHandler>("eventHandler"),
                P<Collision>("collision"), P<BaseLayer>("baseLayer"), P<ObjectsLayer>("objectsLayer"), P<Background>("background"), P<TextBox>("textBox"),
                P<InputManager>("inputManager"), P<Projectiles>("projectiles"), P<NpcHandler>("npcHandler"), P<BossHandler>("bossHandler"), P<UserInterface>("userInterface"),
                P<InGameMenu>("inGameMenu"), P<SaveLoad>("saveLoad"), P<Stopwatch>("stopwatch"), P<SoundManager>("soundManager"));
        }

        static void UpdateBoss()
        {
            P<BossHandler>("bossHandler").UpdateBoss(P<MainAction>("mainAction"), P<EventHandler>("eventHandler"), P<Projectiles>("projectiles"), P<BaseLayer>("baseLayer"),
                P<Collision>("collision"), P<EnemyHandler>("enemyHandler"));
        }

        //Starts the boss of a level's fight for one player, as its events do (in the Styx they choose currentBoss first)
        internal static BossHandler StartFight(int level)
        {
            P<EventHandler>("eventHandler").currentLevel = level;
            P<EventHandler>("eventHandler").screenTransition = false;
            P<MainAction>("mainAction").totalPlayer = 1;
            // Level and player count are set before InitializeBoss, which receives both parts.
            P<BossHandler>("bossHandler").InitializeBoss(P<EventHandler>("eventHandler"), P<MainAction>("mainAction"));
            return P<BossHandler>("bossHandler");
        }

        //The forest boss room, its fight 1 frame from starting, one player alive far from the boss
        static void ForestBossRoom()
        {
            EventHandler eventHandler = P<EventHandler>("eventHandler");
            MainAction mainAction = P<MainAction>("mainAction");
            eventHandler.currentLevel = 1;
            eventHandler.currentScreen = 6;
            eventHandler.screenTransition = false;
            eventHandler.cutscene = false;
            eventHandler.bossRush = false;
            // Forest triggers 0 and 1 at 1, together with eventTimer 199, give the state the
            // comment above describes. currentBoss starts at 0 so the test can see UpdateEvent
            // choose the boss.
            eventHandler.initializeTriggers[0] = 0;
            eventHandler.levelTriggers = new int[10];
            eventHandler.levelTriggers[0] = 1;
            eventHandler.levelTriggers[1] = 1;
            eventHandler.eventTimer = 199;
            mainAction.totalPlayer = 1;
            // The player has health and stands at (1100, 1100), with its hit-box center 48 px
            // right and 66 px below that point.
            mainAction.cerberusHealth[0] = 5;
            mainAction.cerberusPositionX[0] = 1100;
            mainAction.cerberusPositionY[0] = 1100;
            mainAction.cerberusHitBoxCenterX[0] = 1148;
            mainAction.cerberusHitBoxCenterY[0] = 1166;
            P<BossHandler>("bossHandler").currentBoss = 0;
            UpdateEvent();
        }

        [Fact]
        public void TheForestFightGivesBothSlimeKingsTheirTableHealth()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = P<BossHandler>("bossHandler");
                ForestBossRoom();
                // After one UpdateEvent the fight has chosen boss 1, and both slots take the
                // health in bossHealthTable[0, 1].
                Assert.Equal(1, bossHandler.currentBoss);
                Assert.Equal(bossHandler.bossHealthTable[0, 1], bossHandler.bossHealth[0]);
                Assert.Equal(bossHandler.bossHealthTable[0, 1], bossHandler.bossHealth[1]);
                Assert.True(bossHandler.bossDecayTime[0] > 0);
            });
        }

        [Fact]
        public void ABeatenBossDecaysToZeroAndTheForestEndsTheFight()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = P<BossHandler>("bossHandler");
                EventHandler eventHandler = P<EventHandler>("eventHandler");
                ForestBossRoom();
                // One boss below zero and one at exactly zero.
                bossHandler.bossHealth[0] = -3;
                bossHandler.bossHealth[1] = 0;
                int frames = 0;
                // levelTriggers[1] is 2 while the fight runs. The loop steps the boss, then the
                // events, until that value changes, capped at 500 frames.
                while (eventHandler.levelTriggers[1] == 2 && frames < 500)
                {
                    UpdateBoss();
                    UpdateEvent();
                    frames++;
                }
                // Exactly 108 frames pass before the fight ends. By then both decay timers are 0
                // and bossBattle is off.
                Assert.Equal(108, frames);
                Assert.Equal(0, bossHandler.bossDecayTime[0]);
                Assert.Equal(0, bossHandler.bossDecayTime[1]);
                Assert.False(eventHandler.bossBattle);
                // One more boss update must leave the decay of the boss at -3 health at 0.
                UpdateBoss();
                Assert.Equal(0, bossHandler.bossDecayTime[0]);
            });
        }

        [Fact]
        public void TheSlimeKingsChargedJumpLandsTowardThePlayer()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = P<BossHandler>("bossHandler");
                ForestBossRoom();
                // Puts the first boss at y 650 in action 3; 50 frames must then carry it left and
                // lower.
                bossHandler.bossPosY[0] = 650;
                bossHandler.bossActionType[0] = 3;
                int startX = bossHandler.bossPosX[0];
                for (int i = 0; i < 50; i++)
                    UpdateBoss();
                Assert.True(bossHandler.bossPosX[0] < startX);
                Assert.True(bossHandler.bossPosY[0] > 650);
            });
        }

        [Fact]
        public void TheSummonersDecoysLeaveTheTrueOneAtOneOfTheFourSpots()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = StartFight(2);
                int decoyFrames = 0;
                // Runs up to 20000 frames and stops after 200 frames whose action type ends in 2
                // in its last two digits.
                for (int i = 0; i < 20000 && decoyFrames < 200; i++)
                {
                    UpdateBoss();
                    if (bossHandler.bossActionType[0] % 100 == 2)
                    {
                        decoyFrames++;
                        Assert.InRange(bossHandler.realSummoner, 0, 3);
                        // realSummoner picks the spot: 0 and 1 have x 596, 2 and 3 have x 1556;
                        // even values have y 672 and odd values y 1152, so 3 gives (1556, 1152).
                        Assert.Equal(bossHandler.realSummoner < 2 ? 596 : 1556, bossHandler.bossPosX[0]);
                        Assert.Equal(bossHandler.realSummoner % 2 == 0 ? 672 : 1152, bossHandler.bossPosY[0]);
                    }
                }
                // Clears the enemies and projectiles left by the long run before checking that 200
                // decoy frames were seen.
                P<EnemyHandler>("enemyHandler").RemoveAllEnemy();
                P<Projectiles>("projectiles").RemoveAllProjectile();
                Assert.Equal(200, decoyFrames);
            });
        }

        [Fact]
        public void JeffsChargeSlowsIntoTheWallItFacesThenCrashesOnceIntoTheOther()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = StartFight(3);
                // Starts action 1 with orientation 2 at level 3. It counts frames whose x lies
                // strictly between 1592 and 1630, to see the charge slowing into that wall.
                bossHandler.bossActionType[0] = 1;
                bossHandler.bossOrientation[0] = 2;
                int crashFrames = 0;
                for (int i = 0; i < 500 && bossHandler.bossActionType[0] == 1; i++)
                {
                    UpdateBoss();
                    if (bossHandler.bossPosX[0] > 1592 && bossHandler.bossPosX[0] < 1630)
                        crashFrames++;
                }
                // The charge ends at x 1630 after at least 20 such frames, in action 4 with
                // orientation 6.
                Assert.Equal(1630, bossHandler.bossPosX[0]);
                Assert.True(crashFrames >= 20);
                Assert.Equal(4, bossHandler.bossActionType[0]);
                Assert.Equal(6, bossHandler.bossOrientation[0]);

                // Action 4 then runs across to x 570 and ends in action 9.
                for (int i = 0; i < 500 && bossHandler.bossActionType[0] == 4; i++)
                    UpdateBoss();
                Assert.Equal(570, bossHandler.bossPosX[0]);
                Assert.Equal(9, bossHandler.bossActionType[0]);
            });
        }

        [Fact]
        public void MucketyMucksTentaclesBurnTheGroundUntilTheSwampsEndGivesItBack()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = P<BossHandler>("bossHandler");
                EventHandler eventHandler = P<EventHandler>("eventHandler");
                MainAction mainAction = P<MainAction>("mainAction");
                Collision collision = P<Collision>("collision");
                // Saves the stored collision map of level 4, screen 8, and replaces it with a
                // 14x22 map of 1s, so that any changed tile stands out.
                int[,] stored = collision.collisionMapJaggedArray[4, 8];
                int[,] floor = new int[14, 22];
                for (int r = 0; r < 14; r++)
                    for (int c = 0; c < 22; c++)
                        floor[r, c] = 1;
                collision.collisionMapJaggedArray[4, 8] = floor;
                // The current map is a clone, so writes to it during the fight do not reach the
                // stored map, which is later the expected value.
                collision.currentMapCollision = (int[,])floor.Clone();
                eventHandler.currentLevel = 4;
                eventHandler.currentScreen = 8;
                eventHandler.screenTransition = false;
                eventHandler.cutscene = false;
                eventHandler.levelTriggers = new int[10];
                eventHandler.levelTriggers[0] = 1;
                eventHandler.levelTriggers[1] = 2;
                mainAction.totalPlayer = 1;
                mainAction.cerberusHealth[0] = 5;
                mainAction.cerberusHitBoxCenterX[0] = 1100;
                mainAction.cerberusHitBoxCenterY[0] = 800;
                bossHandler.InitializeBoss(eventHandler, mainAction);
                // Steps the boss until its action is neither 0 nor above 100, for at most 200
                // frames.
                for (int i = 0; i < 200 && (bossHandler.bossActionType[0] == 0 || bossHandler.bossActionType[0] > 100); i++)
                    UpdateBoss();
                // The cell under the player's hit-box center, row 800/96 = 8 and column 1100/96 =
                // 11, must hold 4.
                Assert.Equal(4, collision.currentMapCollision[800 / 96, 1100 / 96]);

                // Killing the boss and running one UpdateEvent must restore the stored map of 1s
                // as the current map. The saved map is put back only after that call, so the
                // comparison is with the map of 1s.
                bossHandler.bossHealth[0] = 0;
                UpdateEvent();
                collision.collisionMapJaggedArray[4, 8] = stored;
                P<Projectiles>("projectiles").RemoveAllProjectile();
                Assert.Equal(floor, collision.currentMapCollision);
            });
        }
    }
}
