/*
 * Keeps every live shot as one index shared by eight parallel lists. The Add methods turn a
 * direction, angle or target into a float velocity and append to all eight lists. UpdateProjectile
 * moves each shot and rounds it into the public integer positions; once a shot's decay flag is
 * set, the shot stops, counts down and is dropped from every list. DrawProjectile reads the same
 * lists. Inserting or removing a shot in only some of the lists would put every later shot out of
 * step.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chasing_Styx
{
    class Projectiles
    {
        Texture2D projectileSheet;
        SpriteFont font;

        //Parallel lists, one entry a shot: type, world position, owner (2 enemy, 3 player 1, 4 player 2), decaying and decay time
        public List<int> projectileTypeList = new List<int>();
        public List<int> projectilePosXList = new List<int>();
        public List<int> projectilePosYList = new List<int>();
        public List<int> projectilePvEList = new List<int>();
        public List<bool> projectileDecayList = new List<bool>();
        public List<int> projectileDecayTimeList = new List<int>();
        //Exact position and the move a frame, so odd angles fly straight
        List<Vector2> projectileExactList = new List<Vector2>();
        List<Vector2> projectileVelocityList = new List<Vector2>();

        //Speed by the players' weapon numbers, damage by type % 10
        public int[] projSpeed = { 0, 10, 9, 8, 6, 11, 10, 9, 7, 0, 0, 10, 9, 8, 6 };
        public int[] projDamage = { 0, 2, 1, 3, 2, 3, 2, 4, 3, 0 };

        public Projectiles(Texture2D projectileSheet, SpriteFont font)
        {
            this.projectileSheet = projectileSheet;
            this.font = font;
        }

        //Eight directions, 0 up and clockwise (-1 and 8 wrap round)
        public void AddProjectile(int type, int posX, int posY, int direction, int pve, int decayTime)
        {
            // Direction 2 gives 90 degrees, to the right, and -1 gives -45, the same heading as 7;
            // these shots always move 4 pixels a frame.
            Add(type, posX, posY, direction * 45, pve, decayTime, 4);
        }

        //Degrees, 0 up and clockwise
        public void AddProjectilePrecise(int type, int posX, int posY, int angle, int pve, int decayTime, int speed)
        {
            Add(type, posX, posY, angle, pve, decayTime, speed);
        }

        //Aimed once, from the shot's centre to the target
        public void AddProjectileTracking(int type, int posX, int posY, int targetX, int targetY, int speed, int pve, int decayTime)
        {
            AddProjectileTrackingOffset(type, posX, posY, targetX, targetY, speed, pve, decayTime, 0);
        }

        public void AddProjectileTrackingOffset(int type, int posX, int posY, int targetX, int targetY, int speed, int pve, int decayTime, int angleOffset)
        {
            // This is half of a cell drawn at three times its size: type 1 has a 12 px cell, so
            // half is 18, and the aim starts 18 px right and down of posX, posY.
            int half = CellSize(type) * 3 / 2;
            // The offset is added after aiming, so the angle can pass 360 or go negative; the sine
            // and cosine in Add take either.
            Add(type, posX, posY, Angle(posX + half, posY + half, targetX, targetY) + angleOffset, pve, decayTime, speed);
        }

        //0 to 47 round the circle from up, so that / 6 is the nearest of the eight directions
        public int ProjectileTracking(int posX, int posY, int targetX, int targetY)
        {
            // Adding 22.5 centres each 45 degree sector on its direction. A target at 350 degrees
            // gives 372.5 % 360 = 12.5, and 12.5 / 7.5 = 1, so 1 / 6 = 0, up; a target at 100
            // degrees gives 16, and 16 / 6 = 2, right.
            return (int)((Angle(posX, posY, targetX, targetY) + 22.5) % 360 / 7.5);
        }

        public void RemoveAllProjectile()
        {
            projectileTypeList.Clear();
            projectilePosXList.Clear();
            projectilePosYList.Clear();
            projectilePvEList.Clear();
            projectileDecayList.Clear();
            projectileDecayTimeList.Clear();
            projectileExactList.Clear();
            projectileVelocityList.Clear();
        }

        public void RemoveAllProjectileDecay()
        {
            // Shots are marked, not cleared, so UpdateProjectile stops them, plays any bomb
            // explosions and lets them fade before removing them.
            for (int e = 0; e < projectileDecayList.Count; e++)
                projectileDecayList[e] = true;
        }

        public void UpdateProjectile(Projectiles projectiles, SoundManager soundManager)
        {
            // Runs backwards so that RemoveAt on shot e leaves the indices still to be visited
            // unchanged.
            for (int e = projectileTypeList.Count - 1; e >= 0; e--)
            {
                if (!projectileDecayList[e])
                {
                    // The float position keeps the fractions: at 10 degrees and speed 4 the shot
                    // moves 0.69 px right a frame, which rounding at each step would turn into 1
                    // px.
                    projectileExactList[e] += projectileVelocityList[e];
                    projectilePosXList[e] = (int)Math.Round(projectileExactList[e].X);
                    projectilePosYList[e] = (int)Math.Round(projectileExactList[e].Y);
                }
                else
                {
                    //First decaying frame: the shot stops, and a player's bomb explodes
                    if (projectileVelocityList[e] != Vector2.Zero)
                    {
                        projectileVelocityList[e] = Vector2.Zero;
                        if (projectileTypeList[e] == 4 || projectileTypeList[e] == 8 || projectileTypeList[e] == 14)
                        {
                            // Only owner 3 plays player 1's sound; every other owner plays player
                            // 2's.
                            if (projectilePvEList[e] == 3)
                                soundManager.player1Explode.Play();
                            else
                                soundManager.player2Explode.Play();
                        }
                    }

                    // The count runs only while decaying, so decayTime is the fade length after
                    // decay starts, not a lifetime; a value of 0 or less removes the shot on its
                    // first decaying frame.
                    projectileDecayTimeList[e]--;
                    if (projectileDecayTimeList[e] <= 0)
                    {
                        projectileTypeList.RemoveAt(e);
                        projectilePosXList.RemoveAt(e);
                        projectilePosYList.RemoveAt(e);
                        projectilePvEList.RemoveAt(e);
                        projectileDecayList.RemoveAt(e);
                        projectileDecayTimeList.RemoveAt(e);
                        projectileExactList.RemoveAt(e);
                        projectileVelocityList.RemoveAt(e);
                    }
                }
            }
        }

        public void DrawProjectile(SpriteBatch spriteBatch, Camera camera, MainAction mainAction)
        {
            for (int e = 0; e < projectileTypeList.Count; e++)
            {
                //A cell per type, its decaying look (a bomb's explosion) in the row below; it fades out in its last ten frames
                int type = projectileTypeList[e], size = CellSize(type);
                // Columns are 36 px wide by type % 10, and each group of ten types takes two 36 px
                // rows; type 14 reads from x 144, y 72, or from y 108 while decaying.
                Rectangle source = new Rectangle(type % 10 * 36, type / 10 * 72 + (projectileDecayList[e] ? 36 : 0), size, size);
                // This is the world position minus the camera scroll; only the size is scaled.
                Rectangle destination = new Rectangle(projectilePosXList[e] - camera.distanceScrolledX, projectilePosYList[e] - camera.distanceScrolledY, size * mainAction.scale, size * mainAction.scale);
                // Alpha is the decay frames left divided by ten, capped at 1, so five frames left
                // draws at half strength.
                spriteBatch.Draw(projectileSheet, destination, source, Color.White * (projectileDecayList[e] ? Math.Min(1f, projectileDecayTimeList[e] / 10f) : 1f));
            }
        }

        void Add(int type, int posX, int posY, double angle, int pve, int decayTime, int speed)
        {
            // X uses sine and Y uses negative cosine because screen Y grows downward, so 0 degrees
            // is up; 90 degrees at speed 4 gives a velocity of (4, 0).
            double radians = angle * Math.PI / 180;
            projectileTypeList.Add(type);
            projectilePosXList.Add(posX);
            projectilePosYList.Add(posY);
            projectilePvEList.Add(pve);
            projectileDecayList.Add(false);
            projectileDecayTimeList.Add(decayTime);
            projectileExactList.Add(new Vector2(posX, posY));
            projectileVelocityList.Add(new Vector2((float)(Math.Sin(radians) * speed), (float)(-Math.Cos(radians) * speed)));
        }

        //Degrees from up, clockwise, 0 to 360
        double Angle(int posX, int posY, int targetX, int targetY)
        {
            // Atan2 takes dx first and the upward distance second, which measures the angle from
            // up and clockwise. Adding 360 before % 360 turns -180..180 into 0..360, so a target
            // straight left gives -90 and then 270.
            return (Math.Atan2(targetX - posX, posY - targetY) * 180 / Math.PI + 360) % 360;
        }

        //Sprite size on the sheet (drawn at scale 3), as Collision's hit boxes centre them
        int CellSize(int type)
        {
            // The checks run in order, so type 160 gets 16 px before the test above 119 is
            // reached; type 115 gets 24, 25 gets 20 and 3 gets 32.
            if (type % 100 > 59)
                return 16;
            if (type > 119)
                return 36;
            if (type > 109)
                return 24;
            if (type > 20 || type % 10 == 2 || type % 10 == 6)
                return 20;
            if (type % 10 == 1 || type % 10 == 5)
                return 12;
            return 32;
        }
    }
}
