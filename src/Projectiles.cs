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

        //Speed by the players' weapon numbers, damage by type % 10
        public int[] projSpeed = new int[15];
        public int[] projDamage = new int[10];

        public Projectiles(Texture2D projectileSheet, SpriteFont font)
        {
            this.projectileSheet = projectileSheet;
            this.font = font;
        }

        public void AddProjectile(int type, int posX, int posY, int direction, int pve, int decayTime)
        {
        }

        public void AddProjectilePrecise(int type, int posX, int posY, int angle, int pve, int decayTime, int speed)
        {
        }

        public void AddProjectileTracking(int type, int posX, int posY, int targetX, int targetY, int speed, int pve, int decayTime)
        {
        }

        public void AddProjectileTrackingOffset(int type, int posX, int posY, int targetX, int targetY, int speed, int pve, int decayTime, int angleOffset)
        {
        }

        public int ProjectileTracking(int posX, int posY, int targetX, int targetY)
        {
            return 0;
        }

        public void RemoveAllProjectile()
        {
        }

        public void RemoveAllProjectileDecay()
        {
        }

        public void UpdateProjectile(Projectiles projectiles, SoundManager soundManager)
        {
        }

        public void DrawProjectile(SpriteBatch spriteBatch, Camera camera, MainAction mainAction)
        {
        }
    }
}
