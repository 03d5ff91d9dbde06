using System;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class ProjectilesTests
    {
        MainAction mainAction;
        Projectiles projectiles;
        EnemyHandler enemyHandler;
        Collision collision;
        EventHandler eventHandler;

        //The keys InputManager last read from the keyboard
        static void Hold(params Keys[] keys)
        {
            typeof(InputManager).GetField("currentKeyboardState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new KeyboardState(keys));
        }

        //One player at (300, 300) facing right on an open floor, no shots, no enemies
        void SetUp()
        {
            mainAction = GameHost.Part<MainAction>("mainAction");
            projectiles = GameHost.Part<Projectiles>("projectiles");
            enemyHandler = GameHost.Part<EnemyHandler>("enemyHandler");
            collision = GameHost.Part<Collision>("collision");
            eventHandler = GameHost.Part<EventHandler>("eventHandler");
            Game1.gameState = 1;
            Hold();
            int[,] floor = new int[30, 30];
            for (int r = 0; r < 30; r++)
                for (int c = 0; c < 30; c++)
                    floor[r, c] = 1;
            collision.currentMapCollision = floor;
            eventHandler.screenTransition = eventHandler.levelStart = eventHandler.cutscene = false;
            mainAction.totalPlayer = 1;
            mainAction.cerberusPositionX[0] = 300;
            mainAction.cerberusPositionY[0] = 300;
            mainAction.cerberusDirection[0] = 2;
            mainAction.cerberusHealth[0] = 4;
            mainAction.hurtCerberusTime[0] = 0;
            mainAction.currentWeapon[0] = 1;
            mainAction.currentHeadWeapon[0] = 0;
            mainAction.shotDelayMain[0] = 0;
            projectiles.RemoveAllProjectile();
            enemyHandler.RemoveAllEnemyScreenTransition();
        }

        //One gameplay frame in Game1.Update's order
        void Frame()
        {
            projectiles.UpdateProjectile(projectiles, GameHost.Part<SoundManager>("soundManager"));
            mainAction.UpdateMainAction(collision, projectiles, GameHost.Part<Camera>("camera"), eventHandler, GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<TextBox>("textBox"), GameHost.Part<InputManager>("inputManager"), mainAction, GameHost.Part<SoundManager>("soundManager"), GameHost.Part<System.Diagnostics.Stopwatch>("stopwatch"), GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<UserInterface>("userInterface"));
            enemyHandler.UpdateEnemyHandler(mainAction, collision, projectiles, enemyHandler, GameHost.Part<Camera>("camera"), eventHandler, GameHost.Part<SoundManager>("soundManager"));
            collision.UpdateCollision(mainAction, GameHost.Part<Camera>("camera"), projectiles, enemyHandler, GameHost.Part<BaseLayer>("baseLayer"), eventHandler, collision, GameHost.Part<InputManager>("inputManager"), GameHost.Part<BossHandler>("bossHandler"));
        }

        [Fact]
        public void APlayersShotFliesTheWayHeFacesHurtsAnEnemyAndVanishesAfterItsDecay()
        {
            GameHost.Run(game =>
            {
                SetUp();
                enemyHandler.SpawnEnemy(33, 8, 3, 6, 0);
                Hold(Keys.Z);
                Frame();
                Hold();
                Assert.Single(projectiles.projectileTypeList);
                Assert.Equal(3, projectiles.projectilePvEList[0]);
                int startX = projectiles.projectilePosXList[0], startY = projectiles.projectilePosYList[0];

                for (int f = 0; f < 80 && enemyHandler.enemyHealthList[0] == 10; f++)
                    Frame();
                Assert.Equal(10 - projectiles.projDamage[1], enemyHandler.enemyHealthList[0]);
                Assert.True(projectiles.projectileDecayList[0]);
                Assert.True(projectiles.projectilePosXList[0] > startX + 300);
                Assert.Equal(startY, projectiles.projectilePosYList[0]);

                for (int f = 0; f < 19; f++)
                    Frame();
                Assert.Single(projectiles.projectileTypeList);
                Frame();
                Assert.Empty(projectiles.projectileTypeList);
            });
        }

        [Fact]
        public void AnEnemysShotThatReachesCerberusTakesHisHealth()
        {
            GameHost.Run(game =>
            {
                SetUp();
                enemyHandler.SpawnEnemy(33, 6, 3, 6, 4);
                for (int f = 0; f < 150 && mainAction.cerberusHealth[0] == 4; f++)
                    Frame();
                Assert.Equal(3, mainAction.cerberusHealth[0]);
                int hit = projectiles.projectileDecayList.IndexOf(true);
                Assert.True(hit >= 0);
                Assert.Equal(2, projectiles.projectilePvEList[hit]);
            });
        }

        [Fact]
        public void ATrackingShotFliesToThePointItWasAimedAt()
        {
            GameHost.Run(game =>
            {
                SetUp();
                enemyHandler.SpawnEnemy(33, 6, 5, 6, 4);
                for (int f = 0; f < 20 && projectiles.projectileTypeList.Count == 0; f++)
                    Frame();
                Assert.Single(projectiles.projectileTypeList);
                int targetX = mainAction.cerberusHitBoxCenterX[0], targetY = mainAction.cerberusHitBoxCenterY[0];

                //Cerberus steps away; the shot's centre (its hit box in Collision is 6 px at +21) still passes the aimed point
                mainAction.cerberusPositionY[0] += 200;
                double nearest = double.MaxValue;
                for (int f = 0; f < 100; f++)
                {
                    Frame();
                    nearest = Math.Min(nearest, Math.Sqrt(Math.Pow(projectiles.projectilePosXList[0] + 24 - targetX, 2) + Math.Pow(projectiles.projectilePosYList[0] + 24 - targetY, 2)));
                }
                Assert.True(nearest <= 3, "nearest " + nearest);
            });
        }

        [Fact]
        public void QuittingEmptiesEveryListAndTheNextShotFliesFromWhereItIsFired()
        {
            GameHost.Run(game =>
            {
                SetUp();
                enemyHandler.SpawnEnemy(33, 6, 3, 6, 4);
                for (int f = 0; f < 40; f++)
                    Frame();
                Assert.NotEmpty(projectiles.projectileTypeList);

                eventHandler.initializeTriggers[0] = 0;
                eventHandler.screenTransition = true;
                eventHandler.screenTransitionTime = 13;
                eventHandler.quitCurrentGame = true;
                eventHandler.UpdateEvent(mainAction, enemyHandler, GameHost.Part<Camera>("camera"), eventHandler, collision, GameHost.Part<BaseLayer>("baseLayer"), GameHost.Part<ObjectsLayer>("objectsLayer"), GameHost.Part<Background>("background"), GameHost.Part<TextBox>("textBox"), GameHost.Part<InputManager>("inputManager"), projectiles, GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<BossHandler>("bossHandler"), GameHost.Part<UserInterface>("userInterface"), GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<System.Diagnostics.Stopwatch>("stopwatch"), GameHost.Part<SoundManager>("soundManager"));
                Assert.Empty(projectiles.projectileTypeList);
                Assert.Empty(projectiles.projectilePosXList);
                Assert.Empty(projectiles.projectilePosYList);
                Assert.Empty(projectiles.projectilePvEList);
                Assert.Empty(projectiles.projectileDecayList);
                Assert.Empty(projectiles.projectileDecayTimeList);

                SetUp();
                Hold(Keys.Z);
                Frame();
                Hold();
                int startX = projectiles.projectilePosXList[0];
                Frame();
                Assert.Equal(startX + projectiles.projSpeed[1], projectiles.projectilePosXList[0]);
            });
        }
    }
}
