/*
 * Keeps the state of up to two player characters in parallel two-element arrays indexed by player
 * number, and advances and draws them once per frame. UpdateMainAction runs a first loop per
 * active player that applies raft carriage, scripted transition walking, input-driven movement
 * with tile snapping, the spin and dash specials paid from a shared meter, projectile spawning
 * through Projectiles, skin changes, joining, reviving and pausing. A second loop places the two
 * heads, starts deaths and ticks timers, and after it the game-over transition and flying healing
 * hearts are handled. DrawMainAction draws one layer per call and advances cerbDrawRound, so three
 * calls draw bodies and dash effects, then heads, then overlays and hearts. UpdateAbilities and
 * UpdateBossRushAbilities rebuild weapons, hearts, specials and dash from item ownership or from
 * the boss-rush table, while RegenerateHealth, LoseHealth and StealHealth are the entry points
 * other code uses to change hearts.
 */
namespace Chasing_Styx
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Per-player data lives in arrays of length 2, with index 0 for player one and index 1 for
    /// player two; in single player several values of index 1 are overwritten each frame with those
    /// of index 0.
    /// </summary>
    class MainAction
    {
        /// <summary>
        /// Body sprite sheet; each skin occupies its own block, chosen in DrawMainAction by the
        /// playerRow and playerColumn offsets, and every 32×32 frame is drawn at scale.
        /// </summary>
        Texture2D cerberus;
        /// <summary>
        /// Sheet holding the heads, spin afterimages, dash start and trail frames, the round-2 body
        /// overlay and the flying heart.
        /// </summary>
        Texture2D heads;
        /// <summary>
        /// Sheet used for NPC slot 6 and for the other NPC entries drawn during depth sorting.
        /// </summary>
        Texture2D charon;

        /// <summary>
        /// Counts 0 to 29 in draw round 1 while Game1.gameState is 1; when it wraps to 0 the four
        /// head jitter values are rerolled.
        /// </summary>
        int timePass;
        /// <summary>
        /// Each of the four values is 0 or 1 from randomHead.Next(2) and is added to a head
        /// destination as a one-pixel shake; both players share the same four values.
        /// </summary>
        int randomValue1;
        int randomValue2;
        int randomValue3;
        int randomValue4;
        /// <summary>
        /// Counts 0 to 78 in draw round 1 and selects transparencyFloat, so the pulse repeats every
        /// 79 calls of that round.
        /// </summary>
        int timePass2;
        /// <summary>
        /// Alpha between 0.4 and 1 used for the head overlay, the round-2 body overlay and the
        /// flying hearts.
        /// </summary>
        float transparencyFloat;
        /// <summary>
        /// Layer the next DrawMainAction call draws: 0 bodies and dash effects, 1 heads, 2 overlays
        /// and hearts; each call advances it and 2 wraps back to 0.
        /// </summary>
        public int cerbDrawRound;
        /// <summary>
        /// Sends player one's heads through the face-rectangle path in round 1; unless a hurt or
        /// dying state chose a face first, that rectangle is zeroed and no heads appear.
        /// </summary>
        public bool hideHeads;
        /// <summary>
        /// Stops Start from opening the pause menu; joining and reviving are tested before the
        /// pause branch and are not affected.
        /// </summary>
        public bool lockPause;
        
        /// <summary>
        /// Top-left of the body sprite in world pixels. Draw code subtracts camera.distanceScrolled
        /// to reach screen space, and tile probes add collision.playerTileHitBoxPos to reach the
        /// collision box.
        /// </summary>
        public int[] cerberusPositionX = new int[2];
        public int[] cerberusPositionY = new int[2];
        /// <summary>
        /// Facing 0 to 7 clockwise from up, as the movement branches set it: 0 up, 1 up-right, 2
        /// right, 3 down-right, 4 down, 5 down-left, 6 left, 7 up-left. It selects the body sprite
        /// row (32 × facing), the shotPosition row and the projectile angle facing × 45.
        /// </summary>
        public int[] cerberusDirection = new int[2];
        /// <summary>
        /// True while walking; selects walk frames instead of idle frames in round 0.
        /// </summary>
        public bool[] cerberusMovement = new bool[2];
        /// <summary>
        /// Walk animation clock from 1 to 30, wrapped back to 1 after 30 and zeroed when input
        /// stops.
        /// </summary>
        public int[] cerberusMovementTime = new int[2];
        /// <summary>
        /// Ramps from 0 to 5 while attack is held and back to 0 after release; cerberusShootingRow
        /// follows it.
        /// </summary>
        public int[] cerberusShootingTime = new int[2];
        /// <summary>
        /// 0 idle, 1 while the ramp is in between, 2 once it reaches 5; multiplied by 160 for the
        /// body source X and by 20 for the head source X.
        /// </summary>
        public int[] cerberusShootingRow = new int[2];
        /// <summary>
        /// Draw magnification: 32-pixel frames become 96 pixels on screen. It also enters the head
        /// offset 20 / 2 * scale, which is 30 in integer arithmetic.
        /// </summary>
        public int scale = 3;
        /// <summary>
        /// Pixels per frame on each axis for diagonal moves; cardinal moves add 1. Reset to 4 every
        /// frame and lowered to 3 on swamp tiles.
        /// </summary>
        public int[] cerberusSpeed = new int[2];
        /// <summary>
        /// This box only feeds the hit box centre below; tile collision uses the
        /// collision.playerTileHitBox values instead. With position (300,300) the centre is (300 +
        /// 40 + 8, 300 + 58 + 8) = (348,366).
        /// </summary>
        public int cerberusHitBoxSizeX = 16;
        public int cerberusHitBoxSizeY = 16;
        public int cerberusHitBoxPosX = 40;
        public int cerberusHitBoxPosY = 58;
        /// <summary>
        /// Recomputed every update for each active player; in single player slot 1 copies slot 0,
        /// so a reader of either index sees the one character.
        /// </summary>
        public int[] cerberusHitBoxCenterX = new int[2];
        public int[] cerberusHitBoxCenterY = new int[2];
        /// <summary>
        /// 1 to 4 are the base main weapons and 5 to 8 the same four after the +4 upgrade. The
        /// value indexes weaponDelay and projectiles.projSpeed and is passed as the projectile
        /// kind.
        /// </summary>
        public int[] currentWeapon = new int[2];
        /// <summary>
        /// Head weapons 11 to 14, used in the same way as currentWeapon; none of them gets a +4
        /// upgrade here.
        /// </summary>
        public int[] currentHeadWeapon = new int[2];
        /// <summary>
        /// Current hearts. LoseHealth can take this to 0 or below, which UpdateMainAction turns
        /// into the death state; flying hearts heal only below cerberusTotalHealth, while
        /// StealHealth adds without checking it.
        /// </summary>
        public int[] cerberusHealth = new int[2];
        public int[] cerberusRespawnHealth = new int[2];
        /// <summary>
        /// Head positions rebuilt from the body position and headOrientation in the second update
        /// loop. Head weapons fire in the first loop, so their shots start from the positions
        /// computed on the previous frame.
        /// </summary>
        public int[] head1PosX = new int[2];
        public int[] head1PosY = new int[2];
        public int[] head2PosX = new int[2];
        public int[] head2PosY = new int[2];
        /// <summary>
        /// Head positions one frame back, refreshed every spinning frame from the positions before
        /// recalculation; drawn at 0.8 alpha.
        /// </summary>
        public int[] head1PosXOld1 = new int[2];
        public int[] head1PosYOld1 = new int[2];
        public int[] head2PosXOld1 = new int[2];
        public int[] head2PosYOld1 = new int[2];
        /// <summary>
        /// Head positions two frames back, taken from the Old1 values before those are refreshed;
        /// drawn at 0.6 alpha.
        /// </summary>
        public int[] head1PosXOld2 = new int[2];
        public int[] head1PosYOld2 = new int[2];
        public int[] head2PosXOld2 = new int[2];
        public int[] head2PosYOld2 = new int[2];
        /// <summary>
        /// Phase from 0 to 40 around the body, where 0 and 40 give the same layout. Without a spin
        /// it moves one step per frame toward 20 for facings 0 and 4, 30 for 1 and 5, 0 or 40 for 2
        /// and 6, and 10 for 3 and 7; a spin turns it two steps per frame.
        /// </summary>
        public int[] headOrientation = new int[2];
        /// <summary>
        /// Displacement over the last update clamped to ±5, so a dash jump of 200 pixels still
        /// reports 5.
        /// </summary>
        public int[] cerberusVelocityX = new int[2];
        public int[] cerberusVelocityY = new int[2];
        /// <summary>
        /// Captured at the start of each player's update so velocity covers raft carriage, walking
        /// and dashing together.
        /// </summary>
        public int[] cerberusOldPositionX = new int[2];
        public int[] cerberusOldPositionY = new int[2];
        /// <summary>
        /// 0 normally, 10 on swamp tiles; that many rows are cut from the bottom of the body source
        /// frame and the destination height shrinks to match.
        /// </summary>
        public int[] swampDrawLevel = new int[2];
        System.Random randomHead = new Random();
        /// <summary>
        /// Drives the 90-frame pink flash after a flying heart heals; the draw code decrements the
        /// timer and clears the flag when it runs out.
        /// </summary>
        public bool[] cerberusRegeneration = new bool[2];
        public int[] regenerationTimer = new int[2];
        /// <summary>
        /// Non-zero selects a posing frame at source X 256 + 32 × value in the idle body draw.
        /// </summary>
        public int[] strikeAPose = new int[2];
        /// <summary>
        /// Spin special; the counter starts at 40 and the spin ends when it reaches 0.
        /// </summary>
        public bool[] headSpin = new bool[2];
        public int[] headSpinCounter = new int[2];
        /// <summary>
        /// A dash lasts 10 frames of dashingTime. The jump is done in the single frame when the
        /// counter hits 5, and a 30-frame cooldown follows during which the damage trail is drawn.
        /// </summary>
        public bool[] dashing = new bool[2];
        public int[] dashingTime = new int[2];
        public int[] dashingCooldownTime = new int[2];
        /// <summary>
        /// Position where the dash jump starts; the dash start sprite is drawn here.
        /// </summary>
        public int[] dashingOldX = new int[2];
        public int[] dashingOldY = new int[2];
        /// <summary>
        /// Up to six trail points per player. Entry 0 is the jump start and entry k lies k × 8
        /// steps along the jump; only the first dashLength entries are drawn, and raft carriage
        /// shifts them with the player.
        /// </summary>
        public int[,] dashDamageTilesX = new int[2,6];
        public int[,] dashDamageTilesY = new int[2, 6];
        /// <summary>
        /// Frames until the main or head weapon may fire again; set from weaponDelay when firing
        /// and decremented once per update.
        /// </summary>
        public int[] shotDelayMain = new int[2];
        public int[] shotDelayHeads = new int[2];
        /// <summary>
        /// Frames between shots indexed by weapon id: weapons 1 to 3, 5 to 7 and 11 to 13 wait 15,
        /// weapons 4, 8 and 14 wait 40, and indices 0, 9 and 10 are 0.
        /// </summary>
        public int[] weaponDelay = { 0, 15, 15, 15, 40, 15, 15, 15, 40, 0, 0, 15, 15, 15, 40 };
        /// <summary>
        /// 1 or 2; every player loop runs over indices 0 to totalPlayer − 1, and the join branch
        /// raises it to 2.
        /// </summary>
        public int totalPlayer { get; set; }
        /// <summary>
        /// Toggles between 1 and 2 on each spread shot so single and double volleys alternate;
        /// shotAlternateHeads does the same for head weapon 12.
        /// </summary>
        public int[] shotAlternate = new int[2];
        public int[] shotAlternateHeads = new int[2];
        /// <summary>
        /// Hurt countdown. At 100 or more the player ignores input and shows the hurt frame; below
        /// 100 the body is drawn only on even values, so it blinks. LoseHealth sets 120, so roughly
        /// the first 20 frames are frozen.
        /// </summary>
        public int[] hurtCerberusTime = new int[2];
        /// <summary>
        /// Counts down from cerberusDeathTimer; revival and the game-over transition both wait for
        /// it to reach 0.
        /// </summary>
        public int[] cerberusDeathAnimation = new int[2];
        public bool[] cerberusDeath = new bool[2];
        /// <summary>
        /// Set to −20 when a heart is lost and to 20 when one is gained; this class only writes it.
        /// </summary>
        public int[] heartSpinTimer = new int[2];
        /// <summary>
        /// Two-frame grace armed when a direction is released. While it runs the diagonal branches
        /// accept a single axis if the facing already matches, and the cardinal branches are
        /// skipped, so letting go of two keys one frame apart keeps the diagonal facing.
        /// </summary>
        public int[] diagToCardinalDelay = new int[2];
        /// <summary>
        /// Length in frames of the death sequence; round 1 also uses it to time the two death faces
        /// over the first 15 and the next 15 frames.
        /// </summary>
        public int cerberusDeathTimer = 180;
        /// <summary>
        /// Skin 0 to 5, selecting the body block and the head block on the sheets; player one
        /// starts on skin 0 and player two on skin 1.
        /// </summary>
        public int[] currentAvatar = new int[2];
        /// <summary>
        /// Skips the update branch for that player, gives an empty body frame in round 0 and
        /// suppresses the round-2 overlay.
        /// </summary>
        public bool[] hideCerberus = new bool[2];
        /// <summary>
        /// Owner code per item, indexed 1 to 18. UpdateAbilities counts 2 + player as owned by that
        /// player and 4 as owned by both, so player 0 owns items marked 2 or 4 and player 1 items
        /// marked 3 or 4.
        /// </summary>
        public int[] itemAcquired = new int[19];
        /// <summary>
        /// Loadouts for boss rush: one row per stage, named in the trailing comments, and nineteen
        /// columns indexed like itemAcquired. UpdateBossRushAbilities reads columns 4 to 9 and 13
        /// to 18.
        /// </summary>
        public bool[,] bossRushAbility = {
            { false, true, true, true, true, true, true, true, true, true, true, true, true, true, false, true, true, true, true}, // default
            { false, false, false, false, false, false, true, false, false, true, true, true, true, false, false, false, false, false, true}, // wolves
            { false, false, false, false, false, false, true, false, false, true, true, true, true, false, false, false, false, false, true}, // shadow tiles
            { false, false, false, false, false, false, true, false, false, true, true, true, true, false, false, false, true, false, true}, // defender
            { false, true, true, true, true, false, false, true, false, true, true, true, true, false, false, true, true, true, true }, // bileblight
            { false, true, true, true, true, false, true, true, false, true, true, true, true, false, false, false, true, true, true }, // brawler
            { false, true, true, true, true, false, true, true, false, true, true, true, true, false, false, true, false, true, true }, // lynkler
            { false, true, true, true, true, true, true, true, false, true, true, true, true, false, false, true, true, true, true }, // wallkicker
            { false, true, true, true, true, true, true, true, true, true, true, true, true, true, false, false, true, true, true } // overpower
        };
        /// <summary>
        /// Twelve equipment slots per player; a first-time player two copies player one's slots
        /// when joining.
        /// </summary>
        public int[,] itemEquipped = new int[2,12];
        /// <summary>
        /// Maximum hearts: 4 plus one for each of the heart items or columns 4, 5, 13 and 14, so
        /// between 4 and 8.
        /// </summary>
        public int[] cerberusTotalHealth = new int[2];
        /// <summary>
        /// Which main weapons can be cycled: 0 none, 1 weapons 2 and 3, 2 weapons 2 and 4, 3
        /// weapons 3 and 4, 4 all three. multipleHeadWeapons uses the same codes for head weapons
        /// 12, 13 and 14.
        /// </summary>
        public int[] multipleMainWeapons = new int[2];
        public int[] multipleHeadWeapons = new int[2];

        /// <summary>
        /// Special meter that fills by one per update; a spin or dash needs at least
        /// specialDelayValue and subtracts it.
        /// </summary>
        public int[] specialDelayTimer = new int[2];
        /// <summary>
        /// Cost of one special and size of one meter bar: 90 by default, 70 with the quick bonus,
        /// plus 10 with the double bonus.
        /// </summary>
        public int[] specialDelayValue = new int[2];
        public int slowSpecial = 90;
        public int fastSpecial = 70;
        /// <summary>
        /// With both bonuses a bar costs 70 + 10 = 80 and the double meter holds 160, two specials'
        /// worth.
        /// </summary>
        public int specialDoubleDelay = 10;
        public bool[] specialQuickMeter = new bool[2];
        public bool[] specialDoubleMeter = new bool[2];
        /// <summary>
        /// When true the dash trail frames are taken 416 pixels lower on the heads sheet.
        /// </summary>
        public bool[] dashFire = new bool[2];
        /// <summary>
        /// Trail segment count, 4 or 6. The jump loop runs at most 8 × dashLength − 1 steps, so a
        /// short dash reaches 31 steps (248 pixels straight) and a long one 47 steps (376 pixels).
        /// </summary>
        public int[] dashLength = new int[2];
        public int shortDash = 4;
        public int longDash = 6;
        public int dashDamage = 6;
        public int dashDamageLight = 3;
        /// <summary>
        /// Set from item 8 or column 8; this class only writes it.
        /// </summary>
        public bool[] bulletCancel = new bool[2];

        public int[] partAcquired = new int[19];

        /// <summary>
        /// Index into levelExperience; a first-time player two outside demonDog mode starts at
        /// player one's level with that level's souls threshold.
        /// </summary>
        public int[] cerberusLevel = new int[2];
        public bool[] levelUp = new bool[2];
        public int[] levelUpTimer = new int[2];
        /// <summary>
        /// Souls per player; 0 for player two also marks a player who has never joined, which gates
        /// the one-time copy of items and equipment.
        /// </summary>
        public double[] cerberusSouls = new double[2];
        /// <summary>
        /// Souls threshold by level, so level 3 gives 1800 and level 12 gives 33333; indices 0, 1
        /// and 13 hold 0.
        /// </summary>
        public int[] levelExperience = { 0, 0, 600, 1800, 3200, 4800, 7200, 10000, 13800, 18000, 22600, 27600, 33333, 0 };

        /// <summary>
        /// Source rectangle parts for the hurt and death faces, filled in draw round 1 and used in
        /// the same call.
        /// </summary>
        int[] hurtHeadsX1 = new int[2];
        int[] hurtHeadsY1 = new int[2];
        int[] hurtHeadsX2 = new int[2];
        int[] hurtHeadsY2 = new int[2];

        /// <summary>
        /// Three parallel lists with one entry per heart in flight: world X, world Y and the player
        /// it heals. RegenerateHealth adds to all three and the update removes from all three, so
        /// index h refers to the same heart in each.
        /// </summary>
        public List<int> flyingHeartPosXList = new List<int>();
        public List<int> flyingHeartPosYList = new List<int>();
        public List<int> flyingHeartTargetList = new List<int>();
        /// <summary>
        /// Each update lowers the counter by 1 while positive and resets the multiplier to 1 once
        /// the counter is exactly 0.
        /// </summary>
        public double[] soulsMultiplier = { 1, 1 };
        public float[] soulsMultiplierCounter = new float[2];

        /// <summary>
        /// Muzzle offsets: one row per facing 0 to 7 and eight X,Y pairs per row. Pair 0 serves
        /// weapons 1/5, pair 1 head 11, pair 2 weapons 2/6, pair 3 head 12, pair 4 weapons 3/7,
        /// pair 5 head 13, pair 6 weapons 4/8, pair 7 head 14. Facing 2 with weapon 1 fires from
        /// position + (66,32).
        /// </summary>
        public int[,] shotPosition = {  {24,-5, 4,-5, 16,-15, 0,-15, 0,-60, -18,-60, 0,-35, -18,-35},
                                        {48,-8, 12,-10, 30,0, 0,0, 40,-55, 5,-55, 25,-20, 5,-35},
                                        {66,32, 34,15, 55,18, 22,5, 58,10, 20,-8, 38,12, 5,-7},
                                        {38,36, 28,26, 35,24, 10,10, 36,48, 8,20, 25,25, 0,0},
                                        {24,42, 4,30, 16,35, 0,15, 0,50, -18,24, 0,32, -18,6},
                                        {10,36, -12,26, 2,24, -10,5, -34,48, -45,20, -20,25, -32,0},
                                        {-18,32, -14,15, -20,18, -20,5, -60,10, -55,-8, -36,12, -40,-7},
                                        {0,-8, 0,-10, 6,0, 0,0, -43,-55, -50,-55, -25,-20, -40,-35}};

        /// <summary>
        /// Fills both slots with starting values while only one player is active; when player two
        /// joins, the join branch overwrites their spot with player one's position.
        /// </summary>
        public MainAction(Texture2D textureCerberus, Texture2D textureHeads, Texture2D textureNPC)
        {
            // Player two starts on a different skin so the two characters differ on screen.
            currentAvatar[0] = 0;
            currentAvatar[1] = 1;

            // Textures are kept for DrawMainAction; the class loads nothing itself.
            cerberus = textureCerberus;
            heads = textureHeads;
            charon = textureNPC;

            cerberusSpeed[0] = 4;
            cerberusPositionX[0] = 300;
            cerberusPositionY[0] = 300;
            // Base loadout: main weapon 1, head weapon 11, 4 hearts, short dash and the 90-frame
            // special.
            currentWeapon[0] = 1;
            currentHeadWeapon[0] = 11;
            cerberusHealth[0] = 4;
            cerberusTotalHealth[0] = 4;
            shotAlternate[0] = 1;
            shotAlternateHeads[0] = 1;
            multipleMainWeapons[0] = 1;
            multipleHeadWeapons[0] = 1;

            dashLength[0] = shortDash;
            dashFire[0] = false;

            specialDoubleMeter[0] = false;
            specialQuickMeter[0] = false;
            cerberusSouls[0] = 0;
            cerberusLevel[0] = 1;
            specialDelayValue[0] = slowSpecial;

            // The game starts with one active player; the slot-1 values below wait for a join.
            totalPlayer = 1;

            cerberusSpeed[1] = 4;
            cerberusPositionX[1] = 400;
            cerberusPositionY[1] = 300;
            currentWeapon[1] = 1;
            currentHeadWeapon[1] = 11;
            cerberusHealth[1] = 4;
            cerberusTotalHealth[1] = 4;
            shotAlternate[1] = 1;
            shotAlternateHeads[1] = 1;
            multipleMainWeapons[1] = 1;
            multipleHeadWeapons[1] = 1;

            dashLength[1] = shortDash;
            specialDoubleMeter[1] = false;
            specialQuickMeter[1] = false;
            dashFire[1] = false;
            cerberusSouls[1] = 0;
            cerberusLevel[1] = 1;
            specialDelayValue[1] = slowSpecial;
        }

        /// <summary>
        /// Rebuilds both players from row currentBossRush of bossRushAbility, ignoring item
        /// ownership. Weapons and hearts come first, then special, dash and cancel defaults
        /// followed by column bonuses, and last the meter is clamped because its size may have
        /// shrunk. Row 8 gives main weapon 6, head weapon 12, cycling among all three weapons, 7
        /// hearts, a special cost of 80 with a 160 meter, short dash and fire dash.
        /// </summary>
        public void UpdateBossRushAbilities(int currentBossRush)
        {
            // Column 9 grants the spread weapon 2 and, with code 4, cycling among all three main
            // weapons; without it the player keeps weapon 1 and cannot cycle.
            if (bossRushAbility[currentBossRush, 9])
            {
                currentWeapon[0] = 2;
                currentWeapon[1] = 2;

                multipleMainWeapons[0] = 4;
                multipleMainWeapons[1] = 4;
            }
            else
            {
                currentWeapon[0] = 1;
                currentWeapon[1] = 1;

                multipleMainWeapons[0] = 0;
                multipleMainWeapons[1] = 0;
            }

            // Column 18 does the same for the heads, starting on head weapon 12 with code 4.
            if (bossRushAbility[currentBossRush, 18])
            {
                currentHeadWeapon[0] = 12;
                currentHeadWeapon[1] = 12;

                multipleHeadWeapons[0] = 4;
                multipleHeadWeapons[1] = 4;
            }
            else
            {
                currentHeadWeapon[0] = 11;
                currentHeadWeapon[1] = 11;

                multipleHeadWeapons[0] = 0;
                multipleHeadWeapons[1] = 0;
            }

            // Column 17 upgrades whichever main weapon was just chosen: 2 becomes 6 and 1 becomes
            // 5.
            if (bossRushAbility[currentBossRush, 17])
            {
                currentWeapon[0] += 4;
                currentWeapon[1] += 4;
            }

            // Maximum hearts restart from 4 before the bonus columns, and current hearts are then
            // set to the maximum, so each call also refills hearts.
            cerberusTotalHealth[0] = 4;
            cerberusTotalHealth[1] = 4;

            if (bossRushAbility[currentBossRush, 4])
            {
                cerberusTotalHealth[0] += 1;
                cerberusTotalHealth[1] += 1;
            }

            if (bossRushAbility[currentBossRush, 5])
            {
                cerberusTotalHealth[0] += 1;
                cerberusTotalHealth[1] += 1;
            }

            if (bossRushAbility[currentBossRush, 13])
            {
                cerberusTotalHealth[0] += 1;
                cerberusTotalHealth[1] += 1;
            }

            if (bossRushAbility[currentBossRush, 14])
            {
                cerberusTotalHealth[0] += 1;
                cerberusTotalHealth[1] += 1;
            }

            cerberusHealth[0] = cerberusTotalHealth[0];
            cerberusHealth[1] = cerberusTotalHealth[1];

            // Defaults are written before the optional columns so a stage without a bonus drops
            // one granted by an earlier stage.
            specialDelayValue[0] = slowSpecial;
            specialQuickMeter[0] = false;
            specialDoubleMeter[0] = false;
            dashFire[0] = false;

            dashLength[0] = shortDash;
            bulletCancel[0] = false;

            specialDelayValue[1] = slowSpecial;
            specialQuickMeter[1] = false;
            specialDoubleMeter[1] = false;
            dashFire[1] = false;

            dashLength[1] = shortDash;
            bulletCancel[1] = false;

            // Column 6 makes a bar cost 70 instead of 90.
            if (bossRushAbility[currentBossRush, 6])
            {
                specialDelayValue[0] = fastSpecial;
                specialQuickMeter[0] = true;
                specialDelayValue[1] = fastSpecial;
                specialQuickMeter[1] = true;
            }

            // Added after the quick bonus, so columns 6 and 7 together give 70 + 10 = 80, and the
            // meter may hold two bars.
            if (bossRushAbility[currentBossRush, 7])
            {
                specialDoubleMeter[0] = true;
                specialDelayValue[0] += specialDoubleDelay;
                specialDoubleMeter[1] = true;
                specialDelayValue[1] += specialDoubleDelay;
            }

            if (bossRushAbility[currentBossRush, 8])
            {
                bulletCancel[0] = true;
                bulletCancel[1] = true;
            }

            if (bossRushAbility[currentBossRush, 15])
            {
                dashLength[0] = longDash;
                dashLength[1] = longDash;
            }

            if (bossRushAbility[currentBossRush, 16])
            {
                dashFire[0] = true;
                dashFire[1] = true;
            }

            // Lowers a stored meter above the new cap: one bar without the double meter, two bars
            // with it. A meter of 160 becomes 90 when the next stage has neither column 6 nor 7.
            if (!specialDoubleMeter[0] && specialDelayTimer[0] > specialDelayValue[0])
                specialDelayTimer[0] = specialDelayValue[0];
            if (specialDoubleMeter[0] && specialDelayTimer[0] > specialDelayValue[0] * 2)
                specialDelayTimer[0] = specialDelayValue[0] * 2;

            if (!specialDoubleMeter[1] && specialDelayTimer[1] > specialDelayValue[1])
                specialDelayTimer[1] = specialDelayValue[1];
            if (specialDoubleMeter[1] && specialDelayTimer[1] > specialDelayValue[1] * 2)
                specialDelayTimer[1] = specialDelayValue[1] * 2;
        }

        /// <summary>
        /// Rebuilds one player's loadout from itemAcquired using the same steps as
        /// UpdateBossRushAbilities, but per player and with ownership tests. Current hearts are
        /// reset to the new maximum as a side effect.
        /// </summary>
        public void UpdateAbilities(int player)
        {
            cerberusHealth[player] = 4;
            cerberusTotalHealth[player] = 4;
            currentWeapon[player] = 1;
            currentHeadWeapon[player] = 11;
            specialDelayValue[player] = slowSpecial;
            specialQuickMeter[player] = false;
            specialDoubleMeter[player] = false;
            dashFire[player] = false;
            dashLength[player] = shortDash;
            bulletCancel[player] = false;

            multipleMainWeapons[player] = 0;
            multipleHeadWeapons[player] = 0;

            // Items 1, 2 and 3 stand for main weapons 2, 3 and 4. Owning all three gives code 4,
            // and the pairs (1,2), (1,3) and (2,3) give codes 1, 2 and 3; a single item leaves
            // code 0, so no cycling.
            if ((itemAcquired[1] == 2 + player || itemAcquired[1] == 4) && (itemAcquired[2] == 2 + player || itemAcquired[2] == 4) && (itemAcquired[3] == 2 + player || itemAcquired[3] == 4))
                multipleMainWeapons[player] = 4;
            else if ((itemAcquired[1] == 2 + player || itemAcquired[1] == 4) && (itemAcquired[2] == 2 + player || itemAcquired[2] == 4))
                multipleMainWeapons[player] = 1;
            else if ((itemAcquired[1] == 2 + player || itemAcquired[1] == 4) && (itemAcquired[3] == 2 + player || itemAcquired[3] == 4))
                multipleMainWeapons[player] = 2;
            else if ((itemAcquired[2] == 2 + player || itemAcquired[2] == 4) && (itemAcquired[3] == 2 + player || itemAcquired[3] == 4))
                multipleMainWeapons[player] = 3;

            // Items 10, 11 and 12 feed the same codes for head weapons 12, 13 and 14.
            if ((itemAcquired[10] == 2 + player || itemAcquired[10] == 4) && (itemAcquired[11] == 2 + player || itemAcquired[11] == 4) && (itemAcquired[12] == 2 + player || itemAcquired[12] == 4))
                multipleHeadWeapons[player] = 4;
            else if ((itemAcquired[10] == 2 + player || itemAcquired[10] == 4) && (itemAcquired[11] == 2 + player || itemAcquired[11] == 4))
                multipleHeadWeapons[player] = 1;
            else if ((itemAcquired[10] == 2 + player || itemAcquired[10] == 4) && (itemAcquired[12] == 2 + player || itemAcquired[12] == 4))
                multipleHeadWeapons[player] = 2;
            else if ((itemAcquired[11] == 2 + player || itemAcquired[11] == 4) && (itemAcquired[12] == 2 + player || itemAcquired[12] == 4))
                multipleHeadWeapons[player] = 3;

            // The player starts on the lowest owned weapon: owning items 2 and 3 gives weapon 3
            // with code 3, so cycling toggles 3 and 4.
            if (itemAcquired[1] == 2 + player || itemAcquired[1] == 4)
                currentWeapon[player] = 2;
            else if (itemAcquired[2] == 2 + player || itemAcquired[2] == 4)
                currentWeapon[player] = 3;
            else if (itemAcquired[3] == 2 + player || itemAcquired[3] == 4)
                currentWeapon[player] = 4;

            if (itemAcquired[10] == 2 + player || itemAcquired[10] == 4)
                currentHeadWeapon[player] = 12;
            else if (itemAcquired[11] == 2 + player || itemAcquired[11] == 4)
                currentHeadWeapon[player] = 13;
            else if (itemAcquired[12] == 2 + player || itemAcquired[12] == 4)
                currentHeadWeapon[player] = 14;

            // Item 17 raises the chosen main weapon by 4, so weapon 3 becomes 7; the cycling tests
            // accept both forms.
            if (itemAcquired[17] == 2 + player || itemAcquired[17] == 4)
                currentWeapon[player] += 4;

            // Item 6 lowers the bar cost to 70; item 7 is applied afterwards, adding 10 and
            // allowing a second bar.
            if (itemAcquired[6] == 2 + player || itemAcquired[6] == 4)
            {
                specialQuickMeter[player] = true;
                specialDelayValue[player] = fastSpecial;
            }

            if (itemAcquired[7] == 2 + player || itemAcquired[7] == 4)
            {
                specialDelayValue[player] += specialDoubleDelay;
                specialDoubleMeter[player] = true;
            }

            if (itemAcquired[8] == 2 + player || itemAcquired[8] == 4)
            {
                bulletCancel[player] = true;
            }

            if (itemAcquired[15] == 2 + player || itemAcquired[15] == 4)
            {
                dashLength[player] = longDash;
            }

            if (itemAcquired[16] == 2 + player || itemAcquired[16] == 4)
            {
                dashFire[player] = true;
            }

            // Items 4, 5, 13 and 14 each add one to both current and maximum hearts.
            if (itemAcquired[4] == 2 + player || itemAcquired[4] == 4)
            {
                cerberusHealth[player]++;
                cerberusTotalHealth[player]++;
            }

            if (itemAcquired[5] == 2 + player || itemAcquired[5] == 4)
            {
                cerberusHealth[player]++;
                cerberusTotalHealth[player]++;
            }

            if (itemAcquired[13] == 2 + player || itemAcquired[13] == 4)
            {
                cerberusHealth[player]++;
                cerberusTotalHealth[player]++;
            }

            if (itemAcquired[14] == 2 + player || itemAcquired[14] == 4)
            {
                cerberusHealth[player]++;
                cerberusTotalHealth[player]++;
            }

            // Same clamp as in UpdateBossRushAbilities, keeping the meter within the new cap.
            if (!specialDoubleMeter[player] && specialDelayTimer[player] > specialDelayValue[player])
                specialDelayTimer[player] = specialDelayValue[player];
            if (specialDoubleMeter[player] && specialDelayTimer[player] > specialDelayValue[player] * 2)
                specialDelayTimer[player] = specialDelayValue[player] * 2;
        }

        /// <summary>
        /// Queues a heart at a world position that flies toward the player in later updates;
        /// healing happens on arrival, not here. The player value indexes the position arrays, so
        /// it must be 0 or 1.
        /// </summary>
        public void RegenerateHealth(int player, int heartPosX, int heartPosY)
        {
            // All three lists are appended together to keep them the same length.
            flyingHeartPosXList.Add(heartPosX);
            flyingHeartPosYList.Add(heartPosY);
            flyingHeartTargetList.Add(player);
        }

        /// <summary>
        /// Takes one heart and starts a 120-frame hurt countdown whose first frames, while it is
        /// 100 or more, block input. There is no lower bound; 0 or below becomes death in
        /// UpdateMainAction.
        /// </summary>
        public void LoseHealth(int hitPlayer)
        {
            cerberusHealth[hitPlayer]--;
            heartSpinTimer[hitPlayer] = -20;
            hurtCerberusTime[hitPlayer] = 120;
            Game1.hurtDog.Play();
        }

        /// <summary>
        /// Same as the other overload, but the caller sets the countdown; a value below 100 gives
        /// blinking without blocking input.
        /// </summary>
        public void LoseHealth(int hitPlayer, int hurtTime)
        {
            cerberusHealth[hitPlayer] -= 1;
            heartSpinTimer[hitPlayer] = -20;
            hurtCerberusTime[hitPlayer] = hurtTime;
            Game1.hurtDog.Play();
        }

        /// <summary>
        /// Moves one heart from victim to stealer. The victim's countdown is raised to at least 90
        /// and the stealer's set to 90, both under 100, so both blink but keep control. The
        /// stealer's hearts are not checked against their maximum.
        /// </summary>
        public void StealHealth(int stealPlayer, int victimPlayer)
        {
            cerberusHealth[victimPlayer]--;
            heartSpinTimer[victimPlayer] = -20;
            if (hurtCerberusTime[victimPlayer] < 90)
                hurtCerberusTime[victimPlayer] = 90;

            cerberusHealth[stealPlayer]++;
            heartSpinTimer[stealPlayer] = 20;
            hurtCerberusTime[stealPlayer] = 90;
        }

        /// <summary>
        /// Per-frame update. The first loop handles each active player's movement, specials,
        /// attacks and menu input; the second places heads, starts deaths and ticks timers;
        /// afterwards game over and flying hearts are handled once for both players.
        /// </summary>
        public void UpdateMainAction(Collision collision, Projectiles projectiles, Camera camera, EventHandler eventHandler, InGameMenu inGameMenu, TextBox textBox, InputManager inputManager, MainAction mainAction, SoundManager soundManager, System.Diagnostics.Stopwatch stopwatch, SaveLoad saveLoad, UserInterface userInterface)
        {
            for (int i = 0; i <= totalPlayer - 1; i++)
            {
                // Stored before any movement so the velocity at the end covers everything that
                // moved the player this frame.
                cerberusOldPositionX[i] = cerberusPositionX[i];
                cerberusOldPositionY[i] = cerberusPositionY[i];

                // Raft carriage runs before input, so the player's own step is added to the
                // raft's.
                if (collision.raftMovement)
                {
                    // The player rides when the collision box, placed by the playerTileHitBox
                    // offsets, overlaps the raft rectangle and neither PlayerUpBlocked nor
                    // PlayerDownBlocked reports a wall at the current spot.
                    if (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX >= collision.raftPosX && cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY >= collision.raftPosY && cerberusPositionX[i] + collision.playerTileHitBoxPosX <= collision.raftPosX + collision.raftSizeX && cerberusPositionY[i] + collision.playerTileHitBoxPosY <= collision.raftPosY + collision.raftSizeY && !collision.PlayerUpBlocked(mainAction.cerberusPositionX[i] + collision.playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + collision.playerTileHitBoxPosY) && !collision.PlayerDownBlocked(mainAction.cerberusPositionX[i] + collision.playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                    {
                        collision.cerbOnRaft[i] = true;

                        // Raft directions use the cerberusDirection convention (0 up, 2 right, 4
                        // down, 6 left). The trail points move with the player so a trail drawn
                        // during cooldown stays on the raft.
                        if (collision.raftDirection == 0)
                        {
                            cerberusPositionY[i] -= collision.raftSpeed;
                            dashDamageTilesY[i, 0] -= collision.raftSpeed;
                            dashDamageTilesY[i, 1] -= collision.raftSpeed;
                            dashDamageTilesY[i, 2] -= collision.raftSpeed;
                            dashDamageTilesY[i, 3] -= collision.raftSpeed;
                            dashDamageTilesY[i, 4] -= collision.raftSpeed;
                            dashDamageTilesY[i, 5] -= collision.raftSpeed;
                        }
                        else if (collision.raftDirection == 4)
                        {
                            cerberusPositionY[i] += collision.raftSpeed;
                            dashDamageTilesY[i, 0] += collision.raftSpeed;
                            dashDamageTilesY[i, 1] += collision.raftSpeed;
                            dashDamageTilesY[i, 2] += collision.raftSpeed;
                            dashDamageTilesY[i, 3] += collision.raftSpeed;
                            dashDamageTilesY[i, 4] += collision.raftSpeed;
                            dashDamageTilesY[i, 5] += collision.raftSpeed;
                        }
                        else if (collision.raftDirection == 2)
                        {
                            cerberusPositionX[i] += collision.raftSpeed;
                            dashDamageTilesX[i, 0] += collision.raftSpeed;
                            dashDamageTilesX[i, 1] += collision.raftSpeed;
                            dashDamageTilesX[i, 2] += collision.raftSpeed;
                            dashDamageTilesX[i, 3] += collision.raftSpeed;
                            dashDamageTilesX[i, 4] += collision.raftSpeed;
                            dashDamageTilesX[i, 5] += collision.raftSpeed;
                        }
                        else if (collision.raftDirection == 6)
                        {
                            cerberusPositionX[i] -= collision.raftSpeed;
                            dashDamageTilesX[i, 0] -= collision.raftSpeed;
                            dashDamageTilesX[i, 1] -= collision.raftSpeed;
                            dashDamageTilesX[i, 2] -= collision.raftSpeed;
                            dashDamageTilesX[i, 3] -= collision.raftSpeed;
                            dashDamageTilesX[i, 4] -= collision.raftSpeed;
                            dashDamageTilesX[i, 5] -= collision.raftSpeed;
                        }

                        // If the carried position lands in a blocked tile, the position step is
                        // reverted.
                        if (collision.PlayerUpBlocked(mainAction.cerberusPositionX[i] + collision.playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(mainAction.cerberusPositionX[i] + collision.playerTileHitBoxPosX, mainAction.cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                        {
                            if (collision.raftDirection == 0)
                                cerberusPositionY[i] += collision.raftSpeed;
                            else if (collision.raftDirection == 4)
                                cerberusPositionY[i] -= collision.raftSpeed;
                            else if (collision.raftDirection == 2)
                                cerberusPositionX[i] -= collision.raftSpeed;
                            else if (collision.raftDirection == 6)
                                cerberusPositionX[i] += collision.raftSpeed;
                        }
                    }
                    else collision.cerbOnRaft[i] = false;
                }
                else if (!collision.raftMovement)
                    collision.cerbOnRaft[i] = false;

                // A cutscene stops walking and cancels any spin, dash, cooldown and shooting pose;
                // the normal-play branch below is also skipped while it runs.
                if (eventHandler.cutscene)
                {
                    cerberusMovement[i] = false;

                    headSpinCounter[i] = 0;
                    headSpin[i] = false;
                    dashing[i] = false;
                    dashingCooldownTime[i] = 0;
                    dashingTime[i] = 0;
                    cerberusShootingRow[i] = 0;
                }

                // Speed is restored every frame so leaving a swamp takes effect at once.
                cerberusSpeed[i] = 4;

                swampDrawLevel[i] = 0;

                // The swamp slowdown and sunk drawing apply only on levels 4, 6 and 7 and not
                // while on a raft.
                if (!collision.cerbOnRaft[i] && (eventHandler.currentLevel == 4 || eventHandler.currentLevel == 6 || eventHandler.currentLevel == 7) && collision.PlayerSwampTile(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                {
                    cerberusSpeed[i] = 3;
                    swampDrawLevel[i] = 10;
                }

                // During a screen transition the player is walked by script instead of input.
                if (eventHandler.screenTransition)
                {
                    cerberusMovement[i] = false;

                    // The facing is forced to the transition direction while the scripted move
                    // runs and during the last 12 frames of the transition.
                    if (eventHandler.screenTransitionMove || eventHandler.screenTransitionTime <= 12)
                        cerberusDirection[i] = eventHandler.screenTransitionMoveDirection;

                    // While the scripted move runs, the position advances every frame along the
                    // facing and the walk animation keeps cycling.
                    if (eventHandler.screenTransitionMove)
                    {
                        cerberusMovement[i] = true;

                        cerberusMovementTime[i] += 1;
                        if (cerberusMovementTime[i] > 30)
                            cerberusMovementTime[i] = 1;

                        if (cerberusDirection[i] == 1 || cerberusDirection[i] == 3)
                            cerberusPositionX[i] += cerberusSpeed[i];
                        else if (cerberusDirection[i] == 2)
                            cerberusPositionX[i] += cerberusSpeed[i] + 1;
                        else if (cerberusDirection[i] == 5 || cerberusDirection[i] == 7)
                            cerberusPositionX[i] -= cerberusSpeed[i];
                        else if (cerberusDirection[i] == 6)
                            cerberusPositionX[i] -= cerberusSpeed[i] - 1;

                        if (cerberusDirection[i] == 3 || cerberusDirection[i] == 5)
                            cerberusPositionY[i] += cerberusSpeed[i];
                        else if (cerberusDirection[i] == 4)
                            cerberusPositionY[i] += cerberusSpeed[i] + 1;
                        else if (cerberusDirection[i] == 1 || cerberusDirection[i] == 3)
                            cerberusPositionY[i] -= cerberusSpeed[i];
                        else if (cerberusDirection[i] == 0)
                            cerberusPositionY[i] -= cerberusSpeed[i] - 1;
                    }
                }
                else if (!eventHandler.screenTransition && !eventHandler.levelStart && !eventHandler.cutscene && !hideCerberus[i])
                {
                    // Souls Multiplier Reset Counter
                    if (soulsMultiplierCounter[i] > 0)
                        soulsMultiplierCounter[i] -= 1;
                    // Puts the multiplier back to 1 once its countdown has reached 0.
                    if (soulsMultiplierCounter[i] == 0)
                        soulsMultiplier[i] = 1;

                    if (diagToCardinalDelay[i] > 0)
                        diagToCardinalDelay[i] -= 1;

                    // Specials Meter
                    if (specialDelayTimer[i] < specialDelayValue[i] || specialDoubleMeter[i] && specialDelayTimer[i] < (specialDelayValue[i] * 2))
                        specialDelayTimer[i] += 1;

                    // Only the player who opened the text box is frozen and loses any spin, dash
                    // or shooting pose; the other player keeps control.
                    if (textBox.textBoxState > 1 && textBox.playerInitiateText == i)
                    {
                        cerberusMovement[i] = false;

                        headSpinCounter[i] = 0;
                        headSpin[i] = false;
                        dashing[i] = false;
                        dashingCooldownTime[i] = 0;
                        dashingTime[i] = 0;
                        cerberusShootingRow[i] = 0;
                    }

                    // Input is read only for a living player whose hurt countdown is below 100 and
                    // who does not own an open text box.
                    if (hurtCerberusTime[i] < 100 && cerberusHealth[i] > 0 && (textBox.textBoxState < 2 || textBox.playerInitiateText != i))
                    {
                        // Movement
                        if (inputManager.ThumbStickLeftX(i) <= 0.4f && inputManager.ThumbStickLeftX(i) >= -0.4f && inputManager.ThumbStickLeftY(i) <= 0.4f && inputManager.ThumbStickLeftY(i) >= -0.4f && inputManager.IsInputUp(i, Keys.Up, Buttons.DPadUp) && inputManager.IsInputUp(i, Keys.Down, Buttons.DPadDown) && inputManager.IsInputUp(i, Keys.Right, Buttons.DPadRight) && inputManager.IsInputUp(i, Keys.Left, Buttons.DPadLeft) &&
                            (eventHandler.screenScrollRight == 0 || (eventHandler.screenScrollRight > 0 && cerberusPositionX[i] > eventHandler.screenLockLeftValue + eventHandler.screenScrollRight + camera.distanceScrolledX)) &&
                            (eventHandler.screenScrollLeft == 0 || (eventHandler.screenScrollLeft > 0 && cerberusPositionX[i] < eventHandler.screenLockRightValue - eventHandler.screenScrollLeft + camera.distanceScrolledX)) &&
                            (eventHandler.screenScrollDown == 0 || (eventHandler.screenScrollDown > 0 && cerberusPositionY[i] > eventHandler.screenLockUpValue + eventHandler.screenScrollDown + camera.distanceScrolledY)) &&
                            (eventHandler.screenScrollUp == 0 || (eventHandler.screenScrollUp > 0 && cerberusPositionY[i] < eventHandler.screenLockDownValue - eventHandler.screenScrollUp + camera.distanceScrolledY)))
                        {
                            cerberusMovement[i] = false;
                            cerberusMovementTime[i] = 0;
                        }
                        else if (!dashing[i])
                        {
                            // Diagonal/Cardinal Switch Control
                            if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                            {
                                // Any direction released this frame, on keys, d-pad or stick, arms
                                // the 2-frame grace.
                                if (inputManager.IsInputJustReleased(i, Keys.Left, Buttons.DPadLeft) || inputManager.IsInputJustReleased(i, Keys.Right, Buttons.DPadRight) ||
                                    inputManager.IsInputJustReleased(i, Keys.Up, Buttons.DPadUp) || inputManager.IsInputJustReleased(i, Keys.Down, Buttons.DPadDown) ||
                                    inputManager.IsLeftThumbStickJustReleasedUp(i) || inputManager.IsLeftThumbStickJustReleasedDown(i) || inputManager.IsLeftThumbStickJustReleasedLeft(i) || inputManager.IsLeftThumbStickJustReleasedRight(i))
                                    diagToCardinalDelay[i] = 2;
                            }

                            // Up Right Movement
                            if (((inputManager.IsInputDown(i, Keys.Up, Buttons.DPadUp) || inputManager.ThumbStickLeftY(i) > 0.25f) && ((inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25f) || (diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 1))) ||
                                ((inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25f) && diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 1))
                            {
                                // Snaps player to wall
                                if (!collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) && !collision.PlayerRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY) && collision.PlayerUpRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]))
                                {
                                    // Upward snap: the probe is the box top after the step; probe
                                    // − probe % tileScale gives the start of that tile, +
                                    // tileScale + 1 puts the box one pixel past it, and −
                                    // playerTileHitBoxPosY returns to sprite position. If
                                    // tileScale were 48, a box top at 98 stepping 4 gives probe
                                    // 94, tile start 48 and a new box top of 97.
                                    cerberusPositionY[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosY + (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) % collision.tileScale);
                                    // Rightward snap: the probe is the box's right edge after the
                                    // step; rounding it down to the tile start and subtracting the
                                    // box offset, width and 1 leaves the right edge one pixel left
                                    // of that tile.
                                    cerberusPositionX[i] = -collision.playerTileHitBoxPosX - collision.playerTileHitBoxSizeX - 1 + (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] - (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i]) % collision.tileScale);
                                }
                                else
                                {
                                    // The vertical part is settled before the horizontal one, and
                                    // the horizontal probe then uses the updated Y.
                                    if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]))
                                        cerberusPositionY[i] = (collision.tileScale + 1) - collision.playerTileHitBoxPosY + (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - ((cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) % collision.tileScale));
                                    else if (cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                        cerberusPositionY[i] = eventHandler.screenLockUpValue + camera.distanceScrolledY;
                                    else cerberusPositionY[i] -= cerberusSpeed[i];

                                    if (collision.PlayerRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                        cerberusPositionX[i] = (-collision.playerTileHitBoxPosX - collision.playerTileHitBoxSizeX - 1) + (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i]) % collision.tileScale));
                                    else if (cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX)
                                        cerberusPositionX[i] = eventHandler.screenLockRightValue + camera.distanceScrolledX;
                                    else cerberusPositionX[i] += cerberusSpeed[i];
                                }

                                // Holding strafe keeps the old facing while moving.
                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 1;
                            }

                            // Up Left Movement
                            else if (((inputManager.IsInputDown(i, Keys.Up, Buttons.DPadUp) || inputManager.ThumbStickLeftY(i) > 0.25f) && ((inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25f) || (diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 7))) ||
                                ((inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25f) && diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 7))
                            {
                                // Snaps player to wall
                                if (!collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) && !collision.PlayerLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY) && collision.PlayerUpLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]))
                                {
                                    cerberusPositionY[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosY + (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) % collision.tileScale);
                                    // Leftward snap: the probed left edge is rounded down to its
                                    // tile start, and adding tileScale + 1 places the box one
                                    // pixel to the right of that tile.
                                    cerberusPositionX[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosX + (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i]) % collision.tileScale);
                                }
                                else
                                {
                                    // As in the up-right branch, vertical first, then horizontal
                                    // against the updated Y.
                                    if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]))
                                        cerberusPositionY[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosY + (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i]) % collision.tileScale);
                                    else if (cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                        cerberusPositionY[i] = eventHandler.screenLockUpValue + camera.distanceScrolledY;
                                    else cerberusPositionY[i] -= cerberusSpeed[i];

                                    if (collision.PlayerLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                        cerberusPositionX[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosX + (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i]) % collision.tileScale));
                                    else if (cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX)
                                        cerberusPositionX[i] = eventHandler.screenLockLeftValue + camera.distanceScrolledX;
                                    else cerberusPositionX[i] -= cerberusSpeed[i];
                                }

                                // Strafe keeps the facing; otherwise it becomes 7.
                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 7;
                            }

                            // Down Right Movement
                            else if (((inputManager.IsInputDown(i, Keys.Down, Buttons.DPadDown) || inputManager.ThumbStickLeftY(i) < -0.25f) && ((inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25f) || (diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 3))) ||
                                ((inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.25f) && diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 3))
                            {
                                // Snaps player to wall
                                if (!collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]) && !collision.PlayerRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY) && collision.PlayerDownRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]))
                                {
                                    // Downward snap: the probe is one pixel past the moved bottom
                                    // edge; rounding it to its tile start and subtracting the box
                                    // offset, height and 1 leaves the bottom edge one pixel above
                                    // that tile.
                                    cerberusPositionY[i] = -collision.playerTileHitBoxPosY - collision.playerTileHitBoxSizeY - 1 + (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1 - (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1) % collision.tileScale);
                                    cerberusPositionX[i] = -collision.playerTileHitBoxPosX - collision.playerTileHitBoxSizeX - 1 + (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] - (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i]) % collision.tileScale);
                                }
                                else
                                {
                                    // Vertical first, then horizontal, as in the other diagonals.
                                    if (collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]))
                                        cerberusPositionY[i] = (-collision.playerTileHitBoxPosY - collision.playerTileHitBoxSizeY - 1) + (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1 - ((cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1) % collision.tileScale));
                                    else if (cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                        cerberusPositionY[i] = eventHandler.screenLockDownValue + camera.distanceScrolledY;
                                    else cerberusPositionY[i] += cerberusSpeed[i];

                                    if (collision.PlayerRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                        cerberusPositionX[i] = (-collision.playerTileHitBoxPosX - collision.playerTileHitBoxSizeX - 1) + (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i]) % collision.tileScale));
                                    else if (cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX)
                                        cerberusPositionX[i] = eventHandler.screenLockRightValue + camera.distanceScrolledX;
                                    else cerberusPositionX[i] += cerberusSpeed[i];
                                }

                                // Strafe keeps the facing; otherwise it becomes 3.
                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 3;
                            }

                            // Down Left Movement
                            else if (((inputManager.IsInputDown(i, Keys.Down, Buttons.DPadDown) || inputManager.ThumbStickLeftY(i) < -0.25f) && ((inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25f) || (diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 5))) ||
                                ((inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.25f) && diagToCardinalDelay[i] > 0 && cerberusDirection[i] == 5))
                            {
                                // Snaps player to wall
                                if (!collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]) && !collision.PlayerLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY) && collision.PlayerDownLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]))
                                {
                                    cerberusPositionY[i] = -collision.playerTileHitBoxPosY - collision.playerTileHitBoxSizeY - 1 + (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1 - (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1) % collision.tileScale);
                                    cerberusPositionX[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosX + (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i]) % collision.tileScale);
                                }
                                else
                                {
                                    // Vertical first, then horizontal.
                                    if (collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i]))
                                        cerberusPositionY[i] = (-collision.playerTileHitBoxPosY - collision.playerTileHitBoxSizeY - 1) + (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1 - ((cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1) % collision.tileScale));
                                    else if (cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                        cerberusPositionY[i] = eventHandler.screenLockDownValue + camera.distanceScrolledY;
                                    else cerberusPositionY[i] += cerberusSpeed[i];

                                    if (collision.PlayerLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i], cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                        cerberusPositionX[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosX + (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i]) % collision.tileScale));
                                    else if (cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX)
                                        cerberusPositionX[i] = eventHandler.screenLockLeftValue + camera.distanceScrolledX;
                                    else cerberusPositionX[i] -= cerberusSpeed[i];
                                    }

                                // Strafe keeps the facing; otherwise it becomes 5.
                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 5;
                            }

                            // Up Movement
                            else if ((inputManager.IsInputDown(i, Keys.Up, Buttons.DPadUp) || inputManager.ThumbStickLeftY(i) > 0.4f) && diagToCardinalDelay[i] == 0)
                            {
                                // Cardinal moves run only after the grace and step speed + 1, 5
                                // pixels at normal speed against 4 per axis on a diagonal. The
                                // probe looks speed + 1 pixels ahead.
                                if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - 1))
                                    cerberusPositionY[i] = (collision.tileScale + 1) - collision.playerTileHitBoxPosY + (cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - 1 - ((cerberusPositionY[i] + collision.playerTileHitBoxPosY - cerberusSpeed[i] - 1) % collision.tileScale));
                                else if (cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                    cerberusPositionY[i] = eventHandler.screenLockUpValue + camera.distanceScrolledY;
                                else cerberusPositionY[i] -= cerberusSpeed[i] + 1;

                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 0;
                            }

                            // Down Movement
                            else if ((inputManager.IsInputDown(i, Keys.Down, Buttons.DPadDown) || inputManager.ThumbStickLeftY(i) < -0.4f) && diagToCardinalDelay[i] == 0)
                            {
                                // Down probe and step also use speed + 1.
                                if (collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY + cerberusSpeed[i] + 1))
                                    cerberusPositionY[i] = (-collision.playerTileHitBoxPosY - collision.playerTileHitBoxSizeY - 1) + (cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1 - ((cerberusPositionY[i] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY + cerberusSpeed[i] + 1) % collision.tileScale));
                                else if (cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                    cerberusPositionY[i] = eventHandler.screenLockDownValue + camera.distanceScrolledY;
                                else cerberusPositionY[i] += cerberusSpeed[i] + 1;

                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 4;
                            }

                            // Right Movement
                            else if ((inputManager.IsInputDown(i, Keys.Right, Buttons.DPadRight) || inputManager.ThumbStickLeftX(i) > 0.4f) && diagToCardinalDelay[i] == 0)
                            {
                                // Right probe and step use speed + 1 on the box's right edge.
                                if (collision.PlayerRightBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX + cerberusSpeed[i] + 1, cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                    cerberusPositionX[i] = (-collision.playerTileHitBoxPosX - collision.playerTileHitBoxSizeX - 1) + (cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] + 1 - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX + cerberusSpeed[i] + 1) % collision.tileScale));
                                else if (cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX)
                                    cerberusPositionX[i] = eventHandler.screenLockRightValue + camera.distanceScrolledX;
                                else cerberusPositionX[i] += cerberusSpeed[i] + 1;

                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 2;
                            }

                            // Left Movement
                            else if ((inputManager.IsInputDown(i, Keys.Left, Buttons.DPadLeft) || inputManager.ThumbStickLeftX(i) < -0.4f) && diagToCardinalDelay[i] == 0)
                            {
                                // Left probe and step use speed + 1 on the box's left edge.
                                if (collision.PlayerLeftBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - 1, cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                    cerberusPositionX[i] = collision.tileScale + 1 - collision.playerTileHitBoxPosX + (cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - 1 - ((cerberusPositionX[i] + collision.playerTileHitBoxPosX - cerberusSpeed[i] - 1) % collision.tileScale));
                                else if (cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX)
                                    cerberusPositionX[i] = eventHandler.screenLockLeftValue + camera.distanceScrolledX;
                                else cerberusPositionX[i] -= cerberusSpeed[i] + 1;
                                if (!inputManager.IsInputDown(i, inputManager.strafeKey, inputManager.strafeButton[inputManager.playerInputDevice[i]]))
                                    cerberusDirection[i] = 6;
                            }

                            // Reached even when no branch moved the player, for example during the
                            // grace or before a scroll threshold, so the walk cycle still
                            // advances.
                            cerberusMovement[i] = true;

                            cerberusMovementTime[i] += 1;
                            if (cerberusMovementTime[i] > 30)
                                cerberusMovementTime[i] = 1;

                            // On a ladder tile the facing is forced up whatever direction was
                            // walked.
                            if (collision.PlayerLadder(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY))
                                cerberusDirection[i] = 0;
                        }

                        // Spin needs a full bar and is refused during a spin or a dash. The
                        // afterimage history is seeded with the current head positions so the
                        // trail does not begin at old spots.
                        if (inputManager.IsInputJustPressed(i, inputManager.spinKey, inputManager.spinButton[inputManager.playerInputDevice[i]]) && !headSpin[i] && !dashing[i] && specialDelayTimer[i] >= specialDelayValue[i])
                        {
                            headSpin[i] = true;
                            headSpinCounter[i] = 40;
                            specialDelayTimer[i] -= specialDelayValue[i];

                            head1PosXOld1[i] = head1PosX[i];
                            head1PosYOld1[i] = head1PosY[i];
                            head2PosXOld1[i] = head2PosX[i];
                            head2PosYOld1[i] = head2PosY[i];
                            head1PosXOld2[i] = head1PosX[i];
                            head1PosYOld2[i] = head1PosY[i];
                            head2PosXOld2[i] = head2PosX[i];
                            head2PosYOld2[i] = head2PosY[i];

                            Game1.headSpin.Play();
                        }

                        // Dash needs a full bar and is refused while already dashing; it clears
                        // the shooting pose and walking.
                        if (inputManager.IsInputJustPressed(i, inputManager.dashKey, inputManager.dashButton[inputManager.playerInputDevice[i]]) && !dashing[i] && specialDelayTimer[i] >= specialDelayValue[i])
                        {
                            dashing[i] = true;
                            specialDelayTimer[i] -= specialDelayValue[i];

                            cerberusShootingRow[i] = 0;
                            cerberusShootingTime[i] = 0;

                            dashingTime[i] = 10;
                            cerberusMovement[i] = false;
                            cerberusMovementTime[i] = 0;

                            Game1.dash.Play();
                            Game1.dashFire.Play();
                        }

                        // Each dashing frame lowers dashingTime; the jump and the end test below
                        // depend on it.
                        if (dashing[i])
                        {
                            dashingTime[i] -= 1;

                            // For the two possible players this is dashingTime[i] == 5, so the
                            // jump is done once, halfway through the 10 frames.
                            if ((i == 0 && dashingTime[0] == 5) || (i == 1 && dashingTime[1] == 5))
                            {
                                dashingOldY[i] = cerberusPositionY[i];
                                dashingOldX[i] = cerberusPositionX[i];

                                // Resets the drawn segments to the start point, so segments the
                                // jump does not reach stay there.
                                for (int d = 0; d < dashLength[i]; d++)
                                {
                                    dashDamageTilesX[i, d] = dashingOldX[i];
                                    dashDamageTilesY[i, d] = dashingOldY[i];
                                }

                                // Facing up: steps of 8 pixels, stepping back one and stopping at
                                // the first blocked probe or at the top lock. Every 8 steps a
                                // trail point is stored 64 pixels further on; a short dash can set
                                // points 1 to 3, a long one 1 to 5.
                                if ((i == 0 && cerberusDirection[0] == 0) || (i == 1 && cerberusDirection[1] == 0))
                                {
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionY[i] -= 8;
                                        // Every dash direction tests blocking with the
                                        // PlayerUpBlocked and PlayerDownBlocked probes at the new
                                        // spot.
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionY[i] += 8;
                                            break;
                                        }

                                        if (d == 8) dashDamageTilesY[i, 1] = dashingOldY[i] - (8 * 8);
                                        else if (d == 16) dashDamageTilesY[i, 2] = dashingOldY[i] - (16 * 8);
                                        else if (d == 24) dashDamageTilesY[i, 3] = dashingOldY[i] - (24 * 8);
                                        else if (d == 32) dashDamageTilesY[i, 4] = dashingOldY[i] - (32 * 8);
                                        else if (d == 40) dashDamageTilesY[i, 5] = dashingOldY[i] - (40 * 8);
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 1) || (i == 1 && cerberusDirection[1] == 1))
                                {
                                    // Diagonal dashes step 6 pixels on each axis, so trail points
                                    // lie 48 pixels apart per axis, and either lock edge ends the
                                    // jump.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] += 6;
                                        cerberusPositionY[i] -= 6;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX || cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionX[i] -= 6;
                                            cerberusPositionY[i] += 6;
                                            break;
                                        }

                                        if (d == 8)
                                        {
                                            dashDamageTilesX[i, 1] = dashingOldX[i] + (8 * 6);
                                            dashDamageTilesY[i, 1] = dashingOldY[i] - (8 * 6);
                                        }
                                        else if (d == 16)
                                        {
                                            dashDamageTilesX[i, 2] = dashingOldX[i] + (16 * 6);
                                            dashDamageTilesY[i, 2] = dashingOldY[i] - (16 * 6);
                                        }
                                        else if (d == 24)
                                        {
                                            dashDamageTilesX[i, 3] = dashingOldX[i] + (24 * 6);
                                            dashDamageTilesY[i, 3] = dashingOldY[i] - (24 * 6);
                                        }
                                        else if (d == 32)
                                        {
                                            dashDamageTilesX[i, 4] = dashingOldX[i] + (32 * 6);
                                            dashDamageTilesY[i, 4] = dashingOldY[i] - (32 * 6);
                                        }
                                        else if (d == 40)
                                        {
                                            dashDamageTilesX[i, 5] = dashingOldX[i] + (40 * 6);
                                            dashDamageTilesY[i, 5] = dashingOldY[i] - (40 * 6);
                                        }
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 2) || (i == 1 && cerberusDirection[1] == 2))
                                {
                                    // Facing right: 8-pixel steps limited by the right lock, with
                                    // trail points 64 pixels apart.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] += 8;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX)
                                        {
                                            cerberusPositionX[i] -= 8;
                                            break;
                                        }

                                        if (d == 8) dashDamageTilesX[i, 1] = dashingOldX[i] + (8 * 8);
                                        else if (d == 16) dashDamageTilesX[i, 2] = dashingOldX[i] + (16 * 8);
                                        else if (d == 24) dashDamageTilesX[i, 3] = dashingOldX[i] + (24 * 8);
                                        else if (d == 32) dashDamageTilesX[i, 4] = dashingOldX[i] + (32 * 8);
                                        else if (d == 40) dashDamageTilesX[i, 5] = dashingOldX[i] + (40 * 8);
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 3) || (i == 1 && cerberusDirection[1] == 3))
                                {
                                    // Facing down-right: 6 pixels per axis, limited by the right
                                    // and bottom locks.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] += 6;
                                        cerberusPositionY[i] += 6;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] >= eventHandler.screenLockRightValue + camera.distanceScrolledX || cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionX[i] -= 6;
                                            cerberusPositionY[i] -= 6;
                                            break;
                                        }

                                        if (d == 8)
                                        {
                                            dashDamageTilesX[i, 1] = dashingOldX[i] + (8 * 6);
                                            dashDamageTilesY[i, 1] = dashingOldY[i] + (8 * 6);
                                        }
                                        else if (d == 16)
                                        {
                                            dashDamageTilesX[i, 2] = dashingOldX[i] + (16 * 6);
                                            dashDamageTilesY[i, 2] = dashingOldY[i] + (16 * 6);
                                        }
                                        else if (d == 24)
                                        {
                                            dashDamageTilesX[i, 3] = dashingOldX[i] + (24 * 6);
                                            dashDamageTilesY[i, 3] = dashingOldY[i] + (24 * 6);
                                        }
                                        else if (d == 32)
                                        {
                                            dashDamageTilesX[i, 4] = dashingOldX[i] + (32 * 6);
                                            dashDamageTilesY[i, 4] = dashingOldY[i] + (32 * 6);
                                        }
                                        else if (d == 40)
                                        {
                                            dashDamageTilesX[i, 5] = dashingOldX[i] + (40 * 6);
                                            dashDamageTilesY[i, 5] = dashingOldY[i] + (40 * 6);
                                        }
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 4) || (i == 1 && cerberusDirection[1] == 4))
                                {
                                    // Facing down: 8-pixel steps limited by the bottom lock.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionY[i] += 8;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionY[i] -= 8;
                                            break;
                                        }

                                        if (d == 8) dashDamageTilesY[i, 1] = dashingOldY[i] + (8 * 8);
                                        else if (d == 16) dashDamageTilesY[i, 2] = dashingOldY[i] + (16 * 8);
                                        else if (d == 24) dashDamageTilesY[i, 3] = dashingOldY[i] + (24 * 8);
                                        else if (d == 32) dashDamageTilesY[i, 4] = dashingOldY[i] + (32 * 8);
                                        else if (d == 40) dashDamageTilesY[i, 5] = dashingOldY[i] + (40 * 8);
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 5) || (i == 1 && cerberusDirection[1] == 5))
                                {
                                    // Facing down-left: 6 pixels per axis, limited by the left and
                                    // bottom locks.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] -= 6;
                                        cerberusPositionY[i] += 6;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX || cerberusPositionY[i] >= eventHandler.screenLockDownValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionX[i] += 6;
                                            cerberusPositionY[i] -= 6;
                                            break;
                                        }

                                        if (d == 8)
                                        {
                                            dashDamageTilesX[i, 1] = dashingOldX[i] - (8 * 6);
                                            dashDamageTilesY[i, 1] = dashingOldY[i] + (8 * 6);
                                        }
                                        else if (d == 16)
                                        {
                                            dashDamageTilesX[i, 2] = dashingOldX[i] - (16 * 6);
                                            dashDamageTilesY[i, 2] = dashingOldY[i] + (16 * 6);
                                        }
                                        else if (d == 24)
                                        {
                                            dashDamageTilesX[i, 3] = dashingOldX[i] - (24 * 6);
                                            dashDamageTilesY[i, 3] = dashingOldY[i] + (24 * 6);
                                        }
                                        else if (d == 32)
                                        {
                                            dashDamageTilesX[i, 4] = dashingOldX[i] - (32 * 6);
                                            dashDamageTilesY[i, 4] = dashingOldY[i] + (32 * 6);
                                        }
                                        else if (d == 40)
                                        {
                                            dashDamageTilesX[i, 5] = dashingOldX[i] - (40 * 6);
                                            dashDamageTilesY[i, 5] = dashingOldY[i] + (40 * 6);
                                        }
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 6) || (i == 1 && cerberusDirection[1] == 6))
                                {
                                    // Facing left: 8-pixel steps limited by the left lock.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] -= 8;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX)
                                        {
                                            cerberusPositionX[i] += 8;
                                            break;
                                        }

                                        if (d == 8) dashDamageTilesX[i, 1] = dashingOldX[i] - (8 * 8);
                                        else if (d == 16) dashDamageTilesX[i, 2] = dashingOldX[i] - (16 * 8);
                                        else if (d == 24) dashDamageTilesX[i, 3] = dashingOldX[i] - (24 * 8);
                                        else if (d == 32) dashDamageTilesX[i, 4] = dashingOldX[i] - (32 * 8);
                                        else if (d == 40) dashDamageTilesX[i, 5] = dashingOldX[i] - (40 * 8);
                                    }
                                }
                                else if ((i == 0 && cerberusDirection[0] == 7) || (i == 1 && cerberusDirection[1] == 7))
                                {
                                    // Facing up-left: 6 pixels per axis, limited by the left and
                                    // top locks.
                                    for (int d = 1; d < 8 * dashLength[i]; d++)
                                    {
                                        cerberusPositionX[i] -= 6;
                                        cerberusPositionY[i] -= 6;
                                        if (collision.PlayerUpBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || collision.PlayerDownBlocked(cerberusPositionX[i] + collision.playerTileHitBoxPosX, cerberusPositionY[i] + collision.playerTileHitBoxPosY) || cerberusPositionX[i] <= eventHandler.screenLockLeftValue + camera.distanceScrolledX || cerberusPositionY[i] <= eventHandler.screenLockUpValue + camera.distanceScrolledY)
                                        {
                                            cerberusPositionX[i] += 6;
                                            cerberusPositionY[i] += 6;
                                            break;
                                        }

                                        if (d == 8)
                                        {
                                            dashDamageTilesX[i, 1] = dashingOldX[i] - (8 * 6);
                                            dashDamageTilesY[i, 1] = dashingOldY[i] - (8 * 6);
                                        }
                                        else if (d == 16)
                                        {
                                            dashDamageTilesX[i, 2] = dashingOldX[i] - (16 * 6);
                                            dashDamageTilesY[i, 2] = dashingOldY[i] - (16 * 6);
                                        }
                                        else if (d == 24)
                                        {
                                            dashDamageTilesX[i, 3] = dashingOldX[i] - (24 * 6);
                                            dashDamageTilesY[i, 3] = dashingOldY[i] - (24 * 6);
                                        }
                                        else if (d == 32)
                                        {
                                            dashDamageTilesX[i, 4] = dashingOldX[i] - (32 * 6);
                                            dashDamageTilesY[i, 4] = dashingOldY[i] - (32 * 6);
                                        }
                                        else if (d == 40)
                                        {
                                            dashDamageTilesX[i, 5] = dashingOldX[i] - (40 * 6);
                                            dashDamageTilesY[i, 5] = dashingOldY[i] - (40 * 6);
                                        }
                                    }
                                }
                            }

                            // After 10 frames the dash ends and a 30-frame cooldown starts, during
                            // which round 0 draws the trail.
                            if ((i == 0 && dashingTime[0] <= 0) || (i == 1 && dashingTime[1] <= 0))
                            {
                                dashing[i] = false;
                                dashingCooldownTime[i] = 30;
                            }
                        }

                        // Attacks
                        if (inputManager.IsInputDown(i, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[i]]) && !dashing[i])
                        {
                            // Weapons 1 and 5 fire one shot from pair 0.
                            if ((currentWeapon[i] == 1 || currentWeapon[i] == 5) && shotDelayMain[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 0], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 1], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentWeapon[i]]);
                                // Setting the delay here and decrementing it in the second loop of
                                // the same update makes a delay of 15 fire every 15 frames.
                                shotDelayMain[i] = weaponDelay[currentWeapon[i]];

                                Game1.playerAttack.Play();
                            }

                            // Head weapon 11 fires one shot from each head from pair 1, using last
                            // frame's head positions.
                            if (currentHeadWeapon[i] == 11 && shotDelayHeads[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 2], head1PosY[i] + shotPosition[cerberusDirection[i], 3], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 2], head2PosY[i] + shotPosition[cerberusDirection[i], 3], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                shotDelayHeads[i] = weaponDelay[currentHeadWeapon[i]];

                                Game1.playerAttack.Play();
                            }

                            // Weapons 2 and 6 alternate: one straight shot, then next time two
                            // shots at facing ± 16.
                            if ((currentWeapon[i] == 2 || currentWeapon[i] == 6) && shotDelayMain[i] == 0)
                            {
                                if (shotAlternate[i] == 1)
                                {
                                    projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 4], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 5], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentWeapon[i]]);
                                    shotAlternate[i] = 2;

                                    Game1.playerAttack.Play();
                                }
                                else if (shotAlternate[i] == 2)
                                {
                                    projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 4], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 5], (cerberusDirection[i] * 45) - 16, i + 3, 20, projectiles.projSpeed[currentWeapon[i]]);
                                    projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 4], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 5], (cerberusDirection[i] * 45) + 16, i + 3, 20, projectiles.projSpeed[currentWeapon[i]]);
                                    shotAlternate[i] = 1;

                                    Game1.playerAttack.Play();
                                }

                                shotDelayMain[i] = weaponDelay[currentWeapon[i]];
                            }

                            // Head weapon 12 alternates between a wide volley at ±20 and a narrow
                            // one at ±2. Which head takes the plus sign depends on the facing and,
                            // for facings 2 and 6, on which head has the larger Y.
                            if (currentHeadWeapon[i] == 12 && shotDelayHeads[i] == 0)
                            {
                                if (shotAlternateHeads[i] == 1)
                                {
                                    if (cerberusDirection[i] == 7 || cerberusDirection[i] == 0 || cerberusDirection[i] == 1 ||
                                        (cerberusDirection[i] == 2 && head1PosY[i] > head2PosY[i]) ||
                                        (cerberusDirection[i] == 6 && head1PosY[i] < head2PosY[i]))
                                    {
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 6], head1PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) + 20, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 6], head2PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) - 20, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);

                                        Game1.playerAttack.Play();
                                    }
                                    else
                                    {
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 6], head1PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) - 20, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 6], head2PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) + 20, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);

                                        Game1.playerAttack.Play();
                                    }

                                    // The next volley from this weapon will be the narrow one.
                                    shotAlternateHeads[i] = 2;
                                }
                                else if (shotAlternateHeads[i] == 2)
                                {
                                    // Down-side facings 3 to 5, and the matching side cases for 2
                                    // and 6, give head one −2 and head two +2.
                                    if ((cerberusDirection[i] > 2 && cerberusDirection[i] < 6) ||
                                        (cerberusDirection[i] == 2 && head1PosY[i] < head2PosY[i]) ||
                                        (cerberusDirection[i] == 6 && head1PosY[i] > head2PosY[i]))
                                    {
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 6], head1PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) - 2, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                        projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 6], head2PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) + 2, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);

                                        Game1.playerAttack.Play();
                                    }
                                    else
                                    {
                                        // The remaining cases swap the signs.
                                        if (cerberusDirection[i] == 0 || cerberusDirection[i] == 1 || cerberusDirection[i] == 7 ||
                                            (cerberusDirection[i] == 2 && head1PosY[i] > head2PosY[i]) ||
                                            (cerberusDirection[i] == 6 && head1PosY[i] < head2PosY[i]))
                                        {
                                            projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 6], head1PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) + 2, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                            projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 6], head2PosY[i] + shotPosition[cerberusDirection[i], 7], (cerberusDirection[i] * 45) - 2, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);

                                            Game1.playerAttack.Play();
                                        }
                                    }

                                    shotAlternateHeads[i] = 1;
                                }

                                // One delay covers both alternating volleys.
                                shotDelayHeads[i] = weaponDelay[currentHeadWeapon[i]];
                            }

                            // Weapons 3 and 7 fire one shot from pair 4.
                            if ((currentWeapon[i] == 3 || currentWeapon[i] == 7) && shotDelayMain[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 8], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 9], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentWeapon[i]]);
                                shotDelayMain[i] = weaponDelay[currentWeapon[i]];

                                Game1.playerAttack.Play();
                            }

                            // Head weapon 13 fires two parallel shots from pair 5.
                            if (currentHeadWeapon[i] == 13 && shotDelayHeads[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 10], head1PosY[i] + shotPosition[cerberusDirection[i], 11], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 10], head2PosY[i] + shotPosition[cerberusDirection[i], 11], cerberusDirection[i] * 45, i + 3, 20, projectiles.projSpeed[currentHeadWeapon[i]]);
                                shotDelayHeads[i] = weaponDelay[currentHeadWeapon[i]];

                                Game1.playerAttack.Play();
                            }

                            // Weapons 4 and 8 pass 70 in the argument where the other weapons pass
                            // 20.
                            if ((currentWeapon[i] == 4 || currentWeapon[i] == 8) && shotDelayMain[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentWeapon[i], cerberusPositionX[i] + shotPosition[cerberusDirection[i], 12], cerberusPositionY[i] + shotPosition[cerberusDirection[i], 13], cerberusDirection[i] * 45, i + 3, 70, projectiles.projSpeed[currentWeapon[i]]);
                                shotDelayMain[i] = weaponDelay[currentWeapon[i]];

                                Game1.playerAttack.Play();
                            }

                            // Head weapon 14 fires two parallel shots from pair 7 and also passes
                            // 70.
                            if (currentHeadWeapon[i] == 14 && shotDelayHeads[i] == 0)
                            {
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head1PosX[i] + shotPosition[cerberusDirection[i], 14], head1PosY[i] + shotPosition[cerberusDirection[i], 15], cerberusDirection[i] * 45, i + 3, 70, projectiles.projSpeed[currentHeadWeapon[i]]);
                                projectiles.AddProjectilePrecise(currentHeadWeapon[i], head2PosX[i] + shotPosition[cerberusDirection[i], 14], head2PosY[i] + shotPosition[cerberusDirection[i], 15], cerberusDirection[i] * 45, i + 3, 70, projectiles.projSpeed[currentHeadWeapon[i]]);
                                shotDelayHeads[i] = weaponDelay[currentHeadWeapon[i]];

                                Game1.playerAttack.Play();
                            }
                        }

                        // Weapon Cycling
                        if (inputManager.IsInputJustPressed(i, inputManager.mainSwitchKey, inputManager.mainSwitchButton[inputManager.playerInputDevice[i]]) && multipleMainWeapons[i] != 0)
                        {
                            if ((currentWeapon[i] == 2 || currentWeapon[i] == 6) && (multipleMainWeapons[i] == 1 || multipleMainWeapons[i] == 4))
                                currentWeapon[i] += 1;
                            else if ((currentWeapon[i] == 3 || currentWeapon[i] == 7) && multipleMainWeapons[i] == 1)
                                currentWeapon[i] -= 1;
                            else if ((currentWeapon[i] == 3 || currentWeapon[i] == 7) && (multipleMainWeapons[i] == 3 || multipleMainWeapons[i] == 4))
                                currentWeapon[i] += 1;
                            else if ((currentWeapon[i] == 4 || currentWeapon[i] == 8) && (multipleMainWeapons[i] == 2 || multipleMainWeapons[i] == 4))
                                currentWeapon[i] -= 2;
                            else if ((currentWeapon[i] == 2 || currentWeapon[i] == 6) && multipleMainWeapons[i] == 2)
                                currentWeapon[i] += 2;
                            else if ((currentWeapon[i] == 4 || currentWeapon[i] == 8) && multipleMainWeapons[i] == 3)
                                currentWeapon[i] -= 1;
                        }

                        // Head weapons use the same code table over 12, 13 and 14.
                        if (inputManager.IsInputJustPressed(i, inputManager.headSwitchKey, inputManager.headSwitchButton[inputManager.playerInputDevice[i]]) && multipleHeadWeapons[i] != 0)
                        {
                            if (currentHeadWeapon[i] == 12 && (multipleHeadWeapons[i] == 1 || multipleHeadWeapons[i] == 4))
                                currentHeadWeapon[i] += 1;
                            else if (currentHeadWeapon[i] == 13 && multipleHeadWeapons[i] == 1)
                                currentHeadWeapon[i] -= 1;
                            else if (currentHeadWeapon[i] == 13 && (multipleHeadWeapons[i] == 3 || multipleHeadWeapons[i] == 4))
                                currentHeadWeapon[i] += 1;
                            else if (currentHeadWeapon[i] == 14 && (multipleHeadWeapons[i] == 2 || multipleHeadWeapons[i] == 4))
                                currentHeadWeapon[i] -= 2;
                            else if (currentHeadWeapon[i] == 12 && multipleHeadWeapons[i] == 2)
                                currentHeadWeapon[i] += 2;
                            else if (currentHeadWeapon[i] == 14 && multipleHeadWeapons[i] == 3)
                                currentHeadWeapon[i] -= 1;
                        }

                        // Holding attack raises the ramp by 1 per frame up to 5 with row 1, and
                        // the row becomes 2 on the frame it reaches 5. Releasing lowers it with
                        // row 1 until it reaches 0, where the row returns to 0.
                        if (inputManager.IsInputDown(i, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[i]]) && cerberusShootingTime[i] < 5 && !dashing[i])
                        {
                            cerberusShootingRow[i] = 1;
                            cerberusShootingTime[i] += 1;
                        }
                        if (inputManager.IsInputUp(i, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[i]]) && cerberusShootingTime[i] > 0 && !dashing[i])
                        {
                            cerberusShootingRow[i] = 1;
                            cerberusShootingTime[i] -= 1;
                        }
                        if (inputManager.IsInputDown(i, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[i]]) && cerberusShootingTime[i] == 5 && !dashing[i])
                            cerberusShootingRow[i] = 2;
                        if (inputManager.IsInputUp(i, inputManager.attackKey, inputManager.attackButton[inputManager.playerInputDevice[i]]) && cerberusShootingTime[i] == 0 && !dashing[i])
                            cerberusShootingRow[i] = 0;
                    }

                    // Skin Change
                    if (inputManager.IsInputJustPressed(i, Keys.Tab, Buttons.RightStick) && (saveLoad.challengeComplete[0] || saveLoad.challengeComplete[4] || saveLoad.challengeComplete[5] || saveLoad.challengeComplete[6]))
                    {
                        if (currentAvatar[i] == 0) currentAvatar[i] = 1;
                        else if (currentAvatar[i] == 1)
                        {
                            if (saveLoad.challengeComplete[0])
                                currentAvatar[i] = 2;
                            else if (saveLoad.challengeComplete[4])
                                currentAvatar[i] = 3;
                            else if (saveLoad.challengeComplete[5])
                                currentAvatar[i] = 5;
                            else if (saveLoad.challengeComplete[6])
                                currentAvatar[i] = 4;
                        }
                        else if (currentAvatar[i] == 2)
                        {
                            if (saveLoad.challengeComplete[4])
                                currentAvatar[i] = 3;
                            else if (saveLoad.challengeComplete[5])
                                currentAvatar[i] = 5;
                            else if (saveLoad.challengeComplete[6])
                                currentAvatar[i] = 4;
                            else currentAvatar[i] = 0;
                        }
                        else if (currentAvatar[i] == 3)
                        {
                            if (saveLoad.challengeComplete[5])
                                currentAvatar[i] = 5;
                            else if (saveLoad.challengeComplete[6])
                                currentAvatar[i] = 4;
                            else currentAvatar[i] = 0;
                        }
                        else if (currentAvatar[i] == 5)
                        {
                            if (saveLoad.challengeComplete[6])
                                currentAvatar[i] = 4;
                            else currentAvatar[i] = 0;
                        }
                        else if (currentAvatar[i] == 4)
                        {
                            currentAvatar[i] = 0;
                        }
                    }

                    // Player 2 Starts
                    if (eventHandler.currentLevel == 7 && eventHandler.currentScreen == 0 && totalPlayer == 1 && inputManager.UpdateInputDevice1(Keys.Enter, Buttons.Start))
                    {
                        totalPlayer = 2;

                        // The newcomer appears on top of player one.
                        cerberusPositionX[1] = cerberusPositionX[0];
                        cerberusPositionY[1] = cerberusPositionY[0];

                        // In demonDog mode the level is copied on every join; otherwise only on a
                        // first join.
                        if (eventHandler.demonDog)
                            cerberusLevel[1] = cerberusLevel[0];

                        // Zero souls marks a first join. Outside demonDog mode player two takes
                        // player one's level and that level's souls threshold; then items marked 2
                        // become 4 and items marked 3 become 1, and equipment slots are copied.
                        // Later joins keep player two's own state.
                        if (cerberusSouls[1] == 0)
                        {
                            if (!eventHandler.demonDog)
                            { 
                                cerberusLevel[1] = cerberusLevel[0];
                                cerberusSouls[1] = levelExperience[cerberusLevel[1]];
                            }

                            for (int item = 1; item <= 18; item++)
                            {
                                if (itemAcquired[item] == 2) itemAcquired[item] += 2;
                                else if (itemAcquired[item] == 3) itemAcquired[item] = 1;
                            }

                            for (int slot = 0; slot < 12; slot++)
                            {
                                itemEquipped[1, slot] = itemEquipped[0, slot];
                            }
                        }

                        // Recomputes player two's weapons, hearts and specials from the updated
                        // ownership.
                        mainAction.UpdateAbilities(1);

                        inputManager.Update();

                        // A joining player two starts facing down.
                        cerberusDirection[1] = 4;
                    }
                    // Player 1 Revives
                    else if (i == 0 && totalPlayer == 2 && cerberusHealth[0] <= 0 && cerberusHealth[1] > 1 && cerberusDeathAnimation[0] == 0 && inputManager.IsInputJustPressed(0, Keys.Enter, Buttons.Start))
                    {
                        cerberusPositionX[0] = cerberusPositionX[1];
                        cerberusPositionY[0] = cerberusPositionY[1];
                        cerberusDirection[0] = cerberusDirection[1];

                        // Player one gains a heart and player two loses one, with both hurt
                        // countdowns set to at least 90.
                        StealHealth(0, 1);

                        // Clearing the flag lets the death check in the second loop start a new
                        // death later.
                        cerberusDeath[0] = false;

                        cerberusDirection[1] = 4;
                    }
                    // Player 2 Revives
                    else if (i == 1 && totalPlayer == 2 && cerberusHealth[1] <= 0 && cerberusHealth[0] > 1 && cerberusDeathAnimation[1] == 0 && inputManager.IsInputJustPressed(1, Keys.Enter, Buttons.Start))
                    {
                        cerberusPositionX[1] = cerberusPositionX[0];
                        cerberusPositionY[1] = cerberusPositionY[0];
                        cerberusDirection[1] = cerberusDirection[0];

                        StealHealth(1, 0);

                        cerberusDeath[1] = false;
                    }
                    // Pauses Game
                    else if (inputManager.IsInputJustPressed(i, Keys.Enter, Buttons.Start) && textBox.textBoxState < 2 && cerberusHealth[i] > 0 && !lockPause)
                    {
                        textBox.playerInitiateText = i;
                        Game1.gameState = 2;

                        // Boss rush and survival stop the stopwatch and open menu state 10 with
                        // the first entry selected; other modes open menu state 1.
                        if (eventHandler.bossRush || eventHandler.survivalMode)
                        {
                            stopwatch.Stop();
                            inGameMenu.gameMenuState = 10;
                            inGameMenu.pauseSubmenuSelection = 0;
                        }
                        else inGameMenu.gameMenuState = 1;
                    }
                }
            }

            // Reused for the horizontal and then the vertical head offset.
            int headDirection = 0;

            for (int i = 0; i <= totalPlayer - 1; i++)
            {
                // Without a spin the phase moves one step per frame toward the facing's target.
                if (!headSpin[i])
                {
                    // Facings 0 and 4 move toward 20.
                    if ((cerberusDirection[i] == 0 || cerberusDirection[i] == 4) && headOrientation[i] < 20)
                        headOrientation[i] += 1;
                    else if ((cerberusDirection[i] == 0 || cerberusDirection[i] == 4) && headOrientation[i] > 20)
                        headOrientation[i] -= 1;

                    else if ((cerberusDirection[i] == 1 || cerberusDirection[i] == 5) && (headOrientation[i] < 30 && headOrientation[i] > 9))
                        headOrientation[i] += 1;
                    else if ((cerberusDirection[i] == 1 || cerberusDirection[i] == 5) && (headOrientation[i] > 30 || headOrientation[i] < 10))
                    {
                        // Facings 1 and 5 move toward 30; from below 10 the phase goes down and
                        // wraps from 0 to 39, so 5 runs 4, 3, 2, 1, 0, 39 … 30.
                        headOrientation[i] -= 1;
                        if (headOrientation[i] <= 0) headOrientation[i] = 39;
                    }

                    else if ((cerberusDirection[i] == 2 || cerberusDirection[i] == 6) && (headOrientation[i] > 20 && headOrientation[i] < 40))
                        headOrientation[i] += 1;
                    else if ((cerberusDirection[i] == 2 || cerberusDirection[i] == 6) && (headOrientation[i] > 0 && headOrientation[i] < 21))
                        headOrientation[i] -= 1;

                    else if ((cerberusDirection[i] == 3 || cerberusDirection[i] == 7) && (headOrientation[i] < 10 || headOrientation[i] > 30))
                    {
                        // Facings 3 and 7 move toward 10; from above 30 the phase goes up and
                        // wraps from 40 to 1.
                        headOrientation[i] += 1;
                        if (headOrientation[i] >= 40) headOrientation[i] = 1;
                    }
                    else if ((cerberusDirection[i] == 3 || cerberusDirection[i] == 7) && headOrientation[i] > 10)
                        headOrientation[i] -= 1;
                }
                else if (headSpin[i])
                {
                    // A spin forces an even phase and turns 2 per frame with 40 wrapping to 0; 40
                    // frames give 80 steps, two full turns.
                    if (headOrientation[i] % 2 == 1) headOrientation[i] += 1;
                    if (headOrientation[i] == 40) headOrientation[i] = 0;
                    headOrientation[i] += 2;

                    // Shifts the afterimage history: Old2 takes Old1, and Old1 takes the positions
                    // from before this frame's recalculation.
                    head1PosXOld2[i] = head1PosXOld1[i];
                    head1PosYOld2[i] = head1PosYOld1[i];
                    head2PosXOld2[i] = head2PosXOld1[i];
                    head2PosYOld2[i] = head2PosYOld1[i];
                    head1PosXOld1[i] = head1PosX[i];
                    head1PosYOld1[i] = head1PosY[i];
                    head2PosXOld1[i] = head2PosX[i];
                    head2PosYOld1[i] = head2PosY[i];

                    headSpinCounter[i] -= 1;
                    if (headSpinCounter[i] == 0)
                    {
                        headSpin[i] = false;
                    }
                }

                // Horizontal spread: the phase folds to 0..20, where 0 and 40 give 0 and 20 gives
                // 20. Heads sit ±4 pixels per unit on cardinal facings and ±5 on diagonals around
                // X + 48 − 30; at phase 20 on a cardinal facing head one is at X + 98 and head two
                // at X − 62.
                if (headOrientation[i] > 20)
                    headDirection = 40 - headOrientation[i];
                else headDirection = headOrientation[i];

                if (cerberusDirection[i] == 1 || cerberusDirection[i] == 3 || cerberusDirection[i] == 5 || cerberusDirection[i] == 7)
                {
                    head1PosX[i] = cerberusPositionX[i] + 48 + headDirection * 5 - (20 / 2 * scale);
                    head2PosX[i] = cerberusPositionX[i] + 48 - headDirection * 5 - (20 / 2 * scale);
                }
                else
                {
                    head1PosX[i] = cerberusPositionX[i] + 48 + headDirection * 4 - (20 / 2 * scale);
                    head2PosX[i] = cerberusPositionX[i] + 48 - headDirection * 4 - (20 / 2 * scale);
                }

                // Vertical offset runs from −20 at phase 0 to +20 at phase 40, so phases 0 and 40
                // stack the heads vertically and phase 20 sets them side by side.
                if (headOrientation[i] < 20)
                    headDirection = -(20 - headOrientation[i]);
                else headDirection = headOrientation[i] - 20;

                if (cerberusDirection[i] == 1 || cerberusDirection[i] == 3 || cerberusDirection[i] == 5 || cerberusDirection[i] == 7)
                {
                    head1PosY[i] = cerberusPositionY[i] + 48 + headDirection * 5 - (20 / 2 * scale);
                    head2PosY[i] = cerberusPositionY[i] + 48 - headDirection * 5 - (20 / 2 * scale);
                }
                else
                {
                    head1PosY[i] = cerberusPositionY[i] + 48 + headDirection * 4 - (20 / 2 * scale);
                    head2PosY[i] = cerberusPositionY[i] + 48 - headDirection * 4 - (20 / 2 * scale);
                }

                // Death starts once per life: hearts at 0 or below, not already dead and not
                // falling into a pit. It cancels spin, dash, cooldown and hurt and begins the
                // 180-frame animation.
                if (cerberusHealth[i] <= 0 && !cerberusDeath[i] && !collision.pitFall[i])
                {
                    cerberusDeathAnimation[i] = cerberusDeathTimer;
                    cerberusDeath[i] = true;
                    headSpin[i] = false;
                    hurtCerberusTime[i] = 0;
                    dashing[i] = false;
                    dashingTime[i] = 0;
                    dashingCooldownTime[i] = 0;
                    Game1.deadDog.Play();
                }
                // Counts down every update until 0.
                if (cerberusDeathAnimation[i] > 0)
                    cerberusDeathAnimation[i] -= 1;

                // After player one's animation ends their position follows player two every frame.
                if (i == 0 && cerberusHealth[0] <= 0 && cerberusDeath[0] && cerberusDeathAnimation[0] == 0)
                {
                    cerberusPositionX[0] = cerberusPositionX[1];
                    cerberusPositionY[0] = cerberusPositionY[1];
                }
                // Player two likewise follows player one once dead; in single player slot 1 copies
                // slot 0 every frame.
                if ((i == 1 && cerberusHealth[1] <= 0 && cerberusDeath[1] && cerberusDeathAnimation[1] == 0) || totalPlayer == 1)
                {
                    cerberusPositionX[1] = cerberusPositionX[0];
                    cerberusPositionY[1] = cerberusPositionY[0];
                }

                // The centre lies at position + (40 + 8, 58 + 8).
                cerberusHitBoxCenterX[i] = cerberusPositionX[i] + cerberusHitBoxPosX + cerberusHitBoxSizeX / 2;
                cerberusHitBoxCenterY[i] = cerberusPositionY[i] + cerberusHitBoxPosY + cerberusHitBoxSizeY / 2;
                // Mirrors the centre into slot 1 so code reading index 1 sees player one.
                if (totalPlayer == 1)
                {
                    cerberusHitBoxCenterX[1] = cerberusHitBoxCenterX[0];
                    cerberusHitBoxCenterY[1] = cerberusHitBoxCenterY[0];
                }

                // Delays and cooldowns count down after input has been handled in the first loop.
                if (shotDelayMain[i] > 0) shotDelayMain[i] -= 1;
                if (shotDelayHeads[i] > 0) shotDelayHeads[i] -= 1;
                if (dashingCooldownTime[i] > 0) dashingCooldownTime[i] -= 1;

                // Each step down from 120 brings the player closer to control at 99.
                if (hurtCerberusTime[i] > 0) hurtCerberusTime[i] -= 1;

                // Velocity covers raft carriage, walking and dashing, clamped to ±5 per axis.
                cerberusVelocityX[i] = cerberusPositionX[i] - cerberusOldPositionX[i];
                cerberusVelocityY[i] = cerberusPositionY[i] - cerberusOldPositionY[i];

                if (cerberusVelocityX[i] > 5) cerberusVelocityX[i] = 5;
                else if (cerberusVelocityX[i] < -5) cerberusVelocityX[i] = -5;

                if (cerberusVelocityY[i] > 5) cerberusVelocityY[i] = 5;
                else if (cerberusVelocityY[i] < -5) cerberusVelocityY[i] = -5;
            }

            // The survival stopwatch stops as soon as every active player is out of hearts, before
            // the death animations finish.
            if (eventHandler.survivalMode && ((cerberusHealth[0] < 1 && totalPlayer == 1) || (cerberusHealth[0] < 1 && cerberusHealth[1] < 1 && totalPlayer == 2)))
                stopwatch.Stop();

            // Game over needs every active player dead with the animation finished, no screen
            // transition running and no boss defeated.
            if (cerberusDeathAnimation[0] == 0 && cerberusDeath[0] && (totalPlayer == 1 || (cerberusDeathAnimation[1] == 0 && cerberusDeath[1])) && !eventHandler.screenTransition && !eventHandler.bossDefeated)
            {
                // Boss rush ends the run with a 112-frame downward transition, quitCurrentGame set
                // and a song change.
                if (eventHandler.bossRush && !eventHandler.screenTransition)
                {
                    eventHandler.screenTransition = true;
                    eventHandler.screenTransitionMoveDirection = 4;
                    eventHandler.levelTransition = true;
                    eventHandler.screenTransitionTime = 112;
                    eventHandler.keepTriggers = false;
                    eventHandler.quitCurrentGame = true;
                    soundManager.SongTransition(112, 0, 10);
                }
                else if (eventHandler.survivalMode && !eventHandler.screenTransition)
                {
                    // Survival ends the run the same way and also records the clock.
                    eventHandler.screenTransition = true;
                    eventHandler.screenTransitionMoveDirection = 4;
                    eventHandler.levelTransition = true;
                    eventHandler.screenTransitionTime = 112;
                    eventHandler.keepTriggers = false;
                    eventHandler.quitCurrentGame = true;
                    soundManager.SongTransition(112, 0, 10);

                    stopwatch.Stop();
                    // Stores the remaining survival time for the result.
                    saveLoad.currentLoadTime = userInterface.survivalTimeLeft;
                    saveLoad.newBestTime = 0;

                    // The record index is (totalPlayer − 1) × 6 + currentLevel + 17, so two
                    // players on level 3 use 26, and the completion flag uses (totalPlayer − 1) ×
                    // 6 + currentLevel − 1, here 8. The time is stored when it is below the saved
                    // one, or when none is saved and the map is not complete.
                    if (saveLoad.currentLoadTime.TotalMilliseconds < saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 6 + eventHandler.currentLevel + 17].TotalMilliseconds || (saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 6 + eventHandler.currentLevel + 17].TotalMilliseconds == 0 && !saveLoad.survivalMapComplete[(mainAction.totalPlayer - 1) * 6 + eventHandler.currentLevel - 1]))
                    {
                        // newBestTime holds the record index when a record is set and stays 0
                        // otherwise.
                        saveLoad.newBestTime = (mainAction.totalPlayer - 1) * 6 + eventHandler.currentLevel + 17;
                        saveLoad.bestTimes[(mainAction.totalPlayer - 1) * 6 + eventHandler.currentLevel + 17] = saveLoad.currentLoadTime;
                    }
                }
                else if (!eventHandler.survivalMode && !eventHandler.bossRush)
                {
                    // Story mode stops the raft and starts a 112-frame level transition.
                    collision.raftSpeed = 0;
                    eventHandler.screenTransition = true;
                    eventHandler.screenTransitionMoveDirection = 4;
                    eventHandler.levelTransition = true;
                    eventHandler.screenTransitionTime = 112;
                    eventHandler.keepTriggers = false;

                    // Outside a boss battle the next level is 7, the level on which a second
                    // player may join, starting at screen and location 0, and song 7 is requested.
                    if (!eventHandler.bossBattle)
                    {
                        eventHandler.nextLevel = 7;
                        eventHandler.currentScreen = 0;
                        eventHandler.currentLocation = 0;
                        soundManager.SongTransition(eventHandler.screenTransitionTime, 0, 7);
                    }
                    else if (eventHandler.bossBattle)
                    {
                        if (eventHandler.currentLevel != 7)
                            soundManager.SongTransition(eventHandler.screenTransitionTime, 0, eventHandler.currentLevel);
                        else soundManager.SongTransition(eventHandler.screenTransitionTime, 0, 8);

                        // Levels 2 and 3 switch collision to the large tile hit box.
                        if (eventHandler.currentLevel == 2 || eventHandler.currentLevel == 3)
                            collision.largeTileHitBox = true;
                    }
                }
            }

            // Flying Heart Health
            if (flyingHeartPosXList.Count > 0)
            {
                // Walks backward so RemoveAt does not shift entries not yet visited.
                for (int h = flyingHeartPosXList.Count - 1; h >= 0; h--)
                {
                    // A heart is collected when it lies strictly within 8 pixels on both axes of
                    // the target point, the player's position + (36, 54).
                    if (flyingHeartPosXList[h] < cerberusPositionX[flyingHeartTargetList[h]] + 36 + 8 && flyingHeartPosXList[h] > cerberusPositionX[flyingHeartTargetList[h]] + 36 - 8 && flyingHeartPosYList[h] < cerberusPositionY[flyingHeartTargetList[h]] + 54 + 8 && flyingHeartPosYList[h] > cerberusPositionY[flyingHeartTargetList[h]] + 54 - 8)
                    {
                        // Heals only a living player below maximum; a full or dead player still
                        // uses up the heart.
                        if (cerberusHealth[flyingHeartTargetList[h]] > 0 && cerberusHealth[flyingHeartTargetList[h]] < cerberusTotalHealth[flyingHeartTargetList[h]])
                        {
                            cerberusHealth[flyingHeartTargetList[h]]++;
                            cerberusRegeneration[flyingHeartTargetList[h]] = true;
                            heartSpinTimer[flyingHeartTargetList[h]] = 20;

                            // Starts the 90-frame pink flash drawn in round 0.
                            regenerationTimer[flyingHeartTargetList[h]] = 90;
                            Game1.regenerate.Play();
                        }

                        // All three lists drop the same index to stay aligned.
                        flyingHeartPosXList.RemoveAt(h);
                        flyingHeartPosYList.RemoveAt(h);
                        flyingHeartTargetList.RemoveAt(h);
                    }
                    else
                    {
                        // Otherwise the heart moves 8 pixels per axis toward the target and lands
                        // on it when closer than 8. A heart 20 pixels to the right steps to 12,
                        // then 4, and is collected on the next update if Y is also close.
                        if (flyingHeartPosXList[h] != cerberusPositionX[flyingHeartTargetList[h]] + 36)
                        {
                            if (flyingHeartPosXList[h] >= cerberusPositionX[flyingHeartTargetList[h]] + 36 + 8)
                                flyingHeartPosXList[h] -= 8;
                            else if (flyingHeartPosXList[h] <= cerberusPositionX[flyingHeartTargetList[h]] + 36 - 8)
                                flyingHeartPosXList[h] += 8;
                            else flyingHeartPosXList[h] = cerberusPositionX[flyingHeartTargetList[h]] + 36;
                        }

                        if (flyingHeartPosYList[h] != cerberusPositionY[flyingHeartTargetList[h]] + 54)
                        {
                            if (flyingHeartPosYList[h] >= cerberusPositionY[flyingHeartTargetList[h]] + 54 + 8)
                                flyingHeartPosYList[h] -= 8;
                            else if (flyingHeartPosYList[h] <= cerberusPositionY[flyingHeartTargetList[h]] + 54 - 8)
                                flyingHeartPosYList[h] += 8;
                            else flyingHeartPosYList[h] = cerberusPositionY[flyingHeartTargetList[h]] + 54;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one layer per call and advances cerbDrawRound, so three calls draw bodies, heads
        /// and overlays, and other drawing can happen between the calls.
        /// </summary>
        public void DrawMainAction(SpriteBatch spriteBatch, Camera camera, Collision collision, InGameMenu inGameMenu, EventHandler eventHandler, NpcHandler npcHandler)
        {
            if (cerbDrawRound == 0)
            {
                for (int i = 0; i <= totalPlayer - 1; i++)
                {
                    // Dash effects are drawn in this round before the bodies, for living players
                    // not in a pit.
                    if (cerberusHealth[i] > 0 && !collision.pitFall[i])
                    {
                        // Cerberus Dash
                        if (dashing[i] && (dashingTime[i] < 6 || dashingCooldownTime[i] > 44))
                        {
                            Rectangle sourceCerberusTile = new Rectangle(20, 192, 20, 32);
                            Rectangle destinationCerberusTile = new Rectangle(dashingOldX[i] + 18 - camera.distanceScrolledX, dashingOldY[i] - camera.distanceScrolledY, scale * 20, scale * 32);
                            spriteBatch.Draw(heads, destinationCerberusTile, sourceCerberusTile, Color.White);

                            // Draw Extra Attack
                            if (dashDamageTilesX[i, 1] != dashDamageTilesX[i, 0] || dashDamageTilesY[i, 1] != dashDamageTilesY[i, 0])
                            for (int d = 0; d < dashLength[i]; d++)
                            {
                                Rectangle blitzDash = new Rectangle(32 * cerberusDirection[i], 224 + 32 * currentAvatar[i], 32, 32);
                                Rectangle blitzDestination = new Rectangle(dashDamageTilesX[i, d] - camera.distanceScrolledX, dashDamageTilesY[i, d] - camera.distanceScrolledY, scale * 32, scale * 32);
                                spriteBatch.Draw(heads, blitzDestination, blitzDash, Color.White);
                            }
                        }

                        // Cerberus After Dash
                        if (dashingCooldownTime[i] > 36 && dashingCooldownTime[i] < 45)
                        {
                            // Post-dash frame at the origin while the cooldown is between 37 and
                            // 44.
                            Rectangle sourceCerberusTile = new Rectangle(0, 192, 20, 32);
                            Rectangle destinationCerberusTile = new Rectangle(dashingOldX[i] + 18 - camera.distanceScrolledX, dashingOldY[i] - camera.distanceScrolledY, scale * 20, scale * 32);
                            spriteBatch.Draw(heads, destinationCerberusTile, sourceCerberusTile, Color.White);
                        }

                        // Dash Damage
                        int dashOffset = dashingCooldownTime[i] % 6;
                        if (dashingCooldownTime[i] > 0)
                        for (int d = 0; d < dashLength[i]; d++)
                        {
                            int dashRow = 0;
                            // dashFire shifts the trail source 416 pixels down to the alternate
                            // row.
                            if (dashFire[i]) dashRow = 416;
                            Rectangle fireDash = new Rectangle(32 * ((dashingCooldownTime[i] - dashOffset) / 6), 160 + dashRow, 32, 32);
                            Rectangle fireDestination = new Rectangle(dashDamageTilesX[i, d] - camera.distanceScrolledX, dashDamageTilesY[i, d] - camera.distanceScrolledY, scale * 32, scale * 32);
                            spriteBatch.Draw(heads, fireDestination, fireDash, Color.White);
                        }
                    }
                }

                // Cerberus Animation
                Rectangle sourceCerberus1 = new Rectangle(0, 0, 0, 0);
                // The destination height shrinks by the swamp level: 32 − 10 = 22 rows drawn 66
                // pixels high.
                Rectangle destinationCerberus1 = new Rectangle(cerberusPositionX[0] - camera.distanceScrolledX, cerberusPositionY[0] - camera.distanceScrolledY, scale * 32, scale * (32 - swampDrawLevel[0]));
                Rectangle sourceCerberus2 = new Rectangle(0, 0, 0, 0);
                Rectangle destinationCerberus2 = new Rectangle(0, 0, 0, 0);
                Rectangle sourceBunny = new Rectangle(0, 0, 0, 0);
                Rectangle destinationBunny = new Rectangle(0, 0, 0, 0);

                // NPC slot 6 gets a frame only on level 0 locations 1 and 3, or on level 7 under
                // the listed conditions; otherwise its rectangles stay empty.
                if ((eventHandler.currentLevel == 0 &&
                    (eventHandler.currentLocation == 1 || eventHandler.currentLocation == 3)) ||
                    (eventHandler.currentLevel == 7 && (npcHandler.charonDancing || eventHandler.levelTriggers[1] >= 4 || (eventHandler.currentScreen > 0 && eventHandler.currentScreen < 4))))
                {
                    // Actions 1, 3 and 4 use fixed columns and action 2 walks across 31-pixel
                    // frames, one per 10 counter ticks. The source row is 42 + 21 × direction, and
                    // the destination is the 31×42 frame at three times size.
                    if (npcHandler.npcAction[6] == 1) sourceBunny = new Rectangle(505, 42 + 42 * npcHandler.npcDirection[6] / 2, 31, 42);
                    if (npcHandler.npcAction[6] == 2) sourceBunny = new Rectangle(350 + 31 * ((npcHandler.npcActionCounter[6] - npcHandler.npcActionCounter[6] % 10) / 10), 42 + 42 * npcHandler.npcDirection[6] / 2, 31, 42);
                    if (npcHandler.npcAction[6] == 3) sourceBunny = new Rectangle(536, 42 + 42 * npcHandler.npcDirection[6] / 2, 31, 42);
                    if (npcHandler.npcAction[6] == 4) sourceBunny = new Rectangle(567, 42 + 42 * npcHandler.npcDirection[6] / 2, 31, 42);
                    destinationBunny = new Rectangle(npcHandler.npcPosX[6] - camera.distanceScrolledX, npcHandler.npcPosY[6] - camera.distanceScrolledY, 93, 126);
                }

                // Player one's body is drawn while alive, while falling into a pit, or during the
                // death animation.
                if (cerberusHealth[0] > 0 || collision.pitFall[0] || cerberusDeathAnimation[0] > 0 && cerberusDeath[0])
                {
                    int playerRow1 = 0;
                    int playerColumn1 = 0;
                    // playerRow1 adds 512 to the source X for skins above 2; playerColumn1 adds
                    // 288 to the source Y for skins 1 and 4 and 576 for skins 2 and 5.
                    if (currentAvatar[0] > 2) playerRow1 = 512;
                    if (currentAvatar[0] == 1 || currentAvatar[0] == 4) playerColumn1 = 288;
                    if (currentAvatar[0] == 2 || currentAvatar[0] == 5) playerColumn1 = 576;

                    // Hurt at 100 or more, dead or hidden use the special frames below.
                    if (hurtCerberusTime[0] > 99 || cerberusDeath[0] || hideCerberus[0])
                    {
                        if (cerberusDeath[0])
                        {
                            int deathBlinkFrame;
                            // The blink frame switches every 5 frames: value % 10 above 4 gives
                            // frame 1, otherwise 0.
                            deathBlinkFrame = cerberusDeathAnimation[0] % 10;
                            if (deathBlinkFrame > 4)
                                deathBlinkFrame = 1;
                            else deathBlinkFrame = 0;

                            // Above 20 frames left the body blinks between two frames; 11 to 20
                            // and 1 to 10 use two final frames chosen by skin; at 0 no frame is
                            // set.
                            if (cerberusDeathAnimation[0] > 20)
                                sourceCerberus1 = new Rectangle(64 + 32 * deathBlinkFrame + playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            else if (cerberusDeathAnimation[0] > 10)
                                sourceCerberus1 = new Rectangle(480, 352 + 64 * currentAvatar[0], 32, 32 - swampDrawLevel[0]);
                            else if (cerberusDeathAnimation[0] > 0)
                                sourceCerberus1 = new Rectangle(480, 384 + 64 * currentAvatar[0], 32, 32 - swampDrawLevel[0]);
                        }
                        else if (collision.pitFall[0])
                        {
                            // Pit frames by hurt countdown: above 125, 121 to 125, 116 to 120,
                            // then an empty frame from 115 to 110; from 109 to 100 no branch sets
                            // a frame.
                            if (hurtCerberusTime[0] > 125)
                                sourceCerberus1 = new Rectangle(128 + playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            else if (hurtCerberusTime[0] > 120)
                                sourceCerberus1 = new Rectangle(160 + playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            else if (hurtCerberusTime[0] > 115)
                                sourceCerberus1 = new Rectangle(192 + playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            else if (hurtCerberusTime[0] >= 110)
                                sourceCerberus1 = new Rectangle(0, 0, 0, 0);
                        }
                        // Blinking during Damage Immune or Certain Cutscenes
                        else if (hideCerberus[0])
                            sourceCerberus1 = new Rectangle(0, 0, 0, 0);
                        else
                        {
                            {
                                // Plain hurt frame for each frame while the countdown is 100 or
                                // more.
                                sourceCerberus1 = new Rectangle(playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            }
                        }
                    }
                    // Cerberus Idle
                    else if (!cerberusMovement[0] && hurtCerberusTime[0] < 100 && hurtCerberusTime[0] % 2 == 0)
                    {
                        if (!dashing[0])
                        {
                            // Idle uses column 0 of the shooting block (160 pixels per shooting
                            // row); a pose frame replaces it when strikeAPose is set.
                            if (strikeAPose[0] == 0)
                                sourceCerberus1 = new Rectangle(cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                            else sourceCerberus1 = new Rectangle(256 + 32 * strikeAPose[0] + playerRow1, 256 + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }

                        if (dashing[0])
                        {
                            // During a dash the idle branch shows the second column of the
                            // shooting block.
                            sourceCerberus1 = new Rectangle(32 + cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }
                    }
                    // Cerberus Movement
                    else if (cerberusMovement[0] && hurtCerberusTime[0] < 100 && hurtCerberusTime[0] % 2 == 0)
                    {
                        // The 30-tick walk cycle ping-pongs across four frames: 1 to 5 frame 1, 6
                        // to 10 and 26 to 30 frame 2, 11 to 15 and 21 to 25 frame 3, 16 to 20
                        // frame 4.
                        if (cerberusMovementTime[0] < 6)
                        {
                            sourceCerberus1 = new Rectangle(32 + cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }
                        else if ((cerberusMovementTime[0] < 11 && cerberusMovementTime[0] > 5) || (cerberusMovementTime[0] < 31 && cerberusMovementTime[0] > 25))
                        {
                            sourceCerberus1 = new Rectangle(64 + cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }
                        else if ((cerberusMovementTime[0] < 16 && cerberusMovementTime[0] > 10) || (cerberusMovementTime[0] < 26 && cerberusMovementTime[0] > 20))
                        {
                            sourceCerberus1 = new Rectangle(96 + cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }
                        else if (cerberusMovementTime[0] < 21 && cerberusMovementTime[0] > 15)
                        {
                            sourceCerberus1 = new Rectangle(128 + cerberusShootingRow[0] * 160 + playerRow1, 32 * cerberusDirection[0] + playerColumn1, 32, 32 - swampDrawLevel[0]);
                        }
                    }
                }

                // Player two's frame is chosen the same way; without a second player
                // destinationCerberus2 stays empty.
                if (totalPlayer == 2 && (cerberusHealth[1] > 0 || collision.pitFall[1] || cerberusDeathAnimation[1] > 0 && cerberusDeath[1]))
                {
                    int playerRow2 = 0;
                    int playerColumn2 = 0;
                    if (currentAvatar[1] > 2) playerRow2 = 512;
                    if (currentAvatar[1] == 1 || currentAvatar[1] == 4) playerColumn2 = 288;
                    if (currentAvatar[1] == 2 || currentAvatar[1] == 5) playerColumn2 = 576;
                    // Destination uses player two's own swamp level.
                    destinationCerberus2 = new Rectangle(cerberusPositionX[1] - camera.distanceScrolledX, cerberusPositionY[1] - camera.distanceScrolledY, scale * 32, scale * (32 - swampDrawLevel[1]));

                    if (hurtCerberusTime[1] > 99 || cerberusDeath[1] || hideCerberus[1])
                    {
                        if (cerberusDeath[1])
                        {
                            // Same 5-frame blink as player one.
                            int deathBlinkFrame;
                            deathBlinkFrame = cerberusDeathAnimation[1] % 10;
                            if (deathBlinkFrame > 4)
                                deathBlinkFrame = 1;
                            else deathBlinkFrame = 0;

                            if (cerberusDeathAnimation[1] > 20)
                                sourceCerberus2 = new Rectangle(64 + 32 * deathBlinkFrame + playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            else if (cerberusDeathAnimation[1] > 10)
                                sourceCerberus2 = new Rectangle(480, 352 + 64 * currentAvatar[1], 32, 32 - swampDrawLevel[1]);
                            else if (cerberusDeathAnimation[1] > 0)
                                sourceCerberus2 = new Rectangle(480, 384 + 64 * currentAvatar[1], 32, 32 - swampDrawLevel[1]);
                        }
                        else if (collision.pitFall[1])
                        {
                            // Same pit frame schedule as player one.
                            if (hurtCerberusTime[1] > 125)
                                sourceCerberus2 = new Rectangle(128 + playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            else if (hurtCerberusTime[1] > 120)
                                sourceCerberus2 = new Rectangle(160 + playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            else if (hurtCerberusTime[1] > 115)
                                sourceCerberus2 = new Rectangle(192 + playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            else if (hurtCerberusTime[1] >= 110)
                                sourceCerberus2 = new Rectangle(0, 0, 0, 0);
                        }
                        // Blinking during Damage Immune or Certain Cutscenes
                        else if (hideCerberus[1])
                            sourceCerberus2 = new Rectangle(0, 0, 0, 0);
                        else
                        {
                            {
                                sourceCerberus2 = new Rectangle(playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            }
                        }
                    }
                    // Cerberus Idle
                    else if (!cerberusMovement[1] && hurtCerberusTime[1] < 100 && hurtCerberusTime[1] % 2 == 0)
                    {
                        if (!dashing[1])
                        {
                            if (strikeAPose[1] == 0)
                                sourceCerberus2 = new Rectangle(cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                            else sourceCerberus2 = new Rectangle(256 + 32 * strikeAPose[1] + playerRow2, 256 + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }

                        if (dashing[1])
                        {
                            sourceCerberus2 = new Rectangle(32 + cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }
                    }
                    // Cerberus Movement
                    else if (cerberusMovement[1] && hurtCerberusTime[1] < 100 && hurtCerberusTime[1] % 2 == 0)
                    {
                        // Same four-frame walk cycle as player one.
                        if (cerberusMovementTime[1] < 6)
                        {
                            sourceCerberus2 = new Rectangle(32 + cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }
                        else if ((cerberusMovementTime[1] < 11 && cerberusMovementTime[1] > 5) || (cerberusMovementTime[1] < 31 && cerberusMovementTime[1] > 25))
                        {
                            sourceCerberus2 = new Rectangle(64 + cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }
                        else if ((cerberusMovementTime[1] < 16 && cerberusMovementTime[1] > 10) || (cerberusMovementTime[1] < 26 && cerberusMovementTime[1] > 20))
                        {
                            sourceCerberus2 = new Rectangle(96 + cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }
                        else if (cerberusMovementTime[1] < 21 && cerberusMovementTime[1] > 15)
                        {
                            sourceCerberus2 = new Rectangle(128 + cerberusShootingRow[1] * 160 + playerRow2, 32 * cerberusDirection[1] + playerColumn2, 32, 32 - swampDrawLevel[1]);
                        }
                    }
                }

                // Draw Main Cerberus
                if (totalPlayer == 1 && !npcHandler.activeNpc)
                    spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.White);
                else
                {
                    // Array.Sort orders the keys ascending and moves the codes with them, so the
                    // smallest Y is drawn first. Codes 0 and 1 are the players, 2 is NPC slot 6,
                    // and 3 to 8 are NPC slots 0 to 5.
                    int[] newCharDraw = { cerberusPositionY[0], cerberusPositionY[1] };
                    int[] newCharDrawOrder = { 0, 1 };

                    if (npcHandler.activeNpc)
                    {
                        // Slot 6 sorts as if 30 pixels lower and the other NPCs 3 pixels higher.
                        // In single player with NPCs code 1 still takes part, but its destination
                        // is empty.
                        newCharDraw = new int[] { cerberusPositionY[0], cerberusPositionY[1], npcHandler.npcPosY[6] + 30, npcHandler.npcPosY[0] - 3, npcHandler.npcPosY[1] - 3, npcHandler.npcPosY[2] - 3, npcHandler.npcPosY[3] - 3, npcHandler.npcPosY[4] - 3, npcHandler.npcPosY[5] - 3 };
                        newCharDrawOrder = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
                    }

                    Array.Sort(newCharDraw, newCharDrawOrder);

                    for (int d = 0; d < newCharDrawOrder.Length; d++)
                    {
                        if (newCharDrawOrder[d] == 0)
                        {
                            // Dead player one is drawn at 0.8 alpha; in the listed level-0 event
                            // the body fades with eventFadeFloat, so a value of 62 gives 0.5.
                            if (cerberusDeath[0]) spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.White * 0.8f);
                            else if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 2 && eventHandler.levelTriggers[1] == 1 && eventHandler.levelTriggers[0] == 6)
                                spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.White * ((eventHandler.eventFadeFloat - 12) * 0.01f));
                            else spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.White);
                        }
                        else if (newCharDrawOrder[d] == 1)
                        {
                            // Dead player two is drawn at 0.8 alpha.
                            if (cerberusDeath[1]) spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.White * 0.8f);
                            else spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.White);
                        }
                        else if (newCharDrawOrder[d] == 2 && npcHandler.npcAction[6] != 0)
                        {
                            // NPC slot 6 is drawn only while its action is non-zero.
                            spriteBatch.Draw(charon, destinationBunny, sourceBunny, Color.White);
                        }
                        else if (newCharDrawOrder[d] > 2 && npcHandler.npcAction[newCharDrawOrder[d] - 3] != 0)
                            spriteBatch.Draw(charon, npcHandler.destinationBunny[newCharDrawOrder[d] - 3], npcHandler.sourceBunny[newCharDrawOrder[d] - 3], Color.White);
                    }
                }
                
                // Level-up and regeneration redraw the body tinted on top. The alpha follows timer
                // % 45: 0.2 for 41 to 44 and 0 to 5, 0.4 for 36 to 40 and 6 to 10, 0.6, then 0.8,
                // up to 1.0 for 21 to 25.
                if (levelUp[0] || levelUp[1])
                {
                    if (levelUp[0])
                    {
                        if (levelUpTimer[0] % 45 > 40 || levelUpTimer[0] % 45 < 6)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.Yellow * 0.2f);
                        else if (levelUpTimer[0] % 45 > 35 || levelUpTimer[0] % 45 < 11)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.Yellow * 0.4f);
                        else if (levelUpTimer[0] % 45 > 30 || levelUpTimer[0] % 45 < 16)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.Yellow * 0.6f);
                        else if (levelUpTimer[0] % 45 > 25 || levelUpTimer[0] % 45 < 21)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.Yellow * 0.8f);
                        else spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.Yellow * 1f);
                        // The timer counts down here, once per round-0 call, and the flag clears
                        // at 0.
                        levelUpTimer[0]--;
                        if (levelUpTimer[0] <= 0)
                            levelUp[0] = false;
                    }
                    if (levelUp[1])
                    {
                        if (levelUpTimer[1] % 45 > 40 || levelUpTimer[1] % 45 < 6)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.Yellow * 0.2f);
                        else if (levelUpTimer[1] % 45 > 35 || levelUpTimer[1] % 45 < 11)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.Yellow * 0.4f);
                        else if (levelUpTimer[1] % 45 > 30 || levelUpTimer[1] % 45 < 16)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.Yellow * 0.6f);
                        else if (levelUpTimer[1] % 45 > 25 || levelUpTimer[1] % 45 < 21)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.Yellow * 0.8f);
                        else spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.Yellow * 1f);
                        // Same countdown for player two.
                        levelUpTimer[1]--;
                        if (levelUpTimer[1] <= 0)
                            levelUp[1] = false;
                    }
                }

                // Player Regeneration Animation
                if (cerberusRegeneration[0] || cerberusRegeneration[1])
                {
                    // Same pulse in pink; the 90 frames set by a healing heart give two full
                    // pulses.
                    if (cerberusRegeneration[0])
                    {
                        if (regenerationTimer[0] % 45 > 40 || regenerationTimer[0] % 45 < 6)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.HotPink * 0.2f);
                        else if (regenerationTimer[0] % 45 > 35 || regenerationTimer[0] % 45 < 11)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.HotPink * 0.4f);
                        else if (regenerationTimer[0] % 45 > 30 || regenerationTimer[0] % 45 < 16)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.HotPink * 0.6f);
                        else if (regenerationTimer[0] % 45 > 25 || regenerationTimer[0] % 45 < 21)
                            spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.HotPink * 0.8f);
                        else spriteBatch.Draw(cerberus, destinationCerberus1, sourceCerberus1, Color.HotPink * 1f);
                        // Counted down in the draw call, once per round 0.
                        regenerationTimer[0]--;
                        if (regenerationTimer[0] <= 0)
                            cerberusRegeneration[0] = false;
                    }
                    if (cerberusRegeneration[1])
                    {
                        if (regenerationTimer[1] % 45 > 40 || regenerationTimer[1] % 45 < 6)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.HotPink * 0.2f);
                        else if (regenerationTimer[1] % 45 > 35 || regenerationTimer[1] % 45 < 11)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.HotPink * 0.4f);
                        else if (regenerationTimer[1] % 45 > 30 || regenerationTimer[1] % 45 < 16)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.HotPink * 0.6f);
                        else if (regenerationTimer[1] % 45 > 25 || regenerationTimer[1] % 45 < 21)
                            spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.HotPink * 0.8f);
                        else spriteBatch.Draw(cerberus, destinationCerberus2, sourceCerberus2, Color.HotPink * 1f);
                        regenerationTimer[1]--;
                        if (regenerationTimer[1] <= 0)
                            cerberusRegeneration[1] = false;
                    }
                }
            }

            if (cerbDrawRound == 1)
            {
                // Jitter values change only every 30 round-1 calls while Game1.gameState is 1.
                if (Game1.gameState == 1)
                {
                    timePass += 1;
                    if (timePass == 30)
                        timePass = 0;
                    if (timePass == 0)
                    {
                        randomValue1 = randomHead.Next(2);
                        randomValue2 = randomHead.Next(2);
                        randomValue3 = randomHead.Next(2);
                        randomValue4 = randomHead.Next(2);
                    }
                }

                // Round-1 pulse: 0 to 9 give 0.4, 10 to 19 and 70 to 78 give 0.55, 20 to 29 and 60
                // to 69 give 0.7, 30 to 39 and 50 to 59 give 0.85, 40 to 49 give 1.
                timePass2 += 1;
                if (timePass2 == 79)
                    timePass2 = 0;
                if (timePass2 < 10)
                    transparencyFloat = 0.4f;
                else if (timePass2 > 9 && timePass2 < 20 || timePass2 > 69)
                    transparencyFloat = 0.55f;
                else if (timePass2 > 19 && timePass2 < 30 || timePass2 > 59 && timePass2 < 70)
                    transparencyFloat = 0.7f;
                else if (timePass2 > 29 && timePass2 < 40 || timePass2 > 49 && timePass2 < 60)
                    transparencyFloat = 0.85f;
                else transparencyFloat = 1;

                // Origin of each skin's head block on the heads sheet.
                int[] avatarHeadOffsetX = new int[2];
                int[] avatarHeadOffsetY = new int[2];

                for (int i = 0; i <= totalPlayer - 1; i++)
                {
                    if (currentAvatar[i] == 0) { avatarHeadOffsetX[i] = 0; avatarHeadOffsetY[i] = 0; }
                    else if (currentAvatar[i] == 1) { avatarHeadOffsetX[i] = 0; avatarHeadOffsetY[i] = 416; }
                    else if (currentAvatar[i] == 2) { avatarHeadOffsetX[i] = 256; avatarHeadOffsetY[i] = 0; }
                    else if (currentAvatar[i] == 3) { avatarHeadOffsetX[i] = 256; avatarHeadOffsetY[i] = 160; }
                    else if (currentAvatar[i] == 4) { avatarHeadOffsetX[i] = 256; avatarHeadOffsetY[i] = 320; }
                    else if (currentAvatar[i] == 5) { avatarHeadOffsetX[i] = 256; avatarHeadOffsetY[i] = 480; }
                }

                for (int i = 0; i <= totalPlayer - 1; i++)
                {
                    // Face choice: alive and hurt at 100 or more uses (140,0); the first 15 death
                    // frames (180 down to 166) use (140,40) and the next 15 use (140,20); after
                    // that, or with hideHeads, the rectangle is zeroed. When no case matches the
                    // previous values stay.
                    if (hurtCerberusTime[i] > 99 && !cerberusDeath[i])
                    {
                        hurtHeadsX1[i] = 140 + avatarHeadOffsetX[i];
                        hurtHeadsY1[i] = 0 + avatarHeadOffsetY[i];
                        hurtHeadsX2[i] = 20;
                        hurtHeadsY2[i] = 20;
                    }
                    else if (cerberusDeathAnimation[i] > cerberusDeathTimer - 15)
                    {
                        hurtHeadsX1[i] = 140 + avatarHeadOffsetX[i];
                        hurtHeadsY1[i] = 40 + avatarHeadOffsetY[i];
                        hurtHeadsX2[i] = 20;
                        hurtHeadsY2[i] = 20;
                    }
                    else if (cerberusDeathAnimation[i] > cerberusDeathTimer - 30)
                    {
                        hurtHeadsX1[i] = 140 + avatarHeadOffsetX[i];
                        hurtHeadsY1[i] = 20 + avatarHeadOffsetY[i];
                        hurtHeadsX2[i] = 20;
                        hurtHeadsY2[i] = 20;
                    }
                    else if (cerberusDeath[i] || hideHeads)
                    {
                        hurtHeadsX1[i] = 0;
                        hurtHeadsY1[i] = 0;
                        hurtHeadsX2[i] = 0;
                        hurtHeadsY2[i] = 0;
                    }

                    // Spin afterimages are drawn before the live heads: two-frame-old positions at
                    // 0.6 alpha and one-frame-old positions at 0.8.
                    if (headSpin[i])
                    {
                        Rectangle sourceCerberusHead = new Rectangle(120 + avatarHeadOffsetX[i], 20 * cerberusDirection[i] + avatarHeadOffsetY[i], 20, 20);
                        Rectangle destinationHead = new Rectangle(head1PosXOld2[i] - camera.distanceScrolledX, head1PosYOld2[i] - camera.distanceScrolledY, scale * 20, scale * 20);
                        spriteBatch.Draw(heads, destinationHead, sourceCerberusHead, Color.White * 0.6f);
                        Rectangle destinationSpinHead2 = new Rectangle(head2PosXOld2[i] - camera.distanceScrolledX, head2PosYOld2[i] - camera.distanceScrolledY, scale * 20, scale * 20);
                        spriteBatch.Draw(heads, destinationSpinHead2, sourceCerberusHead, Color.White * 0.6f);
                        Rectangle destinationSpinHead3 = new Rectangle(head1PosXOld1[i] - camera.distanceScrolledX, head1PosYOld1[i] - camera.distanceScrolledY, scale * 20, scale * 20);
                        spriteBatch.Draw(heads, destinationSpinHead3, sourceCerberusHead, Color.White * 0.8f);
                        Rectangle destinationSpinHead4 = new Rectangle(head2PosXOld1[i] - camera.distanceScrolledX, head2PosYOld1[i] - camera.distanceScrolledY, scale * 20, scale * 20);
                        spriteBatch.Draw(heads, destinationSpinHead4, sourceCerberusHead, Color.White * 0.8f);
                    }
                }

                Rectangle cerberusHealthHeads = new Rectangle(0, 0, 0, 0);
                Rectangle cerberusHealthHeads2 = new Rectangle(0, 0, 0, 0);
                Rectangle cerberusHealthHeads3 = new Rectangle(0, 0, 0, 0);
                Rectangle cerberusHealthHeads4 = new Rectangle(0, 0, 0, 0);
                Rectangle destinationHead1 = new Rectangle(0, 0, 0, 0);
                Rectangle destinationHead2 = new Rectangle(0, 0, 0, 0);
                Rectangle destinationHead3 = new Rectangle(0, 0, 0, 0);
                Rectangle destinationHead4 = new Rectangle(0, 0, 0, 0);

                // Player one uses the face rectangle while hurt, dead or with hideHeads, except
                // when scrolled off screen with the countdown at exactly 110. The destination size
                // comes from the face size, so a zeroed face has zero size, and the overlay source
                // stays empty.
                if (((hurtCerberusTime[0] > 99 || cerberusDeath[0] || hideHeads) && (!collision.scrolledOffScreen[0] || hurtCerberusTime[0] != 110)))
                {
                    cerberusHealthHeads = new Rectangle(hurtHeadsX1[0], hurtHeadsY1[0], hurtHeadsX2[0], hurtHeadsY2[0]);

                    destinationHead1 = new Rectangle(head1PosX[0] + randomValue1 - camera.distanceScrolledX, head1PosY[0] + randomValue2 - camera.distanceScrolledY, scale * hurtHeadsX2[0], scale * hurtHeadsY2[0]);
                    destinationHead2 = new Rectangle(head2PosX[0] + randomValue3 - camera.distanceScrolledX, head2PosY[0] + randomValue4 - camera.distanceScrolledY, scale * hurtHeadsX2[0], scale * hurtHeadsY2[0]);
                }
                else
                {
                    // Normal heads: base frame by shooting row and facing, with a second frame 60
                    // pixels to the right drawn on top at the pulsing alpha.
                    cerberusHealthHeads = new Rectangle(cerberusShootingRow[0] * 20 + avatarHeadOffsetX[0], 20 * cerberusDirection[0] + avatarHeadOffsetY[0], 20, 20);
                    cerberusHealthHeads2 = new Rectangle(60 + cerberusShootingRow[0] * 20 + avatarHeadOffsetX[0], 20 * cerberusDirection[0] + avatarHeadOffsetY[0], 20, 20);

                    destinationHead1 = new Rectangle(head1PosX[0] + randomValue1 - camera.distanceScrolledX, head1PosY[0] + randomValue2 - camera.distanceScrolledY, scale * 20, scale * 20);
                    destinationHead2 = new Rectangle(head2PosX[0] + randomValue3 - camera.distanceScrolledX, head2PosY[0] + randomValue4 - camera.distanceScrolledY, scale * 20, scale * 20);
                }

                // Player two's destinations are always 20×20 at scale; only the source switches to
                // the face.
                if (totalPlayer == 2)
                {
                    destinationHead3 = new Rectangle(head1PosX[1] + randomValue1 - camera.distanceScrolledX, head1PosY[1] + randomValue2 - camera.distanceScrolledY, scale * 20, scale * 20);
                    destinationHead4 = new Rectangle(head2PosX[1] + randomValue3 - camera.distanceScrolledX, head2PosY[1] + randomValue4 - camera.distanceScrolledY, scale * 20, scale * 20);

                    if (((hurtCerberusTime[1] > 99 || cerberusDeath[1] || hideHeads) && (!collision.scrolledOffScreen[1] || hurtCerberusTime[1] != 110)))
                    {
                        cerberusHealthHeads3 = new Rectangle(hurtHeadsX1[1], hurtHeadsY1[1], hurtHeadsX2[1], hurtHeadsY2[1]);
                    }
                    else
                    {
                        cerberusHealthHeads3 = new Rectangle(cerberusShootingRow[1] * 20 + avatarHeadOffsetX[1], 20 * cerberusDirection[1] + avatarHeadOffsetY[1], 20, 20);
                        cerberusHealthHeads4 = new Rectangle(60 + cerberusShootingRow[1] * 20 + avatarHeadOffsetX[1], 20 * cerberusDirection[1] + avatarHeadOffsetY[1], 20, 20);
                    }
                }

                // In single player the heads fade with the same level-0 event as the body;
                // otherwise base and overlay are drawn.
                if (totalPlayer == 1)
                {
                    if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 2 && eventHandler.levelTriggers[1] == 1 && eventHandler.levelTriggers[0] == 6)
                    {
                        spriteBatch.Draw(heads, destinationHead1, cerberusHealthHeads, Color.White * ((eventHandler.eventFadeFloat - 12) * 0.01f));
                        spriteBatch.Draw(heads, destinationHead2, cerberusHealthHeads, Color.White * ((eventHandler.eventFadeFloat - 12) * 0.01f));
                    }
                    else
                    {
                        spriteBatch.Draw(heads, destinationHead1, cerberusHealthHeads, Color.White);
                        spriteBatch.Draw(heads, destinationHead1, cerberusHealthHeads2, Color.White * transparencyFloat);
                        spriteBatch.Draw(heads, destinationHead2, cerberusHealthHeads, Color.White);
                        spriteBatch.Draw(heads, destinationHead2, cerberusHealthHeads2, Color.White * transparencyFloat);
                    }
                }
                else
                {
                    // With two players the four heads are sorted by Y so the smallest Y is drawn
                    // first.
                    int headDrawn;
                    int[] headDrawY = new int[] { head1PosY[0], head2PosY[0], head1PosY[1], head2PosY[1] };
                    headDrawn = 0;

                    int[] headDrawOrder = new int[] { 0, 1, 2, 3 };
                    // Sorting the Y values moves the head codes along: 0 and 1 are player one's
                    // heads, 2 and 3 player two's.
                    Array.Sort(headDrawY, headDrawOrder);

                    for (headDrawn = 0; headDrawn < 4; headDrawn++)
                    {
                        if (headDrawOrder[headDrawn] == 0)
                        {
                            spriteBatch.Draw(heads, destinationHead1, cerberusHealthHeads, Color.White);
                            spriteBatch.Draw(heads, destinationHead1, cerberusHealthHeads2, Color.White * transparencyFloat);
                        }
                        else if (headDrawOrder[headDrawn] == 1)
                        {
                            spriteBatch.Draw(heads, destinationHead2, cerberusHealthHeads, Color.White);
                            spriteBatch.Draw(heads, destinationHead2, cerberusHealthHeads2, Color.White * transparencyFloat);
                        }
                        else if (headDrawOrder[headDrawn] == 2)
                        {
                            spriteBatch.Draw(heads, destinationHead3, cerberusHealthHeads3, Color.White);
                            spriteBatch.Draw(heads, destinationHead3, cerberusHealthHeads4, Color.White * transparencyFloat);
                        }
                        else if (headDrawOrder[headDrawn] == 3)
                        {
                            spriteBatch.Draw(heads, destinationHead4, cerberusHealthHeads3, Color.White);
                            spriteBatch.Draw(heads, destinationHead4, cerberusHealthHeads4, Color.White * transparencyFloat);
                        }
                    }
                }
            }

            // Round 2, skipped on level 0: a pulsing overlay frame at (160,160) over each living,
            // visible body not in a pit, then the flying hearts.
            if (cerbDrawRound == 2 && eventHandler.currentLevel != 0)
            {
                Rectangle cerberusTransitionHeads2 = new Rectangle(160, 160, 32, 32);
                Rectangle destinationHead1 = new Rectangle(cerberusPositionX[0] - camera.distanceScrolledX, cerberusPositionY[0] - camera.distanceScrolledY, scale * 32, scale * 32);
                Rectangle destinationHead2 = new Rectangle(0, 0, 0, 0);

                // Player one's overlay uses the full 32×32 frame without the swamp trim.
                if (!collision.pitFall[0] && !hideCerberus[0] && cerberusHealth[0] > 0)
                    spriteBatch.Draw(heads, destinationHead1, cerberusTransitionHeads2, Color.White * transparencyFloat);

                if (totalPlayer == 2)
                {
                    // Player two's overlay follows the same rules.
                    destinationHead2 = new Rectangle(cerberusPositionX[1] - camera.distanceScrolledX, cerberusPositionY[1] - camera.distanceScrolledY, scale * 32, scale * 32);
                    if (!collision.pitFall[1] && !hideCerberus[1] && cerberusHealth[1] > 0)
                        spriteBatch.Draw(heads, destinationHead2, cerberusTransitionHeads2, Color.White * transparencyFloat);
                }

                // Flying Heart Health Animation
                if (flyingHeartPosXList.Count > 0)
                {
                    // Every heart in flight is drawn at its world position.
                    for (int h = flyingHeartPosXList.Count - 1; h >= 0; h--)
                    {
                        // The 9×8 heart frame is drawn at three times size, 27×24.
                        Rectangle flyingHeart = new Rectangle(192, 160, 9 , 8);
                        Rectangle flyingHeartDestination = new Rectangle(flyingHeartPosXList[h] - camera.distanceScrolledX, flyingHeartPosYList[h] - camera.distanceScrolledY, 27, 24);
                        spriteBatch.Draw(heads, flyingHeartDestination, flyingHeart, Color.White * transparencyFloat);
                    }
                }
            }

            // Advances the round 0 → 1 → 2 → 0 after every call.
            if (cerbDrawRound == 2)
                cerbDrawRound = 0;
            else cerbDrawRound++;
        }
    }
}
