/*
 * Runs and draws the scripted non-player characters that share one sprite sheet: six wandering
 * "bunny" slots (0 to 5), Charon (6), the beggar (7) and Bonehead (8), all kept in parallel arrays
 * indexed by slot. Slots are placed with NpcPosition, and RemoveAllNPC zeroes every action.
 * UpdateNpc, once per frame, reads level and trigger state from EventHandler, raft motion from
 * Collision, player hit-box centres from MainAction and boss positions from BossHandler, then
 * picks actions and directions and moves the characters. DrawNpc then turns the resulting actions,
 * directions, counters and gear flags into source and destination rectangles. UpdateNpc should run
 * before DrawNpc in a frame, because the Bonehead layout reads boneheadFloating and
 * boneheadNoTorso, which only UpdateNpc sets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chasing_Styx
{
    /// <summary>
    /// All state is public fields that other game systems read and write directly, so slot numbers
    /// and the action and direction codes below act as a shared contract.
    /// </summary>
    class NpcHandler
    { 
        //texture map
        private Texture2D npcSheet;
        
        //Bunny
        public int[] npcAction = new int[9];
        /// <summary>
        /// Direction code per slot, shared with raft directions: 0 moves up (Y decreases), 2 right,
        /// 4 down, 6 left. Only 7 slots, so slots 7 and 8 have no direction entry.
        /// </summary>
        public int[] npcDirection = new int[7];
        /// <summary>
        /// Countdown per slot for bunnies (reset to 49, decremented to 0 before a new choice) and a
        /// count-up animation clock for Charon in slot 6.
        /// </summary>
        public int[] npcActionCounter = new int[7];
        /// <summary>
        /// Cycles through 100 down to 1, one step per DrawNpc call; the beggar and Bonehead use it
        /// for bobbing and frame timing.
        /// </summary>
        public int npcCounter;

        /// <summary>
        /// Master switch for both UpdateNpc and DrawNpc; when false neither does anything.
        /// </summary>
        public bool activeNpc = false;
        public bool activeBunnies = false;

        /// <summary>
        /// Pixel positions of each slot's top-left corner in level space; DrawNpc subtracts the
        /// camera scroll to get screen coordinates.
        /// </summary>
        public int[] npcPosX = new int[9];
        public int[] npcPosY = new int[9];
        /// <summary>
        /// One Random instance shared by every bunny choice, so the sequence of picks depends on
        /// how many bunnies are active and in what order they are updated.
        /// </summary>
        System.Random randomNpcAction = new System.Random();
        /// <summary>
        /// Per-bunny source and destination rectangles built by DrawNpc for slots 0 to 5; DrawNpc
        /// itself issues no Draw call with them.
        /// </summary>
        public Rectangle[] sourceBunny = new Rectangle[6];
        public Rectangle[] destinationBunny = new Rectangle[6];

        //Charon
        public bool timeToDance = false;
        /// <summary>
        /// Set each UpdateNpc while Charon exists, true only while the raft is moving; DrawNpc uses
        /// it to drive the eye-flash overlay.
        /// </summary>
        public bool boatMoving = false;
        /// <summary>
        /// Scratch value for the current random roll; it holds no meaning between frames.
        /// </summary>
        private int randomAction1;
        public bool charonDancing = false;
        /// <summary>
        /// Alpha of Charon's eye overlay in percent (0 to about 100), stepped by 2 per draw;
        /// charonEyeFlashDirection says whether it is currently falling.
        /// </summary>
        private float charonEyeFlash;
        private bool charonEyeFlashDirection;

        //Beggar
        public int[] bellyContents = new int[4];
        public int currentBellySlot;

        //Bonehead
        public bool boneheadFloating;
        /// <summary>
        /// Vertical pixel offset for Bonehead's lower layers: 40 when gear slot 1 is empty,
        /// otherwise 0.
        /// </summary>
        public int boneheadNoTorso;
        /// <summary>
        /// Nine gear slots for Bonehead. Slot k normally holds k + 1 or k + 10 (for example slot 3
        /// holds 4 or 13), which choose between two sprite rows; 0 leaves that layer undrawn,
        /// except slot 0, which always draws.
        /// </summary>
        public int[] boneheadGear = new int[9];

        //Constructor
        public NpcHandler(Texture2D npc)
        {
            npcSheet = npc;
            activeNpc = true;
            activeBunnies = true;
            // Charon starts facing direction 4, which DrawNpc maps to the left-hand of his two
            // base frames.
            npcDirection[6] = 4;
        }

        //set Npc position
        public void NpcPosition(int NPC, int posX, int posY)
        {
            // Arguments are grid units scaled by 96, so (3, 2) places the slot at pixel (288,
            // 192). The slot starts idle (action 1), and reactivates the whole handler even after
            // RemoveAllNPC.
            npcPosX[NPC] = posX * 96;
            npcPosY[NPC] = posY * 96;
            npcAction[NPC] = 1;
            activeNpc = true;
            // Only slots 0 to 5 are bunnies, so placing Charon, the beggar or Bonehead leaves the
            // bunny switch as it was.
            if (NPC < 6)
                activeBunnies = true;
        }

        //set Npc position and direction
        public void NpcPosition(int NPC, int posX, int posY, int direction)
        {
            // Same as the three-argument overload but also sets the starting direction;
            // npcDirection has 7 entries, so this overload accepts slots 0 to 6 only.
            npcPosX[NPC] = posX * 96;
            npcPosY[NPC] = posY * 96;
            npcAction[NPC] = 1;
            activeNpc = true;
            if (NPC < 6)
                activeBunnies = true;
            npcDirection[NPC] = direction;
        }

        //Remove all Npc activity
        public void RemoveAllNPC()
        {
            // Zeroes the action of all nine slots and clears both switches; positions, directions,
            // counters, gear and belly contents stay as they were until the next NpcPosition.
            for (int i=0; i<9; i++)
            {
                npcAction[i] = 0;
                activeNpc = false;
                activeBunnies = false;
            }
        }
        
        /// <summary>
        /// Per-frame behaviour step. Bunnies each have their own rule for choosing an action and
        /// direction once their 49-frame counter runs out; then all six are moved together. Charon
        /// follows the raft and runs scripted animations, and Bonehead's layout flags are derived
        /// from his gear.
        /// </summary>
        public void UpdateNpc(EventHandler eventHandler, Collision collision, MainAction mainAction, BossHandler bossHandler)
        {
            // The bunny block below runs only outside the credits, while bunnies are enabled, and
            // not on screen 0 of level 7 once levelTriggers[1] has passed 1.
            if (activeNpc == true)
            {
                //Update bunnies
                if (!eventHandler.gameCredits && activeBunnies == true && (eventHandler.currentLevel != 7 || eventHandler.levelTriggers[1] <= 1 || eventHandler.currentScreen != 0))
                {
                    // Bunny 0 wanders at random: every 50 frames it takes an action from 1 to 5
                    // and a direction from 0, 2, 4 or 6.
                    if (npcAction[0] != 0)
                    {
                        // The counter runs 49 down to 0, so a new choice is made on the frame it
                        // reads 0 and the choice then holds for 50 frames.
                        if (npcActionCounter[0] < 1)
                        {
                            npcAction[0] = randomNpcAction.Next(5)+1;
                            // Next(4) gives 0 to 3; doubling yields only the four valid direction
                            // codes 0, 2, 4 and 6.
                            npcDirection[0] = randomNpcAction.Next(4) * 2;
                            // On level 1 the bunny is turned upward once it is below Y 1152, which
                            // keeps it from wandering further down.
                            if (eventHandler.currentLevel == 1 && npcPosY[0] > 1152)
                                npcDirection[0] = 0;
                            npcActionCounter[0] = 49;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 300 || eventHandler.levelTriggers[0] >= 2))
                            {
                                // In the opening location of level 0, after the event timer passes
                                // 300 or the trigger reaches 2, the bunny is forced to walk up at
                                // speed 2. It overrides the random pick on every later cycle.
                                npcAction[0] = 3;
                                npcDirection[0] = 0;
                            }
                        }
                        else
                            npcActionCounter[0]--;
                    }
                    // Bunny 1 mostly flees in place: a roll of 0 to 3 gives action 5 for 0, 1 or 2
                    // (three in four) and walking speed 3 for 3.
                    if (npcAction[1] != 0)
                    {
                        if (npcActionCounter[1] < 1)
                        {
                            randomAction1 = randomNpcAction.Next(4);
                            if (randomAction1 < 3)
                                npcAction[1] = 5;
                            else
                                npcAction[1] = 3;
                            // Only rolls of 2 or 3 pick a new direction, so half the time it keeps
                            // its previous heading.
                            if (randomAction1 > 1)
                                npcDirection[1] = randomNpcAction.Next(4) * 2;
                            // Level 2 variant of the same limit, turning the bunny up below Y
                            // 1248.
                            if (eventHandler.currentLevel == 2 && npcPosY[1] > 1248)
                                npcDirection[1] = 0;
                            // The level 0 override for this bunny fires at event timer 240,
                            // earlier than bunny 0's 300, so the group stops one by one.
                            npcActionCounter[1] = 49;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 240 || eventHandler.levelTriggers[0] >= 2))
                            {
                                npcAction[1] = 3;
                                npcDirection[1] = 0;
                            }
                        }
                        else
                            npcActionCounter[1]--;
                    }
                    // Bunny 2 bolts when anything comes close. It measures from its own centre
                    // (position + 52, about half the 105-pixel drawn size) to each player, to
                    // every other bunny and, on level 3, to a point on boss 0.
                    if (npcAction[2] != 0)
                    {
                        // The whole expression is true when any neighbour is closer than 70 pixels
                        // on both axes, or the level 3 boss point is within 100 by 125. Player 2
                        // counts only when totalPlayer is 2. Example: a player centre 40 px right
                        // and 60 px below counts as close, because both gaps are under 70.
                        if (!((Math.Abs(npcPosX[2] + 52 - mainAction.cerberusHitBoxCenterX[0]) >= 70 ||
                            Math.Abs(npcPosY[2] + 52 - mainAction.cerberusHitBoxCenterY[0]) >= 70) &&
                            (mainAction.totalPlayer != 2 ||
                             Math.Abs(npcPosX[2] + 52 - mainAction.cerberusHitBoxCenterX[1]) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - mainAction.cerberusHitBoxCenterY[1]) >= 70) &&
                            (Math.Abs(npcPosX[2] + 52 - (npcPosX[0] + 52)) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - (npcPosY[0] + 52)) >= 70) &&
                            (Math.Abs(npcPosX[2] + 52 - (npcPosX[1] + 52)) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - (npcPosY[1] + 52)) >= 70) &&
                            (Math.Abs(npcPosX[2] + 52 - (npcPosX[3] + 52)) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - (npcPosY[3] + 52)) >= 70) &&
                            (Math.Abs(npcPosX[2] + 52 - (npcPosX[4] + 52)) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - (npcPosY[4] + 52)) >= 70) &&
                            (Math.Abs(npcPosX[2] + 52 - (npcPosX[5] + 52)) >= 70 ||
                             Math.Abs(npcPosY[2] + 52 - (npcPosY[5] + 52)) >= 70) &&
                            !(eventHandler.currentLevel == 3 && Math.Abs(npcPosX[2] + 52 - (bossHandler.bossPosX[0] + 84)) < 100 && Math.Abs(npcPosY[2] + 52 - (bossHandler.bossPosY[0] + 129)) < 125)))
                        {
                            // Forces the fastest walk every frame while something is near, even
                            // mid-cycle; a choice made when the counter hits 0 replaces it for
                            // that frame.
                            npcAction[2] = 4;
                        }
                        // The first roll into randomAction1 is overwritten below before it is
                        // used; only the Next(3) roll picks the action.
                        if (npcActionCounter[2] < 1)
                        {
                            randomAction1 = randomNpcAction.Next(4);
                            // Direction is chosen before the action, and on level 3 below Y 1152
                            // it is turned upward.
                            npcDirection[2] = randomNpcAction.Next(4) * 2;
                            if (eventHandler.currentLevel == 3 && npcPosY[2] > 1152)
                                npcDirection[2] = 0;
                            npcActionCounter[2] = 49;
                            // Rolls 0, 1 and 2 map to idle, slow walk and flee, each with one
                            // chance in three.
                            randomAction1 = randomNpcAction.Next(3);
                            if (randomAction1 == 0)
                                npcAction[2] = 1;
                            else if (randomAction1 == 1)
                                npcAction[2] = 2;
                            else
                                npcAction[2] = 5;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 270 || eventHandler.levelTriggers[0] >= 2))
                            {
                                // Level 0 override at event timer 270 for this bunny.
                                npcAction[2] = 3;
                                npcDirection[2] = 0;
                            }
                        }
                        else
                            npcActionCounter[2]--;
                    }
                    // Bunny 5 always walks at speed 3 and only changes direction every 50 frames.
                    if (npcAction[5] != 0)
                    {
                        if (npcActionCounter[5] < 1)
                        {
                            // The roll into randomAction1 here is not read afterwards; the
                            // direction roll on the next line decides where it goes.
                            npcAction[5] = 4;
                            randomAction1 = randomNpcAction.Next(4);
                            npcDirection[5] = randomNpcAction.Next(4) * 2;
                            
                            // On level 6 the bunny is steered back toward a box spanning X 672 to
                            // 2208 and Y 576 to 1248. The checks run in order, so a bunny past
                            // both the left and the top edge is first sent right.
                            if (eventHandler.currentLevel == 6)
                            {
                                if (npcPosX[5] < 672)
                                    npcDirection[5] = 2;
                                else if (npcPosX[5] > 2208)
                                    npcDirection[5] = 6;
                                else if (npcPosY[5] < 576)
                                    npcDirection[5] = 4;
                                else if (npcPosY[5] > 1248)
                                    npcDirection[5] = 0;
                            }
                            // Level 0 override for this bunny (timer 180, the earliest of the
                            // group) changes only its direction to up and leaves it at speed 3.
                            npcActionCounter[5] = 49;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 180 || eventHandler.levelTriggers[0] >= 2))
                                npcDirection[5] = 0;
                        }
                        else
                            npcActionCounter[5]--;
                    }                                     
                    // Bunny 3 reacts to a target that depends on the level: bunny 2 on level 0 or
                    // on level 7 while bunny 2 is active, the nearest other bunny elsewhere on
                    // level 7, boss 0 on level 4, and bunny 0 otherwise.
                    if (npcAction[3] != 0 )
                    {
                        if (npcActionCounter[3] < 1)
                        {
                            // Distance tables are indexed by target slot. They are filled only in
                            // the level 7 branch, so on every other level they stay all zero.
                            int[] npcDistanceX = new int[7];
                            int[] npcDistanceY = new int[7];

                            // Default target is slot 0; it is also what remains on level 7 when no
                            // other bunny is strictly nearest, for instance on a tie.
                            int nearestNpc = 0;
                            
                            if (eventHandler.currentLevel == 0 || (eventHandler.currentLevel == 7 && npcAction[2] != 0))
                                nearestNpc = 2;

                            else if (eventHandler.currentLevel == 7)
                            {
                                // Manhattan distances (X gap plus Y gap) between centres decide
                                // which bunny is nearest; each branch below requires a strictly
                                // smaller sum than all four rivals.
                                npcDistanceX[0] = Math.Abs(npcPosX[3] + 52 - (npcPosX[0] + 52));
                                npcDistanceY[0] = Math.Abs(npcPosY[3] + 52 - (npcPosY[0] + 52));
                                npcDistanceX[1] = Math.Abs(npcPosX[3] + 52 - (npcPosX[1] + 52));
                                npcDistanceY[1] = Math.Abs(npcPosY[3] + 52 - (npcPosY[1] + 52));
                                npcDistanceX[2] = Math.Abs(npcPosX[3] + 52 - (npcPosX[2] + 52));
                                npcDistanceY[2] = Math.Abs(npcPosY[3] + 52 - (npcPosY[2] + 52));
                                npcDistanceX[4] = Math.Abs(npcPosX[3] + 52 - (npcPosX[4] + 52));
                                npcDistanceY[4] = Math.Abs(npcPosY[3] + 52 - (npcPosY[4] + 52));
                                npcDistanceX[5] = Math.Abs(npcPosX[3] + 52 - (npcPosX[5] + 52));
                                npcDistanceY[5] = Math.Abs(npcPosY[3] + 52 - (npcPosY[5] + 52));
                                // Distance to boss 0 is stored in slot 6 but takes no part in the
                                // nearest-bunny comparison that follows.
                                npcDistanceX[6] = Math.Abs(npcPosX[3] + 52 - (bossHandler.bossPosX[0] + 120));
                                npcDistanceY[6] = Math.Abs(npcPosY[3] + 52 - (bossHandler.bossPosY[0] + 135));
                                if (npcDistanceX[1] + npcDistanceY[1] < npcDistanceX[0] + npcDistanceY[0] && npcDistanceX[1] + npcDistanceY[1] < npcDistanceX[2] + npcDistanceY[2] && npcDistanceX[1] + npcDistanceY[1] < npcDistanceX[4] + npcDistanceY[4] && npcDistanceX[1] + npcDistanceY[1] < npcDistanceX[5] + npcDistanceY[5])
                                    nearestNpc = 1;
                                else if (npcDistanceX[2] + npcDistanceY[2] < npcDistanceX[0] + npcDistanceY[0] && npcDistanceX[2] + npcDistanceY[2] < npcDistanceX[1] + npcDistanceY[1] && npcDistanceX[2] + npcDistanceY[2] < npcDistanceX[4] + npcDistanceY[4] && npcDistanceX[2] + npcDistanceY[2] < npcDistanceX[5] + npcDistanceY[5])
                                    nearestNpc = 2;
                                else if (npcDistanceX[4] + npcDistanceY[4] < npcDistanceX[0] + npcDistanceY[0] && npcDistanceX[4] + npcDistanceY[4] < npcDistanceX[2] + npcDistanceY[2] && npcDistanceX[4] + npcDistanceY[4] < npcDistanceX[1] + npcDistanceY[1] && npcDistanceX[4] + npcDistanceY[4] < npcDistanceX[5] + npcDistanceY[5])
                                    nearestNpc = 4;
                                else if (npcDistanceX[5] + npcDistanceY[5] < npcDistanceX[0] + npcDistanceY[0] && npcDistanceX[5] + npcDistanceY[5] < npcDistanceX[2] + npcDistanceY[2] && npcDistanceX[5] + npcDistanceY[5] < npcDistanceX[4] + npcDistanceY[4] && npcDistanceX[5] + npcDistanceY[5] < npcDistanceX[1] + npcDistanceY[1])
                                    nearestNpc = 5;
                            }
                            else if (eventHandler.currentLevel == 4)
                            {
                                // Slot 6 is used as the target index on level 4, but its distances
                                // stay zero here because only the level 7 branch fills the tables.
                                nearestNpc = 6;
                            }

                            // Level 4 before the boss fight: plain random wandering like bunny 0,
                            // with an upward turn once below Y 1056.
                            if (eventHandler.currentLevel == 4 && eventHandler.bossBattle == false)
                            {
                                npcAction[3] = randomNpcAction.Next(5) + 1;
                                npcDirection[3] = randomNpcAction.Next(4) * 2;
                                if (npcPosY[3] > 1056)
                                    npcDirection[3] = 0;
                                npcActionCounter[3] = 49;
                            }
                            else if (eventHandler.currentLevel == 4 && eventHandler.bossBattle == true)
                            {
                                // During the level 4 boss fight, bunny 3 is within 100 pixels on
                                // both axes of a point on boss 0 (boss position + 120, + 185).
                                if (Math.Abs(npcPosX[3] + 52 - (bossHandler.bossPosX[0] + 120)) < 100 && Math.Abs(npcPosY[3] + 52 - (bossHandler.bossPosY[0] + 185)) < 100)
                                {
                                    npcAction[3] = 5;
                                    // With the tables all zero on level 4, 0 >= 0 always holds, so
                                    // this branch always picks a horizontal direction: 2 when the
                                    // boss point is at or to the right, otherwise 6.
                                    if (npcDistanceX[nearestNpc] >= npcDistanceY[nearestNpc]) // Scared or Hurt with X direction movement
                                    {
                                        if (bossHandler.bossPosX[0] + 120 >= npcPosX[3] + 52)
                                            npcDirection[3] = 2;
                                        else
                                            npcDirection[3] = 6;
                                    }
                                    else if (npcDistanceX[nearestNpc] < npcDistanceY[nearestNpc])
                                    {
                                        if (bossHandler.bossPosY[0] + 185 >= npcPosY[3] + 52)
                                            npcDirection[3] = 4;
                                        else
                                            npcDirection[3] = 0;
                                    }
                                }
                                else // Not Scared or Hurt with Y direction movement
                                {
                                    // Outside that range the bunny walks at speed 2 toward the
                                    // boss point, first closing the vertical gap until it is under
                                    // 100 and then moving horizontally.
                                    npcAction[3] = 3;
                                    if (Math.Abs(npcPosY[3] + 52 - (bossHandler.bossPosY[0] + 185)) >= 100)
                                    {
                                        if (bossHandler.bossPosY[0] + 185 >= npcPosY[3] + 52)
                                            npcDirection[3] = 4;
                                        else
                                            npcDirection[3] = 0;
                                    }
                                    else
                                    {
                                        if (bossHandler.bossPosX[0] + 120 >= npcPosX[3] + 52)
                                            npcDirection[3] = 2;
                                        else
                                            npcDirection[3] = 6;
                                    }
                                }
                            }
                            else
                            {
                                // Same rule as the boss case but aimed at the chosen bunny and
                                // with a 60-pixel range on both axes.
                                if (Math.Abs(npcPosX[3] + 52 - (npcPosX[nearestNpc] + 52)) < 60 && Math.Abs(npcPosY[3] + 52 - (npcPosY[nearestNpc] + 52)) < 60) // Within scared range, regular level
                                {
                                    npcAction[3] = 5;
                                    // Outside level 7 the distance entries are both 0, so the
                                    // horizontal branch is taken there as well.
                                    if (npcDistanceX[nearestNpc] >= npcDistanceY[nearestNpc]) // Scared or Hurt with X direction movement
                                    {
                                        if (npcPosX[nearestNpc] + 52 >= npcPosX[3] + 52)
                                            npcDirection[3] = 2;
                                        else
                                            npcDirection[3] = 6;
                                    }
                                    else if (npcDistanceX[nearestNpc] < npcDistanceY[nearestNpc])
                                    {
                                        // This vertical test compares the target's raw Y with
                                        // bunny 3's centre, so a target up to 52 pixels above the
                                        // centre still counts as below and gives direction 4.
                                        if (npcPosY[nearestNpc] >= npcPosY[3] + 52)
                                            npcDirection[3] = 4;
                                        else
                                            npcDirection[3] = 0;
                                    }
                                }
                                else // Not Scared or Hurt with Y direction movement
                                {
                                    npcAction[3] = 3;
                                    // Approach order is vertical first until the centres are
                                    // within 60 on Y, then horizontal.
                                    if (Math.Abs(npcPosY[3] + 52 - (npcPosY[nearestNpc] + 52)) >= 60)
                                    {
                                        if (npcPosY[nearestNpc] + 52 >= npcPosY[3] + 52)
                                            npcDirection[3] = 4;
                                        else
                                            npcDirection[3] = 0;
                                    }
                                    else
                                    {
                                        if (npcPosX[nearestNpc] + 52 >= npcPosX[3] + 52)
                                            npcDirection[3] = 2;
                                        else
                                            npcDirection[3] = 6;
                                    }
                                }                               
                            }
                            // The counter is reset on every path, including the level 4 wandering
                            // case, which already set it.
                            npcActionCounter[3] = 49;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 220 || eventHandler.levelTriggers[0] >= 2))
                            {
                                // Level 0 override at event timer 220 for this bunny.
                                npcAction[3] = 3;
                                npcDirection[3] = 0;
                            }
                        }
                        else
                            npcActionCounter[3]--;
                    }
                    // Bunny 4 reacts to the players in the same way bunny 3 reacts to its target,
                    // with an 80-pixel range.
                    if (npcAction[4] != 0)
                    {
                        if (npcActionCounter[4] < 1)
                        {
                            // Player 2's entries stay 0 when there is one player; the totalPlayer
                            // test below keeps those zeros from making player 2 the closest.
                            int[] playerDistanceX = new int[2];
                            int[] playerDistanceY = new int[2];
                            playerDistanceX[0] = Math.Abs(mainAction.cerberusHitBoxCenterX[0] - (npcPosX[4] + 52));
                            playerDistanceY[0] = Math.Abs(mainAction.cerberusHitBoxCenterY[0] - (npcPosY[4] + 52));
                            if (mainAction.totalPlayer == 2)
                            {
                                playerDistanceX[1] = Math.Abs(mainAction.cerberusHitBoxCenterX[1] - (npcPosX[4] + 52));
                                playerDistanceY[1] = Math.Abs(mainAction.cerberusHitBoxCenterY[1] - (npcPosY[4] + 52));
                            }
                            // Closest player is by Manhattan distance, with a tie going to player
                            // 1. Example: gaps (30, 50) for player 1 and (60, 10) for player 2
                            // give 80 against 70, so player 2 is closest.
                            int closestPlayer = 0;
                            if ((playerDistanceX[1] + playerDistanceY[1] < playerDistanceX[0] + playerDistanceY[0]) && mainAction.totalPlayer == 2)
                                closestPlayer = 1;

                            // Player 1 is tested first, so if both players are within 80 pixels
                            // the reaction is to player 1 even when player 2 is closer.
                            if (Math.Abs(npcPosX[4] + 52 - mainAction.cerberusHitBoxCenterX[0]) < 80 && Math.Abs(npcPosY[4] + 52 - mainAction.cerberusHitBoxCenterY[0]) < 80) // Within scared range player 1
                            {
                                npcAction[4] = 5;
                                if (playerDistanceX[0] >= playerDistanceY[0]) // Scared or Hurt with X direction movement
                                {
                                    if (mainAction.cerberusHitBoxCenterX[0] >= npcPosX[4] + 52)
                                        npcDirection[4] = 2;
                                    else
                                        npcDirection[4] = 6;
                                }
                                else if (playerDistanceX[0] < playerDistanceY[0])
                                {
                                    if (mainAction.cerberusHitBoxCenterY[0] >= npcPosY[4] + 52)
                                        npcDirection[4] = 4;
                                    else
                                        npcDirection[4] = 0;
                                }
                            }
                            else if (mainAction.totalPlayer == 2 && Math.Abs(npcPosX[4] + 52 - mainAction.cerberusHitBoxCenterX[1]) < 80 && Math.Abs(npcPosY[4] + 52 - mainAction.cerberusHitBoxCenterY[1]) < 80) // Within scared range player 2
                            {
                                // Player 2 triggers the flee action only in two-player games and
                                // only when player 1 is out of range.
                                npcAction[4] = 5;
                                if (playerDistanceX[1] >= playerDistanceY[1]) // Scared or Hurt with X direction movement
                                {
                                    if (mainAction.cerberusHitBoxCenterX[1] >= npcPosX[4] + 52)
                                        npcDirection[4] = 2;
                                    else
                                        npcDirection[4] = 6;
                                }
                                else if (playerDistanceX[1] < playerDistanceY[1])
                                {
                                    if (mainAction.cerberusHitBoxCenterY[1] >= npcPosY[4] + 52)
                                        npcDirection[4] = 4;
                                    else
                                        npcDirection[4] = 0;
                                }
                            }
                            else if (closestPlayer == 0) // Not Scared or Hurt with Y direction movement player 1
                            {
                                // With no player in range the bunny walks at speed 2 toward the
                                // closest player, vertical gap first until it is under 80, then
                                // horizontal.
                                npcAction[4] = 3;
                                if (Math.Abs(npcPosY[4] + 52 - mainAction.cerberusHitBoxCenterY[0]) >= 80)
                                {
                                    if (mainAction.cerberusHitBoxCenterY[0] >= npcPosY[4] + 52)
                                        npcDirection[4] = 4;
                                    else
                                        npcDirection[4] = 0;
                                }
                                else
                                {
                                    if (mainAction.cerberusHitBoxCenterX[0] >= npcPosX[4] + 52)
                                        npcDirection[4] = 2;
                                    else
                                        npcDirection[4] = 6;
                                }
                            }
                            else if (closestPlayer == 1) // Not Scared or Hurt with Y direction movement player 2
                            {
                                npcAction[4] = 3;
                                if (Math.Abs(npcPosY[4] + 52 - mainAction.cerberusHitBoxCenterY[1]) >= 80)
                                {
                                    if (mainAction.cerberusHitBoxCenterY[1] >= npcPosY[4] + 52)
                                        npcDirection[4] = 4;
                                    else
                                        npcDirection[4] = 0;
                                }
                                else
                                {
                                    if (mainAction.cerberusHitBoxCenterX[1] >= npcPosX[4] + 52)
                                        npcDirection[4] = 2;
                                    else
                                        npcDirection[4] = 6;
                                }
                            }
                            // Reset for the next 50-frame cycle.
                            npcActionCounter[4] = 49;

                            //Special event to make Bunny boys stop moving
                            if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 0 && (eventHandler.eventTimer > 240 || eventHandler.levelTriggers[0] >= 2))
                            {
                                // Level 0 override at event timer 240 for this bunny.
                                npcAction[4] = 3;
                                npcDirection[4] = 0;
                            }
                        }
                        else
                            npcActionCounter[4]--;
                    }
                    // Moves all six bunny slots, active or not. The raft drift is applied before
                    // the bunny's own step, and the drift only happens off screen 0.
                    for (int i = 0; i < 6; i++)
                    {
                        //Move bunny boys with water movement
                        if (collision.raftMovement == true && eventHandler.currentScreen > 0)
                        {
                            // Raft directions use the same codes as NPC directions, and raftSpeed
                            // is added whole each frame; for example direction 2 at speed 4 moves
                            // every bunny 4 px right.
                            if (collision.raftDirection == 0)
                                npcPosY[i] -= collision.raftSpeed;
                            else if (collision.raftDirection == 4)
                                npcPosY[i] += collision.raftSpeed;
                            else if (collision.raftDirection == 6)
                                npcPosX[i] -= collision.raftSpeed;
                            else if (collision.raftDirection == 2)
                                npcPosX[i] += collision.raftSpeed;
                        }

                        //Move Bunny Boys
                        if (npcAction[i] > 1 && npcAction[i] < 5)
                        {
                            // A step is taken only if the ground-collision probe, offset 9 px into
                            // the sprite with a 96 by 96 box and shifted 3 px (the largest step),
                            // finds no wall. On level 7 while the raft moves, the bunny must also
                            // stay below raftPosY.
                            if (npcDirection[i] == 0 && !collision.EnemyGroundCollisionTop(npcPosX[i] + 9, npcPosY[i] + 9 - 3, 96, 96) && !(eventHandler.currentLevel == 7 && collision.raftMovement && npcPosY[i] - 3 <= collision.raftPosY))
                            {
                                if (npcAction[i] == 2)
                                    npcPosY[i] -= 1;
                                else if (npcAction[i] == 3)
                                    npcPosY[i] -= 2;
                                else
                                    npcPosY[i] -= 3;
                            }
                            else if (npcDirection[i] == 4 && !collision.EnemyGroundCollisionBottom(npcPosX[i] + 9, npcPosY[i] + 9 + 3, 96, 96) && !(eventHandler.currentLevel == 7 && collision.raftMovement && npcPosY[i] + 105 - 3 >= collision.raftPosY + 480))
                            {
                                // Downward steps are limited on level 7 so the 105-pixel sprite's
                                // bottom stays above raftPosY + 480.
                                if (npcAction[i] == 2)
                                    npcPosY[i] += 1;
                                else if (npcAction[i] == 3)
                                    npcPosY[i] += 2;
                                else
                                    npcPosY[i] += 3;
                            }
                            else if (npcDirection[i] == 2 && !collision.EnemyGroundCollisionRight(npcPosX[i] + 9 + 3, npcPosY[i] + 9, 96, 96) && !(eventHandler.currentLevel == 7 && collision.raftMovement && npcPosX[i] + 105 - 3 >= collision.raftPosX + 864))
                            {
                                // Rightward steps are limited on level 7 so the sprite's right
                                // edge stays left of raftPosX + 864.
                                if (npcAction[i] == 2)
                                    npcPosX[i] += 1;
                                else if (npcAction[i] == 3)
                                    npcPosX[i] += 2;
                                else
                                    npcPosX[i] += 3;
                            }
                            else if (npcDirection[i] == 6 && !collision.EnemyGroundCollisionLeft(npcPosX[i] + 9 - 3, npcPosY[i] + 9, 96, 96) && !(eventHandler.currentLevel == 7 && collision.raftMovement && npcPosX[i] - 3 <= collision.raftPosX))
                            {
                                // Leftward steps are limited on level 7 so the left edge stays
                                // right of raftPosX. A blocked step is skipped, not redirected, so
                                // the bunny waits until its next choice.
                                if (npcAction[i] == 2)
                                    npcPosX[i] -= 1;
                                else if (npcAction[i] == 3)
                                    npcPosX[i] -= 2;
                                else
                                    npcPosX[i] -= 3;
                            }
                        }
                    }                  
                }
                //Update Charon
                if (npcAction[6] != 0)
                {
                    //Moves boat with water flow
                    if (collision.raftMovement == true)
                    {
                        // Charon drifts with the raft whenever it moves, with no screen check
                        // unlike the bunnies.
                        boatMoving = true;
                        if (collision.raftDirection == 0)
                            npcPosY[6] -= collision.raftSpeed;
                        else if (collision.raftDirection == 4)
                            npcPosY[6] += collision.raftSpeed;
                        else if (collision.raftDirection == 6)
                            npcPosX[6] -= collision.raftSpeed;
                        else if (collision.raftDirection == 2)
                            npcPosX[6] += collision.raftSpeed;
                    }
                    else
                        boatMoving = false;

                    //Charon Animations
                    if (eventHandler.currentLevel == 0 && eventHandler.currentLocation == 3 && eventHandler.levelTriggers[0] == 2)
                        npcAction[6] = 3;
                    else if (eventHandler.currentLevel == 0 && (eventHandler.currentLocation == 1 || eventHandler.currentLocation == 3))
                    {
                        // On level 0 in locations 1 and 3, Charon alternates action 3 for 25
                        // frames and action 4 for 25 frames; the counter wraps from 50 back to 0.
                        // The branch above freezes him on action 3 instead once levelTriggers[0]
                        // is 2 in location 3.
                        npcActionCounter[6]++;
                        if (npcActionCounter[6] < 25)
                            npcAction[6] = 3;
                        else if (npcActionCounter[6] < 50)
                            npcAction[6] = 4;
                        if (npcActionCounter[6] >= 50)
                            npcActionCounter[6] = 0;
                    }
                    else if (eventHandler.levelTriggers[1] == 4 && eventHandler.currentScreen == 0 && eventHandler.currentLevel == 7)
                    {
                        // On level 7 screen 0 with trigger 4 he faces direction 4 and holds action
                        // 4; this trigger value also enables the extra drawn piece in DrawNpc.
                        npcDirection[6] = 4;
                        npcAction[6] = 4;
                    }
                    else if (eventHandler.levelTriggers[1] == 5 && eventHandler.currentScreen == 0 && eventHandler.currentLevel == 7)
                    {
                        // With trigger 5 he moves down 4 pixels every frame with action 2; the
                        // counter only wraps at 59 and does not change the frame here.
                        npcActionCounter[6]++;
                        if (npcActionCounter[6] >= 59)
                            npcActionCounter[6] = 0;
                        npcAction[6] = 2;
                        npcPosY[6]+=4;
                    }
                    else if (charonDancing == true)
                    {
                        // Dance cycle of 150 frames: action 2 for frames 0 to 49, then 3, 4, 3, 4
                        // for 25 frames each.
                        npcActionCounter[6]++;
                        if (npcActionCounter[6] < 50)
                            npcAction[6] = 2;
                        else if (npcActionCounter[6] < 75)
                            npcAction[6] = 3;
                        else if (npcActionCounter[6] < 100)
                            npcAction[6] = 4;
                        else if (npcActionCounter[6] < 125)
                            npcAction[6] = 3;
                        else if (npcActionCounter[6] < 150)
                            npcAction[6] = 4;
                        // At the end of each cycle the facing turns by one step, 6 to 4 to 2 to 0
                        // and back to 6, because subtracting 2 from 0 gives -2, which is mapped to
                        // 6.
                        if (npcActionCounter[6] >= 150)
                        {
                            npcActionCounter[6] = 0;
                            npcDirection[6] -= 2;
                            if (npcDirection[6] == -2)
                                npcDirection[6] = 6;
                        }
                    }
                }
                if (npcAction[8] != 0)
                {
                    // These flags are recomputed every frame from boneheadGear, so changing the
                    // gear takes effect in the next update.
                    if (boneheadGear[3] == 0)
                        boneheadFloating = true;
                    else
                        boneheadFloating = false;

                    // An empty gear slot 1 makes DrawNpc push the lower layers down by 40 pixels.
                    if (boneheadGear[1] == 0)
                        boneheadNoTorso = 40;
                    else
                        boneheadNoTorso = 0;
                }
            }
        }

        /// <summary>
        /// Draws one frame of NPCs. It advances npcCounter, draws Charon, the beggar, Bonehead and
        /// one cinematic image in that order, and computes the bunny rectangles without drawing
        /// them. Draw order here is the layering order on screen.
        /// </summary>
        public void DrawNpc(SpriteBatch spriteBatch, Camera camera, EventHandler eventHandler, Collision collision)
        {
            if (activeNpc == true)
            {
                // Column offset reused by the bunny animation choices; it is set before every use.
                int drawSource = 0;

                // Counter runs 99 down to 1, then refills to 100; from a start of 0 the first call
                // sets it to 100.
                npcCounter--;
                if (npcCounter <= 0)
                    npcCounter = 100;

                // source and destination are reused for each piece; a branch that sets no new
                // value draws with whatever the previous branch left.
                Rectangle source = new Rectangle(0, 0, 0, 0);
                Rectangle destination = new Rectangle(0, 0, 0, 0);

                //Seamless map transition
                if (eventHandler.screenTransition == true)
                {
                        // During a screen transition a single 1 by 1 texel from (1, 1) of the
                        // sheet is drawn at screen position (1, 1).
                        source = new Rectangle(1, 1, 1, 1);
                        destination = new Rectangle(1, 1, 1, 1);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                }

                //Bunny Boys
                if (activeBunnies == true)
                {
                    // Bunny sheet layout: each bunny slot owns a 140-pixel-high block of four
                    // 35-pixel rows, one per facing, so the row is direction / 2. Example: bunny 3
                    // facing right gives Y = 35 + 420 = 455.
                    for (int i = 0; i < 6; i++)
                    {
                        if (npcAction[i] != 0)
                        {
                            // Number of source pixels cut from the bottom of the sprite when it
                            // stands in swamp; the destination loses three times as much because
                            // sprites are drawn at 3x.
                            int swampDrawLevel = 0;

                            // The swamp cut applies to every bunny on level 4; on level 6 it
                            // applies to all of them when bunny 5's probe point sits on a swamp
                            // tile.
                            if ((eventHandler.currentLevel == 4 || (eventHandler.currentLevel == 6 && collision.EnemySwampTile(npcPosX[5] + 20, npcPosY[5] + 45, 45, 45))))
                                swampDrawLevel = 10;

                            if (npcAction[i] == 1) // Idle
                            {
                                // Idle uses column 0 of the facing row.
                                sourceBunny[i] = new Rectangle((0) * 35, (npcDirection[i] / 2) * 35 + i*140, 35, 35 - swampDrawLevel);
                            }
                            else if (npcAction[i] == 5) // Flee
                            {
                                // Flee frames follow the 49-to-0 counter: columns 5 for 40 to 49
                                // and 0 to 9, column 6 for 20 to 29, column 7 for 10 to 19 and 30
                                // to 39.
                                if (npcActionCounter[i] > 39 || npcActionCounter[i] < 10)
                                    drawSource = 0;
                                else if (npcActionCounter[i] > 19 && npcActionCounter[i] < 30)
                                    drawSource = 1;
                                else
                                    drawSource = 2;
                                sourceBunny[i] = new Rectangle((5 + drawSource) * 35, (npcDirection[i] / 2) * 35 + i * 140, 35, 35 - swampDrawLevel);
                            }
                            else if (npcAction[i] > 1 && npcAction[i] < 5) // Walk
                            {
                                // Walk frames step through columns 0 to 4 as the counter falls: 44
                                // to 49 gives 0, 32 to 43 gives 1, 20 to 31 gives 2, 7 to 19 gives
                                // 3, 0 to 6 gives 4.
                                if (npcActionCounter[i] > 43)
                                    drawSource = 0;
                                else if (npcActionCounter[i] > 31 && npcActionCounter[i] < 44)
                                    drawSource = 1;
                                else if (npcActionCounter[i] > 19 && npcActionCounter[i] < 32)
                                    drawSource = 2;
                                else if (npcActionCounter[i] > 6 && npcActionCounter[i] < 20)
                                    drawSource = 3;
                                else
                                    drawSource = 4;
                                sourceBunny[i] = new Rectangle((drawSource) * 35, (npcDirection[i] / 2) * 35 + i * 140, 35, 35 - swampDrawLevel);                                
                            }
                            // 35-pixel frames are drawn at 105 pixels (3x); in swamp the height
                            // drops to 75, so the lower part of the bunny is hidden.
                            destinationBunny[i] = new Rectangle(npcPosX[i] - camera.distanceScrolledX, npcPosY[i] - camera.distanceScrolledY, 105, (105 - (swampDrawLevel * 3)));
                        }
                        else
                        {
                            // Inactive bunny slots get empty rectangles so old values are not left
                            // behind.
                            sourceBunny[i] = new Rectangle(0, 0, 0, 0);
                            destinationBunny[i] = new Rectangle(0, 0, 0, 0);
                        }
                    }
                }

                //Charon
                if (npcAction[6] != 0)
                {
                    // Charon's base frame is drawn only off the dance, on screen 0, not on level
                    // 0, and not on level 7 once levelTriggers[1] reaches 4.
                    if (charonDancing == false && eventHandler.currentScreen == 0 && (eventHandler.levelTriggers[1] < 4 || eventHandler.currentLevel != 7) && eventHandler.currentLevel != 0)
                    {
                        // Integer division of the direction by 4 gives 0 for directions 0 and 2
                        // and 1 for 4 and 6, choosing X 381 or 350; the 31 by 42 frame is drawn at
                        // 3x.
                        source = new Rectangle(381 - (31 * (npcDirection[6]/4)), 0, 31, 42);
                        destination = new Rectangle(npcPosX[6] - camera.distanceScrolledX, npcPosY[6] - camera.distanceScrolledY, 31 * 3, 42 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    // On level 7 trigger 4, on even timer values only, a 40 by 11 piece is drawn
                    // that slides right one pixel per timer tick and down one pixel per three
                    // ticks.
                    if (eventHandler.levelTriggers[1] == 4 && eventHandler.currentLevel == 7 && eventHandler.currentScreen == 0 && eventHandler.eventTimer % 2 == 0)
                    {
                        source = new Rectangle(443, 0, 40, 11);
                        // (t - t % 3) / 3 is t divided by 3 rounded down; at eventTimer 10 the
                        // piece sits 100 px right of the base offset and 3 px down.
                        destination = new Rectangle(npcPosX[6] + 90 + eventHandler.eventTimer - camera.distanceScrolledX, npcPosY[6] + (eventHandler.eventTimer - (eventHandler.eventTimer % 3)) / 3 - camera.distanceScrolledY, 40 * 3, 11 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    // While the boat is still, the alpha decays 2 per frame toward 0; the overlay
                    // itself is not drawn then.
                    if (boatMoving == false && charonEyeFlash > 0)
                        charonEyeFlash -= 2;
                    // While the boat moves on screen 0 the alpha ping-pongs between 0 and 100 in
                    // steps of 2, a full cycle taking about 100 draws.
                    if (boatMoving == true && eventHandler.currentScreen == 0)
                    {
                        if (charonEyeFlashDirection == false)
                            charonEyeFlash += 2;
                        else
                            charonEyeFlash -= 2;
                        if (charonEyeFlash >= 100)
                            charonEyeFlashDirection = true;
                        if (charonEyeFlash <= 0)
                            charonEyeFlashDirection = false;
                        source = new Rectangle(412, 0, 31, 42);
                        destination = new Rectangle(npcPosX[6] - camera.distanceScrolledX, npcPosY[6] - camera.distanceScrolledY, 31 * 3, 42 * 3);
                        // Color.White scaled by alpha / 100 draws the overlay from fully
                        // transparent to fully opaque.
                        spriteBatch.Draw(npcSheet, destination, source, Color.White * (charonEyeFlash * 0.01f));
                    }
                }

                //Beggar
                if (npcAction[7] != 0)
                {
                    // Each non-zero belly slot draws its item icon at a fixed spot on the beggar,
                    // bobbing 2 pixels as npcCounter passes its thresholds.
                    if (bellyContents[0] != 0)
                    {
                        // Icon X is 460 plus 16 per item value, so item 2 is read from X 492 on
                        // the row at Y 210.
                        source = new Rectangle(460 + (16 * bellyContents[0]), 210, 16, 16);
                        // Slots 0 and 3 bob while the counter is 26 to 74; slots 1 and 2 switch at
                        // 50, so the pairs move out of step.
                        if (npcCounter > 25 && npcCounter < 75)
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 15, npcPosY[7] - camera.distanceScrolledY + 40, 16 * 3, 16 * 3);
                        else
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 15, npcPosY[7] - camera.distanceScrolledY + 42, 16 * 3, 16 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (bellyContents[1] != 0)
                    {
                        source = new Rectangle(460 + (16 * bellyContents[1]), 210, 16, 16);
                        if (npcCounter < 50)
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 65, npcPosY[7] - camera.distanceScrolledY + 72, 16 * 3, 16 * 3);
                        else
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 65, npcPosY[7] - camera.distanceScrolledY + 70, 16 * 3, 16 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (bellyContents[2] != 0)
                    {
                        source = new Rectangle(460 + (16 * bellyContents[2]), 210, 16, 16);
                        if (npcCounter < 50)
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 20, npcPosY[7] - camera.distanceScrolledY + 80, 16 * 3, 16 * 3);
                        else
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 20, npcPosY[7] - camera.distanceScrolledY + 82, 16 * 3, 16 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (bellyContents[3] != 0)
                    {
                        source = new Rectangle(460 + (16 * bellyContents[3]), 210, 16, 16);
                        if (npcCounter > 25 && npcCounter < 75)
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 50, npcPosY[7] - camera.distanceScrolledY + 22, 16 * 3, 16 * 3);
                        else
                            destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX + 50, npcPosY[7] - camera.distanceScrolledY + 20, 16 * 3, 16 * 3);
                                spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }

                    //Show current contents
                    if (eventHandler.recentTrade[0] == true)
                        source = new Rectangle(434, 210, 42, 54);
                    else if (eventHandler.recentTrade[1] == true)
                        source = new Rectangle(392, 210, 42, 54);
                    else
                        source = new Rectangle(350, 210, 42, 54);
                    // The beggar's 42 by 54 body is drawn at 3x after the items; recentTrade[0]
                    // takes priority over recentTrade[1] when choosing the frame.
                    destination = new Rectangle(npcPosX[7] - camera.distanceScrolledX, npcPosY[7] - camera.distanceScrolledY, 42 * 3, 54 * 3);

                    // 60 percent opacity lets the items drawn earlier show through the body.
                    spriteBatch.Draw(npcSheet, destination, source, Color.White * 0.6f);
                }
                
                // Bonehead is built from layers at the same 180-pixel square, drawn back to front:
                // slots 3, 5, 2, 4 and 1, then slot 0, 6 and 7, then the item in slot 8.
                if (npcAction[8] != 0)
                {
                    // Gear slot 3 is never drawn bobbing, since a non-empty slot 3 is exactly what
                    // turns floating off.
                    if (boneheadGear[3] != 0)
                    {
                        // Rows at Y 281 and 341 hold the two variants of each gear piece, and each
                        // slot has its own 60-pixel column.
                        if (boneheadGear[3] == 4)
                            source = new Rectangle (530, 281, 60, 60);
                        else if (boneheadGear[3] == 13)
                            source = new Rectangle (530, 341, 60, 60);
                        // This layer is lifted 10 pixels when slot 1 is empty.
                        if (boneheadNoTorso != 0)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY - 10, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (boneheadGear[5] != 0)
                    {
                        if (boneheadGear[5] == 6)
                            source = new Rectangle(650, 281, 60, 60);
                        else if (boneheadGear[5] == 15)
                            source = new Rectangle(650, 341, 60, 60);
                        // The upper layers bob down 2 pixels during the lower half of the
                        // npcCounter cycle, only while floating.
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (boneheadGear[2] != 0)
                    {
                        if (boneheadGear[2] == 3)
                            source = new Rectangle(470, 281, 60, 60);
                        else if (boneheadGear[2] == 12)
                            source = new Rectangle(470, 341, 60, 60);
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (boneheadGear[4] != 0)
                    {
                        if (boneheadGear[4] == 5)
                            source = new Rectangle(590, 281, 60, 60);
                        else if (boneheadGear[4] == 14)
                            source = new Rectangle(590, 341, 60, 60);
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (boneheadGear[1] != 0)
                    {
                        if (boneheadGear[1] == 2)
                            source = new Rectangle(410, 281, 60, 60);
                        else if (boneheadGear[1] == 11)
                            source = new Rectangle(410, 341, 60, 60);
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    
                    // Slot 0 is the one layer drawn even when empty: values 1 and 10 pick the two
                    // variants, and anything else uses the row at Y 401.
                    if (boneheadGear[0] == 1)
                        source = new Rectangle(350, 281, 60, 60);
                    else if (boneheadGear[0] == 10)
                        source = new Rectangle(350, 341, 60, 60);
                    else
                        source = new Rectangle(350, 401, 60, 60);
                    // From here on the layers are also pushed down by boneheadNoTorso, which is 40
                    // when slot 1 is empty.
                    if (npcCounter < 50 && boneheadFloating)
                        destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2 + boneheadNoTorso, 60 * 3, 60 * 3);
                    else
                        destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + boneheadNoTorso, 60 * 3, 60 * 3);
                    spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    
                    if (boneheadGear[6] != 0)
                    {
                        if (boneheadGear[6] == 7)
                            source = new Rectangle(710, 281, 60, 60);
                        else if (boneheadGear[6] == 16)
                            source = new Rectangle(710, 341, 60, 60);
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2 + boneheadNoTorso, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + boneheadNoTorso, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    if (boneheadGear[7] != 0)
                    {
                        if (boneheadGear[7] == 8)
                            source = new Rectangle(770, 281, 60, 60);
                        else if (boneheadGear[7] == 17)
                            source = new Rectangle(770, 341, 60, 60);
                        if (npcCounter < 50 && boneheadFloating)
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + 2 + boneheadNoTorso, 60 * 3, 60 * 3);
                        else
                            destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX, npcPosY[8] - camera.distanceScrolledY + boneheadNoTorso, 60 * 3, 60 * 3);
                        spriteBatch.Draw(npcSheet, destination, source, Color.White);
                    }
                    
                    // Slot 8 is an animated item drawn 180 pixels to the right of Bonehead, beside
                    // the 180-pixel body.
                    if (boneheadGear[8] != 0)
                    {
                        if (boneheadGear[8] == 9)
                        {
                            // Value 9 cycles three frames every 20 counter steps: remainders 0 to
                            // 6, 7 to 13 and 14 to 19 pick X 350, 366 and 382.
                            if (npcCounter % 20 < 7)
                                source = new Rectangle(350, 461, 16, 22);
                            else if (npcCounter % 20 > 13)
                                source = new Rectangle(382, 461, 16, 22);
                            else
                                source = new Rectangle(366, 461, 16, 22);
                            // The item rises 2 pixels while the counter is 26 to 74, the same bob
                            // phase as the beggar's slots 0 and 3.
                            if (npcCounter > 25 && npcCounter < 75)
                                destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX + 180, npcPosY[8] - camera.distanceScrolledY + 0, 16 * 3, 22 * 3);
                            else
                                destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX + 180, npcPosY[8] - camera.distanceScrolledY + 2, 16 * 3, 22 * 3);
                            spriteBatch.Draw(npcSheet, destination, source, Color.White);
                        }
                        else if (boneheadGear[8] == 18)
                        {
                            // Value 18 animates only near the end of the counter cycle: 1 to 7 and
                            // 15 to 21 use X 416, 8 to 14 use X 398, and the rest of the cycle
                            // holds X 434.
                            if (npcCounter > 0 && npcCounter < 8 || npcCounter > 14 && npcCounter < 22)
                                source = new Rectangle(416, 461, 18, 18);
                            else if (npcCounter > 7 && npcCounter < 15)
                                source = new Rectangle(398, 461, 18, 18);
                            else
                                source = new Rectangle(434, 461, 18, 18);
                            if (npcCounter > 25 && npcCounter < 75)
                                destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX + 180, npcPosY[8] - camera.distanceScrolledY + 0, 18 * 3, 18 * 3);
                            else
                                destination = new Rectangle(npcPosX[8] - camera.distanceScrolledX + 180, npcPosY[8] - camera.distanceScrolledY + 2, 18 * 3, 18 * 3);
                            spriteBatch.Draw(npcSheet, destination, source, Color.White);
                        }
                    }
                }
          
                //Cinematic draw
                if (eventHandler.levelTriggers[0] == 11 && eventHandler.currentLevel == 0 && eventHandler.currentLocation == 3)
                {
                    // On level 0 location 3 with levelTriggers[0] at 11, a 113 by 73 image is
                    // drawn at 3x at a fixed screen position, ignoring the camera scroll.
                    source = new Rectangle(350, 483, 113, 73);
                    destination = new Rectangle(150, 410, 339, 219);
                    spriteBatch.Draw(npcSheet, destination, source, Color.White);
                }
            }
        }
    }
}
