/*
 * Keeps every active enemy as one index across eleven parallel lists (type, health, X, Y,
 * orientation, two hit delays, hit flag, action counter, decay time, action). Per-type lookup
 * tables back these lists, indexed by the enemy type number 0–39. The spawn methods append one
 * value to each list and turn map tile coordinates into pixels at 96 per tile, except the precise
 * variant, which takes pixels as given. The removal methods delete, clear or zero the same index
 * in every list, so the lists stay the same length. DamageEnemy drops an enemy at zero health,
 * while RemoveAllEnemy instead zeroes health and sets a decay time, leaving the entries in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    // class that deals with all the enemies in the game
    partial class EnemyHandler
    {

        Texture2D enemySheet;

        /// <summary>
        /// Spawning is refused only when the count already exceeds this value, so up to 31 enemies
        /// can exist: at a count of 30 the check passes and a 31st is added.
        /// </summary>
        public int maxEnemyCount = 30;


        int enemyStartX;
        int enemyStartY;
        int enemyTotalX;
        int enemyTotalY;
        int enemyDestinationX;
        int enemyDestinationY;
        int enemyScale;

        public int enemyDrawPass = 1;


        float redFlash;
        bool redFlashDirection;

        public int enemyMovementTime;
 
        int randomAction1;
        int randomAction2;

        /// <summary>
        /// Each list holds one entry per live enemy at the same index; any add or remove has to
        /// touch all eleven lists together, or the indices fall out of step.
        /// </summary>
        public List<int> enemyTypeList = new List<int>();
        public List<int> enemyHealthList = new List<int>();
        public List<int> enemyPositionXList = new List<int>();
        public List<int> enemyPositionYList = new List<int>();
        public List<int> enemyOrientationList = new List<int>();
        public List<int> enemyHitDelayListProj = new List<int>();
        public List<int> enemyHitDelayListDash = new List<int>();
        public List<int> enemyHitList = new List<int>();
        public List<int> enemyActionCounter = new List<int>();
        public List<int> enemyDecayTimeList = new List<int>();
        public List<int> enemyActionList = new List<int>();



        // 0 nothing
        // 1 skeleton
        // 2 skeleton l
        // 3 ghost
        // 4 ghost l
        // 5 spirit
        // 6 spirit l
        // 7 skeletonW
        // 8 skeletonWL
        // 9 golem
        // 10 golemL
        // 11 matron
        // 12 matronL
        // 13 hades
        // 14 hadesL
        // 15 siren
        // 16 lure
        // 17 spikedChains
        // 18 eyeballclose
        // 19 eyeballwest
        // 20 eyeballsouth
        // 21 eyeballeast
        // 22 eyeballnorth
        // 23 eyeballnw
        // 24 eyeballwss
        // 25 eyeballwss2
        // 26 eyeballeyes
        // 27 eyeballeyesreversed
        // 28 eyeballclaw
        // 29 eyeballclawreversed
        // 30 trainingbones
        // 31 bonerat
        // 32 bonegargoyle
        // 33 boneratcage
        // 34 bonegargoylecross
        // 35 spirittall
        // 36 spirittshortl
        // 37 skull
        // 38 skullL
        // 39 catacomb

        public double[] enemySoulsArray = { 
            0.0, 
            
        8.0,// 1 skeleton
        16.0,// 2 skeleton l
        8.0,// 3 ghost
        16.0,// 4 ghost l
        3.0,// 5 spirit
        8.0,// 6 spirit l
        5.0,// 7 skeletonW
        10.0,// 8 skeletonWL
        7.0,// 9 golem
        14.0,// 10 golemL
        7.0,// 11 matron
        14.0,// 12 matronL
        9.0,// 13 hades
        18.0,// 14 hadesL
        0.0,// 15 siren
        0.0,// 16 lure
        9.0,// 17 spikedChains
        3.0,// 18 eyeballclose
        3.0,// 19 eyeballwest
        3.0,// 20 eyeballsouth
        5.0,// 21 eyeballeast
        12.0,// 22 eyeballnorth
        0.0,// 23 eyeballnw
        0.0,// 24 eyeballwss
        8.0,// 25 eyeballwss2
        16.0,// 26 eyeballeyes
        12.0,// 27 eyeballeyesreversed
        24.0,// 28 eyeballclaw
        10.0,// 29 eyeballclawreversed
        22.0,// 30 trainingbones
        9.0,// 31 bonerat
        20.0,// 32 bonegargoyle
        6.0,// 33 boneratcage
        14.0,// 34 bonegargoylecross
        5.0,// 35 spirittall
        10.0,// 36 spirittshortl
        5.0,// 37 skull
        10.0,// 38 skullL
        20.0 };// 39 catacomb





        /// <summary>
        /// Starting health per enemy type, 40 entries for types 0–39; the spawn methods read only
        /// this table, not the P1 or P2 tables beside it.
        /// </summary>
        public int[] enemyHealthTable = { 1, 4, 8, 12, 20, 4, 8, 8, 12, 8, 16, 10, 18, 20, 30, 1, 1, 18, 11, 6, 11, 10, 18, 13, 25, 15, 22, 25, 45, 15, 20, 20, 30, 10, 14, 10, 15, 8, 12, 1000 };
        /// <summary>
        /// Same layout as the table above, one entry per type, with some values changed; for
        /// example, type 7 has 7 here instead of 8.
        /// </summary>
        public int[] enemyHealthTableP1 = { 1, 4, 8, 12, 20, 4, 8, 7, 12, 8, 16, 10, 18, 18, 30, 1, 1, 18, 10, 5, 10, 8, 18, 13, 25, 14, 22, 22, 45, 14, 20, 18, 30, 8, 14, 8, 15, 8, 14, 1000 };
        /// <summary>
        /// Same layout again, with mostly higher values; for example, type 14 has 35 here against
        /// 30 above.
        /// </summary>
        public int[] enemyHealthTableP2 = { 1, 4, 10, 15, 24, 5, 10, 9, 15, 10, 18, 12, 22, 21, 35, 1, 1, 22, 11, 6, 11, 10, 22, 15, 30, 16, 26, 25, 50, 16, 25, 22, 36, 10, 18, 10, 18, 10, 18, 1000 };


        /// <summary>
        /// Keeps the sprite sheet texture passed in; the lists start empty from their field
        /// initializers.
        /// </summary>
        public EnemyHandler(Texture2D enemies)
        {
            enemySheet = enemies;
        }

        /// <summary>
        /// Places an enemy on a map tile: each tile is 96 pixels, so posX 3 gives X 288, and types
        /// 5 and 6 are shifted 24 pixels right to 312. The type has to be 0–39 to index the health
        /// table. Hit delays, hit flag and action counter start at zero, and the decay time starts
        /// at 26.
        /// </summary>
        public void SpawnEnemy(int type, int posX, int posY, int orientation, int startAction)
        {
            if (!(enemyTypeList.Count > maxEnemyCount))
            {

                enemyTypeList.Add(type);

                enemyHealthList.Add(enemyHealthTable[type]); //initial health
                if (type == 5 || type == 6)
                    enemyPositionXList.Add((posX * 96) + 24);
                else
                    enemyPositionXList.Add(posX * 96);
                enemyPositionYList.Add(posY * 96);//values directly from map
                enemyOrientationList.Add(orientation);
                enemyHitDelayListProj.Add(0);
                enemyHitDelayListDash.Add(0);
                enemyHitList.Add(0);
                enemyActionCounter.Add(0);
                enemyDecayTimeList.Add(26);
                enemyActionList.Add(startAction);
            }


        }

        /// <summary>
        /// Identical to SpawnEnemy except that the decay time starts at 27 instead of 26.
        /// </summary>
        public void SpawnEnemyHealth(int type, int posX, int posY, int orientation, int startAction)
        {
            if (!(enemyTypeList.Count > maxEnemyCount))
            {

                enemyTypeList.Add(type);

                enemyHealthList.Add(enemyHealthTable[type]); //initial health
                if (type == 5 || type == 6)
                    enemyPositionXList.Add((posX * 96) + 24);
                else
                    enemyPositionXList.Add(posX * 96);
                enemyPositionYList.Add(posY * 96);//values directly from map
                enemyOrientationList.Add(orientation);
                enemyHitDelayListProj.Add(0);
                enemyHitDelayListDash.Add(0);
                enemyHitList.Add(0);
                enemyActionCounter.Add(0);
                enemyDecayTimeList.Add(27);
                enemyActionList.Add(startAction);
            }

        }

        /// <summary>
        /// Takes pixel coordinates as given, with no tile scaling and no 24-pixel shift for types 5
        /// and 6.
        /// </summary>
        public void SpawnEnemyPrecise(int type, int posX, int posY, int orientation, int startAction)
        {
            if (!(enemyTypeList.Count > maxEnemyCount))
            {

                enemyTypeList.Add(type);

                enemyHealthList.Add(enemyHealthTable[type]); //initial health
                enemyPositionXList.Add(posX);
                enemyPositionYList.Add(posY);
                enemyOrientationList.Add(orientation);
                enemyHitDelayListProj.Add(0);
                enemyHitDelayListDash.Add(0);
                enemyHitList.Add(0);
                enemyActionCounter.Add(0);
                enemyDecayTimeList.Add(26);
                enemyActionList.Add(startAction);

            }


        }

        /// <summary>
        /// Deletes the enemy at this index from all eleven lists; every later enemy moves down one
        /// index, so a caller looping forward that then advances skips the next enemy.
        /// </summary>
        public void RemoveEnemy(int enemy)
        {
            enemyTypeList.RemoveAt(enemy);
            enemyHealthList.RemoveAt(enemy);
            enemyPositionXList.RemoveAt(enemy);
            enemyPositionYList.RemoveAt(enemy);
            enemyOrientationList.RemoveAt(enemy);
            enemyHitDelayListProj.RemoveAt(enemy);
            enemyHitDelayListDash.RemoveAt(enemy);
            enemyHitList.RemoveAt(enemy);
            enemyActionCounter.RemoveAt(enemy);
            enemyDecayTimeList.RemoveAt(enemy);
            enemyActionList.RemoveAt(enemy);
        }

        /// <summary>
        /// Entries are not removed: each enemy's health is set to 0 and its decay time to 25, and
        /// all entries stay in the lists. The two death sounds play once per call, not once per
        /// enemy, and not at all when there are no enemies.
        /// </summary>
        public void RemoveAllEnemy()
        {
            if (enemyTypeList.Count > 0)
            {

                for (int e = 0; e < enemyTypeList.Count; e++)
                {

                    enemyHealthList[e] = 0;
                    enemyDecayTimeList[e] = 25;

                }

                Game1.largeEnemyDead.Play();
                Game1.smallEnemyDead.Play();


            }


        }

        /// <summary>
        /// Empties all eleven lists at once, with no sound and no decay step, unlike
        /// RemoveAllEnemy.
        /// </summary>
        public void RemoveAllEnemyScreenTransition()
        {
            if (enemyTypeList.Count > 0)
            {

                enemyTypeList.Clear();
                enemyHealthList.Clear();
                enemyPositionXList.Clear();
                enemyPositionYList.Clear();
                enemyOrientationList.Clear();
                enemyHitDelayListProj.Clear();
                enemyHitDelayListDash.Clear();
                enemyHitList.Clear();
                enemyActionCounter.Clear();
                enemyDecayTimeList.Clear();
                enemyActionList.Clear();
              
            }


        }

        public void RemoveOffScreenEnemy(Camera camera)
        {
                if (enemyTypeList.Count > 0)
                {


                    // Walks backwards so that each RemoveAt only shifts indices already visited.
                    for (int e = enemyTypeList.Count - 1; e >= 0; e--)
                    {
                        // Keeps an enemy whose position lies from 192 pixels left of and above the
                        // camera's scroll offset to 1280 right of and 720 below it; with
                        // distanceScrolledX 500, any X from 308 to 1780 is kept.
                        if (enemyPositionXList[e] > 1280 + camera.distanceScrolledX || enemyPositionYList[e] > 720 + camera.distanceScrolledY || enemyPositionXList[e] < camera.distanceScrolledX - 192 || enemyPositionYList[e] < camera.distanceScrolledY - 192)
                        {
                            enemyTypeList.RemoveAt(e);
                            enemyHealthList.RemoveAt(e);
                            enemyPositionXList.RemoveAt(e);
                            enemyPositionYList.RemoveAt(e);
                            enemyOrientationList.RemoveAt(e);
                            enemyHitDelayListProj.RemoveAt(e);
                            enemyHitDelayListDash.RemoveAt(e);
                            enemyHitList.RemoveAt(e);
                            enemyActionCounter.RemoveAt(e);
                            enemyDecayTimeList.RemoveAt(e);
                            enemyActionList.RemoveAt(e);

                        }

                    }

                }
        }



        /// <summary>
        /// Sprite height in pixels per enemy type, 40 entries indexed like the health table.
        /// </summary>
        public int[] enemySpriteHeight = { 0, 144, 144, 75, 96, 66, 66, 96, 96, 144, 144, 120, 120, 198, 198, 126, 126, 48, 48, 48, 48, 48, 48, 102, 102, 105, 105, 192, 192, 153, 153, 192, 192, 96, 96, 68, 68, 54, 54, 105 };



        /// <summary>
        /// Four integers per enemy type, one row for each of types 0–39; the row for type 0 is all
        /// zeros.
        /// </summary>
        public int[,] enemyHitBoxPos = { { 0, 0, 0, 0 }, //NONE
                                           /*1*/ { 6, 0, 58, 42 }, /*2*/ { 6, 0, 58, 42 },   /*3*/  { 16, 16, 48, 48 },   /*4*/ { 16, 16, 48, 48 },   /*5*/ { 12, 22, 24, 30 },   /*6*/ { 12, 22, 24, 30 },   /*7*/ { 22, 22, 54, 54 },   /*8*/ { 22, 22, 54, 54 },   /*9*/ { 58, 42, 78, 60 },    /*10*/ { 58, 42, 78, 60 },    /*11*/ { 18, 40, 72, 66 },   /*12*/ { 18, 40, 72, 66 },   /*13*/ { 30, 48, 66, 90 },    /*14*/ { 30, 48, 66, 90 },  /*15*/ { 24, 48, 48, 96 },    /*16*/ { 24, 48, 48, 96 },  /*17*/ { 0, 0, 48, 48 }, /*18*/ { 0, 0, 48, 48 }, /*19*/ { 0, 0, 48, 48 }, /*20*/ { 0, 0, 48, 48 },  /*21*/ { 0, 0, 48, 48 },  /*22*/ { 0, 0, 48, 48 }, /*23*/ { 30, 24, 42, 72 }, /*24*/ { 30, 24, 42, 72 }, /*25*/ { 84, 12, 84, 84 }, /*26*/ { 84, 12, 84, 84 }, /*27*/ { 48, 48, 94, 94 }, /*28*/ { 48, 48, 94, 94 }, /*29*/ { 30, 40, 72, 94 },  /*30*/ { 30, 40, 72, 94 }, /*31*/ { 60, 60, 72, 94 },  /*32*/ { 60, 60, 72, 94 },  /*33*/ { 8, 20, 48, 58 }, /*34*/ { 8, 20, 48, 58 },  /*35*/ { 0, 0, 68, 68 },    /*36*/ { 0, 0, 68, 68 },   /*37*/ { 2, 2, 48, 48 },    /*38*/ { 2, 2, 48, 48 } ,   /*39*/ { 18, 18, 70, 70 } };


        /// <summary>
        /// One generator per handler, so successive random draws come from a single sequence.
        /// </summary>
        private Random randomEnemyAction = new Random();
       



        /// <summary>
        /// Subtracts the damage from this handler's health list. Once health reaches zero or below,
        /// it removes the enemy at once through the handler passed in; for example, health 4 taking
        /// 5 drops to -1 and is removed. Unlike RemoveAllEnemy, no decay time is set and no sound
        /// plays here.
        /// </summary>
        public void DamageEnemy(EnemyHandler enemyHandler, int enemy, int damage)
        {
            enemyHealthList[enemy] = enemyHealthList[enemy] - damage;
            if (enemyHealthList[enemy] <= 0)
            {

                enemyHandler.RemoveEnemy(enemy);

                
            }

            
        }

    }
}
