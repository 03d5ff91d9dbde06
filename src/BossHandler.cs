/*
 * Runs the boss fights: InitializeBoss sets the boss, its arena box, its health by player count
 * and its start spot; UpdateBoss advances each slot once a frame; DrawBoss turns the same arrays
 * into sprite-sheet frames. Each boss is a state machine whose state is bossActionType and whose
 * clock is bossActionCounter, and SetBossAction changes the state and restarts both counters
 * together. UpdateBoss first does the shared work (hit timers, contact damage, the death
 * countdown) and then calls the one Update method for the current boss number. InitializeBoss must
 * run before any update or draw, because those read the arena box and health it sets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class BossHandler
    {
        /// <summary>
        /// The two boss sheets hold every boss frame; explosions, passed in as the enemy sheet,
        /// supplies the death bursts DrawBoss plays.
        /// </summary>
        Texture2D bossSheet, bossSheet2, explosions;

        //The boss of the fight (0 none) and the last slot in use (two slots for the two-slot bosses)
        public int currentBoss = 0;
        /// <summary>
        /// Every slot loop runs i from 0 through this value inclusive, so with 1 both entries of
        /// the two-element arrays are visited each frame. A slot whose health and decay are both 0
        /// is skipped by the update methods and, for bosses 1-8, draws nothing.
        /// </summary>
        public int totalBosses = 1;

        /// <summary>
        /// Per-slot state, index 0 or 1. This is the top-left corner of the boss sprite in world
        /// pixels; draws subtract the camera scroll from it, and hit boxes add the offsets from
        /// bossHitBoxTable.
        /// </summary>
        public int[] bossPosX = new int[2];
        public int[] bossPosY = new int[2];
        /// <summary>
        /// Starts at the bossHealthTable value. UpdateBoss clamps it to 0 once it reaches 0 or
        /// below, and that starts the countdown in bossDecayTime.
        /// </summary>
        public int[] bossHealth = new int[2];
        /// <summary>
        /// Holds 108 while the boss lives and drops by one a frame after death until it reaches 0.
        /// DrawBoss shows the body while it is above 30 (above 10 for boss 7) and plays the bursts
        /// in windows between 107 and 0.
        /// </summary>
        public int[] bossDecayTime = new int[2];
        /// <summary>
        /// The slot's current state, read by both its Update method and DrawBoss. For every boss, 0
        /// is the entrance, and values of 100 or more are vanishing or fading states that
        /// UpdateBoss leaves out of contact damage.
        /// </summary>
        public int[] bossActionType = new int[2];
        /// <summary>
        /// Frames spent in the current state. SetBossAction sets it to 0, and most Update methods
        /// add one before reading it, so the first frame of a state sees 1.
        /// </summary>
        public int[] bossActionCounter = new int[2];
        /// <summary>
        /// Drives the sprite frames. Most bosses wrap it at 60, 40, 30 or 20, and DrawBoss divides
        /// it by a frame length: a count of 37 with 10-count frames shows frame 3.
        /// </summary>
        public int[] bossAnimationCounter = new int[2];
        /// <summary>
        /// InitializeBoss sets 2 for slot 0 and 6 for slot 1. In the dirX/dirY scheme 0 is up and
        /// values run clockwise, so 2 is right and 6 is left. Bosses with two facings use sheet row
        /// (value - 2) / 4: 0 for right, 1 for left.
        /// </summary>
        public int[] bossDirection = new int[2];
        public int[] bossOrientation = new int[2];
        /// <summary>
        /// When UpdateBoss reads 1 here, it plays the hit sound and clears the value to 0. DrawBoss
        /// multiplies this value into the source row, so a 1 selects the flashed frames.
        /// </summary>
        public int[] bossHitIndicator = new int[2];
        /// <summary>
        /// Counters that UpdateBoss lowers by one a frame until they reach 0.
        /// </summary>
        public int[] bossHitDelayProj = new int[2];
        public int[] bossHitDelayDash = new int[2];

        //Health by [players - 1, boss], hit box by [boss, offset X / offset Y / width / height], souls by boss
        public int[,] bossHealthTable = { { 0, 300, 480, 540, 600, 660, 360, 720, 840 }, { 0, 390, 620, 700, 780, 860, 470, 940, 1090 } };
        /// <summary>
        /// Row 1 gives the Slime King a box 252 by 150, starting 60 px right of and 60 px below its
        /// top-left corner. UpdateBoss builds the world rectangle from the row and bossPosX/Y.
        /// </summary>
        public int[,] bossHitBoxTable = { { 0, 0, 0, 0 }, { 60, 60, 252, 150 }, { 75, 60, 105, 210 }, { 36, 60, 99, 195 }, { 45, 45, 150, 150 },
            { 18, 30, 60, 54 }, { 72, 90, 150, 231 }, { 90, 60, 186, 240 }, { 66, 60, 129, 240 } };
        public double[] bossSoulsTable = { 0, 500, 800, 1100, 1400, 1800, 1000, 1500, 3000 };

        //The arena box (left, top, right, bottom) of each boss in levels 1-6 and in the Styx, and where it starts: sprite width, slots' distance from the middle, height below the top
        int[,] arenaTable = { { 0, 0, 0, 0 }, { 1040, 576, 2320, 1248 }, { 480, 672, 1920, 1440 }, { 480, 480, 1920, 1152 }, { 480, 288, 1920, 1152 },
            { 864, 288, 2112, 960 }, { 576, 480, 2400, 1248 }, { 750, 720, 2030, 1440 }, { 750, 720, 2030, 1440 } };
        /// <summary>
        /// Read in place of arenaTable when the level is 7. Rows 7 and 8 are the same in both
        /// tables.
        /// </summary>
        int[,] arenaTableStyx = { { 0, 0, 0, 0 }, { 4800, 3840, 6144, 4800 }, { 0, 0, 0, 0 }, { 480, 3840, 1920, 4800 }, { 4800, 4416, 6144, 5280 },
            { 2208, 3264, 3072, 3744 }, { 384, 4416, 1824, 5280 }, { 750, 720, 2030, 1440 }, { 750, 720, 2030, 1440 } };
        int[,] bossStartTable = { { 0, 0, 0 }, { 372, 300, 40 }, { 255, 0, 60 }, { 171, 0, 60 }, { 240, 0, 150 }, { 96, 0, 300 }, { 294, 450, 60 }, { 366, 0, 40 }, { 261, 0, 40 } };
        /// <summary>
        /// Set by InitializeBoss from the chosen table. MoveBoss, the random placements and
        /// DarkCerberusFree keep bosses inside this box.
        /// </summary>
        public int arenaLeft, arenaTop, arenaRight, arenaBottom;
        /// <summary>
        /// One generator shared by every boss's random choices and placements.
        /// </summary>
        Random randomBoss = new Random();
        //Where the Slime Kings' jumps land: the players' spot at take-off
        int[] jumpTargetX = new int[2], jumpTargetY = new int[2];

        //Muckety Muck's tentacles, the Summoner's true spot, Dark Cerberus's moves, Thanatos's copies
        public int[] tentaclePosX = new int[4];
        /// <summary>
        /// Top-left corners of the four tentacles. Each tentacle's ground cell is taken 240 px
        /// below and 37 px right of its corner, both when UpdateOncus marks it and when
        /// MuckRemoveTentacleHitBox restores it.
        /// </summary>
        public int[] tentaclePosY = new int[4];
        /// <summary>
        /// Which of the four fixed spots (0-3) holds the real Summoner during the split; DrawBoss
        /// draws copies at the other three.
        /// </summary>
        public int realSummoner = 0;
        /// <summary>
        /// Frames left of Dark Cerberus's dash. It is set to 30 when the dash starts and lowered
        /// once a frame. DrawBoss shows the trail while it is between 11 and 29 and picks the dash
        /// frames from it.
        /// </summary>
        public int darkDash = 0;
        /// <summary>
        /// Recomputed by UpdateDarkCerberus every frame from health and state (walking is state 1,
        /// attacking state 2), and read by DrawBoss to pick frame rows.
        /// </summary>
        public bool darkWalk = false;
        public bool darkCerberusAttack = false;
        /// <summary>
        /// Set while Thanatos hides among its copies at the corners; DrawBoss draws the copies only
        /// while it is true.
        /// </summary>
        public bool thanatosDummies = false;

        /// <summary>
        /// Only stores the three sheets. All fight state stays at its field defaults until
        /// InitializeBoss runs.
        /// </summary>
        public BossHandler(Texture2D bossTier1Sheet, Texture2D bossTier2Sheet, Texture2D enemySheet)
        {
            bossSheet = bossTier1Sheet;
            bossSheet2 = bossTier2Sheet;
            explosions = enemySheet;
        }

        //Starts the fight: the boss of the level (the Styx events choose theirs first), full health by the number of players, its entrance
        public void InitializeBoss(EventHandler eventHandler, MainAction mainAction)
        {
            // Outside the Styx (level 7) the level number is the boss number. In the Styx,
            // currentBoss keeps the value chosen before this call, so it must be set first.
            if (eventHandler.currentLevel != 7)
                currentBoss = eventHandler.currentLevel;

            // The arena row is chosen by boss number, from the Styx table in level 7 and from the
            // normal table everywhere else.
            int[,] arena = eventHandler.currentLevel == 7 ? arenaTableStyx : arenaTable;
            arenaLeft = arena[currentBoss, 0];
            arenaTop = arena[currentBoss, 1];
            arenaRight = arena[currentBoss, 2];
            arenaBottom = arena[currentBoss, 3];

            for (int i = 0; i <= totalBosses; i++)
            {
                //The second slot only for the Slime King and the Acheron Idols
                if (i == 0 || currentBoss == 1 || currentBoss == 6)
                {
                    // Full health comes from the table row totalPlayer - 1, so totalPlayer must be
                    // 1 or 2. One player against the Summoner gets 480; two players get 620.
                    bossHealth[i] = bossHealthTable[mainAction.totalPlayer - 1, currentBoss];
                    // 108 marks a living boss. UpdateBoss plays the death sound on the first frame
                    // it finds health at 0 with decay still at 108.
                    bossDecayTime[i] = 108;
                }
                else
                {
                    // The unused second slot gets no health and no decay, so every update skips it
                    // and it draws no body or burst.
                    bossHealth[i] = 0;
                    bossDecayTime[i] = 0;
                }
                // Centres the pair in the arena: take half of (left + right - sprite width), then
                // move slot 0 left (i*2-1 = -1) and slot 1 right (+1) by the table distance. For
                // the Slime King outside the Styx, (1040 + 2320 - 372) / 2 = 1494, so slot 0
                // starts at x 1194 and slot 1 at 1794. Both start at y 576 + 40 = 616.
                bossPosX[i] = (arenaLeft + arenaRight - bossStartTable[currentBoss, 0]) / 2 + bossStartTable[currentBoss, 1] * (i * 2 - 1);
                bossPosY[i] = arenaTop + bossStartTable[currentBoss, 2];
                // Slot 0 stands left of centre facing right (2); slot 1 stands right of centre
                // facing left (6).
                bossDirection[i] = 2 + i * 4;
                bossOrientation[i] = 2 + i * 4;
                // All counters and timers restart, so nothing carries over from an earlier fight
                // in the same slot.
                bossActionType[i] = 0;
                bossActionCounter[i] = 0;
                bossAnimationCounter[i] = 0;
                bossHitIndicator[i] = 0;
                bossHitDelayProj[i] = 0;
                bossHitDelayDash[i] = 0;
            }

            //The Slime King jumps in from above
            if (currentBoss == 1)
                bossPosY[0] -= 840;

            // Clears the flags of the bosses with special moves, so the trail and copy draws start
            // empty.
            realSummoner = 0;
            darkDash = 0;
            darkWalk = false;
            darkCerberusAttack = false;
            thanatosDummies = false;
        }

        /// <summary>
        /// Per-frame update. The shared loop below runs for both slots before the boss's own
        /// method, so that method sees this frame's lowered decay and cooldowns. Neo Hades relies
        /// on this order to hand over to Thanatos when its decay reaches 1.
        /// </summary>
        public void UpdateBoss(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, BaseLayer baseLayer, Collision collision, EnemyHandler enemyHandler)
        {
            //Nothing moves while the screen fades
            if (eventHandler.screenTransition)
                return;

            for (int i = 0; i <= totalBosses; i++)
            {
                //The hit flash lasts one frame, the hit delays run out
                if (bossHitIndicator[i] == 1)
                    Game1.enemyHit.Play();
                // Cleared right after the sound check, so one hit gives one sound.
                bossHitIndicator[i] = 0;
                if (bossHitDelayProj[i] > 0)
                    bossHitDelayProj[i]--;
                if (bossHitDelayDash[i] > 0)
                    bossHitDelayDash[i]--;

                //A beaten boss stops and bursts until its decay reaches 0
                if (bossHealth[i] <= 0)
                {
                    // Clamped so that later reads see 0 and never a negative value.
                    bossHealth[i] = 0;
                    // On the first frame at 0 health the decay is still 108, so the sound plays
                    // once. The next line lowers it to 107, and this loop never raises it back.
                    if (bossDecayTime[i] == 108)
                        Game1.largeEnemyDead.Play();
                    if (bossDecayTime[i] > 0)
                        bossDecayTime[i]--;
                }
                //Touching a boss hurts
                else if (bossActionType[i] >= 1 && bossActionType[i] < 100 && !eventHandler.cutscene)
                {
                    // World hit box: boss position plus the table row. Slime King slot 0 at (1194,
                    // 616) gets a box at (1254, 676) of size 252 by 150.
                    Rectangle bossHitBox = new Rectangle(bossPosX[i] + bossHitBoxTable[currentBoss, 0], bossPosY[i] + bossHitBoxTable[currentBoss, 1], bossHitBoxTable[currentBoss, 2], bossHitBoxTable[currentBoss, 3]);
                    for (int p = 0; p < mainAction.totalPlayer; p++)
                    {
                        Rectangle playerHitBox = new Rectangle(mainAction.cerberusPositionX[p] + mainAction.cerberusHitBoxPosX, mainAction.cerberusPositionY[p] + mainAction.cerberusHitBoxPosY, mainAction.cerberusHitBoxSizeX, mainAction.cerberusHitBoxSizeY);
                        // A player loses health only while alive, not dashing and not already in
                        // hurt time.
                        if (bossHitBox.Intersects(playerHitBox) && mainAction.dashingTime[p] <= 0 && mainAction.hurtCerberusTime[p] == 0 && mainAction.cerberusHealth[p] > 0)
                            mainAction.LoseHealth(p);
                    }
                }
            }

            // Boss 0 has no update method of its own; only the shared hit-timer and decay work
            // above runs for it.
            if (currentBoss == 1)
                UpdateSlimeKing(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 2)
                UpdateSummoner(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 3)
                UpdatePlaguebringer(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 4)
                UpdateOncus(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 5)
                UpdateDarkCerberus(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 6)
                UpdateAcheronIdols(mainAction, eventHandler, projectiles, collision, enemyHandler);
            else if (currentBoss == 7)
                UpdateNeoHades(mainAction, eventHandler, projectiles, baseLayer, collision, enemyHandler);
            else if (currentBoss == 8)
                UpdateThanatos(mainAction, eventHandler, projectiles, collision, enemyHandler);
        }

        //The living player nearest to a point (the first when none lives)
        int TargetPlayer(MainAction mainAction, int x, int y)
        {
            // Player 1 is chosen only in a two-player game, when player 1 is alive and either
            // player 0 is down or player 1 is closer by Manhattan distance. Ties and every other
            // case give player 0. With the point at (100, 100), player 0 at (150, 100) and player
            // 1 at (100, 140), the distances are 50 and 40, so player 1 is chosen.
            if (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && (mainAction.cerberusHealth[0] <= 0 ||
                Math.Abs(mainAction.cerberusHitBoxCenterX[1] - x) + Math.Abs(mainAction.cerberusHitBoxCenterY[1] - y) < Math.Abs(mainAction.cerberusHitBoxCenterX[0] - x) + Math.Abs(mainAction.cerberusHitBoxCenterY[0] - y)))
                return 1;
            return 0;
        }

        //Steps a boss toward a point, keeping its sprite (w by h) inside the arena
        void MoveBoss(int i, int targetX, int targetY, int speed, int w, int h)
        {
            // Each axis moves by at most speed and never past the target. From 100 toward 103 at
            // speed 4 the step is Sign(3) * Min(4, 3) = 3; a target equal to the position gives a
            // step of 0.
            bossPosX[i] += Math.Sign(targetX - bossPosX[i]) * Math.Min(speed, Math.Abs(targetX - bossPosX[i]));
            bossPosY[i] += Math.Sign(targetY - bossPosY[i]) * Math.Min(speed, Math.Abs(targetY - bossPosY[i]));
            // After the step, the corner is clamped so the whole w by h sprite stays inside the
            // arena, even when the target lies outside it.
            bossPosX[i] = Math.Clamp(bossPosX[i], arenaLeft, arenaRight - w);
            bossPosY[i] = Math.Clamp(bossPosY[i], arenaTop, arenaBottom - h);
        }

        /// <summary>
        /// Enters a new state: sets the state number and restarts both counters from 0, so the
        /// state's timeline and its animation begin again. A caller that reads bossActionType right
        /// afterwards, as the Summoner split does, sees the new state.
        /// </summary>
        void SetBossAction(int i, int type)
        {
            bossActionType[i] = type;
            bossActionCounter[i] = 0;
            bossAnimationCounter[i] = 0;
        }

        /// <summary>
        /// Drives one or two Slime Kings, each slot on its own clock. After the entrance, each
        /// loops through idle (9), an attack (1, 2 or 3) and landed (4). Types 1 and 2 fly to a
        /// target fixed when the attack is chosen; type 3 re-aims after its crouch. No code in this
        /// method sets types 10 or 11 or leaves them.
        /// </summary>
        void UpdateSlimeKing(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            for (int i = 0; i <= totalBosses; i++)
            {
                if (bossHealth[i] <= 0)
                    continue;
                // c is the counter after this frame's increment, so a state's first frame has c =
                // 1 and a test like c == 50 fires exactly once.
                int c = ++bossActionCounter[i];
                int p = TargetPlayer(mainAction, bossPosX[i] + 186, bossPosY[i] + 150);
                // Aims the sprite's centre (186, 150 from its corner) at the player. Slot 0 aims
                // 100 px to the left and slot 1 100 px to the right, so the pair does not stack.
                int targetX = mainAction.cerberusHitBoxCenterX[p] - 186 + (i * 2 - 1) * 100;
                int targetY = mainAction.cerberusHitBoxCenterY[p] - 150;

                //Forest cutscene: walks its way, then slams
                if (bossActionType[i] == 10)
                {
                    // During the walk the frame cycles over 60 counts and the body moves 7 px a
                    // frame, right for direction 2 and left otherwise, with no arena clamp.
                    bossAnimationCounter[i] = (bossAnimationCounter[i] + 1) % 60;
                    bossPosX[i] += bossDirection[i] == 2 ? 7 : -7;
                }
                else if (bossActionType[i] == 11 && bossAnimationCounter[i] < 49)
                    bossAnimationCounter[i]++;
                //Entrance: the first drops in from above, the second rises; both land at 120
                else if (bossActionType[i] == 0)
                {
                    bossAnimationCounter[i] = (bossAnimationCounter[i] + 1) % 60;
                    // Slot 0 falls 8 px a frame for 105 frames, 840 px in all. That undoes the 840
                    // px raise from InitializeBoss and puts it on its start spot on the frame the
                    // landing sound plays.
                    if (i == 0 && c <= 105)
                        bossPosY[i] += 8;
                    if (i == 0 && c == 105)
                        Game1.bombExplode.Play();
                    // Both slots leave the entrance together at frame 120; slot 1 has stood in
                    // place the whole time.
                    if (c >= 120)
                        SetBossAction(i, 9);
                }
                //Idle, then a hop at the players, a hop that sprays slime, or a charged jump
                else if (bossActionType[i] == 9)
                {
                    bossAnimationCounter[i] = (bossAnimationCounter[i] + 1) % 60;
                    // Slot 0 waits 60 frames and slot 1 waits 90, so the two attacks do not start
                    // together.
                    if (c >= 60 + 30 * i)
                    {
                        // Random.Next(1, 4) returns 1, 2 or 3. The target is saved now, so types 1
                        // and 2 fly to the spot the player held at take-off.
                        SetBossAction(i, randomBoss.Next(1, 4));
                        jumpTargetX[i] = targetX;
                        jumpTargetY[i] = targetY;
                    }
                }
                else if (bossActionType[i] == 1 || bossActionType[i] == 2)
                {
                    bossAnimationCounter[i]++;
                    // A hop moves 4 px a frame for 50 frames, so it covers at most 200 px per axis
                    // before the landed state.
                    MoveBoss(i, jumpTargetX[i], jumpTargetY[i], 4, 372, 216);
                    // Type 2 sprays eight projectiles, one per direction index 0-7, on its landing
                    // frame; type 1 lands without them.
                    if (c == 50 && bossActionType[i] == 2)
                        for (int d = 0; d < 8; d++)
                            projectiles.AddProjectile(110, bossPosX[i] + 168, bossPosY[i] + 132, d, 2, 20);
                    if (c == 50)
                        SetBossAction(i, 4);
                }
                //Charged jump: crouches 20 frames, flies 30 at the player, lands with a ring of slime
                else if (bossActionType[i] == 3)
                {
                    // The charged jump re-aims at the end of its 20-frame crouch, replacing the
                    // target saved when the attack was chosen.
                    if (c == 20)
                    {
                        jumpTargetX[i] = targetX;
                        jumpTargetY[i] = targetY;
                    }
                    // Flight lasts frames 20-49 at 12 px a frame, so at most 360 px per axis.
                    if (c >= 20 && c < 50)
                        MoveBoss(i, jumpTargetX[i], jumpTargetY[i], 12, 372, 216);
                    // After the landing, the animation counter climbs to 49 and holds there.
                    // DrawBoss reads this as landing frames 0 to 4 past column 4.
                    if (c > 50 && bossAnimationCounter[i] < 49)
                        bossAnimationCounter[i]++;
                    if (c == 50)
                    {
                        Game1.bombExplode.Play();
                        for (int d = 0; d < 8; d++)
                            projectiles.AddProjectile(110, bossPosX[i] + 168, bossPosY[i] + 132, d, 2, 20);
                    }
                    // Stays down for 50 frames after landing, then goes through the 30-frame
                    // landed state back to idle.
                    if (c == 100)
                        SetBossAction(i, 4);
                }
                //Landed
                else if (bossActionType[i] == 4 && c >= 30)
                    SetBossAction(i, 9);
            }
        }

        /// <summary>
        /// One Summoner cycles from hovering (1) into summoning (3), vanishing (101) or splitting
        /// (102, then 2). The split puts it at one of four fixed spots, where it and three drawn
        /// copies all cast; after a split it always vanishes before hovering again. States 101 and
        /// 102 are 100 or more, so they deal no contact damage, and DrawBoss flickers them.
        /// </summary>
        void UpdateSummoner(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            if (bossHealth[0] <= 0)
                return;
            int c = ++bossActionCounter[0];
            // Wraps at 40, so DrawBoss shows frames 0-3, each 10 counts long.
            bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 40;
            int p = TargetPlayer(mainAction, bossPosX[0] + 127, bossPosY[0] + 141);
            int targetX = mainAction.cerberusHitBoxCenterX[p];
            int targetY = mainAction.cerberusHitBoxCenterY[p];
            // Facing follows the player except in the split states (102 and 2, both with remainder
            // 2 by 100), where the spot decides the facing.
            if (bossActionType[0] % 100 != 2)
                bossOrientation[0] = targetX > bossPosX[0] + 127 ? 2 : 6;

            //Flickering entrance
            if (bossActionType[0] == 0 && c >= 120)
                SetBossAction(0, 1);
            //Hovers over the players and casts, then summons, vanishes or splits
            else if (bossActionType[0] == 1)
            {
                // Keeps the 255-wide sprite centred over the player, its top 420 px above the
                // player's centre, closing at 2 px a frame.
                MoveBoss(0, targetX - 127, targetY - 420, 2, 255, 282);
                // Casts on frames 30, 90 and 150 of the 160-frame hover.
                if (c % 60 == 30)
                    projectiles.AddProjectileTracking(100, bossPosX[0] + 106, bossPosY[0] + 100, targetX, targetY, 5, 2, 20);
                if (c >= 160)
                {
                    // Summon, vanish and split each have one chance in three.
                    SetBossAction(0, new int[] { 3, 101, 102 }[randomBoss.Next(3)]);
                    //The true one takes one of the four spots, the decoys the others
                    if (bossActionType[0] == 102)
                    {
                        // Spot 0 is (596, 672), 1 is (596, 1152), 2 is (1556, 672) and 3 is (1556,
                        // 1152). The left spots face right and the right spots face left. DrawBoss
                        // uses the same coordinates for the copies.
                        realSummoner = randomBoss.Next(4);
                        bossPosX[0] = realSummoner < 2 ? 596 : 1556;
                        bossPosY[0] = realSummoner % 2 == 0 ? 672 : 1152;
                        bossOrientation[0] = realSummoner < 2 ? 2 : 6;
                    }
                }
            }
            //Raises the dead at its sides
            else if (bossActionType[0] == 3)
            {
                // Summons only on frame 30, and only while fewer than three enemies are listed. It
                // adds two enemies, one 72 px left of the sprite and one at its right edge, both
                // 180 px below its top; the enemy type is 5 plus the difficulty.
                if (c == 30 && enemyHandler.enemyTypeList.Count < 3)
                {
                    enemyHandler.SpawnEnemyPrecise(5 + eventHandler.gameDifficulty, bossPosX[0] - 72, bossPosY[0] + 180, 6, 1);
                    enemyHandler.SpawnEnemyPrecise(5 + eventHandler.gameDifficulty, bossPosX[0] + 255, bossPosY[0] + 180, 2, 1);
                }
                if (c >= 60)
                    SetBossAction(0, 1);
            }
            //Vanishes and comes back elsewhere
            else if (bossActionType[0] == 101)
            {
                // On frame 30, moves to a random spot that keeps the 255 by 282 sprite inside the
                // arena (Random.Next's upper bound is exclusive), then hovers again from frame 60.
                if (c == 30)
                {
                    bossPosX[0] = randomBoss.Next(arenaLeft, arenaRight - 255);
                    bossPosY[0] = randomBoss.Next(arenaTop, arenaBottom - 282);
                }
                if (c >= 60)
                    SetBossAction(0, 1);
            }
            else if (bossActionType[0] == 102 && c >= 60)
                SetBossAction(0, 2);
            //All four cast; only the true one can be hurt
            else if (bossActionType[0] == 2)
            {
                // Casts from all four spots on frames 25, 75, 125, 175, 225 and 275: six volleys
                // of four tracking shots, aimed at the nearest player's centre.
                if (c % 50 == 25)
                    for (int s = 0; s < 4; s++)
                        projectiles.AddProjectileTracking(100, (s < 2 ? 596 : 1556) + 106, (s % 2 == 0 ? 672 : 1152) + 100, targetX, targetY, 4, 2, 20);
                // Leaves the split by vanishing, which also moves the real one off its spot.
                if (c >= 300)
                    SetBossAction(0, 101);
            }
        }

        /// <summary>
        /// The Plaguebringer walks toward the player (9), then charges (1), spits (2) or sprays
        /// (3). A charge runs to the wall it faces, crashes, turns and charges back as state 4,
        /// then crashes again before walking. Its x stays between 570 and 1630, the two wall
        /// positions the charge aims at.
        /// </summary>
        void UpdatePlaguebringer(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            if (bossHealth[0] <= 0)
                return;
            int c = ++bossActionCounter[0];
            // Wraps at 40, giving four frames of 10 counts.
            bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 40;
            int p = TargetPlayer(mainAction, bossPosX[0] + 85, bossPosY[0] + 160);
            int targetX = mainAction.cerberusHitBoxCenterX[p];
            int targetY = mainAction.cerberusHitBoxCenterY[p];

            if (bossActionType[0] == 0 && c >= 90)
                SetBossAction(0, 9);
            //Walks at the players, then charges, spits or sprays
            else if (bossActionType[0] == 9)
            {
                bossOrientation[0] = targetX > bossPosX[0] + 85 ? 2 : 6;
                // Walks at 2 px a frame toward the spot that centres it on the player, 200 px
                // above the player's centre. The clamp after it keeps x between the charge walls,
                // whatever the arena allows.
                MoveBoss(0, targetX - 85, targetY - 200, 2, 171, 264);
                bossPosX[0] = Math.Clamp(bossPosX[0], 570, 1630);
                // After 120 frames, Random.Next(1, 4) picks charge, spit or spray with equal
                // chance.
                if (c >= 120)
                    SetBossAction(0, randomBoss.Next(1, 4));
            }
            else if (bossActionType[0] == 2)
            {
                if (c == 30)
                {
                    // One shot aims straight at the player; two more use offsets of 20 and -20.
                    // All three leave the same point on frame 30.
                    projectiles.AddProjectileTracking(21, bossPosX[0] + 55, bossPosY[0] + 90, targetX, targetY, 5, 2, 20);
                    projectiles.AddProjectileTrackingOffset(21, bossPosX[0] + 55, bossPosY[0] + 90, targetX, targetY, 5, 2, 20, 20);
                    projectiles.AddProjectileTrackingOffset(21, bossPosX[0] + 55, bossPosY[0] + 90, targetX, targetY, 5, 2, 20, -20);
                }
                if (c >= 60)
                    SetBossAction(0, 9);
            }
            else if (bossActionType[0] == 3)
            {
                // Three rings of eight, on frames 20, 40 and 60.
                if (c % 20 == 0 && c <= 60)
                    for (int d = 0; d < 8; d++)
                        projectiles.AddProjectile(111, bossPosX[0] + 67, bossPosY[0] + 110, d, 2, 20);
                if (c >= 80)
                    SetBossAction(0, 9);
            }
            //Charges at the wall it faces, slowing into the crash; crashes, charges back once, crashes again
            else if (bossActionType[0] == 1 || bossActionType[0] == 4)
            {
                // The wall is 1630 on the right and 570 on the left, the same bounds the walk
                // clamps to.
                int wall = bossOrientation[0] == 2 ? 1630 : 570;
                if (bossPosX[0] != wall)
                {
                    // The last stretch before the wall (past 1592 on the right, under 617 on the
                    // left) is taken at 1 px a frame and the rest at 12. From x = 1000 facing
                    // right, 50 fast steps reach 1600 and 30 slow ones reach 1630.
                    bool crashing = bossOrientation[0] == 2 ? bossPosX[0] > 1592 : bossPosX[0] < 617;
                    bossPosX[0] += Math.Sign(wall - bossPosX[0]) * Math.Min(crashing ? 1 : 12, Math.Abs(wall - bossPosX[0]));
                    // Holding the counter at 0 while moving makes it count from arrival. So c == 1
                    // is the first frame at the wall, and the crash sound plays once.
                    bossActionCounter[0] = 0;
                }
                else if (c == 1)
                    Game1.bombExplode.Play();
                else if (c >= 40 && bossActionType[0] == 1)
                {
                    SetBossAction(0, 4);
                    // 8 - 2 = 6 and 8 - 6 = 2, so the return charge faces the other wall.
                    bossOrientation[0] = 8 - bossOrientation[0];
                }
                else if (c >= 40)
                    SetBossAction(0, 9);
            }
        }

        /// <summary>
        /// Oncus loops through hiding (0, 200), picking new spots, emerging with its tentacles
        /// (101), fighting while exposed (1 or 2) and sinking (201). While it is exposed, the four
        /// tentacles set their ground cells to 4. Those cells are restored before the next spots
        /// are picked, and every frame while it is dead. Only states 1 and 2 are in UpdateBoss's
        /// contact range, so the body hurts by touch only while exposed.
        /// </summary>
        void UpdateOncus(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            //Beaten, its tentacles leave the ground
            if (bossHealth[0] <= 0)
            {
                // Runs every frame while dead; after the first frame it writes back the same
                // stored values again.
                MuckRemoveTentacleHitBox(eventHandler, collision);
                return;
            }
            int c = ++bossActionCounter[0];
            int p = TargetPlayer(mainAction, bossPosX[0] + 120, bossPosY[0] + 105);
            int targetX = mainAction.cerberusHitBoxCenterX[p];
            int targetY = mainAction.cerberusHitBoxCenterY[p];

            //Hidden, it picks new places for its body and tentacles (one under the nearest player), then they emerge
            if ((bossActionType[0] == 0 && c >= 60) || (bossActionType[0] == 200 && c >= 40))
            {
                // New body spot, keeping the 240 by 210 sprite inside the arena.
                bossPosX[0] = randomBoss.Next(arenaLeft, arenaRight - 240);
                bossPosY[0] = randomBoss.Next(arenaTop, arenaBottom - 210);
                for (int k = 0; k < 4; k++)
                {
                    // Tentacle 0 goes under the nearest player: x - 37 centres the 75-wide
                    // tentacle on the player, and y - 240 puts its ground cell (240 px below its
                    // corner) at the player's centre. The others are random. The y clamp lets a
                    // corner sit up to 240 px above the arena, so a base can reach the top edge.
                    tentaclePosX[k] = Math.Clamp(k == 0 ? targetX - 37 : randomBoss.Next(arenaLeft, arenaRight - 75), arenaLeft, arenaRight - 75);
                    tentaclePosY[k] = Math.Clamp(k == 0 ? targetY - 240 : randomBoss.Next(arenaTop, arenaBottom - 270), arenaTop - 240, arenaBottom - 270);
                }
                SetBossAction(0, 101);
            }
            //Emerged, the tentacles burn the ground under them
            else if (bossActionType[0] == 101)
            {
                bossAnimationCounter[0]++;
                if (c >= 36)
                {
                    // After 36 frames of emerging, picks aimed shots (1) or rings (2) and sets the
                    // cell under each tentacle base to 4. Row and column use the same arithmetic
                    // as MuckRemoveTentacleHitBox, which restores these cells.
                    SetBossAction(0, randomBoss.Next(1, 3));
                    for (int k = 0; k < 4; k++)
                        collision.currentMapCollision[(tentaclePosY[k] + 240) / collision.tileScale, (tentaclePosX[k] + 37) / collision.tileScale] = 4;
                }
            }
            //Exposed, the body shoots at the players or all around, then all sink
            else if (bossActionType[0] == 1 || bossActionType[0] == 2)
            {
                // Wraps at 30, for three body frames of 10 counts.
                bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 30;
                // State 1 fires aimed shots on frames 20, 60, 100 and 140. State 2 fires rings on
                // frames 40, 100 and 160; the last comes on the frame it starts to sink.
                if (bossActionType[0] == 1 && c % 40 == 20)
                    projectiles.AddProjectileTracking(101, bossPosX[0] + 99, bossPosY[0] + 80, targetX, targetY, 5, 2, 20);
                if (bossActionType[0] == 2 && c % 60 == 40)
                    for (int d = 0; d < 8; d++)
                        projectiles.AddProjectile(102, bossPosX[0] + 99, bossPosY[0] + 80, d, 2, 20);
                if (c >= 160)
                {
                    // The cells are restored before the state change and before any new spots are
                    // picked, because the restore finds them from the current tentacle positions.
                    MuckRemoveTentacleHitBox(eventHandler, collision);
                    SetBossAction(0, 201);
                }
            }
            else if (bossActionType[0] == 201)
            {
                // Sinks for 36 frames, then hides for 40 in state 200 before the next placement.
                bossAnimationCounter[0]++;
                if (c >= 36)
                    SetBossAction(0, 200);
            }
        }

        /// <summary>
        /// Dark Cerberus walks (1), fires from its heads (2), dashes (3) and rings itself with fire
        /// (4). In the Styx it also rides the raft and must stay on it. Elsewhere it must stay in
        /// the arena and off ground collisions; DarkCerberusFree checks both. DrawBoss reads the
        /// darkWalk, darkCerberusAttack and darkDash fields set here.
        /// </summary>
        void UpdateDarkCerberus(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            //Carried by the raft in the Styx, like the Gatekeeper Core
            if (collision.raftMovement && eventHandler.currentLevel == 7)
            {
                // Runs before the health check, so a beaten Dark Cerberus still rides the raft
                // while its bursts play. The direction codes match dirX and dirY: 0 up, 2 right, 4
                // down, 6 left.
                if (collision.raftDirection == 0) bossPosY[0] -= collision.raftSpeed;
                else if (collision.raftDirection == 4) bossPosY[0] += collision.raftSpeed;
                else if (collision.raftDirection == 6) bossPosX[0] -= collision.raftSpeed;
                else if (collision.raftDirection == 2) bossPosX[0] += collision.raftSpeed;
            }
            darkWalk = bossHealth[0] > 0 && bossActionType[0] == 1;
            darkCerberusAttack = bossHealth[0] > 0 && bossActionType[0] == 2;
            if (bossHealth[0] <= 0)
            {
                // Clearing the dash stops the trail drawing on the frame of death.
                darkDash = 0;
                return;
            }
            bossActionCounter[0]++;
            // Counts down the dash started in state 3; state 3 waits for this to reach 0.
            if (darkDash > 0)
                darkDash--;
            int p = TargetPlayer(mainAction, bossPosX[0] + 48, bossPosY[0] + 48);
            // Vector from the centre of the 96 by 96 sprite to the nearest player's centre.
            int dx = mainAction.cerberusHitBoxCenterX[p] - bossPosX[0] - 48, dy = mainAction.cerberusHitBoxCenterY[p] - bossPosY[0] - 48;

            //Entrance: flickers in the campanile; in the Styx it wades to the raft and lands on it
            if (bossActionType[0] == 0)
            {
                if (eventHandler.currentLevel == 7)
                {
                    // In the Styx, the entrance wades 6 px a frame per axis toward a point
                    // horizontally centred on the raft and 96 px below its top.
                    int goalX = collision.raftPosX + collision.raftSizeX / 2 - 48 - bossPosX[0], goalY = collision.raftPosY + 96 - bossPosY[0];
                    bossPosX[0] += Math.Sign(goalX) * Math.Min(6, Math.Abs(goalX));
                    bossPosY[0] += Math.Sign(goalY) * Math.Min(6, Math.Abs(goalY));
                }
                // The entrance lasts 300 frames in the Styx and 180 elsewhere.
                if (bossActionCounter[0] >= (eventHandler.currentLevel == 7 ? 300 : 180))
                {
                    if (eventHandler.currentLevel == 7)
                    {
                        // When the wade ends, the sprite is clamped onto the raft. In the Styx,
                        // DarkCerberusFree accepts only positions wholly on the raft, and this
                        // makes the starting position one of them.
                        bossPosX[0] = Math.Clamp(bossPosX[0], collision.raftPosX, collision.raftPosX + collision.raftSizeX - 96);
                        bossPosY[0] = Math.Clamp(bossPosY[0], collision.raftPosY, collision.raftPosY + collision.raftSizeY - 96);
                    }
                    SetBossAction(0, 1);
                }
            }
            //Walks toward the nearest player, attacks up close, dashes from afar
            else if (bossActionType[0] == 1)
            {
                // Near means within 200 px by Manhattan distance; dx = 120 and dy = -60 gives 180,
                // which is near.
                bool near = Math.Abs(dx) + Math.Abs(dy) < 200;
                // Faces the nearest of the eight directions toward the player; see Octant.
                bossOrientation[0] = Octant(dx, dy);
                bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 20;
                // Steps 3 px on each moving axis, but only if the whole sprite would still be
                // free, so a blocked step leaves it standing. It does not walk while near.
                if (!near && DarkCerberusFree(eventHandler, collision, bossPosX[0] + 3 * dirX[bossOrientation[0]], bossPosY[0] + 3 * dirY[bossOrientation[0]]))
                {
                    bossPosX[0] += 3 * dirX[bossOrientation[0]];
                    bossPosY[0] += 3 * dirY[bossOrientation[0]];
                }
                // Once 20 frames have passed, being near always leads to the attack. A player
                // still far away at frame 60 gets the dash instead.
                if (near && bossActionCounter[0] >= 20)
                    SetBossAction(0, 2);
                else if (bossActionCounter[0] >= 60)
                    SetBossAction(0, 3);
            }
            //Attacks: three shots from its heads, then dashes
            else if (bossActionType[0] == 2)
            {
                if (bossActionCounter[0] == 10)
                    for (int k = -1; k <= 1; k++)
                        projectiles.AddProjectilePrecise(21, bossPosX[0] + 18, bossPosY[0] + 18, bossOrientation[0] * 45 + 20 * k, 2, 20, 6);
                if (bossActionCounter[0] >= 40)
                    SetBossAction(0, 3);
            }
            //Dashes 384 px at once, hurting whoever is in the way; the trail burns while darkDash counts down
            else if (bossActionType[0] == 3)
            {
                if (bossActionCounter[0] == 1)
                {
                    // The dash re-aims on its first frame, then moves the whole way at once: up to
                    // 48 steps of 8 px (384 px), stopping before the first step that leaves free
                    // ground. Any player whose centre lies inside the sprite at any step loses
                    // health, with the same alive, dashing and hurt-time tests as contact damage.
                    // Later frames wait for darkDash to count from 30 to 0, which takes 30 more
                    // frames, before the ring state.
                    bossOrientation[0] = Octant(dx, dy);
                    darkDash = 30;
                    Game1.dashFire.Play();
                    for (int s = 0; s < 48 && DarkCerberusFree(eventHandler, collision, bossPosX[0] + 8 * dirX[bossOrientation[0]], bossPosY[0] + 8 * dirY[bossOrientation[0]]); s++)
                    {
                        bossPosX[0] += 8 * dirX[bossOrientation[0]];
                        bossPosY[0] += 8 * dirY[bossOrientation[0]];
                        for (int q = 0; q < mainAction.totalPlayer; q++)
                            if (new Rectangle(bossPosX[0], bossPosY[0], 96, 96).Contains(mainAction.cerberusHitBoxCenterX[q], mainAction.cerberusHitBoxCenterY[q]) &&
                                mainAction.dashingTime[q] <= 0 && mainAction.hurtCerberusTime[q] == 0 && mainAction.cerberusHealth[q] > 0)
                                mainAction.LoseHealth(q);
                    }
                }
                else if (darkDash == 0)
                    SetBossAction(0, 4);
            }
            //A ring of fire where the dash ended
            else if (bossActionType[0] == 4)
            {
                // On frame 10, eight shots at angles 0, 45, ... 315; back to walking at frame 40.
                if (bossActionCounter[0] == 10)
                    for (int k = 0; k < 8; k++)
                        projectiles.AddProjectilePrecise(21, bossPosX[0] + 18, bossPosY[0] + 18, k * 45, 2, 20, 4);
                if (bossActionCounter[0] >= 40)
                    SetBossAction(0, 1);
            }
        }

        /// <summary>
        /// Drives the two Acheron Idols, each on its own counters: a 240-frame entrance, then a
        /// loop of gliding and aiming. Each idol enters phase 2 on its own when its health falls
        /// under half its table value. Phase 2 doubles its speed and replaces its aimed fan with
        /// rotating rings.
        /// </summary>
        void UpdateAcheronIdols(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            for (int i = 0; i <= totalBosses; i++)
            {
                if (bossHealth[i] <= 0)
                    continue;
                bossActionCounter[i]++;

                //Entrance: the animation counter is the fade-in timeline
                if (bossActionType[i] == 0)
                {
                    // The entrance is timed by the animation counter, which DrawBoss also reads
                    // for the fade-in; continue skips the attack code until the entrance ends.
                    if (++bossAnimationCounter[i] >= 240)
                        SetBossAction(i, 1);
                    continue;
                }

                //Phase 1 glides (1) and aims (2); under half health phase 2 does the same faster (11, 12) with rings of shots
                if (bossActionType[i] < 10 && bossHealth[i] < bossHealthTable[mainAction.totalPlayer - 1, 6] / 2)
                    SetBossAction(i, bossActionType[i] + 10);
                // The phase check just above adds 10 to the state once, when the idol's health
                // falls under half of column 6: below 180 with one player, below 235 with two.
                // fast is then 2, which halves the glide time and the animation cycle.
                int fast = bossActionType[i] >= 10 ? 2 : 1;
                // Phase 1 wraps at 40 and phase 2 at 20. DrawBoss divides by 10 and by 5, so both
                // phases show frames 0 to 3.
                bossAnimationCounter[i] = (bossAnimationCounter[i] + 1) % (40 / fast);
                int p = TargetPlayer(mainAction, bossPosX[i] + 147, bossPosY[i] + 175);

                // In both phases, a state whose last digit is 1 glides and one whose last digit is
                // 2 aims.
                if (bossActionType[i] % 10 == 1)
                {
                    //Each idol flanks the players on its own side
                    MoveBoss(i, mainAction.cerberusHitBoxCenterX[p] - 147 + (i == 0 ? -360 : 360), bossPosY[i], 2 * fast, 294, 351);
                    // Glides for 120 frames in phase 1 and 60 in phase 2, then aims. Slot 0 keeps
                    // 360 px left of the player and slot 1 360 px right, with its height
                    // unchanged.
                    if (bossActionCounter[i] >= 120 / fast)
                        SetBossAction(i, bossActionType[i] + 1);
                }
                else
                {
                    // Fires on frames 15, 45 and 75 of the 90-frame aim.
                    if (bossActionCounter[i] % 30 == 15)
                    {
                        // Phase 1 fires a fan of three tracking shots with offsets -20, 0 and 20.
                        // Phase 2 fires a ring of eight whose start angle adds the frame number,
                        // so the rings on frames 15, 45 and 75 are each turned 30 from the one
                        // before.
                        if (fast == 1)
                            for (int k = -1; k <= 1; k++)
                                projectiles.AddProjectileTrackingOffset(110, bossPosX[i] + 111, bossPosY[i] + 139, mainAction.cerberusHitBoxCenterX[p], mainAction.cerberusHitBoxCenterY[p], 4, 2, 20, 20 * k);
                        else
                            for (int k = 0; k < 8; k++)
                                projectiles.AddProjectilePrecise(111, bossPosX[i] + 111, bossPosY[i] + 139, k * 45 + bossActionCounter[i], 2, 20, 5);
                    }
                    // Returns to gliding in the same phase: 2 becomes 1 and 12 becomes 11.
                    if (bossActionCounter[i] >= 90)
                        SetBossAction(i, bossActionType[i] - 1);
                }
            }
        }

        /// <summary>
        /// Neo Hades enters (0), flickers to one side of the arena (100), then works through
        /// neoHadesOrder, one 100-frame state each. Each state glows until frame 60 and strikes
        /// then. When beaten, it becomes Thanatos in the same slot instead of ending the fight.
        /// </summary>
        void UpdateNeoHades(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, BaseLayer baseLayer, Collision collision, EnemyHandler enemyHandler)
        {
            //Its end is Thanatos's entrance: the final fight waits for boss 8
            if (bossHealth[0] <= 0)
            {
                // UpdateBoss has already lowered the decay this frame, so the hand-over runs at 1
                // and resets the decay to 108 before it reaches 0. currentBoss 8 sends the next
                // frames to UpdateThanatos. The 52 px shift recentres the narrower sprite: (366 -
                // 261) / 2 = 52 in integer division. State 201 is Thanatos fading in.
                if (bossDecayTime[0] <= 1)
                {
                    currentBoss = 8;
                    bossHealth[0] = bossHealthTable[mainAction.totalPlayer - 1, 8];
                    bossDecayTime[0] = 108;
                    bossPosX[0] += 52;
                    SetBossAction(0, 201);
                }
                return;
            }
            bossActionCounter[0]++;
            // Wraps at 40, for frames 0-3 in DrawBoss.
            bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 40;
            int type = bossActionType[0];
            int p = TargetPlayer(mainAction, bossPosX[0] + 183, bossPosY[0] + 165);
            // Nearest player's centre, measured from the centre (183, 165) of the 366 by 330
            // sprite.
            int tx = mainAction.cerberusHitBoxCenterX[p], ty = mainAction.cerberusHitBoxCenterY[p];

            //Entrance: Hades flickers, then stands as Neo Hades and takes its side
            if (type == 0)
            {
                // The entrance lasts 300 frames; for the first 240, DrawBoss shows a flickering
                // standing sprite.
                if (bossActionCounter[0] >= 300)
                    SetBossAction(0, 100);
                return;
            }
            //Flickers untouchable to the arena's side away from the players, facing them
            if (type >= 100)
            {
                // On frame 30, moves to the side away from the player. A player left of the arena
                // middle sends it to the right edge (arenaRight - 366); otherwise it goes to
                // arenaLeft. Its y is kept.
                if (bossActionCounter[0] == 30)
                {
                    bossPosX[0] = tx < (arenaLeft + arenaRight) / 2 ? arenaRight - 366 : arenaLeft;
                    bossOrientation[0] = tx > bossPosX[0] + 183 ? 2 : 6;
                }
                // State 100 always leaves to state 1 here, so the last entry of the order restarts
                // the cycle.
                if (bossActionCounter[0] >= 60)
                    SetBossAction(0, 1);
                return;
            }

            //Drifts to the players' height while the attack glows, strikes at the glow's end; units: 1 attack, 2 vertical tentacle, 3 small tentacle, 4-6 two of them, 9x ink
            MoveBoss(0, bossPosX[0], ty - 165, 1, 366, 330);
            // Each state strikes once, on frame 60. The last digit of the state picks the parts: 1
            // is the attack point, 2 the vertical tentacle, 3 the small tentacle, 4 is 1 and 2, 5
            // is 1 and 3, 6 is 2 and 3. States above 90 add ink; 94, 95 and 96 also add only the
            // part named by their last digit, and 91 is ink alone.
            if (bossActionCounter[0] == 60)
            {
                //Offsets of the glows when facing right, mirrored when facing left
                int side = bossOrientation[0] == 2 ? 0 : 366, unit = type % 10;
                // Five tracking shots, spread by 18 per step.
                if (type > 90)
                    for (int k = -2; k <= 2; k++)
                        projectiles.AddProjectileTrackingOffset(22, bossPosX[0] + Math.Abs(side - 91) - 30, bossPosY[0] + 49, tx, ty, 4, 2, 20, 18 * k);
                // Five shots at the facing angle (orientation times 45), spread by 15 per step.
                if ((type < 90 && (unit == 1 || unit == 4 || unit == 5)) || type == 94)
                    for (int k = -2; k <= 2; k++)
                        projectiles.AddProjectilePrecise(24, bossPosX[0] + Math.Abs(side - 339) - 30, bossPosY[0] + 9, bossOrientation[0] * 45 + 15 * k, 2, 20, 5);
                // Two shots from one point, at angles 0 and 180.
                if ((type < 90 && (unit == 2 || unit == 4 || unit == 6)) || type == 95)
                {
                    projectiles.AddProjectilePrecise(120, bossPosX[0] + Math.Abs(side - 45) - 54, bossPosY[0] + 86, 0, 2, 20, 6);
                    projectiles.AddProjectilePrecise(120, bossPosX[0] + Math.Abs(side - 45) - 54, bossPosY[0] + 86, 180, 2, 20, 6);
                }
                // Three tracking shots, spread by 15 per step.
                if ((type < 90 && (unit == 3 || unit == 5 || unit == 6)) || type == 96)
                    for (int k = -1; k <= 1; k++)
                        projectiles.AddProjectileTrackingOffset(100, bossPosX[0] + Math.Abs(side - 315) - 30, bossPosY[0] + 157, tx, ty, 5, 2, 20, 15 * k);
            }
            // After 100 frames, moves to the next entry of neoHadesOrder; from 96 the next is 100,
            // the flicker. Only states under 100 reach this line, because the flicker branch
            // returns earlier.
            if (bossActionCounter[0] >= 100)
                SetBossAction(0, neoHadesOrder[(Array.IndexOf(neoHadesOrder, type) + 1) % neoHadesOrder.Length]);
        }

        /// <summary>
        /// Thanatos glides at the player (1), swings its scythe (2), fades out and hides at a
        /// corner among three copies (21-24), then fades out again and returns on the player's far
        /// side. A fade state is its target state plus 100 (fading out) or plus 200 (fading in),
        /// and each fade lasts 50 frames.
        /// </summary>
        void UpdateThanatos(MainAction mainAction, EventHandler eventHandler, Projectiles projectiles, Collision collision, EnemyHandler enemyHandler)
        {
            if (bossHealth[0] <= 0)
            {
                // When it dies the copies go too, so DrawBoss stops drawing them.
                thanatosDummies = false;
                return;
            }
            //The world darkens while Thanatos lives
            eventHandler.baseLayerFade = true;
            bossActionCounter[0]++;
            bossAnimationCounter[0] = (bossAnimationCounter[0] + 1) % 40;
            int type = bossActionType[0];
            int p = TargetPlayer(mainAction, bossPosX[0] + 130, bossPosY[0] + 165);
            int tx = mainAction.cerberusHitBoxCenterX[p], ty = mainAction.cerberusHitBoxCenterY[p];

            //Fades out (1xx) and in (2xx) within 50 frames, untouchable
            if (type > 100)
            {
                // Fade states make no move for their first 49 frames.
                if (bossActionCounter[0] < 50)
                    return;
                // A fade-in ends in the state 200 below it: 201 becomes 1, and 221-224 become
                // 21-24.
                if (type > 200)
                    SetBossAction(0, type - 200);
                else if (type > 120)
                {
                    //Comes back on the players' far side
                    thanatosDummies = false;
                    // Fade-outs 121-124 end here. A player whose centre is left of x 1378 sends it
                    // to x 1600, otherwise to x 900, both at y 960, fading in as 201.
                    bossPosX[0] = tx < 1378 ? 1600 : 900;
                    bossPosY[0] = 960;
                    SetBossAction(0, 201);
                }
                else
                {
                    //Hides at a corner among three copies
                    int corner = randomBoss.Next(4);
                    // Reached from fade-out 101, after the scythe. A random corner from
                    // thanatosCornerX/Y takes the real one. Corners 0 and 3 (x 768) face right,
                    // corners 1 and 2 (x 1728) face left, and state 221 + corner fades in as 21 +
                    // corner.
                    thanatosDummies = true;
                    bossPosX[0] = thanatosCornerX[corner];
                    bossPosY[0] = thanatosCornerY[corner];
                    bossOrientation[0] = corner == 0 || corner == 3 ? 2 : 6;
                    SetBossAction(0, 221 + corner);
                }
            }
            //Dummy phase: every copy throws, only the real one can be hurt
            else if (type > 20)
            {
                // On frames 20, 60, 100 and 140, one tracking shot leaves each of the four
                // corners, the real one's included.
                if (bossActionCounter[0] % 40 == 20)
                    for (int k = 0; k < 4; k++)
                        projectiles.AddProjectileTracking(117, thanatosCornerX[k] + 94, thanatosCornerY[k] + 129, tx, ty, 4, 2, 20);
                // After 160 frames the state becomes 121-124, the fade-out that ends the copy
                // phase.
                if (bossActionCounter[0] >= 160)
                    SetBossAction(0, type + 100);
            }
            else
            {
                bossOrientation[0] = tx > bossPosX[0] + 130 ? 2 : 6;
                //Glides up to the nearest player
                if (type == 1)
                {
                    // Glides at 3 px a frame only while more than 200 px away by Manhattan
                    // distance, for 90 frames in all.
                    if (Math.Abs(tx - bossPosX[0] - 130) + Math.Abs(ty - bossPosY[0] - 165) > 200)
                        MoveBoss(0, tx - 130, ty - 165, 3, 261, 330);
                    if (bossActionCounter[0] >= 90)
                        SetBossAction(0, 2);
                }
                //Swings its scythe three times, then fades out
                else
                {
                    // Three swings, on frames 10, 30 and 50; each swing is three tracking shots
                    // with offsets -25, 0 and 25. At frame 70 it fades out to hide.
                    if (bossActionCounter[0] % 20 == 10)
                        for (int k = -1; k <= 1; k++)
                            projectiles.AddProjectileTrackingOffset(117, bossPosX[0] + 94, bossPosY[0] + 129, tx, ty, 5, 2, 20, 25 * k);
                    if (bossActionCounter[0] >= 70)
                        SetBossAction(0, 101);
                }
            }
        }

        //Eight directions as steps (0 up, clockwise), Neo Hades's attack order, Thanatos's corners (types 21-24)
        static readonly int[] dirX = { 0, 1, 1, 1, 0, -1, -1, -1 }, dirY = { -1, -1, 0, 1, 1, 1, 0, -1 };
        /// <summary>
        /// IndexOf finds a state's place in the cycle, and each state appears once here. A state
        /// not in the list gives -1, and (-1 + 1) % 11 = 0 sends it to state 1.
        /// </summary>
        static readonly int[] neoHadesOrder = { 1, 2, 3, 91, 4, 5, 6, 94, 95, 96, 100 };
        /// <summary>
        /// Corner k is (thanatosCornerX[k], thanatosCornerY[k]) and belongs to state 21 + k. The
        /// copy draws use this index to skip the real one's corner.
        /// </summary>
        static readonly int[] thanatosCornerX = { 768, 1728, 1728, 768 }, thanatosCornerY = { 768, 768, 1152, 1152 };

        //The direction (0-7) nearest to a vector
        static int Octant(int dx, int dy)
        {
            // Atan2(dx, -dy) measures the angle clockwise from up, because screen y grows
            // downward. Dividing by 45 degrees and rounding gives -4 to 4, and + 8 then % 8 folds
            // that into 0-7. dx = 10, dy = 10 gives 135 degrees, so 3 (down-right); dx = -10, dy =
            // 0 gives -90 degrees, so -2 and then 6 (left). A zero vector gives 0.
            return ((int)Math.Round(Math.Atan2(dx, -dy) / (Math.PI / 4)) + 8) % 8;
        }

        //Dark Cerberus stays on the raft in the Styx, elsewhere on the arena's floor
        bool DarkCerberusFree(EventHandler eventHandler, Collision collision, int x, int y)
        {
            // In the Styx, the whole 96 by 96 sprite must lie on the raft.
            if (eventHandler.currentLevel == 7)
                return x >= collision.raftPosX && y >= collision.raftPosY && x + 96 <= collision.raftPosX + collision.raftSizeX && y + 96 <= collision.raftPosY + collision.raftSizeY;
            // Elsewhere, the sprite must lie in the arena, and a 48 by 44 box in its lower middle
            // (24 px in, 48 px down) must meet neither ground check.
            return x >= arenaLeft && y >= arenaTop && x + 96 <= arenaRight && y + 96 <= arenaBottom &&
                !collision.EnemyGroundCollisionTop(x + 24, y + 48, 48, 44) && !collision.EnemyGroundCollisionBottom(x + 24, y + 48, 48, 44);
        }

        //Gives the ground under the tentacles back its stored value
        public void MuckRemoveTentacleHitBox(EventHandler eventHandler, Collision collision)
        {
            // Restores the four cells UpdateOncus set to 4, found with the same arithmetic. The
            // row is that of the point 240 px below each tentacle's corner, and the column that of
            // the point 37 px right of it.
            for (int k = 0; k < 4; k++)
            {
                int row = (tentaclePosY[k] + 240) / collision.tileScale;
                int column = (tentaclePosX[k] + 37) / collision.tileScale;
                // The value comes from the stored collision map of the current level and screen,
                // so this must run while that screen is still current.
                collision.currentMapCollision[row, column] = collision.collisionMapJaggedArray[eventHandler.currentLevel, eventHandler.currentScreen][row, column];
            }
        }

        ///////////
        //Methods
        //Draws and animates the boss
        public void DrawBoss(SpriteBatch spriteBatch, Camera camera, EventHandler eventHandler, MainAction mainAction)
        {
            // Draws each slot of the current boss. Destinations are world positions minus the
            // camera scroll; sources are fixed cells of the sheets, most drawn at 3x (the Slime
            // King at 4x). The body shows while decay is above 30 (10 for boss 7), and after death
            // five bursts play in overlapping windows of the countdown. Every frame choice here
            // reads the state numbers and counters the Update methods set, so the two must agree.
            Rectangle bossSheetPos1;
            Rectangle bossSheetPos2;

            for(int i=0; i<=totalBosses; i++)
            {
                // Reset for each slot, so a branch that sets nothing draws an empty rectangle.
                bossSheetPos1 = new Rectangle(0, 0, 0, 0);
                bossSheetPos2 = new Rectangle(0, 0, 0, 0);

                //Tutorial Slime
                if (currentBoss == 0)
                {
                    // Boss 0 draws a single source pixel from each boss sheet at screen position
                    // (1, 1), for each slot.
                    bossSheetPos1 = new Rectangle(0, 0, 1, 1);
                    bossSheetPos2 = new Rectangle(1, 1, 1, 1);
                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                }

                //Slime King
                if (currentBoss == 1)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            if(bossActionType[i] == 0)
                            {
                                // Slime King cells are 93 by 54, drawn at 372 by 216. During the
                                // entrance, slot 0 shows column 4 while falling and column 3 for
                                // the 15 frames after landing. (a - a % 15) / 15 equals a / 15, so
                                // the counter wrapped to 0-59 gives frames 0 to 3.
                                if(i == 0 && bossActionCounter[i] < 105)
                                    bossSheetPos1 = new Rectangle(93 * 4, 54 * 0, 93, 54);
                                else if (i == 0 && bossActionCounter[i] < 120)
                                    bossSheetPos1 = new Rectangle(93 * 3, 54 * 0, 93, 54);
                                else if(i == 1)
                                {
                                    // In the Styx, slot 1 shows a 44-high cell for its first 70
                                    // frames, drawn 176 high by the matching destination below.
                                    if (eventHandler.currentLevel == 7 && bossActionCounter[1] < 70)
                                        bossSheetPos1 = new Rectangle(93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 15) / 15), 54 * i, 93, 44);
                                    else
                                        bossSheetPos1 = new Rectangle(93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 15) / 15), 54 * i, 93, 54);
                                }
                            }
                            else if(bossActionType[i] == 9)
                                bossSheetPos1 = new Rectangle(93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 15) / 15), (54 * i) + (54 * 2 * bossHitIndicator[i]) , 93, 54);
                            else if(bossActionType[i] == 10)
                                bossSheetPos1 = new Rectangle(93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 15) / 15), (54 * ((bossDirection[i] - 2) / 4)) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                            else if (bossActionType[i] == 1 || bossActionType[i] == 2)
                                bossSheetPos1 = new Rectangle(93 * 4 + 93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), (54 * i) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                            else if (bossActionType[i] == 11)
                                bossSheetPos1 = new Rectangle(93 * 4 + 93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), (54 * ((bossDirection[i] - 2) / 4)) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                            else if(bossActionType[i] == 3)
                            {
                                // Charged-jump frames: column 8 while crouching (under 20), column
                                // 4 in flight, and from landing on, column 4 plus the landing
                                // animation frame.
                                if (bossActionCounter[i] < 20)
                                    bossSheetPos1 = new Rectangle(93 * 8, (54 * i) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                                else if (bossActionCounter[i] < 50)
                                    bossSheetPos1 = new Rectangle(93 * 4, (54 * i) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                                else
                                    bossSheetPos1 = new Rectangle(93 * 4 + (93 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10)), (54 * i) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                            }
                            else if (bossActionType[i] == 4)
                                bossSheetPos1 = new Rectangle(0, (54 * i) + (54 * 2 * bossHitIndicator[i]), 93, 54);
                            // Slot 1's Styx rise uses the short 176-high destination; every other
                            // frame uses 372 by 216. The source rows above are 54 per slot plus
                            // 108 when hit; in states 10 and 11 the walking direction picks the
                            // row instead of the slot.
                            if (i==1 && eventHandler.currentLevel == 7 && bossActionType[i] == 0 && bossActionCounter[1] < 70)
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 372, 176);
                            else
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 372, 216);
                            spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                        }

                        // Five bursts, each covering 28 frames of the countdown: 107-80, 87-60,
                        // 67-40, 47-20 and 27-0, overlapping by 8, each at its own offset from the
                        // body. The first begins on the frame of death, when decay has just
                        // dropped to 107. The frame is (d % 27) / 3, from 0 to 8, in 89-wide cells
                        // drawn at 267: for d = 100, 100 % 27 = 19 and 19 / 3 = 6, so the source x
                        // is 534.
                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 30, bossPosY[i] - camera.distanceScrolledY + 30, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 80, bossPosY[i] - camera.distanceScrolledY - 30, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 50, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 100, bossPosY[i] - camera.distanceScrolledY - 10, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 50, bossPosY[i] - camera.distanceScrolledY + 20, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }

                //Summoner
                else if (currentBoss == 2)
                {

                    if (bossDecayTime[i] > 0)
                    {
                        // While decay is above 30, the Summoner is drawn every frame in states
                        // 1-99 but only on even counters otherwise, which makes the entrance,
                        // vanish and split flicker.
                        if (bossDecayTime[i] > 30 && (bossActionType[i] > 0 && bossActionType[i] < 100 || bossActionCounter[i]%2 == 0))
                        {
                            // In the split states, copies go to the three spots other than
                            // realSummoner, at the coordinates UpdateSummoner uses for spots 0-3.
                            // Left spots take the right-facing row 0 and right spots row 94, each
                            // plus 188 when hit.
                            if(bossActionType[i]%100 == 2)
                            {
                                if(realSummoner != 0)
                                {
                                    bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 188 * bossHitIndicator[i], 85, 94);
                                    bossSheetPos2 = new Rectangle(596 - camera.distanceScrolledX, 672 - camera.distanceScrolledY, (int)(85 * 3.0), (int)(94 * 3.0));
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (realSummoner != 1)
                                {
                                    bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 188 * bossHitIndicator[i], 85, 94);
                                    bossSheetPos2 = new Rectangle(596 - camera.distanceScrolledX, 1152 - camera.distanceScrolledY, (int)(85 * 3.0), (int)(94 * 3.0));
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (realSummoner != 2)
                                {
                                    bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 94 + (188 * bossHitIndicator[i]), 85, 94);
                                    bossSheetPos2 = new Rectangle(1556 - camera.distanceScrolledX, 672 - camera.distanceScrolledY, (int)(85 * 3.0), (int)(94 * 3.0));
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (realSummoner != 3)
                                {
                                    bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 94 + (188 * bossHitIndicator[i]), 85, 94);
                                    bossSheetPos2 = new Rectangle(1556 - camera.distanceScrolledX, 1152 - camera.distanceScrolledY, (int)(85 * 3.0), (int)(94 * 3.0));
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }
                            }
                            // Then the real one is drawn at its own position, its row (orientation
                            // - 2) / 4 times 94. The cells are 85 by 94, drawn at 255 by 282.
                            bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), (94 * ((bossOrientation[i] - 2) / 4)) + (188 * bossHitIndicator[i]), 85, 94);
                            bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, (int)(85 * 3.0), (int)(94 * 3.0));
                            spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                        }

                        // The same five burst windows as the Slime King, with different offsets.
                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 50, bossPosY[i] - camera.distanceScrolledY + 50, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 75, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 75, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }

                    }
                }

                //Plaguebringer
                else if (currentBoss == 3)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            // Crash frames apply in states whose last digit is 0, 1 or 4 while the
                            // boss is in the slow zone UpdatePlaguebringer uses (past 1592 on the
                            // right, under 617 on the left). Three bands pick columns 3, 4 and 1.
                            // The tests run in order, and the left tests nest (under 587, under
                            // 597, under 617), so their order decides the band.
                            if ((bossActionType[i] % 10 == 0 || bossActionType[i] % 10 == 1 || bossActionType[i] % 10 == 4) && ((bossOrientation[i] == 2 && bossPosX[i] > 1592 && bossPosX[i] < 1613) || (bossOrientation[i] == 6 && bossPosX[i] < 587)))
                                bossSheetPos1 = new Rectangle(57 * 3, 1832 + (88 * bossHitIndicator[i]), 57, 88);
                            else if ((bossActionType[i] % 10 == 0 || bossActionType[i] % 10 == 1 || bossActionType[i] % 10 == 4) && ((bossOrientation[i] == 2 && bossPosX[i] > 1612 && bossPosX[i] < 1623) || (bossOrientation[i] == 6 && bossPosX[i] < 597)))
                                bossSheetPos1 = new Rectangle(57 * 4, 1832 + (88 * bossHitIndicator[i]), 57, 88);
                            else if ((bossActionType[i] % 10 == 0 || bossActionType[i] % 10 == 1 || bossActionType[i] % 10 == 4) && ((bossOrientation[i] == 2 && bossPosX[i] > 1622) || (bossOrientation[i] == 6 && bossPosX[i] < 617)))
                                bossSheetPos1 = new Rectangle(57 * 1, 1832 + (88 * bossHitIndicator[i]), 57, 88);
                            else if(bossActionType[i] == 2 || bossActionType[i] == 3)
                            {
                                // Spit and spray use row 1344 and all other states row 1256.
                                // Facing left adds 176 and a hit adds 352. The cells are 57 by 88,
                                // with four frames of 10 counts starting at x 480.
                                bossSheetPos1 = new Rectangle(480 + (57 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10)), 1344 + ((88 * 2) * ((bossOrientation[i] - 2) / 4)) + ((88 * 4) * bossHitIndicator[i]), 57, 88);
                            }
                            else
                            {
                                bossSheetPos1 = new Rectangle(480 + (57 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10)), 1256 + ((88 * 2) * ((bossOrientation[i] - 2) / 4)) + ((88 * 4) * bossHitIndicator[i]), 57, 88);
                            }
                            // Drawn at 3x, 171 by 264: the same size MoveBoss keeps inside the
                            // arena.
                            bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 171, 264);
                            spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                        }
                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 70, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY - 30, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 20, bossPosY[i] - camera.distanceScrolledY + 20, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 75, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 30, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }

                //Oncus
                else if (currentBoss == 4)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            // The body and tentacles are drawn in order of a y key, so lower ones
                            // cover higher ones. The body's key is its y and each tentacle's is
                            // its y + 60. Array.Sort reorders tentacleOrder along with the keys,
                            // so entry 0 is the body and entry k is tentacle k - 1.
                            int[] tentacleDrawY = { bossPosY[0], tentaclePosY[0] + 60, tentaclePosY[1] + 60, tentaclePosY[2] + 60, tentaclePosY[3] + 60 };
                            int[] tentacleOrder = { 0, 1, 2, 3, 4 };

                            Array.Sort(tentacleDrawY, tentacleOrder);

                            for (int p = 0; p < 5; p++)
                            {
                                if (tentacleOrder[p] == 0)
                                {
                                    //bossType
                                    if (bossActionType[i] > 0 && bossActionType[i] < 9)
                                    {
                                        // Exposed states 1-8 use body frames from column 2, three
                                        // frames of 10 counts (UpdateOncus wraps at 30), drawn at
                                        // 240 by 210 and shifted 140 down when hit.
                                        bossSheetPos1 = new Rectangle(160 + (80 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10)), (520 + (140 * bossHitIndicator[i])), 80, 70);
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 240, 210);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }

                                    //bossTentacle
                                    else if (bossActionType[i] > 100 && bossActionType[i] < 200)
                                    {
                                        // Emerging states (101-199) step a frame every 3 counts;
                                        // sinking states (over 200) run the same strip backward
                                        // from column 11. The hidden states 0 and 200 match no
                                        // branch, so nothing of Oncus is drawn during them.
                                        bossSheetPos1 = new Rectangle(80 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 3) / 3), 50 * 9, 80, 70);
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 240, 210);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }

                                    //bossTentaclePlacement
                                    else if (bossActionType[i] > 200)
                                    {
                                        bossSheetPos1 = new Rectangle(80 * 11 - (80 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 3) / 3)), 50 * 9, 80, 70);
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 240, 210);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }
                                }
                                else
                                {
                                    //tentaclesType1
                                    if (bossActionType[i] > 0 && bossActionType[i] < 9)
                                    {
                                        bossSheetPos1 = new Rectangle(25 * 13 + (25 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 6) / 6)), (730 + (90 * bossHitIndicator[i])), 25, 90);
                                        // Tentacles are 25 by 90 cells drawn at 75 by 270 at their
                                        // own positions. Exposed tentacles step a frame every 6
                                        // counts, starting at column 13.
                                        bossSheetPos2 = new Rectangle(tentaclePosX[tentacleOrder[p]-1] - camera.distanceScrolledX, tentaclePosY[tentacleOrder[p]-1] - camera.distanceScrolledY, 75, 270);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }
                                    //tentaclesType2
                                    else if (bossActionType[i] > 100 && bossActionType[i] < 200)
                                    {
                                        bossSheetPos1 = new Rectangle(25 + (25 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 3) / 3)), 730, 25, 90);
                                        bossSheetPos2 = new Rectangle(tentaclePosX[tentacleOrder[p]-1] - camera.distanceScrolledX, tentaclePosY[tentacleOrder[p]-1] - camera.distanceScrolledY, 75, 270);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }
                                    //tentaclesAction
                                    else if (bossActionType[i] > 200)
                                    {
                                        bossSheetPos1 = new Rectangle(25 * 12 - (25 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 3) / 3)), 730, 25, 90);
                                        bossSheetPos2 = new Rectangle(tentaclePosX[tentacleOrder[p]-1] - camera.distanceScrolledX, tentaclePosY[tentacleOrder[p]-1] - camera.distanceScrolledY, 75, 270);
                                        spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                    }
                                }
                            }
                        }

                        // Bursts on the body as for the other bosses, then smaller 57-wide bursts
                        // from x 890 on each of the four tentacles, drawn at 171.
                        if (bossHealth[0] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 20, bossPosY[i] - camera.distanceScrolledY + 20, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 30, bossPosY[i] - camera.distanceScrolledY - 20, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 5, bossPosY[i] - camera.distanceScrolledY - 40, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            } 

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 20, bossPosY[i] - camera.distanceScrolledY + 20, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            for (int j = 0; j <= 3; j++)
                            {
                                if (bossDecayTime[i] <= 27)
                                {
                                    bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                    bossSheetPos2 = new Rectangle(tentaclePosX[j] - camera.distanceScrolledX + 20, tentaclePosY[j] - camera.distanceScrolledY + 40, 171, 171);
                                    spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                                {
                                    bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                    bossSheetPos2 = new Rectangle(tentaclePosX[j] - camera.distanceScrolledX - 30, tentaclePosY[j] - camera.distanceScrolledY + 80, 171, 171);
                                    spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                                {
                                    bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                    bossSheetPos2 = new Rectangle(tentaclePosX[j] - camera.distanceScrolledX + 5, tentaclePosY[j] - camera.distanceScrolledY + 150, 171, 171);
                                    spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                                {
                                    bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                    bossSheetPos2 = new Rectangle(tentaclePosX[j] - camera.distanceScrolledX - 50, tentaclePosY[j] - camera.distanceScrolledY + 100, 171, 171);
                                    spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                                }

                                if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                                {
                                    bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                    bossSheetPos2 = new Rectangle(tentaclePosX[j] - camera.distanceScrolledX + 20, tentaclePosY[j] - camera.distanceScrolledY + 60, 171, 171);
                                    spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                                }
                            }
                        }
                    }
                }

                //Hades
                else if (currentBoss == 5)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            int dashSpriteCounter;
                            //Hades Dash
                            if (darkDash > 10 && darkDash < 30)
                            {
                                // The trail shows while darkDash is 11-29, laid behind the sprite,
                                // opposite its orientation. Straight dashes get four 96 px pieces
                                // and diagonal dashes seven 48 px steps; four pieces of 96 cover
                                // the 384 px a straight dash can move.
                                dashSpriteCounter = 4;
                                if (bossOrientation[i] % 2 == 1)
                                    dashSpriteCounter = 7;
                                for (int j = 1; j <= dashSpriteCounter; j++)
                                {
                                    // One 32 px cell per orientation, starting at x 720.
                                    bossSheetPos1 = new Rectangle(45 * 16 + 32 * bossOrientation[i], 8 * 35, 32, 32);
                                    if (bossOrientation[i] == 0)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] + j * 96 - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 1)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - j * 48 - camera.distanceScrolledX, bossPosY[i] + j * 48 - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 2)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - j * 96 - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 3)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - j * 48 - camera.distanceScrolledX, bossPosY[i] - j * 48 - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 4)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - j * 96 - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 5)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + j * 48 - camera.distanceScrolledX, bossPosY[i] - j * 48 - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 6)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + j * 96 - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 96, 96);
                                    else if (bossOrientation[i] == 7)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + j * 48 - camera.distanceScrolledX, bossPosY[i] + j * 48 - camera.distanceScrolledY, 96, 96);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }
                                // A 20-wide fire cell at the far end of the trail, 384 px back: x
                                // 700 while darkDash is above 20 and x 680 below that, drawn at 60
                                // by 96 and 18 px in.
                                if (darkDash > 10)
                                {
                                    if (darkDash > 20)
                                        bossSheetPos1 = new Rectangle(700, 8 * 35, 20, 32);
                                    else
                                        bossSheetPos1 = new Rectangle(680, 8 * 35, 20, 32);
                                    if (bossOrientation[i] == 0)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 - camera.distanceScrolledX, bossPosY[i] + 384 - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 1)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 - 384 - camera.distanceScrolledX, bossPosY[i] + 384 - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 2)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 - 384 - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 3)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 - 384 - camera.distanceScrolledX, bossPosY[i] - 384 - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 4)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 - camera.distanceScrolledX, bossPosY[i] - 384 - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 5)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 + 384 - camera.distanceScrolledX, bossPosY[i] - 384 - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 6)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 + 384 - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 60, 96);
                                    else if (bossOrientation[i] == 7)
                                        bossSheetPos2 = new Rectangle(bossPosX[i] + 18 + 384 - camera.distanceScrolledX, bossPosY[i] + 384 - camera.distanceScrolledY, 60, 96);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                                }
                            }

                            //Hades Standard
                            int startPosRow = 0, startPosColumn = 0;
                            // As written, startPosRow sets the source x and startPosColumn the
                            // source y. A hit adds 288 down; attacking adds 224 across; walking
                            // adds 32 plus 32 per 5 counts (the counter wraps at 20, giving 32 to
                            // 128). During a dash the across position is 32 for its first 10
                            // frames and 0 after, whatever was added.
                            if (bossHitIndicator[i] == 1)
                                startPosColumn += 18 * 16;
                            if (darkCerberusAttack)
                                startPosRow += 14 * 16;
                            if (darkWalk)
                                startPosRow += 32 + 32 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 5) / 5);
                            if (darkDash > 20)
                                startPosRow = 32;
                            else if (darkDash > 0)
                                startPosRow = 0;

                            // Entrance frames. In level 5 the sprite flickers (even counters only)
                            // until 150, then shows a fixed cell. In the Styx it shows a 22-high
                            // cell while wading (first 144 frames), full cells until 264, then the
                            // fixed cell. Rows run 32 per orientation from y 1256.
                            if (bossActionType[i] == 0 && eventHandler.currentLevel == 5)
                            {
                                if (bossActionCounter[i] < 150 && bossActionCounter[i] % 2 == 0)
                                    bossSheetPos1 = new Rectangle(0, 1384, 32, 32);
                                else if (bossActionCounter[i] >= 150)
                                    bossSheetPos1 = new Rectangle(32 * 7, 1384, 32, 32);
                            }
                            else if (bossActionType[i] == 0 && eventHandler.currentLevel == 7)
                            {
                                if (bossActionCounter[i] < 144)
                                    bossSheetPos1 = new Rectangle(startPosRow, 1256 + startPosColumn + 32 * bossOrientation[i], 32, 22);
                                else if (bossActionCounter[i] < 264)
                                    bossSheetPos1 = new Rectangle(startPosRow, 1256 + startPosColumn + 32 * bossOrientation[i], 32, 32);
                                else if (bossActionCounter[i] >= 264)
                                    bossSheetPos1 = new Rectangle(32 * 7, 1384, 32, 32);
                            }
                            else if (bossHealth[i] <= 0)
                                bossSheetPos1 = new Rectangle(32 * 1, 1512, 32, 32);
                            else
                                bossSheetPos1 = new Rectangle(startPosRow, 1256 + startPosColumn + 32 * bossOrientation[i], 32, 32);

                            // The wading cell is drawn at 96 by 66 to match its 22-high source.
                            if(eventHandler.currentLevel == 7 && bossActionType[i] == 0 && bossActionCounter[i] < 144)
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, (int)(3.0 * 32), (int)(3 * 22.0));
                            else
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, (int)(3 * 32.0), (int)(3 * 32.0));
                            spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                        }
                        // Smaller bursts (57-wide cells drawn at 171), offset up and to the left
                        // of the sprite.
                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 60, bossPosY[i] - camera.distanceScrolledY - 90, 171, 171);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 100, bossPosY[i] - camera.distanceScrolledY - 50, 171, 171);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 30, bossPosY[i] - camera.distanceScrolledY - 70, 171, 171);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY - 40, 171, 171);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(890 + (57 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3)), 1846, 57, 57);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 80, bossPosY[i] - camera.distanceScrolledY - 60, 171, 171);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }

                //Mysterious Girl
                else if (currentBoss == 6)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            // The entrance plays off the animation counter, which
                            // UpdateAcheronIdols raises to 240. One cell fades in over counts 0-39
                            // in steps of 0.2 and holds to 179; then a second cell does the same
                            // over 180-219 and holds. Color.White times a factor scales all four
                            // channels, alpha included.
                            if (bossActionType[i] == 0)
                            {
                                if (bossAnimationCounter[i] < 10)
                                {
                                    bossSheetPos1 = new Rectangle(784, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White*.2f);
                                }
                                else if (bossAnimationCounter[i] < 20)
                                {
                                    bossSheetPos1 = new Rectangle(784, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White*.4f);
                                }
                                else if (bossAnimationCounter[i] < 30)
                                {
                                    bossSheetPos1 = new Rectangle(784, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White*.6f);
                                }
                                else if (bossAnimationCounter[i] < 40)
                                {
                                    bossSheetPos1 = new Rectangle(784, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White*.8f);
                                }
                                else if (bossAnimationCounter[i] < 180)
                                {
                                    bossSheetPos1 = new Rectangle(784, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                                }
                                else if (bossAnimationCounter[i] < 190)
                                {
                                    bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White * .2f);
                                }
                                else if (bossAnimationCounter[i] < 200)
                                {
                                    bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White * .4f);
                                }
                                else if (bossAnimationCounter[i] < 210)
                                {
                                    bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White * .6f);
                                }
                                else if (bossAnimationCounter[i] < 220)
                                {
                                    bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White * .8f);
                                    
                                }
                                else
                                {
                                    bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                    spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);

                                }
                            }

                            else if (bossActionType[i] >= 10 || bossHealth[i] < bossHealthTable[mainAction.totalPlayer - 1, 6]/2)
                            {
                                // Phase 2, or health already under half, steps a frame every 5
                                // counts of a counter that wraps at 20. Phase 1 below steps every
                                // 10 counts of one that wraps at 40. Both show frames 0-3 of the
                                // same 98 by 117 cells, phase 2 twice as fast, with 117 added to
                                // the row when hit.
                                bossSheetPos1 = new Rectangle(98 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 5) / 5), 216 + 117 * bossHitIndicator[i], 98, 117);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            //Points before phase 2 and phase 2 general attacks
                            else if (bossActionType[i] > 0 && bossActionType[i] < 10)
                            {
                                bossSheetPos1 = new Rectangle(98 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 216 + 117 * bossHitIndicator[i], 98, 117);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 294, 351);
                                spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }

                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 50, bossPosY[i] - camera.distanceScrolledY + 50, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 75, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 75, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }

                //Cthulhu
                else if (currentBoss == 7)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        // This body shows down to decay 10 rather than 30. Its decay is reset to
                        // 108 at 1 when Thanatos takes over.
                        if (bossDecayTime[i] > 10)
                        {
                            float inkColorValue = 0;
                            // The glow follows the counter modulo 100: 0.3 at 0-9, rising to 0.8
                            // at 50-59, then falling back to 0.4 at 90-99, so a 100-frame state
                            // peaks just before its strike at frame 60. A counter of 75 falls in
                            // the 70-79 band and gets 0.6.
                            if (bossActionCounter[i]%100 < 10)
                                inkColorValue = 0.3f;
                            else if (bossActionCounter[i]%100 < 20 || bossActionCounter[i]%100 >= 90)
                                inkColorValue = 0.4f;
                            else if (bossActionCounter[i]%100 < 30 || bossActionCounter[i]%100 >= 80)
                                inkColorValue = 0.5f;
                            else if (bossActionCounter[i]%100 < 40 || bossActionCounter[i]%100 >= 70)
                                inkColorValue = 0.6f;
                            else if (bossActionCounter[i]%100 < 50 || bossActionCounter[i]%100 >= 60)
                                inkColorValue = 0.7f;
                            else if (bossActionCounter[i]%100 >= 50)
                                inkColorValue = 0.8f;

                            //Cthulhu Standing
                            if (bossActionType[i] == 0 && bossActionCounter[i] < 240 && bossActionCounter[i]%2==0)
                            {
                                // For the first 240 entrance frames, the standing form shows on
                                // even counters only. It uses 85 by 94 cells drawn at 255 by 282,
                                // offset (36, 27) into the larger sprite's box.
                                bossSheetPos1 = new Rectangle(85 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 94 * ((bossOrientation[i]-2)/4), 85, 94);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 36, bossPosY[i] - camera.distanceScrolledY + 27, 255, 282);
                                spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            //Cthulhu Phases
                            else if ((bossActionType[i] == 0 && bossActionCounter[i] >= 240) || ((bossActionType[i] > 0) && (bossActionType[i] < 100 || bossActionCounter[i] % 2 == 0)))
                            {
                                // From entrance frame 240, and in every later state, 122 by 110
                                // cells are drawn at 366 by 330; orientation picks rows 110 apart
                                // and a hit adds 220. States of 100 or more show on even counters
                                // only.
                                bossSheetPos1 = new Rectangle(122 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), (376) + 220 * (bossHitIndicator[i]) + 110 * ((bossOrientation[i] - 2) / 4), 122, 110);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 366, 330);
                                spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            //Cthulhu Attacks
                            if ((bossActionType[i] < 90 && (bossActionType[i] % 10 == 1 || bossActionType[i] % 10 == 4 || bossActionType[i] % 10 == 5)) || bossActionType[i] == 94)
                            {
                                // Each glow marker uses the same state test as the matching strike
                                // in UpdateNeoHades, so a marker shows in exactly the states that
                                // fire that part; changing one test means changing the other. Each
                                // marker is mirrored by orientation and faded by inkColorValue.
                                if (bossOrientation[i] == 2)
                                {
                                    bossSheetPos1 = new Rectangle(456 * 2, 1036, 3 * 6, 26);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 312 - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 3 * 3 * 6, 3 * 26);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White*inkColorValue);
                                }
                                else if (bossOrientation[i] == 6)
                                {
                                    bossSheetPos1 = new Rectangle(404 * 2, 1146, 3 * 6, 26);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 3 * 3 * 6, 3 * 26);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * inkColorValue );
                                }
                            }
                            //Vertical tenticle
                            if ((bossActionType[i] < 90 && (bossActionType[i] % 10 == 2 || bossActionType[i] % 10 == 4 || bossActionType[i] % 10 == 6)) || bossActionType[i] == 95)
                            {
                                if (bossOrientation[i] == 2)
                                {
                                    bossSheetPos1 = new Rectangle(404 * 2, 1067, 30, 30);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] + 31*3 - camera.distanceScrolledY, 30 * 3, 30 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White*inkColorValue );
                                }
                                else if (bossOrientation[i] == 6)
                                {
                                    bossSheetPos1 = new Rectangle(450 * 2, 1177, 30, 30);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 276 - camera.distanceScrolledX, bossPosY[i] + 31 * 3 - camera.distanceScrolledY, 30 * 3, 30 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White*inkColorValue );
                                }
                            }
                            //Small tenticle
                            if ((bossActionType[i] < 90 && (bossActionType[i] % 10 == 3 || bossActionType[i] % 10 == 5 || bossActionType[i] % 10 == 6)) || bossActionType[i] == 96)
                            {
                                if (bossOrientation[i] == 2)
                                {
                                    bossSheetPos1 = new Rectangle(454 * 2, 1092, 10, 13);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 10 * 3 * 10 - camera.distanceScrolledX, bossPosY[i] + 56 * 3 - camera.distanceScrolledY, 10 * 3, 13 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * inkColorValue);
                                }
                                else if (bossOrientation[i] == 6)
                                {
                                    bossSheetPos1 = new Rectangle(410 * 2, 1202, 10, 13);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 12 * 3 - camera.distanceScrolledX, bossPosY[i] + 56 * 3 - camera.distanceScrolledY, 10 * 3, 13 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * inkColorValue);
                                }
                            }
                            //Ink
                            if (bossActionType[i] > 90 && bossActionType[i] < 100)
                            {
                                // Ink glow for states 91-99.
                                if (bossOrientation[i] == 2)
                                {
                                    bossSheetPos1 = new Rectangle(833, 1057, 11, 11);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 25 * 3 - camera.distanceScrolledX, bossPosY[i] + 21 * 3 - camera.distanceScrolledY, 11 * 3, 11 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * inkColorValue);
                                }
                                else if (bossOrientation[i] == 6)
                                {
                                    bossSheetPos1 = new Rectangle(447 * 2, 1167, 11, 11);
                                    bossSheetPos2 = new Rectangle(bossPosX[i] + 86 * 3 - camera.distanceScrolledX, bossPosY[i] + 21 * 3 - camera.distanceScrolledY, 11 * 3, 11 * 3);
                                    spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * inkColorValue);
                                }
                            }

                        }

                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 30, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 25, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 75, bossPosY[i] - camera.distanceScrolledY + 50, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 110, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }
                
                else if(currentBoss == 8)
                {
                    if (bossDecayTime[i] > 0)
                    {
                        if (bossDecayTime[i] > 30)
                        {
                            // Opacity: fade-ins (over 200) rise from 0.1 to 0.9 in steps of 0.2
                            // every 10 frames, and fade-outs (101-199) fall the same way; all
                            // other states use 1. A counter of 25 during a fade-in gives 0.5.
                            float thanatosOpacity = 0;
                            // 87 by 110 cells drawn at 261 by 330, with rows starting at 816, 110
                            // per facing and 220 when hit.
                            bossSheetPos1 = new Rectangle(87 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 816 + 220 * (bossHitIndicator[i]) + 110 * ((bossOrientation[i] - 2) / 4), 87, 110);
                            bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY, 261, 330);
                            if (bossActionType[i] > 100)
                            {
                                if (bossActionType[i] > 200)
                                {
                                    if (bossActionCounter[i] < 10)
                                        thanatosOpacity = 0.1f;
                                    else if (bossActionCounter[i] > 9 && bossActionCounter[i] < 20)
                                        thanatosOpacity = 0.3f;
                                    else if (bossActionCounter[i] > 19 && bossActionCounter[i] < 30)
                                        thanatosOpacity = 0.5f;
                                    else if (bossActionCounter[i] > 29 && bossActionCounter[i] < 40)
                                        thanatosOpacity = 0.7f;
                                    else if (bossActionCounter[i] > 39 && bossActionCounter[i] < 50)
                                        thanatosOpacity = 0.9f;
                                }
                                else
                                {
                                    if (bossActionCounter[i] < 10)
                                        thanatosOpacity = 0.9f;
                                    else if (bossActionCounter[i] > 9 && bossActionCounter[i] < 20)
                                        thanatosOpacity = 0.7f;
                                    else if (bossActionCounter[i] > 19 && bossActionCounter[i] < 30)
                                        thanatosOpacity = 0.5f;
                                    else if (bossActionCounter[i] > 29 && bossActionCounter[i] < 40)
                                        thanatosOpacity = 0.3f;
                                    else if (bossActionCounter[i] > 39 && bossActionCounter[i] < 50)
                                        thanatosOpacity = 0.1f;
                                }
                            }
                            else
                                thanatosOpacity = 1;
                            spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * thanatosOpacity);

                            // Copies show in the corner states 21-24 and their fades (remainder by
                            // 100 between 21 and 29) while thanatosDummies is set, fading with the
                            // real one. Each state skips its own corner, so copies stand at the
                            // other three. Corners 0 and 3 use the right-facing row 816 and
                            // corners 1 and 2 use row 926, matching the facings UpdateThanatos
                            // gives the real one.
                            if (bossActionType[i] % 100 > 20 && bossActionType[i] % 100 < 30)
                            {
                                if (thanatosDummies)
                                {
                                    if (bossActionType[i] != 21)
                                    {
                                        bossSheetPos1 = new Rectangle(87 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 816, 87, 110);
                                        bossSheetPos2 = new Rectangle(thanatosCornerX[0] - camera.distanceScrolledX, thanatosCornerY[0] - camera.distanceScrolledY, 261, 330);
                                        spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White*thanatosOpacity);
                                    }

                                    if (bossActionType[i] != 22)
                                    {
                                        bossSheetPos1 = new Rectangle(87 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 926, 87, 110);
                                        bossSheetPos2 = new Rectangle(thanatosCornerX[1] - camera.distanceScrolledX, thanatosCornerY[1] - camera.distanceScrolledY, 261, 330);
                                        spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * thanatosOpacity);
                                    }

                                    if (bossActionType[i] != 23)
                                    {
                                        bossSheetPos1 = new Rectangle(87 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 926, 87, 110);
                                        bossSheetPos2 = new Rectangle(thanatosCornerX[2] - camera.distanceScrolledX, thanatosCornerY[2] - camera.distanceScrolledY, 261, 330);
                                        spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * thanatosOpacity);
                                    }

                                    if (bossActionType[i] != 24)
                                    {
                                        bossSheetPos1 = new Rectangle(87 * ((bossAnimationCounter[i] - bossAnimationCounter[i] % 10) / 10), 816, 87, 110);
                                        bossSheetPos2 = new Rectangle(thanatosCornerX[3] - camera.distanceScrolledX, thanatosCornerY[3] - camera.distanceScrolledY, 261, 330);
                                        spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White * thanatosOpacity);
                                    }
                                }
                            }
                        }

                        if (bossHealth[i] <= 0)
                        {
                            if (bossDecayTime[i] <= 27)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 47 && bossDecayTime[i] >= 20)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 50, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 67 && bossDecayTime[i] >= 40)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 50, bossPosY[i] - camera.distanceScrolledY + 50, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 87 && bossDecayTime[i] >= 60)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX - 75, bossPosY[i] - camera.distanceScrolledY, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }

                            if (bossDecayTime[i] <= 107 && bossDecayTime[i] >= 80)
                            {
                                bossSheetPos1 = new Rectangle(89 * ((bossDecayTime[i] % 27 - bossDecayTime[i] % 27 % 3) / 3), 1846, 89, 89);
                                bossSheetPos2 = new Rectangle(bossPosX[i] - camera.distanceScrolledX + 75, bossPosY[i] - camera.distanceScrolledY + 100, 267, 267);
                                spriteBatch.Draw(explosions, bossSheetPos2, bossSheetPos1, Color.White);
                            }
                        }
                    }
                }

            }

            //Special Credits Only Draw
            if (eventHandler.gameCredits && eventHandler.levelTriggers[0] == 5)
            {
                // During the credits, with levelTriggers[0] at 5, three fixed portraits from the
                // first boss sheet are drawn at screen coordinates, with no camera scroll. Two
                // reuse cells drawn above: (392, 216) is the Acheron Idols' second entrance cell,
                // and (400, 520) is column 3 of the Oncus body's exposed frames.
                bossSheetPos1 = new Rectangle(0, 0, 0, 0);
                bossSheetPos2 = new Rectangle(0, 0, 0, 0);

                bossSheetPos1 = new Rectangle(32, 8, 48, 46);
                bossSheetPos2 = new Rectangle(100, 300, 192, 184);
                spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);

                bossSheetPos1 = new Rectangle(392, 216, 98, 117);
                bossSheetPos2 = new Rectangle(500, 300, 294, 351);
                spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);

                bossSheetPos1 = new Rectangle(400, 520, 80, 70);
                bossSheetPos2 = new Rectangle(930, 300, 240, 210);
                spriteBatch.Draw(bossSheet, bossSheetPos2, bossSheetPos1, Color.White);
            }

            //Special Credits Only Draw
            if (eventHandler.gameCredits && eventHandler.levelTriggers[0] == 6)
            {
                // With levelTriggers[0] at 6, three portraits come from the second sheet: the
                // Plaguebringer's first walking cell (480, 1256), Dark Cerberus's fixed entrance
                // cell (224, 1384), and column 2 of Neo Hades's left-facing row (244, 486).
                bossSheetPos1 = new Rectangle(0, 0, 0, 0);
                bossSheetPos2 = new Rectangle(0, 0, 0, 0);

                bossSheetPos1 = new Rectangle(480, 1256, 57, 88);
                bossSheetPos2 = new Rectangle(80, 300, 171, 264);
                spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);

                bossSheetPos1 = new Rectangle(224, 1384, 32, 32);
                bossSheetPos2 = new Rectangle(600, 450, 96, 96);
                spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);

                bossSheetPos1 = new Rectangle(244, 486, 122, 110);
                bossSheetPos2 = new Rectangle(870, 270, 366, 330);
                spriteBatch.Draw(bossSheet2, bossSheetPos2, bossSheetPos1, Color.White);
            }
        }
    }
}
