/*
 * Runs BossHandler.UpdateBoss directly on the hosted game's parts to check four boss behaviours:
 * boss 7 turning into boss 8 at zero health, a phase change below half health, boss 8's
 * corner-and-copies move, and a boss keeping its offset on a moving raft. StartBoss opens each
 * fight through BossTests.StartFight and then overwrites slot 0's health and both action types, so
 * every test begins from one known state.
 */
using Xunit;

namespace Chasing_Styx.Tests
{
    public class BossTwoTests
    {
        /// <summary>
        /// Runs one boss frame with the game's own parts, each looked up by field name on the one
        /// Game1 that GameHost keeps, so it acts on the same objects every test uses.
        /// </summary>
        static void UpdateBoss()
        {
            GameHost.Part<BossHandler>("bossHandler").UpdateBoss(GameHost.Part<MainAction>("mainAction"), GameHost.Part<EventHandler>("eventHandler"),
                GameHost.Part<Projectiles>("projectiles"), GameHost.Part<BaseLayer>("baseLayer"), GameHost.Part<Collision>("collision"), GameHost.Part<EnemyHandler>("enemyHandler"));
        }

        //Starts the fight as the events do, then puts a slot into the state under test
        static BossHandler StartBoss(int level, int boss, int health, int type)
        {
            // Player health and currentBoss are set before StartFight runs, while health and
            // action types are set after it, so StartFight's own values for those cannot replace
            // them.
            GameHost.Part<MainAction>("mainAction").cerberusHealth[0] = 3;
            GameHost.Part<BossHandler>("bossHandler").currentBoss = boss;
            BossHandler bossHandler = BossTests.StartFight(level);
            bossHandler.bossHealth[0] = health;
            bossHandler.bossActionType[0] = type;
            bossHandler.bossActionType[1] = type;
            return bossHandler;
        }

        [Fact]
        public void NeoHadesAtZeroHealthBecomesThanatosBeforeItsDecayEnds()
        {
            GameHost.Run(game =>
            {
                // Boss 7 has 0 health and one frame of decay left, and the test expects the switch
                // to boss 8 within that frame rather than after the decay runs out.
                BossHandler bossHandler = StartBoss(7, 7, 0, 5);
                bossHandler.bossDecayTime[0] = 1;
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                eventHandler.bossRush = false;
                eventHandler.currentScreen = 4;
                eventHandler.levelTriggers[0] = 3;
                eventHandler.levelTriggers[5] = 0;
                eventHandler.bossBattle = true;

                //The final fight's events run right after the boss, as in Game1
                UpdateBoss();
                eventHandler.UpdateStyx(mainAction, GameHost.Part<EnemyHandler>("enemyHandler"), GameHost.Part<Camera>("camera"), eventHandler, GameHost.Part<Collision>("collision"),
                    GameHost.Part<BaseLayer>("baseLayer"), GameHost.Part<ObjectsLayer>("objectsLayer"), GameHost.Part<Background>("background"), GameHost.Part<TextBox>("textBox"),
                    GameHost.Part<InputManager>("inputManager"), GameHost.Part<Projectiles>("projectiles"), GameHost.Part<NpcHandler>("npcHandler"), bossHandler,
                    GameHost.Part<UserInterface>("userInterface"), GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<SoundManager>("soundManager"),
                    GameHost.Part<System.Diagnostics.Stopwatch>("stopwatch"));

                // Boss 8 must start at its own table health with a fresh decay time, while the
                // battle flag and trigger 0 keep the values set above, so the fight goes on
                // instead of ending.
                Assert.Equal(8, bossHandler.currentBoss);
                Assert.Equal(bossHandler.bossHealthTable[0, 8], bossHandler.bossHealth[0]);
                Assert.True(bossHandler.bossDecayTime[0] > 0);
                Assert.True(eventHandler.bossBattle);
                Assert.Equal(3, eventHandler.levelTriggers[0]);
            });
        }

        [Fact]
        public void AnAcheronIdolUnderHalfHealthMovesToItsFastPhase()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = GameHost.Part<BossHandler>("bossHandler");
                // Health is one below half the table value; with a table value of 1000 that is
                // 499. Both slots start at action type 1, and only slot 0 is expected to reach 10
                // or above, which shows the change is made per slot.
                StartBoss(6, 6, bossHandler.bossHealthTable[0, 6] / 2 - 1, 1);

                UpdateBoss();

                Assert.True(bossHandler.bossActionType[0] >= 10);
                Assert.True(bossHandler.bossActionType[1] < 10);
            });
        }

        [Fact]
        public void ThanatosHidesAtACornerAmongItsCopiesThenComesBackAlone()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = StartBoss(7, 8, 500, 2);
                int frames = 0;
                // frames++ runs on every check, so this loop gives up after 500 frames if the
                // action never arrives; the second loop keeps counting from there up to 1000.
                while ((bossHandler.bossActionType[0] < 21 || bossHandler.bossActionType[0] > 24) && frames++ < 500)
                    UpdateBoss();
                Assert.InRange(bossHandler.bossActionType[0], 21, 24);
                Assert.True(bossHandler.thanatosDummies);
                Assert.Contains(bossHandler.bossPosX[0], new[] { 768, 1728 });
                Assert.Contains(bossHandler.bossPosY[0], new[] { 768, 1152 });

                while (bossHandler.bossActionType[0] != 1 && frames++ < 1000)
                    UpdateBoss();
                // Shots are cleared before the asserts, so a failing assert still leaves none
                // behind for the next test.
                GameHost.Part<Projectiles>("projectiles").RemoveAllProjectile();
                Assert.Equal(1, bossHandler.bossActionType[0]);
                Assert.False(bossHandler.thanatosDummies);
            });
        }

        [Fact]
        public void DarkCerberusOnTheMovingRaftKeepsItsPlaceOnIt()
        {
            GameHost.Run(game =>
            {
                BossHandler bossHandler = StartBoss(7, 5, 100, 1);
                Collision collision = GameHost.Part<Collision>("collision");
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                collision.raftMovement = true;
                collision.raftDirection = 6;
                collision.raftSpeed = 2;
                collision.raftPosX = 2208;
                collision.raftPosY = 3264;
                collision.raftSizeX = 864;
                collision.raftSizeY = 480;
                // The boss sits 96 px inside the raft's right edge (2208 + 864 = 3072) and 200 px
                // below its top.
                bossHandler.bossPosX[0] = 2208 + 864 - 96;
                bossHandler.bossPosY[0] = 3264 + 200;

                //A player beyond the raft's right edge: Dark Cerberus walks toward it while the raft goes left
                mainAction.cerberusHitBoxCenterX[0] = 3400;
                mainAction.cerberusHitBoxCenterY[0] = 3264 + 248;
                for (int f = 0; f < 40; f++)
                {
                    // The test moves the raft itself, 2 px left per frame, before each boss
                    // update; 40 frames take it 80 px left, and the boss must move with it while
                    // staying in action 1.
                    collision.raftPosX -= collision.raftSpeed;
                    UpdateBoss();
                }

                Assert.Equal(864 - 96, bossHandler.bossPosX[0] - collision.raftPosX);
                Assert.Equal(200, bossHandler.bossPosY[0] - collision.raftPosY);
                Assert.Equal(1, bossHandler.bossActionType[0]);
            });
        }
    }
}
