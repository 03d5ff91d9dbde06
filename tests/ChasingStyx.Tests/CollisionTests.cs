/*
 * Checks player, enemy and shot collision on a hand-built tile map. Room writes a plain floor into
 * Collision's current map and resets the players, camera, screen locks and event flags, and each
 * test then paints walls (2), pits (5) or water (7) into the returned array. That array is the one
 * Collision holds, so writes to it change the live map. Step runs MainAction and then Collision
 * for one frame. Tiles are placed at multiples of 96, and positions are checked against those
 * edges.
 */
using System.Diagnostics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class CollisionTests
    {
        //A screen of floor (1) 8 rows by 14 columns, the camera on its corner, one player standing at (x, y) with nothing holding him
        static int[,] Room(int level, int x, int y)
        {
            MainAction mainAction = GameHost.Part<MainAction>("mainAction");
            EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
            Collision collision = GameHost.Part<Collision>("collision");
            Camera camera = GameHost.Part<Camera>("camera");
            int[,] map = new int[8, 14];
            for (int r = 0; r < 8; r++)
                for (int c = 0; c < 14; c++)
                    map[r, c] = 1;
            collision.currentMapCollision = map;
            // Hit box offset and width go back to their Normal values, so no earlier test can
            // leave a different hit box in place.
            collision.playerTileHitBoxPosX = collision.playerTileHitBoxPosXNormal;
            collision.playerTileHitBoxSizeX = collision.playerTileHitBoxSizeXNormal;
            collision.raftMovement = false;
            collision.scrolledOffScreen[0] = false;
            collision.pitFall[0] = false;
            camera.distanceScrolledX = 0;
            camera.distanceScrolledY = 0;
            eventHandler.currentLevel = level;
            eventHandler.screenTransition = false;
            eventHandler.cutscene = false;
            eventHandler.levelStart = false;
            eventHandler.screenScrollUp = eventHandler.screenScrollDown = eventHandler.screenScrollLeft = eventHandler.screenScrollRight = 0;
            eventHandler.screenLockUpValue = 32;
            eventHandler.screenLockDownValue = 592;
            eventHandler.screenLockLeftValue = 32;
            eventHandler.screenLockRightValue = 1152;
            mainAction.totalPlayer = 1;
            mainAction.cerberusPositionX[0] = x;
            mainAction.cerberusPositionY[0] = y;
            mainAction.cerberusHealth[0] = 4;
            mainAction.hurtCerberusTime[0] = 0;
            mainAction.cerberusDeath[0] = false;
            mainAction.hideCerberus[0] = false;
            mainAction.dashing[0] = false;
            mainAction.dashingTime[0] = 0;
            mainAction.diagToCardinalDelay[0] = 0;
            mainAction.headSpin[0] = false;
            GameHost.Part<InputManager>("inputManager").playerInputDevice[0] = 5;
            GameHost.Part<TextBox>("textBox").textBoxState = TextBoxState.Off;
            GameHost.Part<BossHandler>("bossHandler").currentBoss = 0;
            // Enemies left by earlier tests are removed, so only the ones a test spawns can block
            // or hurt the player.
            GameHost.Part<EnemyHandler>("enemyHandler").RemoveAllEnemy();
            // Press with no keys leaves both keyboard states empty, so nothing reads as held or
            // newly pressed until a test presses a key.
            GameHost.Press();
            return map;
        }

        //One play frame of the players, in Game1.Update's order
        static void Step()
        {
            MainAction mainAction = GameHost.Part<MainAction>("mainAction");
            Collision collision = GameHost.Part<Collision>("collision");
            mainAction.UpdateMainAction(collision, GameHost.Part<Projectiles>("projectiles"), GameHost.Part<Camera>("camera"), GameHost.Part<EventHandler>("eventHandler"),
                GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<TextBox>("textBox"), GameHost.Part<InputManager>("inputManager"), mainAction,
                GameHost.Part<SoundManager>("soundManager"), GameHost.Part<Stopwatch>("stopwatch"), GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<UserInterface>("userInterface"));
            // Collision runs after movement, so it checks and corrects the position the player has
            // just moved to in the same frame.
            collision.UpdateCollision(mainAction, GameHost.Part<Camera>("camera"), GameHost.Part<Projectiles>("projectiles"), GameHost.Part<EnemyHandler>("enemyHandler"),
                GameHost.Part<BaseLayer>("baseLayer"), GameHost.Part<EventHandler>("eventHandler"), collision, GameHost.Part<InputManager>("inputManager"), GameHost.Part<BossHandler>("bossHandler"));
        }

        [Fact]
        public void CerberusWalkingIntoAWallStopsAtIt()
        {
            GameHost.Run(game =>
            {
                int[,] map = Room(1, 400, 300);
                // Column 6 becomes a wall from top to bottom, and its left edge is at 6 × 96 =
                // 576.
                for (int r = 0; r < 8; r++)
                    map[r, 6] = 2;
                GameHost.Press(Keys.Right);
                for (int f = 0; f < 30; f++)
                    Step();
                GameHost.Press();

                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                // The expected x is 576 - 1 - 30 - 36 = 509, a fixed distance left of the wall,
                // and health stays at 4, so walking into a wall costs nothing.
                Assert.Equal(6 * 96 - 1 - 30 - 36, mainAction.cerberusPositionX[0]);
                Assert.Equal(4, mainAction.cerberusHealth[0]);
            });
        }

        [Fact]
        public void APitTakesHealthAndCerberusComesBackOnFloor()
        {
            GameHost.Run(game =>
            {
                // The player stands on row 3, column 5 (x 480, y 288), and that tile becomes a pit
                // while the tile below becomes a wall.
                int[,] map = Room(1, 5 * 96, 3 * 96);
                map[3, 5] = 5;
                map[4, 5] = 2;
                Step();
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                // One step is enough for the fall: health drops from 4 to 3 and pitFall is set.
                Assert.Equal(3, mainAction.cerberusHealth[0]);
                Assert.True(GameHost.Part<Collision>("collision").pitFall[0]);

                for (int f = 0; f < 20; f++)
                    Step();
                // After 20 more steps the player is back at (480, 480) with pitFall clear and
                // health still 3, so one fall costs one health.
                Assert.Equal(5 * 96, mainAction.cerberusPositionX[0]);
                Assert.Equal(5 * 96, mainAction.cerberusPositionY[0]);
                Assert.False(GameHost.Part<Collision>("collision").pitFall[0]);
                Assert.Equal(3, mainAction.cerberusHealth[0]);
            });
        }

        [Fact]
        public void WaterSlowsCerberus()
        {
            GameHost.Run(game =>
            {
                // Level 4, with the player's own tile (column 2, row 1) turned into water; one
                // step must set speed to 3.
                int[,] map = Room(4, 192, 96);
                map[1, 2] = 7;
                Step();
                Assert.Equal(3, GameHost.Part<MainAction>("mainAction").cerberusSpeed[0]);
            });
        }

        [Fact]
        public void AnEnemyDoesNotStepIntoAWallOrAPit()
        {
            GameHost.Run(game =>
            {
                int[,] map = Room(1, 1000, 600);
                // Row 5 becomes pit and column 6 becomes wall, giving edges at y 480 and x 576.
                for (int c = 0; c < 14; c++)
                    map[5, c] = 5;
                for (int r = 0; r < 8; r++)
                    map[r, 6] = 2;
                EnemyHandler enemyHandler = GameHost.Part<EnemyHandler>("enemyHandler");
                enemyHandler.SpawnEnemy(23, 3, 2, 2, 2);
                // w and h are enemy 23's hit box width and height; entries 0 and 1 of the same row
                // give the box offset used for the edges below.
                int w = enemyHandler.enemyHitBoxPos[23, 2], h = enemyHandler.enemyHitBoxPos[23, 3];
                // Heading 2 runs for 150 frames, then heading 4 for 150; the asserts expect the
                // hit box's right edge to end at the wall and its bottom edge at the pit.
                foreach (int orientation in new[] { 2, 4 })
                    for (int f = 0; f < 150; f++)
                    {
                        // Heading, action and counter are written again before every update, so
                        // each frame starts the enemy on the same order whatever the previous
                        // update left there.
                        enemyHandler.enemyOrientationList[0] = orientation;
                        enemyHandler.enemyActionList[0] = 2;
                        enemyHandler.enemyActionCounter[0] = 1;
                        enemyHandler.UpdateEnemyHandler(GameHost.Part<MainAction>("mainAction"), GameHost.Part<Collision>("collision"), GameHost.Part<Projectiles>("projectiles"),
                            enemyHandler, GameHost.Part<Camera>("camera"), GameHost.Part<EventHandler>("eventHandler"), GameHost.Part<SoundManager>("soundManager"));
                    }

                int right = enemyHandler.enemyPositionXList[0] + enemyHandler.enemyHitBoxPos[23, 0] + w;
                int bottom = enemyHandler.enemyPositionYList[0] + enemyHandler.enemyHitBoxPos[23, 1] + h;
                // The enemy is removed before the asserts, so a failure cannot leave it in place
                // for the next test.
                enemyHandler.RemoveAllEnemy();
                // Right edge 574 or 575 and bottom 478 or 479 mean the enemy stops one or two
                // pixels short of 576 and 480.
                Assert.InRange(right, 6 * 96 - 2, 6 * 96 - 1);
                Assert.InRange(bottom, 5 * 96 - 2, 5 * 96 - 1);
            });
        }

        [Fact]
        public void AShotThatReachesAWallDecays()
        {
            GameHost.Run(game =>
            {
                // Only row 4, column 6 is a wall, and the shot is fired along that row at y 404
                // from x 400.
                int[,] map = Room(1, 1000, 96);
                map[4, 6] = 2;
                Projectiles projectiles = GameHost.Part<Projectiles>("projectiles");
                projectiles.RemoveAllProjectile();
                projectiles.AddProjectile(1, 400, 4 * 96 + 20, 2, 2, 100);
                // Shots move first and Step runs after them, so Collision sees each shot after its
                // move in the same frame.
                for (int f = 0; f < 60; f++)
                {
                    projectiles.UpdateProjectile(projectiles, GameHost.Part<SoundManager>("soundManager"));
                    Step();
                }
                bool decayed = projectiles.projectileDecayList[0];
                // The shot's right side is taken as its position plus 28, and it must end between
                // 576 and 579, at the wall but no more than 3 px into it.
                int right = projectiles.projectilePosXList[0] + 10 + 18;
                projectiles.RemoveAllProjectile();
                Assert.True(decayed);
                Assert.InRange(right, 6 * 96, 6 * 96 + 3);
            });
        }

        [Fact]
        public void TheRaftCarriesAPlayerStandingOnItOverWater()
        {
            GameHost.Run(game =>
            {
                // Level 7 with the player at (480, 240); rows 2 to 4 of columns 1 to 11 become
                // water, so without the raft the player would stand over water.
                int[,] map = Room(7, 480, 240);
                for (int c = 1; c < 12; c++)
                {
                    map[2, c] = 7;
                    map[3, c] = 7;
                    map[4, c] = 7;
                }
                Collision collision = GameHost.Part<Collision>("collision");
                // The raft spans x 384 to 672 and y 240 to 432, which covers the player's point,
                // and it moves 3 px per frame in direction 6.
                collision.raftPosX = 4 * 96;
                collision.raftPosY = 2 * 96 + 48;
                collision.raftSizeX = 288;
                collision.raftSizeY = 192;
                collision.raftDirection = 6;
                collision.raftSpeed = 3;
                collision.raftMovement = true;
                GameHost.Part<EventHandler>("eventHandler").levelStart = true;
                for (int f = 0; f < 10; f++)
                    Step();
                // The raft and levelStart are switched off again so later tests do not start with
                // a moving raft.
                collision.raftMovement = false;
                GameHost.Part<EventHandler>("eventHandler").levelStart = false;
                // Ten steps at 3 px carry the player from 480 left to 450, and the water takes no
                // health.
                Assert.Equal(450, GameHost.Part<MainAction>("mainAction").cerberusPositionX[0]);
                Assert.Equal(4, GameHost.Part<MainAction>("mainAction").cerberusHealth[0]);
            });
        }

        [Fact]
        public void CerberusIsNotHurtBeforeTheFirstScreenLoads()
        {
            GameHost.Run(game =>
            {
                Room(7, 300, 300);
                // A new Collision built with null is updated once in place of the game's own, and
                // the player's health must stay at 4.
                Collision unloaded = new Collision(null);
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                unloaded.UpdateCollision(mainAction, GameHost.Part<Camera>("camera"), GameHost.Part<Projectiles>("projectiles"), GameHost.Part<EnemyHandler>("enemyHandler"),
                    GameHost.Part<BaseLayer>("baseLayer"), GameHost.Part<EventHandler>("eventHandler"), unloaded, GameHost.Part<InputManager>("inputManager"), GameHost.Part<BossHandler>("bossHandler"));
                Assert.Equal(4, mainAction.cerberusHealth[0]);
            });
        }
    }
}
