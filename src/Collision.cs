using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class Collision
    {
        //One map cell in pixels
        public int tileScale = 96;

        //The map of the current screen [row, column] (a screen of floor until the first one loads) and the stored maps [level, screen]
        public int[,] currentMapCollision = new int[8, 14];
        public int[,][,] collisionMapJaggedArray = new int[8, 12][,];

        //Boxes offset from a player's position: hurt box, head box, and the feet box that meets the ground
        public int playerHitBoxPosX = 40, playerHitBoxPosY = 58, playerHitBoxSizeX = 16, playerHitBoxSizeY = 16;
        public int headHitBoxPos = 12, headHitBoxSize = 36;
        public int playerTileHitBoxPosX = 30, playerTileHitBoxPosY = 48, playerTileHitBoxSizeX = 36, playerTileHitBoxSizeY = 36;
        public int playerTileHitBoxPosXNormal = 30, playerTileHitBoxSizeXNormal = 36;
        public int playerTileHitBoxPosXLarge = 18, playerTileHitBoxSizeXLarge = 60;
        public bool largeTileHitBox = false;

        //The raft: world position, size, speed, direction (0 up, 2 right, 4 down, 6 left, 9 stopped), and whether it carries riders
        public int raftPosX, raftPosY, raftSizeX = 288, raftSizeY = 192, raftSpeed = 0, raftDirection = 9;
        public bool raftMovement = false;
        public bool[] cerbOnRaft = new bool[2];
        public bool[] pitFall = new bool[2];
        public bool[] scrolledOffScreen = new bool[2];

        //The projectile being tested in UpdateCollision
        public int currentProjectileStartX, currentProjectileStartY, currentProjectileTotalX, currentProjectileTotalY;
        public bool projEnvironment;

        public Collision(Texture2D texture)
        {
            collisionTexture = texture;
        }

        //Tile values: 0 floor opened by an event, 1 floor, 2 wall, 3 ladder, 4 damage floor, 5 pit, 6 lava, 7 water; -1 outside the map
        int Tile(int x, int y)
        {
            if (x < 0 || y < 0 || y / tileScale > currentMapCollision.GetUpperBound(0) || x / tileScale > currentMapCollision.GetUpperBound(1))
                return -1;
            return currentMapCollision[y / tileScale, x / tileScale];
        }

        bool Wall(int x, int y)
        {
            int tile = Tile(x, y);
            return tile == 2 || tile == -1;
        }

        bool EnemyWall(int x, int y)
        {
            int tile = Tile(x, y);
            return tile == 2 || tile == 5 || tile == 6 || tile == -1;
        }

        public bool PlayerUpBlocked(int x, int y)
        {
            return Wall(x, y) || Wall(x + playerTileHitBoxSizeX, y);
        }

        public bool PlayerDownBlocked(int x, int y)
        {
            return Wall(x, y + playerTileHitBoxSizeY) || Wall(x + playerTileHitBoxSizeX, y + playerTileHitBoxSizeY);
        }

        public bool PlayerLeftBlocked(int x, int y)
        {
            return Wall(x, y) || Wall(x, y + playerTileHitBoxSizeY);
        }

        public bool PlayerRightBlocked(int x, int y)
        {
            return Wall(x + playerTileHitBoxSizeX, y) || Wall(x + playerTileHitBoxSizeX, y + playerTileHitBoxSizeY);
        }

        public bool PlayerUpLeftBlocked(int x, int y)
        {
            return Wall(x, y);
        }

        public bool PlayerUpRightBlocked(int x, int y)
        {
            return Wall(x + playerTileHitBoxSizeX, y);
        }

        public bool PlayerDownLeftBlocked(int x, int y)
        {
            return Wall(x, y + playerTileHitBoxSizeY);
        }

        public bool PlayerDownRightBlocked(int x, int y)
        {
            return Wall(x + playerTileHitBoxSizeX, y + playerTileHitBoxSizeY);
        }

        //Special tiles are read under the centre of the feet box
        public bool PlayerPitTile(int x, int y)
        {
            return Tile(x + playerTileHitBoxSizeX / 2, y + playerTileHitBoxSizeY / 2) == 5;
        }

        public bool PlayerSwampTile(int x, int y)
        {
            return Tile(x + playerTileHitBoxSizeX / 2, y + playerTileHitBoxSizeY / 2) == 7;
        }

        public bool PlayerLavaTile(int x, int y)
        {
            return Tile(x + playerTileHitBoxSizeX / 2, y + playerTileHitBoxSizeY / 2) == 6;
        }

        public bool PlayerLadder(int x, int y)
        {
            return Tile(x + playerTileHitBoxSizeX / 2, y + playerTileHitBoxSizeY / 2) == 3;
        }

        public bool PlayerDamageTile(int x, int y)
        {
            return Tile(x + playerTileHitBoxSizeX / 2, y + playerTileHitBoxSizeY / 2) == 4;
        }

        //Walls, pits and lava keep enemies and bunnies out
        public bool EnemyGroundCollisionTop(int x, int y, int w, int h)
        {
            return EnemyWall(x, y) || EnemyWall(x + w, y);
        }

        public bool EnemyGroundCollisionBottom(int x, int y, int w, int h)
        {
            return EnemyWall(x, y + h) || EnemyWall(x + w, y + h);
        }

        public bool EnemyGroundCollisionLeft(int x, int y, int w, int h)
        {
            return EnemyWall(x, y) || EnemyWall(x, y + h);
        }

        public bool EnemyGroundCollisionRight(int x, int y, int w, int h)
        {
            return EnemyWall(x + w, y) || EnemyWall(x + w, y + h);
        }

        public bool EnemySwampTile(int x, int y, int w, int h)
        {
            return Tile(x + w / 2, y + h / 2) == 7;
        }

        //A shot stops at a wall
        public bool ProjectileGroundCollision(int x, int y, int w, int h)
        {
            return Wall(x, y) || Wall(x + w, y) || Wall(x, y + h) || Wall(x + w, y + h);
        }

        //A teleport spot is refused unless all of it stands on plain floor
        public bool DiscipleGroundCollision(int x, int y, int w, int h)
        {
            return Tile(x, y) > 1 || Tile(x + w, y) > 1 || Tile(x, y + h) > 1 || Tile(x + w, y + h) > 1
                || Tile(x, y) < 0 || Tile(x + w, y) < 0 || Tile(x, y + h) < 0 || Tile(x + w, y + h) < 0;
        }

        public void UpdateCollision(MainAction mainAction, Camera camera, Projectiles projectiles, EnemyHandler enemyHandler, BaseLayer baseLayer, EventHandler eventHandler, Collision collision, InputManager inputManager, BossHandler bossHandler)
        {
            Rectangle player1HitBox, player2HitBox, headOneOneHitBox, headOneTwoHitBox, headTwoOneHitBox, headTwoTwoHitBox, dashTileOneA, dashTileOneB, dashTileTwoA, dashTileTwoB, dashTileThreeA, dashTileThreeB, enemyHitBox, bossHitBox;
            player1HitBox = new Rectangle(mainAction.cerberusPositionX[0] + playerHitBoxPosX,
                mainAction.cerberusPositionY[0] + playerHitBoxPosY,
                playerHitBoxSizeX, playerHitBoxSizeY);

            player2HitBox = new Rectangle(mainAction.cerberusPositionX[1] + playerHitBoxPosX,
                mainAction.cerberusPositionY[1] + playerHitBoxPosY,
                playerHitBoxSizeX, playerHitBoxSizeY);

            headOneOneHitBox = new Rectangle(mainAction.head1PosX[0] + headHitBoxPos,
                mainAction.head1PosY[0] + headHitBoxPos,
                headHitBoxSize, headHitBoxSize);
            headOneTwoHitBox = new Rectangle(mainAction.head2PosX[0] + headHitBoxPos,
                mainAction.head2PosY[0] + headHitBoxPos,
                headHitBoxSize, headHitBoxSize);
            if (mainAction.headSpin[0])
            {
                headOneOneHitBox = new Rectangle(mainAction.head1PosX[0] - 10,
                mainAction.head1PosY[0] - 10,
                80, 80);
                headOneTwoHitBox = new Rectangle(mainAction.head2PosX[0] - 10,
                mainAction.head2PosY[0] - 10,
                80, 80);
            }

            headTwoOneHitBox = new Rectangle(mainAction.head1PosX[1] + headHitBoxPos,
                mainAction.head1PosY[1] + headHitBoxPos,
                headHitBoxSize, headHitBoxSize);
            headTwoTwoHitBox = new Rectangle(mainAction.head2PosX[1] + headHitBoxPos,
                mainAction.head2PosY[1] + headHitBoxPos,
                headHitBoxSize, headHitBoxSize);
            if (mainAction.headSpin[1])
            {
                headTwoOneHitBox = new Rectangle(mainAction.head1PosX[1] - 10,
                mainAction.head1PosY[1] - 10,
                80, 80);
                headTwoTwoHitBox = new Rectangle(mainAction.head2PosX[1] - 10,
                mainAction.head2PosY[1] - 10,
                80, 80);
            }

            // INPUT
            for (int i = 0; i <= mainAction.totalPlayer - 1; i++)
            {
                if (inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25 || mainAction.diagToCardinalDelay[i] > 0 || eventHandler.screenScrollRight > 0)
                {
                    if (mainAction.cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX)
                    {
                        if (inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25 || mainAction.diagToCardinalDelay[i] > 0)
                        {
                            mainAction.cerberusPositionX[i] = eventHandler.screenLockLeftValue + camera.distanceScrolledX;
                        }
                        else
                        {
                            mainAction.cerberusPositionX[i] += eventHandler.screenScrollRight;
                        }
                    }
                }

                if (inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25 || mainAction.diagToCardinalDelay[i] > 0 || eventHandler.screenScrollLeft > 0)
                {
                    if (mainAction.cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX)
                    {
                        if (inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25 || mainAction.diagToCardinalDelay[i] > 0)
                        {
                            mainAction.cerberusPositionX[i] = eventHandler.screenLockRightValue + camera.distanceScrolledX;
                        }
                        else
                        {
                            mainAction.cerberusPositionX[i] -= eventHandler.screenScrollLeft;
                        }
                    }
                }

                if (inputManager.IsInputDown(i, Keys.Up, Buttons.DPadUp) || inputManager.ThumbStickLeftY(i) > 0.25 || mainAction.diagToCardinalDelay[i] > 0 || eventHandler.screenScrollDown > 0)
                {
                    if (mainAction.cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                    {
                        if (inputManager.IsInputDown(i, Keys.Up, Buttons.DPadUp) || inputManager.ThumbStickLeftY(i) > 0.25 || mainAction.diagToCardinalDelay[i] > 0)
                        {
                            mainAction.cerberusPositionY[i] = eventHandler.screenLockUpValue + camera.distanceScrolledY;
                        }
                        else
                        {
                            mainAction.cerberusPositionY[i] += eventHandler.screenScrollDown;
                        }
                    }
                }

                if (inputManager.IsInputDown(i, Keys.Down, Buttons.DPadDown) || inputManager.ThumbStickLeftY(i) < -0.25 || mainAction.diagToCardinalDelay[i] > 0 || eventHandler.screenScrollUp > 0)
                {
                    if (mainAction.cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                    {
                        if (inputManager.IsInputDown(i, Keys.Down, Buttons.DPadDown) || inputManager.ThumbStickLeftY(i) < -0.25 || mainAction.diagToCardinalDelay[i] > 0)
                        {
                            mainAction.cerberusPositionY[i] = eventHandler.screenLockDownValue + camera.distanceScrolledY;
                        }
                        else
                        {
                            mainAction.cerberusPositionY[i] -= eventHandler.screenScrollUp;
                        }
                    }
                }

                // TILE DAMAGE
                if (mainAction.hurtCerberusTime[i] == 0 && mainAction.cerberusHealth[i] > 0)
                {
                    if (collision.PlayerDamageTile(mainAction.cerberusPositionX[i] + playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + playerTileHitBoxPosY) ||
                        collision.PlayerLavaTile(mainAction.cerberusPositionX[i] + playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + playerTileHitBoxPosY))
                    {
                        mainAction.LoseHealth(i);
                    }
                }

                // PIT TILE
                if (mainAction.hurtCerberusTime[i] < 100 && collision.PlayerPitTile(mainAction.cerberusPositionX[i] + playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + playerTileHitBoxPosY) && mainAction.cerberusHealth[i] > 0)
                {
                    if (eventHandler.currentLevel != 6)
                    {
                        mainAction.LoseHealth(i, 130);
                        scrolledOffScreen[i] = true;
                    }
                    pitFall[i] = true;
                    mainAction.dashingCooldownTime[i] = 0;
                    mainAction.dashingTime[i] = 0;
                    mainAction.dashing[i] = false;
                    if (!mainAction.hideCerberus[i])
                    {
                        Game1.pitfallFast.Play();
                    }
                }

                // TILE BLOCK COLLISION
                if (!eventHandler.cutscene && !eventHandler.screenTransition && !scrolledOffScreen[i] && mainAction.cerberusHealth[i] > 0 &&
                    (collision.PlayerUpBlocked(mainAction.cerberusPositionX[i] + playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + playerTileHitBoxPosY) || collision.PlayerDownBlocked(mainAction.cerberusPositionX[i] + playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + playerTileHitBoxPosY) ||
                    mainAction.cerberusPositionX[i] < camera.distanceScrolledX && eventHandler.screenScrollRight > 0 || mainAction.cerberusPositionX[i] > camera.distanceScrolledX + 32 * 37 && eventHandler.screenScrollLeft > 0 || mainAction.cerberusPositionY[i] > camera.distanceScrolledY + 624 && eventHandler.screenScrollUp > 0 || mainAction.cerberusPositionY[i] < camera.distanceScrolledY && eventHandler.screenScrollDown > 0))
                {
                    if (mainAction.hurtCerberusTime[i] == 0)
                    {
                        mainAction.LoseHealth(i);
                    }

                    if (mainAction.cerberusHealth[i] > 0)
                    {
                        scrolledOffScreen[i] = true;
                    }

                    if (eventHandler.currentLevel == 7)
                    {
                        scrolledOffScreen[i] = false;
                        mainAction.cerberusPositionX[i] = camera.distanceScrolledX + 592;
                        mainAction.cerberusPositionY[i] = camera.distanceScrolledY + 400;
                    }
                }

                // OFFSCREEN
                if (scrolledOffScreen[i] && mainAction.hurtCerberusTime[i] == 110)
                {
                    pitFall[i] = false;
                    bool done = false;

                    for (int m = 0; m < 5; m++)
                    {
                        for (int n = 0; n < 3; n++)
                        {
                            if (!done && currentMapCollision[(camera.distanceScrolledY - camera.distanceScrolledY % tileScale) / tileScale + 3 + n, (camera.distanceScrolledX - camera.distanceScrolledX % tileScale) / tileScale + 5 + m] == 1)
                            {
                                done = true;
                                mainAction.cerberusPositionX[i] = camera.distanceScrolledX - camera.distanceScrolledX % tileScale + 15 * 32 + m * tileScale;
                                mainAction.cerberusPositionY[i] = camera.distanceScrolledY - camera.distanceScrolledY % tileScale + 9 * 32 + n * tileScale;
                            }
                        }
                    }
                    if (!done)
                    {
                        for (int m = 0; m < 11; m++)
                        {
                            for (int n = 0; n < 5; n++)
                            {
                                if (!done && currentMapCollision[(camera.distanceScrolledY - camera.distanceScrolledY % tileScale) / tileScale + 2 + n, (camera.distanceScrolledX - camera.distanceScrolledX % tileScale) / tileScale + 2 + m] == 1)
                                {
                                    done = true;
                                    mainAction.cerberusPositionX[i] = camera.distanceScrolledX - camera.distanceScrolledX % tileScale + 6 * 32 + m * tileScale;
                                    mainAction.cerberusPositionY[i] = camera.distanceScrolledY - camera.distanceScrolledY % tileScale + 6 * 32 + n * tileScale;
                                }
                            }
                        }
                    }
                }
                if (scrolledOffScreen[i] && mainAction.hurtCerberusTime[i] < 100 && mainAction.cerberusDeathAnimation[i] != 300)
                {
                    scrolledOffScreen[i] = false;
                }
            }

            // PROJECTILES
            for (int e = projectiles.projectileTypeList.Count - 1; e >= 0; e--)
            {
                if (!projectiles.projectileDecayList[e] || (projectiles.projectileTypeList[e] == 4 || projectiles.projectileTypeList[e] == 8 || projectiles.projectileTypeList[e] == 14) && projectiles.projectileDecayTimeList[e] > 10)
                {
                    // PROJECTILE HITBOXES
                    if (projectiles.projectileTypeList[e] > 0)
                    {
                        if (projectiles.projectileTypeList[e] == 1 || projectiles.projectileTypeList[e] == 5 || projectiles.projectileTypeList[e] == 11)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 10;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 10;
                            currentProjectileTotalX = 18;
                            currentProjectileTotalY = 18;
                        }

                        if (projectiles.projectileTypeList[e] == 2 || projectiles.projectileTypeList[e] == 6 || projectiles.projectileTypeList[e] == 12 || projectiles.projectileTypeList[e] > 20 && projectiles.projectileTypeList[e] < 60)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 6;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 6;
                            currentProjectileTotalX = 48;
                            currentProjectileTotalY = 48;
                        }

                        if (projectiles.projectileTypeList[e] == 3 || projectiles.projectileTypeList[e] == 7 || projectiles.projectileTypeList[e] == 13)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 27;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 27;
                            currentProjectileTotalX = 42;
                            currentProjectileTotalY = 42;
                        }

                        if (projectiles.projectileTypeList[e] == 4 || projectiles.projectileTypeList[e] == 8 || projectiles.projectileTypeList[e] == 14)
                        {
                            if (!projectiles.projectileDecayList[e])
                            {
                                currentProjectileStartX = projectiles.projectilePosXList[e] + 33;
                                currentProjectileStartY = projectiles.projectilePosYList[e] + 33;
                                currentProjectileTotalX = 30;
                                currentProjectileTotalY = 30;
                            }
                            else if (projectiles.projectileDecayList[e])
                            {
                                if (projectiles.projectileTypeList[e] == 8)
                                {
                                    currentProjectileStartX = projectiles.projectilePosXList[e] + 9;
                                    currentProjectileStartY = projectiles.projectilePosYList[e] + 9;
                                    currentProjectileTotalX = 78;
                                    currentProjectileTotalY = 78;
                                }
                                else
                                {
                                    currentProjectileStartX = projectiles.projectilePosXList[e] + 21;
                                    currentProjectileStartY = projectiles.projectilePosYList[e] + 21;
                                    currentProjectileTotalX = 54;
                                    currentProjectileTotalY = 54;
                                }
                            }
                        }

                        if (projectiles.projectileTypeList[e] % 100 > 59 && projectiles.projectileTypeList[e] % 100 < 70)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 21;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 21;
                            currentProjectileTotalX = 6;
                            currentProjectileTotalY = 6;
                        }

                        if (projectiles.projectileTypeList[e] % 100 > 69 && projectiles.projectileTypeList[e] % 100 < 80)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 18;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 18;
                            currentProjectileTotalX = 9;
                            currentProjectileTotalY = 9;
                        }

                        if (projectiles.projectileTypeList[e] % 100 > 79 && projectiles.projectileTypeList[e] % 100 < 90)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 18;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 18;
                            currentProjectileTotalX = 12;
                            currentProjectileTotalY = 12;
                        }

                        if (projectiles.projectileTypeList[e] % 100 > 89 && projectiles.projectileTypeList[e] % 100 < 100)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 16;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 16;
                            currentProjectileTotalX = 16;
                            currentProjectileTotalY = 16;
                        }

                        if (projectiles.projectileTypeList[e] > 99 && projectiles.projectileTypeList[e] < 110)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 21;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 21;
                            currentProjectileTotalX = 18;
                            currentProjectileTotalY = 18;
                        }

                        if (projectiles.projectileTypeList[e] > 109 && projectiles.projectileTypeList[e] < 120)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 18;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 18;
                            currentProjectileTotalX = 36;
                            currentProjectileTotalY = 36;
                        }

                        if (projectiles.projectileTypeList[e] > 119 && projectiles.projectileTypeList[e] < 130)
                        {
                            currentProjectileStartX = projectiles.projectilePosXList[e] + 23;
                            currentProjectileStartY = projectiles.projectilePosYList[e] + 21;
                            currentProjectileTotalX = 62;
                            currentProjectileTotalY = 63;
                        }

                        // BULLET DISSAPEAR UPON TOUCHING ENVIRONMENT
                        Rectangle projectileHitBox = new Rectangle(currentProjectileStartX, currentProjectileStartY, currentProjectileTotalX, currentProjectileTotalY);
                        if (!projectiles.projectileDecayList[e])
                        {
                            if (collision.ProjectileGroundCollision(currentProjectileStartX, currentProjectileStartY, currentProjectileTotalX, currentProjectileTotalY) || projectileHitBox.Left < 66 || projectileHitBox.Top < 66 ||
                                projectileHitBox.Bottom > (currentMapCollision.GetUpperBound(0) - 1) * tileScale || projectileHitBox.Right > (currentMapCollision.GetUpperBound(1) - 1) * tileScale)
                            {
                                projectiles.projectileDecayList[e] = true;
                                projEnvironment = true;
                            }
                        }

                        if (!projEnvironment)
                        {
                            // PLAYER HIT
                            if (projectiles.projectilePvEList[e] == 2)
                            {
                                if ((mainAction.headSpin[0] || mainAction.bulletCancel[0]) && (headOneOneHitBox.Intersects(projectileHitBox) || headOneTwoHitBox.Intersects(projectileHitBox)) ||
                                    ((mainAction.headSpin[1] || mainAction.bulletCancel[1]) && (headTwoOneHitBox.Intersects(projectileHitBox) || headTwoTwoHitBox.Intersects(projectileHitBox))))
                                {
                                    if (projectiles.projectileTypeList[e] != 120)
                                    {
                                        projectiles.projectileDecayList[e] = true;
                                    }
                                }
                                else if (player1HitBox.Intersects(projectileHitBox) && mainAction.hurtCerberusTime[0] == 0 && mainAction.cerberusHealth[0] > 0 && mainAction.dashingTime[0] <= 0)
                                {
                                    if (projectiles.projectileTypeList[e] != 120)
                                    {
                                        projectiles.projectileDecayList[e] = true;
                                    }
                                    mainAction.LoseHealth(0);
                                }
                                else if (player2HitBox.Intersects(projectileHitBox) && mainAction.hurtCerberusTime[1] == 0 && mainAction.cerberusHealth[1] > 0 && mainAction.dashingTime[1] <= 0)
                                {
                                    if (projectiles.projectileTypeList[e] != 120)
                                    {
                                        projectiles.projectileDecayList[e] = true;
                                    }
                                    mainAction.LoseHealth(1);
                                }
                            }

                            // ENEMY HIT
                            if (enemyHandler.enemyTypeList.Count > 0 && (projectiles.projectilePvEList[e] == 3 || projectiles.projectilePvEList[e] == 4))
                            {
                                for (int m = enemyHandler.enemyTypeList.Count - 1; m >= 0; m--)
                                {
                                    if ((!projectiles.projectileDecayList[e] || enemyHandler.enemyHitDelayListProj[m] == 0) &&
                                        enemyHandler.enemyActionList[m] >= 0 && enemyHandler.enemyActionList[m] < 100 &&
                                        (enemyHandler.enemyHealthList[m] > 0 && enemyHandler.enemyTypeList[m] != 3 && enemyHandler.enemyTypeList[m] != 4 && enemyHandler.enemyTypeList[m] != 18 && enemyHandler.enemyTypeList[m] != 20 && enemyHandler.enemyTypeList[m] != 31 && enemyHandler.enemyTypeList[m] != 32 ||
                                        enemyHandler.enemyHealthList[m] > 6 && (enemyHandler.enemyTypeList[m] == 3 || enemyHandler.enemyTypeList[m] == 4 || enemyHandler.enemyTypeList[m] == 18 || enemyHandler.enemyTypeList[m] == 20 || enemyHandler.enemyTypeList[m] == 31 || enemyHandler.enemyTypeList[m] == 32)))
                                    {
                                        enemyHitBox = new Rectangle(
                                            enemyHandler.enemyPositionXList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 0],
                                            enemyHandler.enemyPositionYList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 1],
                                            enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 2],
                                            enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 3]);

                                        // DAMAGE ENEMY
                                        if (enemyHitBox.Intersects(projectileHitBox))
                                        {
                                            enemyHandler.enemyHealthList[m] -= projectiles.projDamage[(projectiles.projectileTypeList[e] % 10)];
                                            enemyHandler.enemyHitList[m] = 1;

                                            mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] += 30;
                                            if (mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] > 600)
                                            {
                                                mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] = 600;
                                            }
                                            if (enemyHandler.enemyHealthList[m] <= 0 || (enemyHandler.enemyTypeList[m] == 3 || enemyHandler.enemyTypeList[m] == 4 || enemyHandler.enemyTypeList[m] == 18 || enemyHandler.enemyTypeList[m] == 20 || enemyHandler.enemyTypeList[m] == 31 || enemyHandler.enemyTypeList[m] == 32) && enemyHandler.enemyHealthList[m] <= 6)
                                            {
                                                if (mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] < 450)
                                                {
                                                    mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] += 150;
                                                }
                                                else
                                                {
                                                    mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] = 600;
                                                }
                                                if (mainAction.soulsMultiplier[projectiles.projectilePvEList[e] - 3] < 2)
                                                {
                                                    mainAction.soulsMultiplier[projectiles.projectilePvEList[e] - 3] += 0.05;
                                                }
                                                mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] += Math.Floor(enemyHandler.enemySoulsArray[enemyHandler.enemyTypeList[m]] * mainAction.soulsMultiplier[projectiles.projectilePvEList[e] - 3]); // Gain souls
                                                if (mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] > 99999)
                                                {
                                                    mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] = 99999;
                                                }
                                                if (enemyHandler.enemyDecayTimeList[m] == 27)
                                                {
                                                    mainAction.RegenerateHealth(projectiles.projectilePvEList[e] - 3,
                                                        enemyHandler.enemyPositionXList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 0] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 2] / 2 - 13,
                                                        enemyHandler.enemyPositionYList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 1] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 3] / 2 - 12); // Regenerate Heath
                                                    enemyHandler.enemyDecayTimeList[m] = 26;
                                                }
                                                if (!eventHandler.demonDog)
                                                {
                                                    while (mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] >= mainAction.levelExperience[mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] + 1] && mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] < 12)
                                                    {
                                                        mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] += 1;
                                                        mainAction.levelUp[projectiles.projectilePvEList[e] - 3] = true;
                                                        mainAction.levelUpTimer[projectiles.projectilePvEList[e] - 3] = 135;
                                                        Game1.treasureGet.Play();
                                                    }
                                                }
                                            }
                                            if (projectiles.projectileDecayList[e])
                                            {
                                                enemyHandler.enemyHitDelayListProj[m] = 20;
                                            }
                                            projectiles.projectileDecayList[e] = true;
                                        }
                                    }
                                }
                            }

                            // BOSS HIT
                            if (bossHandler.currentBoss != 0 && (projectiles.projectilePvEList[e] == 3 || projectiles.projectilePvEList[e] == 4))
                            {
                                for (int j = 0; j <= bossHandler.totalBosses; j++)
                                {
                                    if ((!projectiles.projectileDecayList[e] || bossHandler.bossHitDelayProj[j] == 0) &&
                                        bossHandler.bossHealth[j] > 0 && bossHandler.bossActionType[j] >= 1 && bossHandler.bossActionType[j] < 100)
                                    {
                                        bossHitBox = new Rectangle(
                                            bossHandler.bossPosX[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 0],
                                            bossHandler.bossPosY[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 1],
                                            bossHandler.bossHitBoxTable[bossHandler.currentBoss, 2],
                                            bossHandler.bossHitBoxTable[bossHandler.currentBoss, 3]);

                                        // DAMAGE BOSS
                                        if (bossHitBox.Intersects(projectileHitBox))
                                        {
                                            bossHandler.bossHealth[j] -= projectiles.projDamage[(projectiles.projectileTypeList[e] % 10)];
                                            bossHandler.bossHitIndicator[j] = 1;

                                            mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] += 30;
                                            if (mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] > 600)
                                            {
                                                mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] = 600;
                                            }
                                            if (bossHandler.bossHealth[j] <= 0)
                                            {
                                                if (mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] < 450)
                                                {
                                                    mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] += 150;
                                                }
                                                else
                                                {
                                                    mainAction.soulsMultiplierCounter[projectiles.projectilePvEList[e] - 3] = 600;
                                                }
                                                mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] += Math.Floor(bossHandler.bossSoulsTable[bossHandler.currentBoss] * mainAction.soulsMultiplier[projectiles.projectilePvEList[e] - 3]); // Gain souls
                                                if (mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] > 99999)
                                                {
                                                    mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] = 99999;
                                                }

                                                if (eventHandler.currentLevel == 7 && bossHandler.currentBoss < 7 && (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0) ||
                                                    (eventHandler.bossRush && eventHandler.bossRushType == 0 && bossHandler.currentBoss != 7 && bossHandler.currentBoss != 8 && bossHandler.bossHealth[0] <= 0 &&
                                                    bossHandler.bossHealth[1] <= 0))
                                                {
                                                    if (mainAction.cerberusHealth[0] > 0)
                                                    {
                                                        mainAction.RegenerateHealth(0,
                                                            bossHandler.bossPosX[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 0] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 2] / 2 - 13,
                                                            bossHandler.bossPosY[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 1] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 3] / 2 - 12); // Regenerate Heath
                                                    }
                                                    if (mainAction.cerberusHealth[1] > 0 && mainAction.totalPlayer == 2)
                                                    {
                                                        mainAction.RegenerateHealth(1,
                                                            bossHandler.bossPosX[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 0] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 2] / 2 - 13,
                                                            bossHandler.bossPosY[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 1] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 3] / 2 - 12); // Regenerate Heath
                                                    }
                                                }

                                                if (!eventHandler.demonDog)
                                                {
                                                    while (mainAction.cerberusSouls[projectiles.projectilePvEList[e] - 3] >= mainAction.levelExperience[mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] + 1] && mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] < 12)
                                                    {
                                                        mainAction.cerberusLevel[projectiles.projectilePvEList[e] - 3] += 1;
                                                        mainAction.levelUp[projectiles.projectilePvEList[e] - 3] = true;
                                                        mainAction.levelUpTimer[projectiles.projectilePvEList[e] - 3] = 135;
                                                        Game1.treasureGet.Play();
                                                    }
                                                }
                                            }
                                            if (projectiles.projectileDecayList[e])
                                            {
                                                bossHandler.bossHitDelayProj[j] = 20;
                                            }
                                            projectiles.projectileDecayList[e] = true;
                                        }
                                    }
                                }
                            }
                        }
                        projEnvironment = false;
                    }
                }
            }


            for (int i = 0; i <= mainAction.totalPlayer - 1; i++)
            {
                // DASH DAMAGE TILES
                if (mainAction.dashingCooldownTime[i] > 0)
                {
                    dashTileOneA = new Rectangle(mainAction.dashDamageTilesX[i, 0], mainAction.dashDamageTilesY[i, 0], mainAction.scale * 32, mainAction.scale * 32);
                    dashTileOneB = new Rectangle(mainAction.dashDamageTilesX[i, 1], mainAction.dashDamageTilesY[i, 1], mainAction.scale * 32, mainAction.scale * 32);
                    dashTileTwoA = new Rectangle(mainAction.dashDamageTilesX[i, 2], mainAction.dashDamageTilesY[i, 2], mainAction.scale * 32, mainAction.scale * 32);
                    dashTileTwoB = new Rectangle(mainAction.dashDamageTilesX[i, 3], mainAction.dashDamageTilesY[i, 3], mainAction.scale * 32, mainAction.scale * 32);
                    dashTileThreeA = new Rectangle(mainAction.dashDamageTilesX[i, 4], mainAction.dashDamageTilesY[i, 4], mainAction.scale * 32, mainAction.scale * 32);
                    dashTileThreeB = new Rectangle(mainAction.dashDamageTilesX[i, 5], mainAction.dashDamageTilesY[i, 5], mainAction.scale * 32, mainAction.scale * 32);

                    if (enemyHandler.enemyTypeList.Count > 0)
                    {
                        for (int m = enemyHandler.enemyTypeList.Count - 1; m >= 0; m--)
                        {
                            if (enemyHandler.enemyHitDelayListDash[m] == 0 && enemyHandler.enemyActionList[m] >= 0 && enemyHandler.enemyActionList[m] < 100 &&
                                (enemyHandler.enemyHealthList[m] > 0 && enemyHandler.enemyTypeList[m] != 3 && enemyHandler.enemyTypeList[m] != 4 && enemyHandler.enemyTypeList[m] != 18 && enemyHandler.enemyTypeList[m] != 20 && enemyHandler.enemyTypeList[m] != 31 && enemyHandler.enemyTypeList[m] != 32 ||
                                enemyHandler.enemyHealthList[m] > 6 && (enemyHandler.enemyTypeList[m] == 3 || enemyHandler.enemyTypeList[m] == 4 || enemyHandler.enemyTypeList[m] == 18 || enemyHandler.enemyTypeList[m] == 20 || enemyHandler.enemyTypeList[m] == 31 || enemyHandler.enemyTypeList[m] == 32)))
                            {
                                enemyHitBox = new Rectangle(
                                    enemyHandler.enemyPositionXList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 0],
                                    enemyHandler.enemyPositionYList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 1],
                                    enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 2],
                                    enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 3]);

                                // DAMAGE ENEMY
                                if (enemyHitBox.Intersects(dashTileOneA) || enemyHitBox.Intersects(dashTileOneB) || enemyHitBox.Intersects(dashTileTwoA) || enemyHitBox.Intersects(dashTileTwoB) || enemyHitBox.Intersects(dashTileThreeA) || enemyHitBox.Intersects(dashTileThreeB))
                                {
                                    if (mainAction.dashFire[i])
                                    {
                                        enemyHandler.enemyHealthList[m] -= mainAction.dashDamage;
                                    }
                                    else
                                    {
                                        enemyHandler.enemyHealthList[m] -= mainAction.dashDamageLight;
                                    }

                                    mainAction.soulsMultiplierCounter[i] += 30;
                                    if (mainAction.soulsMultiplierCounter[i] > 600)
                                    {
                                        mainAction.soulsMultiplierCounter[i] = 600;
                                    }

                                    if (enemyHandler.enemyHealthList[m] <= 0 || (enemyHandler.enemyTypeList[m] == 3 || enemyHandler.enemyTypeList[m] == 4 || enemyHandler.enemyTypeList[m] == 18 || enemyHandler.enemyTypeList[m] == 20 || enemyHandler.enemyTypeList[m] == 31 || enemyHandler.enemyTypeList[m] == 32) && enemyHandler.enemyHealthList[m] <= 6)
                                    {
                                        if (mainAction.soulsMultiplierCounter[i] < 450)
                                        {
                                            mainAction.soulsMultiplierCounter[i] += 150;
                                        }
                                        else
                                        {
                                            mainAction.soulsMultiplierCounter[i] = 600;
                                        }
                                        mainAction.soulsMultiplier[i] += 0.1;
                                        if (mainAction.soulsMultiplier[i] > 2)
                                        {
                                            mainAction.soulsMultiplier[i] = 2;
                                        }
                                        mainAction.cerberusSouls[i] += Math.Floor(enemyHandler.enemySoulsArray[enemyHandler.enemyTypeList[m]] * mainAction.soulsMultiplier[i]); // Gain souls
                                        if (mainAction.cerberusSouls[i] > 99999)
                                        {
                                            mainAction.cerberusSouls[i] = 99999;
                                        }
                                        if (enemyHandler.enemyDecayTimeList[m] == 27)
                                        {
                                            mainAction.RegenerateHealth(i,
                                                enemyHandler.enemyPositionXList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 0] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 2] / 2 - 13,
                                                enemyHandler.enemyPositionYList[m] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 1] + enemyHandler.enemyHitBoxPos[enemyHandler.enemyTypeList[m], 3] / 2 - 12); // Regenerate Heath
                                            enemyHandler.enemyDecayTimeList[m] = 26;
                                        }

                                        if (!eventHandler.demonDog)
                                        {
                                            while (mainAction.cerberusSouls[i] >= mainAction.levelExperience[mainAction.cerberusLevel[i] + 1] && mainAction.cerberusLevel[i] < 12)
                                            {
                                                mainAction.cerberusLevel[i] += 1;
                                                mainAction.levelUp[i] = true;
                                                mainAction.levelUpTimer[i] = 135;
                                                Game1.treasureGet.Play();
                                            }
                                        }
                                    }
                                    enemyHandler.enemyHitDelayListDash[m] = 10;
                                    enemyHandler.enemyHitList[m] = 1;
                                }
                            }
                        }
                    }

                    // BOSS HIT
                    if (bossHandler.currentBoss != 0)
                    {
                        for (int j = 0; j <= bossHandler.totalBosses; j++)
                        {
                            if (bossHandler.bossHitDelayDash[j] == 0 && bossHandler.bossHealth[j] > 0 && bossHandler.bossActionType[j] >= 1 && bossHandler.bossActionType[j] < 100)
                            {
                                bossHitBox = new Rectangle(
                                    bossHandler.bossPosX[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 0],
                                    bossHandler.bossPosY[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 1],
                                    bossHandler.bossHitBoxTable[bossHandler.currentBoss, 2],
                                    bossHandler.bossHitBoxTable[bossHandler.currentBoss, 3]);

                                // DAMAGE BOSS
                                if (bossHitBox.Intersects(dashTileOneA) || bossHitBox.Intersects(dashTileOneB) || bossHitBox.Intersects(dashTileTwoA) || bossHitBox.Intersects(dashTileTwoB) || bossHitBox.Intersects(dashTileThreeA) || bossHitBox.Intersects(dashTileThreeB))
                                {
                                    if (mainAction.dashFire[i])
                                    {
                                        bossHandler.bossHealth[j] -= mainAction.dashDamage;
                                    }
                                    else
                                    {
                                        bossHandler.bossHealth[j] -= mainAction.dashDamageLight;
                                    }

                                    mainAction.soulsMultiplierCounter[i] += 30;
                                    if (mainAction.soulsMultiplierCounter[i] > 600)
                                    {
                                        mainAction.soulsMultiplierCounter[i] = 600;
                                    }

                                    if (bossHandler.bossHealth[j] <= 0)
                                    {
                                        if (mainAction.soulsMultiplierCounter[i] < 450)
                                        {
                                            mainAction.soulsMultiplierCounter[i] += 150;
                                        }
                                        else
                                        {
                                            mainAction.soulsMultiplierCounter[i] = 600;
                                        }
                                        mainAction.cerberusSouls[i] += Math.Floor(bossHandler.bossSoulsTable[bossHandler.currentBoss] * mainAction.soulsMultiplier[i]); // Gain souls
                                        if (mainAction.cerberusSouls[i] > 99999)
                                        {
                                            mainAction.cerberusSouls[i] = 99999;
                                        }

                                        if (eventHandler.currentLevel == 7 && bossHandler.currentBoss < 7 && (bossHandler.bossHealth[0] <= 0 && bossHandler.bossHealth[1] <= 0) ||
                                            (eventHandler.bossRush && eventHandler.bossRushType == 0 && bossHandler.currentBoss != 7 && bossHandler.currentBoss != 8 && bossHandler.bossHealth[0] <= 0 &&
                                            bossHandler.bossHealth[1] <= 0))
                                        {
                                            if (mainAction.cerberusHealth[i] > 0)
                                            {
                                                mainAction.RegenerateHealth(i,
                                                    bossHandler.bossPosX[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 0] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 2] / 2 - 13,
                                                    bossHandler.bossPosY[j] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 1] + bossHandler.bossHitBoxTable[bossHandler.currentBoss, 3] / 2 - 12); // Regenerate Heath
                                            }
                                        }

                                        if (!eventHandler.demonDog)
                                        {
                                            while (mainAction.cerberusSouls[i] >= mainAction.levelExperience[mainAction.cerberusLevel[i] + 1] && mainAction.cerberusLevel[i] < 12)
                                            {
                                                mainAction.cerberusLevel[i] += 1;
                                                mainAction.levelUp[i] = true;
                                                mainAction.levelUpTimer[i] = 135;
                                                Game1.treasureGet.Play();
                                            }
                                        }
                                    }
                                    bossHandler.bossHitDelayDash[j] = 10;
                                    bossHandler.bossHitIndicator[j] = 1;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
