/*
 * Draws every enemy from one shared sprite sheet, ordered so that enemies whose sprite bottom sits
 * lower on screen are painted later, over those above them. Each call advances a shared 0–79
 * animation clock while the game state is 1, then builds drawList, the enemy indices sorted by Y
 * plus the type's sprite height. For each index it resets the shared enemyStart, enemyTotal,
 * enemyDestination and enemyScale fields. It then picks a sheet rectangle from type, health,
 * action, action counter, hit flag, orientation and decay time, and maps it to a scaled,
 * camera-relative screen rectangle. The enemyDrawPass field chooses which living types this call
 * draws, while dead enemies are drawn in any pass.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class EnemyHandler
    {
        /// <summary>
        /// Only issues SpriteBatch.Draw calls, so it has to run between the batch's Begin and End.
        /// The per-enemy lists (type, position, health, action, counter, hit, orientation, decay)
        /// are all read with the same enemy index, so they need the same length. enemySpriteHeight
        /// and enemyHitBoxPos are indexed by type number instead.
        /// </summary>
        public void DrawEnemy(SpriteBatch spriteBatch, Camera camera, MainAction mainAction, EventHandler eventHandler, Collision collision)
        {
            // The shared clock only advances in game state 1, so the overlay animation that reads
            // it near the end holds still in any other state. Wrapping after 79 keeps it in 0–79,
            // one full cycle of the eight 10-tick overlay frames.
            if (Game1.gameState == 1)
            {
                enemyMovementTime++;
                if (enemyMovementTime > 79)
                    enemyMovementTime = 0;
            }

            // The sort key for each enemy is its bottom edge, Y plus the sprite height for its
            // type, so a tall sprite is ordered by where its base sits rather than its top.
            // Working on a copy leaves enemyPositionYList untouched.
            List<int> tempPos = new List<int>(enemyPositionYList);
            List<int> drawList = new List<int>();
            for (int i = 0; i < tempPos.Count; i++)
                tempPos[i] += enemySpriteHeight[enemyTypeList[i]];
            // Ascending order puts enemies lower on screen last in drawList, so they are painted
            // over those above them.
            tempPos.Sort();
            // Turns the sorted keys back into enemy indices, visiting each distinct key once and
            // adding every enemy with that key. Example: bottoms [50, 30, 50] sort to [30, 50,
            // 50]. i=0 adds enemy 1, i=1 adds enemies 0 and 2, and i=2 reaches the break below,
            // giving drawList [1, 0, 2].
            for (int i = 0; i < tempPos.Count; i++)
            {
                if (tempPos.Count > 1 && i > 0)
                {
                    // Skips a run of repeated keys that was already handled at the run's first
                    // element, and stops at the last index so i stays inside the list.
                    while (tempPos[i] == tempPos[i - 1] && i < tempPos.Count - 1)
                        i++;
                    // If the run of repeats reaches the end of the list, every enemy with that key
                    // is already in drawList, so the loop stops instead of adding them twice.
                    if (tempPos[i] == tempPos[i - 1] && i >= tempPos.Count - 1)
                        break;
                }

                for (int e = 0; e < enemyPositionYList.Count; e++)
                {
                    // Enemies sharing a bottom edge are added in their list order, so ties keep a
                    // stable back-to-front order.
                    if (tempPos[i] == (enemyPositionYList[e] + enemySpriteHeight[enemyTypeList[e]]))
                    {
                        drawList.Add(e);
                    }
                }
            }

            // One pair of rectangles is reused for every enemy, and all four fields of each are
            // overwritten before each draw.
            Rectangle sourceRectangle = new Rectangle();
            Rectangle destinationRectangle = new Rectangle();

            // drawList[i] maps draw position to enemy index. The loop relies on drawList holding
            // exactly one entry per enemy, which the grouping above yields when the Y and type
            // lists have the same length.
            for (int i = 0; i < enemyTypeList.Count; i++)
            {
                #region spriteSetup
                // Resets the shared fields so nothing carries over from the previous enemy. A case
                // that no branch below matches leaves a 0×0 source rectangle and draws nothing.
                // Scale 3 is the default, which only types 33–36 lower to 2.
                enemyStartX = 0;
                enemyStartY = 0;
                enemyTotalX = 0;
                enemyTotalY = 0;
                enemyDestinationX = 0;
                enemyDestinationY = 0;
                enemyScale = 3;

                // A dead enemy first gets a decay frame from one of four size groups, and its
                // type's own block below then only supplies the destination offset. The frame
                // index (decay % 27) / 3 runs 0–8, nine frames of three ticks each.
                if (enemyHealthList[drawList[i]] <= 0)
                {
                    if (enemyTypeList[drawList[i]] == 1 || enemyTypeList[drawList[i]] == 2 || enemyTypeList[drawList[i]] == 5 || enemyTypeList[drawList[i]] == 6 ||
                        enemyTypeList[drawList[i]] == 7 || enemyTypeList[drawList[i]] == 8 || enemyTypeList[drawList[i]] == 33 || enemyTypeList[drawList[i]] == 34 ||
                        enemyTypeList[drawList[i]] == 37 || enemyTypeList[drawList[i]] == 38 || (enemyTypeList[drawList[i]] > 16 && enemyTypeList[drawList[i]] < 21) ||
                        enemyTypeList[drawList[i]] == 21 || enemyTypeList[drawList[i]] == 22 || enemyTypeList[drawList[i]] == 35 || enemyTypeList[drawList[i]] == 36)
                    {
                        enemyStartX = 796;
                        // These frames stack vertically 30 pixels apart. Example: decay time 14
                        // gives 14 % 27 = 14, minus 14 % 3 = 2, then divided by 3 = frame 4, so
                        // the source Y is 512 + 120 = 632.
                        enemyStartY = 512 + 30 * ((enemyDecayTimeList[drawList[i]] % 27 - enemyDecayTimeList[drawList[i]] % 27 % 3) / 3);
                        enemyTotalX = 30;
                        enemyTotalY = 30;
                    }
                    if (enemyTypeList[drawList[i]] == 3 || enemyTypeList[drawList[i]] == 4 || enemyTypeList[drawList[i]] == 9 || enemyTypeList[drawList[i]] == 10 ||
                        enemyTypeList[drawList[i]] == 11 || enemyTypeList[drawList[i]] == 12 || enemyTypeList[drawList[i]] == 23 || enemyTypeList[drawList[i]] == 24 ||
                        enemyTypeList[drawList[i]] == 25 || enemyTypeList[drawList[i]] == 26)
                    {
                        enemyStartX = 826;
                        // Same nine-frame index with 46-pixel frames, again stacked down the sheet
                        // from Y 512.
                        enemyStartY = 512 + 46 * ((enemyDecayTimeList[drawList[i]] % 27 - enemyDecayTimeList[drawList[i]] % 27 % 3) / 3);
                        enemyTotalX = 46;
                        enemyTotalY = 46;
                    }
                    if (enemyTypeList[drawList[i]] == 13 || enemyTypeList[drawList[i]] == 14 || enemyTypeList[drawList[i]] == 29 || enemyTypeList[drawList[i]] == 30 ||
                        enemyTypeList[drawList[i]] == 39)
                    {
                        // The 57-pixel group runs across the sheet instead, so the frame index
                        // moves X while Y stays at 1846. Decay time 27 wraps to frame 0.
                        enemyStartX = 890 + 57 * ((enemyDecayTimeList[drawList[i]] % 27 - enemyDecayTimeList[drawList[i]] % 27 % 3) / 3);
                        enemyStartY = 1846;
                        enemyTotalX = 57;
                        enemyTotalY = 57;
                    }
                    if (enemyTypeList[drawList[i]] == 27 || enemyTypeList[drawList[i]] == 28 || enemyTypeList[drawList[i]] == 31 || enemyTypeList[drawList[i]] == 32)
                    {
                        // The largest 89-pixel frames also run horizontally on row 1846, starting
                        // at the sheet's left edge.
                        enemyStartX = 89 * ((enemyDecayTimeList[drawList[i]] % 27 - enemyDecayTimeList[drawList[i]] % 27 % 3) / 3);
                        enemyStartY = 1846;
                        enemyTotalX = 89;
                        enemyTotalY = 89;
                    }
                    enemyScale = 3;
                }

                // A live enemy with a negative action only gets a frame on even counter values. On
                // odd values the fields keep their reset zeros and the rectangle is empty, so the
                // enemy blinks every other counter step. A dead enemy's decay frame from above is
                // still drawn in that case, but without the centering offset its type block would
                // add.
                if (enemyActionList[drawList[i]] >= 0 || enemyActionCounter[drawList[i]] % 2 == 0)
                {

                    // Types 1 and 2 use a single 23×14 frame. The hit frame is one column right
                    // and type 2 is two columns right, and orientation 2 or 4 selects the upper of
                    // two rows.
                    if (enemyTypeList[drawList[i]] == 1 || enemyTypeList[drawList[i]] == 2)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            enemyStartX = 256;
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 23;
                            if (enemyTypeList[drawList[i]] == 2)
                                enemyStartX += 46;

                            if (enemyOrientationList[drawList[i]] == 2 || enemyOrientationList[drawList[i]] == 4)
                                enemyStartY = 1470;
                            else
                                enemyStartY = 1484;
                            enemyTotalX = 23;
                            enemyTotalY = 14;
                            // Columns 0–3 of enemyHitBoxPos serve as X offset, Y offset, width and
                            // height of the area passed. When EnemySwampTile returns true, the
                            // frame is cut from 14 to 10 rows. Since the destination height is
                            // also taken from enemyTotalY, the bottom rows are cropped rather than
                            // the sprite being squashed.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 1],
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], enemyHitBoxPos[enemyTypeList[drawList[i]], 3]))
                                enemyTotalY = 10;
                        }
                        else
                        {
                            // Dead offsets center the 90×90 decay frame (30 at scale 3) on the
                            // 69×42 live sprite: (69 − 90) / 2 ≈ −10 and (42 − 90) / 2 = −24. Each
                            // type's dead branch below follows this pattern with its own sizes.
                            enemyDestinationX = -10;
                            enemyDestinationY = -24;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 3 || enemyTypeList[drawList[i]] == 4)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // The animations use w * ((c % (n*k) − c % (n*k) % k) / k).
                            // Subtracting the remainder before dividing gives frame number 0 to
                            // n−1, each held for k counter steps, times the frame width w. Here n
                            // = 6 and k = 10, so counter 37 gives 37 − 7 = 30, / 10 = frame 3, and
                            // X = 75.
                            enemyStartX = 25 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 10) / 10);
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 124;

                            // Orientations below 4 use row 192 and the rest row 217. Type 4 adds
                            // 50, two 25-pixel rows further down.
                            if (enemyOrientationList[drawList[i]] < 4)
                                enemyStartY = 192;
                            else
                                enemyStartY = 217;
                            if (enemyTypeList[drawList[i]] == 4)
                                enemyStartY += 50;
                            enemyTotalX = 25;
                            enemyTotalY = 25;
                        }
                        else
                        {
                            // Centers the decay frame, 138 pixels at scale 3, on the 75-pixel live
                            // frame: (75 − 138) / 2 is about −31, here set to −30.
                            enemyDestinationX = -30;
                            enemyDestinationY = -30;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 5 || enemyTypeList[drawList[i]] == 6)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Three 5-tick frames of 16 pixels. Action 1 switches to the next
                            // three-frame set (+48) only while the counter is 41–49, and action 2
                            // switches to the set after it (+96).
                            enemyStartX = 16 * ((enemyActionCounter[drawList[i]] % 15 - enemyActionCounter[drawList[i]] % 15 % 5) / 5);

                            if (enemyActionList[drawList[i]] == 1 && enemyActionCounter[drawList[i]] > 40 && enemyActionCounter[drawList[i]] < 50)
                                enemyStartX += 48;
                            if (enemyActionList[drawList[i]] == 2)
                                enemyStartX += 96;

                            // Variant and hit offsets stack on the action offset, so type 6 hit in
                            // action 2 starts at frame X + 96 + 288 + 144.
                            if (enemyTypeList[drawList[i]] == 6)
                                enemyStartX += 288;

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 144;

                            // orientation * 22 / 2 is evaluated left to right in integers, giving
                            // 11 pixels per orientation step. Orientation 4 lands on 306 + 44 =
                            // 350, two 22-pixel rows down.
                            enemyStartY = 306 + enemyOrientationList[drawList[i]] * 22 / 2;
                            enemyTotalX = 16;
                            enemyTotalY = 22;
                        }
                        else
                        {
                            // Centers the 90×90 decay frame on the 48×66 live sprite: (48 − 90) /
                            // 2 = −21 and (66 − 90) / 2 = −12.
                            enemyDestinationX = -21;
                            enemyDestinationY = -12;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 7 || enemyTypeList[drawList[i]] == 8)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Four 5-tick frames of 32 pixels. The hit strip follows directly at 4
                            // × 32 = 128, and type 8's strips start 256 in.
                            enemyStartX = 32 * ((enemyActionCounter[drawList[i]] % 20 - enemyActionCounter[drawList[i]] % 20 % 5) / 5);

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 128;

                            if (enemyTypeList[drawList[i]] == 8)
                                enemyStartX += 256;

                            // Rows are 32 high and the step is orientation × 16, so even
                            // orientations land on whole rows.
                            enemyStartY = 394 + enemyOrientationList[drawList[i]] * 32 / 2;
                            enemyTotalX = 32;
                            enemyTotalY = 32;
                        }
                        else
                        {
                            // The 96-pixel live sprite is wider than the 90-pixel decay frame, so
                            // the offset is positive: (96 − 90) / 2 = 3.
                            enemyDestinationX = 3;
                            enemyDestinationY = 3;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 9 || enemyTypeList[drawList[i]] == 10)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Six 5-tick frames of 64 pixels, with the hit strip starting right
                            // after them at 6 × 64 = 384.
                            enemyStartX = 64 * ((enemyActionCounter[drawList[i]] % 30 - enemyActionCounter[drawList[i]] % 30 % 5) / 5);

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 384;

                            // Rows step 24 per orientation, and type 10 uses the block 192 pixels
                            // lower.
                            enemyStartY = 522 + enemyOrientationList[drawList[i]] * 48 / 2;

                            if (enemyTypeList[drawList[i]] == 10)
                                enemyStartY += 192;

                            enemyTotalX = 64;
                            enemyTotalY = 48;
                        }
                        else
                        {
                            // Centers the 138-square decay frame on the 192×144 sprite: (192 −
                            // 138) / 2 = 27 and (144 − 138) / 2 = 3.
                            enemyDestinationX = 27;
                            enemyDestinationY = 3;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 11 || enemyTypeList[drawList[i]] == 12)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions below 2 show five frames of 5 ticks. Other actions show the
                            // same five frames at 4 ticks each (counter % 20 / 4 gives 0–4), so
                            // they animate faster.
                            if (enemyActionList[drawList[i]] < 2)
                                enemyStartX = 36 * ((enemyActionCounter[drawList[i]] % 25 - enemyActionCounter[drawList[i]] % 25 % 5) / 5);
                            else
                                enemyStartX = 36 * ((enemyActionCounter[drawList[i]] % 20 - enemyActionCounter[drawList[i]] % 20 % 4) / 4);

                            if (enemyTypeList[drawList[i]] == 12)
                                enemyStartX += 360;

                            // The hit strip follows the five 36-pixel frames at 180 and type 12's
                            // strips sit 360 in, so type 12 hit starts at 540.
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 180;

                            // Orientations below 4 use row 906 and those above 4 use row 946, one
                            // 40-pixel frame height lower.
                            if (enemyOrientationList[drawList[i]] < 4)
                                enemyStartY = 906;
                            else if (enemyOrientationList[drawList[i]] > 4)
                                enemyStartY = 946;

                            enemyTotalX = 36;
                            enemyTotalY = 40;
                        }
                        else
                        {
                            // (108 − 138) / 2 = −15 and (120 − 138) / 2 = −9 center the decay
                            // frame on the 108×120 sprite.
                            enemyDestinationX = -15;
                            enemyDestinationY = -9;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 13 || enemyTypeList[drawList[i]] == 14)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Four frames held 15 ticks each. The hit strip follows at 4 × 43 =
                            // 172, and type 14 starts at 344.
                            enemyStartX = 43 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 15) / 15);

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 172;

                            if (enemyTypeList[drawList[i]] == 14)
                                enemyStartX += 344;

                            // There is no halving here, so orientation × 33 steps by half the
                            // 66-pixel frame height and orientation 2 lands on 986 + 66 = 1052.
                            enemyStartY = 986 + enemyOrientationList[drawList[i]] * 33;
                            enemyTotalX = 43;
                            enemyTotalY = 66;
                        }
                        else
                        {
                            enemyDestinationX = -21;
                            // The 198-pixel-tall live sprite is taller than the 171-pixel decay
                            // frame, so Y is pushed down by about (198 − 171) / 2.
                            enemyDestinationY = 12;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 15 || enemyTypeList[drawList[i]] == 16)
                    {
                        // Types 15 and 16 pick a frame without a health test and belong to no
                        // decay group. They use four 20-tick frames of 32 pixels, with 21 pixels
                        // per orientation step.
                        enemyStartX = 32 * ((enemyActionCounter[drawList[i]] % 80 - enemyActionCounter[drawList[i]] % 80 % 20) / 20);

                        enemyStartY = 1250 + enemyOrientationList[drawList[i]] * 21;
                        enemyTotalX = 32;
                        enemyTotalY = 42;

                    }

                    if (enemyTypeList[drawList[i]] > 16 && enemyTypeList[drawList[i]] < 21)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Four 10-tick frames of 16 pixels per type. Each type above 17 moves
                            // one 64-pixel four-frame strip right, so type 19 starts at 128, and
                            // the hit strips start 256 in.
                            enemyStartX = 16 * ((enemyActionCounter[drawList[i]] % 40 - enemyActionCounter[drawList[i]] % 40 % 10) / 10);

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 256;

                            if (enemyTypeList[drawList[i]] > 17)
                                enemyStartX += 64 * (enemyTypeList[drawList[i]] - 17);

                            enemyStartY = 1418;
                            enemyTotalX = 16;
                            enemyTotalY = 16;
                            // This swamp area uses a fixed Y 36 below the position and a height of
                            // 6 instead of the hitbox's own Y and height. A true result crops the
                            // 16-row frame to 12.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 36,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 6))
                                enemyTotalY = 12;
                        }
                        else
                        {
                            // The live sprite is 48 square, so (48 − 90) / 2 = −21 applies on both
                            // axes.
                            enemyDestinationX = -21;
                            enemyDestinationY = -21;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 21 || enemyTypeList[drawList[i]] == 22)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Four 20-tick frames, with hit +64 and type 22 +128 stepping through
                            // 64-pixel strips.
                            enemyStartX = 16 * ((enemyActionCounter[drawList[i]] % 80 - enemyActionCounter[drawList[i]] % 80 % 20) / 20);

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 64;

                            if (enemyTypeList[drawList[i]] == 22)
                                enemyStartX += 128;

                            // Rows step 8 per orientation, half the 16-pixel frame height.
                            enemyStartY = 1434 + enemyOrientationList[drawList[i]] * 16 / 2;
                            enemyTotalX = 16;
                            enemyTotalY = 16;

                            // Cropped to 12 rows when the 12-high area 36 below the position is
                            // reported as swamp.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 36,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 12))
                                enemyTotalY = 12;
                        }
                        else
                        {
                            enemyDestinationX = -21;
                            enemyDestinationY = -21;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 23 || enemyTypeList[drawList[i]] == 24)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions 3 and 4 play three 15-tick frames starting at 136, the fifth
                            // 34-pixel column. Actions below 1 hold the single frame at 34, and
                            // other actions cycle four 15-tick frames from 0.
                            if (enemyActionList[drawList[i]] == 3 || enemyActionList[drawList[i]] == 4)
                                enemyStartX = 136 + 34 * ((enemyActionCounter[drawList[i]] % 45 - enemyActionCounter[drawList[i]] % 45 % 15) / 15);
                            else if (enemyActionList[drawList[i]] < 1)
                                enemyStartX = 34;
                            else
                                enemyStartX = 34 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 15) / 15);

                            // The hit set starts 238 (7 × 34) in and type 24's sets start 476 in,
                            // so each variant spans the seven columns used above.
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 238;

                            if (enemyTypeList[drawList[i]] == 24)
                                enemyStartX += 476;

                            // Orientation 2 or 4 picks row 1498 and the others row 1532, one
                            // 34-pixel row lower.
                            if (enemyOrientationList[drawList[i]] == 2 || enemyOrientationList[drawList[i]] == 4)
                                enemyStartY = 1498;
                            else
                                enemyStartY = 1532;
                            enemyTotalX = 34;
                            enemyTotalY = 34;

                            // The area starts 72 below the position and is 27 high. When it is
                            // swamp, 10 of the 34 rows are cropped.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 72,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 27))
                                enemyTotalY = 24;
                        }
                        else
                        {
                            // (102 − 138) / 2 = −18 centers the 46-pixel decay frame, 138 at scale
                            // 3, on the 102-pixel sprite.
                            enemyDestinationX = -18;
                            enemyDestinationY = -18;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 25 || enemyTypeList[drawList[i]] == 26)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Seven 10-tick frames of 84 pixels, with action 3 using the second
                            // strip at 588 = 7 × 84.
                            if (enemyActionList[drawList[i]] == 3)
                                enemyStartX = 588 + 84 * ((enemyActionCounter[drawList[i]] % 70 - enemyActionCounter[drawList[i]] % 70 % 10) / 10);
                            else
                                enemyStartX = 84 * ((enemyActionCounter[drawList[i]] % 70 - enemyActionCounter[drawList[i]] % 70 % 10) / 10);

                            if (enemyOrientationList[drawList[i]] == 2 || enemyOrientationList[drawList[i]] == 4)
                                enemyStartY = 1566;
                            else
                                enemyStartY = 1601;
                            // Hit and variant move down rather than right: hit adds two 35-pixel
                            // rows and type 26 adds four. Type 26 hit at orientation 2 therefore
                            // starts at 1566 + 70 + 140 = 1776.
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartY += 70;
                            if (enemyTypeList[drawList[i]] == 26)
                                enemyStartY += 140;
                            enemyTotalX = 84;
                            enemyTotalY = 35;

                            // The swamp area is 85 below the position and 18 high, and cropping
                            // removes 8 of the 35 rows.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 85,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 18))
                                enemyTotalY = 27;
                        }
                        else
                        {
                            // The 252×105 live sprite is wider but shorter than the 138 decay
                            // frame: (252 − 138) / 2 = 57 and (105 − 138) / 2 ≈ −16.
                            enemyDestinationX = 57;
                            enemyDestinationY = -16;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 27 || enemyTypeList[drawList[i]] == 28)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions below 1, action 1 and action 3 share the 64×64 layout. Below
                            // 1 holds the frame at 744, while 1 and 3 cycle six 15-tick frames
                            // from 808.
                            if (enemyActionList[drawList[i]] < 2 || enemyActionList[drawList[i]] == 3)
                            {
                                if (enemyActionList[drawList[i]] < 1)
                                    enemyStartX = 744;
                                else
                                    enemyStartX = 808 + 64 * ((enemyActionCounter[drawList[i]] % 90 - enemyActionCounter[drawList[i]] % 90 % 15) / 15);

                                // Hit adds 448, seven 64-pixel columns.
                                if (enemyHitList[drawList[i]] == 1)
                                    enemyStartX += 448;

                                // Rows of 64 at orientation × 32, so even orientations land on
                                // whole rows, and type 28's rows begin 256 lower.
                                enemyStartY = enemyOrientationList[drawList[i]] * 64 / 2;
                                if (enemyTypeList[drawList[i]] == 28)
                                    enemyStartY += 256;
                                enemyTotalX = 64;
                                enemyTotalY = 64;
                            }

                            else if (enemyActionList[drawList[i]] == 2)
                            {
                                // Action 2 uses taller 64×76 frames: six 10-tick frames from 872,
                                // hit +384 (six columns), 76-pixel rows at orientation × 38, and
                                // type 28 +304 (four rows).
                                enemyStartX = 872 + 64 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 10) / 10);

                                if (enemyHitList[drawList[i]] == 1)
                                    enemyStartX += 384;

                                enemyStartY = 512 + enemyOrientationList[drawList[i]] * 76 / 2;
                                if (enemyTypeList[drawList[i]] == 28)
                                    enemyStartY += 304;
                                enemyTotalX = 64;
                                enemyTotalY = 76;

                                // The frame is 12 rows taller than the 64-row ones, which is 36
                                // pixels at scale 3, so drawing it 36 higher keeps its bottom
                                // level with the other frames.
                                enemyDestinationY = -36;
                            }

                            else
                            {
                                // Action 100 holds the frame at 1192, and action 101 plays six
                                // 10-tick frames leftward from 1192 (counter 25 gives frame 2, X
                                // 1064). Any other action reaching here keeps X 0.
                                if (enemyActionList[drawList[i]] == 100)
                                    enemyStartX = 1192;
                                else if (enemyActionList[drawList[i]] == 101)
                                    enemyStartX = 1192 - 64 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 10) / 10);

                                // These action frames sit on a fixed row per type with no
                                // orientation or hit offset.
                                if (enemyTypeList[drawList[i]] == 27)
                                    enemyStartY = 1120;
                                else
                                    enemyStartY = 1184;
                                enemyTotalX = 64;
                                enemyTotalY = 64;
                            }

                            // Tested after all three layouts, so it crops whichever frame was
                            // chosen to 54 rows, including the 76-row action 2 frame.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 145,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 30))
                                enemyTotalY = 54;

                            // Orientations 2 and 6 shift the sprite 24 pixels (8 sheet pixels at
                            // scale 3) in opposite directions, added to any offset set above.
                            if (enemyOrientationList[drawList[i]] == 2)
                                enemyDestinationX += 24;
                            else if (enemyOrientationList[drawList[i]] == 6)
                                enemyDestinationX -= 24;
                        }
                        else
                        {
                            // (192 − 267) / 2 ≈ −37 centers the 89-pixel decay frame, 267 at scale
                            // 3.
                            enemyDestinationX = -37;
                            enemyDestinationY = -37;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 29 || enemyTypeList[drawList[i]] == 30)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Frame 1176 is the default pose. Actions 1 and 2 play five 10-tick
                            // frames only while the counter is below 50, then return to it.
                            enemyStartX = 1176;
                            if ((enemyActionList[drawList[i]] == 1 && enemyActionCounter[drawList[i]] < 50) ||
                                (enemyActionList[drawList[i]] == 2 && enemyActionCounter[drawList[i]] < 50))
                                enemyStartX = 1176 + 45 * ((enemyActionCounter[drawList[i]] % 50 - enemyActionCounter[drawList[i]] % 50 % 10) / 10);

                            enemyStartY = 1386;

                            // Variants go down in 51-pixel rows: orientation above 4 adds one row,
                            // hit two rows and type 30 four rows. For example, type 30 hit facing
                            // 6 starts at 1386 + 51 + 102 + 204 = 1743.
                            if (enemyOrientationList[drawList[i]] > 4)
                                enemyStartY += 51;

                            if (enemyTypeList[drawList[i]] == 30)
                                enemyStartY += 204;

                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartY += 102;

                            enemyTotalX = 45;
                            enemyTotalY = 51;
                        }
                        else
                        {
                            // (135 − 171) / 2 = −18 and (153 − 171) / 2 = −9 center the decay
                            // frame.
                            enemyDestinationX = -18;
                            enemyDestinationY = -9;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 31 || enemyTypeList[drawList[i]] == 32)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions 1 and 3 cycle six 10-tick frames from 1640, stepping rows by
                            // orientation × 32. Hit adds 256 and type 32 adds 512, both down the
                            // sheet.
                            if (enemyActionList[drawList[i]] == 1 || enemyActionList[drawList[i]] == 3)
                            {
                                enemyStartX = 1640 + 64 * ((enemyActionCounter[drawList[i]] % 60 - enemyActionCounter[drawList[i]] % 60 % 10) / 10);
                                enemyStartY = enemyOrientationList[drawList[i]] * 64 / 2;

                                if (enemyHitList[drawList[i]] == 1)
                                    enemyStartY += 256;
                                if (enemyTypeList[drawList[i]] == 32)
                                    enemyStartY += 512;

                            }
                            else
                            {
                                // Other actions show one still frame: at 1581 on the lower block
                                // while action 2's counter is 10–20, otherwise at 1640 on the
                                // block from 1024. Hit and type then move right by 64 and 128.
                                if (enemyActionList[drawList[i]] == 2 && enemyActionCounter[drawList[i]] > 9 && enemyActionCounter[drawList[i]] < 21)
                                {
                                    enemyStartX = 1581;
                                    enemyStartY = 1637 + enemyOrientationList[drawList[i]] * 64 / 2;
                                }
                                else
                                {
                                    enemyStartX = 1640;
                                    enemyStartY = 1024 + enemyOrientationList[drawList[i]] * 64 / 2;
                                }

                                if (enemyHitList[drawList[i]] == 1)
                                    enemyStartX += 64;
                                if (enemyTypeList[drawList[i]] == 32)
                                    enemyStartX += 128;
                            }

                            enemyTotalX = 64;
                            enemyTotalY = 64;

                            // This area keeps the hitbox Y and height but sits 34 lower, and swamp
                            // crops the frame to 54 rows.
                            if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 1] + 34,
                                enemyHitBoxPos[enemyTypeList[drawList[i]], 2], enemyHitBoxPos[enemyTypeList[drawList[i]], 3]))
                                enemyTotalY = 54;
                        }
                        else
                        {
                            enemyDestinationX = -37;
                            enemyDestinationY = -37;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 33 || enemyTypeList[drawList[i]] == 34)
                    {

                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Three 5-tick frames of 32 pixels, with type 34 located 816 to the
                            // right.
                            enemyStartX = 512 + 32 * ((enemyActionCounter[drawList[i]] % 15 - enemyActionCounter[drawList[i]] % 15 % 5) / 5);
                            if (enemyTypeList[drawList[i]] == 34)
                                enemyStartX += 816;

                            // Actions above 3 add a second cycle on the counter modulo 40: 0–9
                            // adds nothing, 10–19 and 30–39 add 96, and 20–29 adds 192. Each shift
                            // is one three-frame strip.
                            if (enemyActionList[drawList[i]] > 3 &&
                                ((enemyActionCounter[drawList[i]] % 40 > 9 && enemyActionCounter[drawList[i]] % 40 < 20) || enemyActionCounter[drawList[i]] % 40 > 29))
                                enemyStartX += 96;
                            else if (enemyActionList[drawList[i]] > 3 && enemyActionCounter[drawList[i]] % 40 > 19 && enemyActionCounter[drawList[i]] % 40 < 30)
                                enemyStartX += 192;

                            // Hit adds 288, skipping three strips.
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 288;

                            // Type 34 sits on rows above type 33, and orientations above 3 move
                            // down one 48-pixel row.
                            if (enemyTypeList[drawList[i]] == 33)
                                enemyStartY = 1386;
                            else if (enemyTypeList[drawList[i]] == 34)
                                enemyStartY = 1290;

                            if (enemyOrientationList[drawList[i]] > 3)
                                enemyStartY += 48;
                            enemyTotalX = 32;
                            enemyTotalY = 48;
                            // Scale 2, so the 32×48 frame is drawn at 64×96.
                            enemyScale = 2;
                        }
                        else
                        {
                            // Decay frames keep the reset scale of 3, so the offsets center 90 on
                            // 64×96: (64 − 90) / 2 = −13 and (96 − 90) / 2 = 3.
                            enemyDestinationX = -13;
                            enemyDestinationY = 3;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 35 || enemyTypeList[drawList[i]] == 36)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions below 100 use four 10-tick frames of 34 pixels, with hit
                            // +204 and rows at orientation × 17.
                            if (enemyActionList[drawList[i]] < 100)
                            {
                                enemyStartX = 512 + 34 * ((enemyActionCounter[drawList[i]] % 40 - enemyActionCounter[drawList[i]] % 40 % 10) / 10);
                                if (enemyHitList[drawList[i]] == 1)
                                    enemyStartX += 204;

                                enemyStartY = 1250 + enemyOrientationList[drawList[i]] * 34 / 2;
                                enemyTotalY = 34;

                                // The swamp area is 48 below and 8 high, and a true result crops
                                // the frame to 24 rows.
                                if (collision.EnemySwampTile(enemyPositionXList[drawList[i]] + enemyHitBoxPos[enemyTypeList[drawList[i]], 0], enemyPositionYList[drawList[i]] + 48,
                                    enemyHitBoxPos[enemyTypeList[drawList[i]], 2], 8))
                                    enemyTotalY = 24;
                            }
                            else if (enemyActionList[drawList[i]] == 101)
                            {
                                // Action 101 shrinks the frame by one row per counter step while
                                // moving it down 2 pixels per step at scale 2, so the bottom edge
                                // stays at position + 68. Counter 10 gives height 24 × 2 = 48 at
                                // offset 20. The height reaches 0 at counter 34.
                                enemyStartX = 512 + 34 * ((enemyActionCounter[drawList[i]] % 20 - enemyActionCounter[drawList[i]] % 20 % 5) / 5);
                                enemyStartY = 1318;
                                enemyTotalY = 34 - enemyActionCounter[drawList[i]];
                                enemyDestinationY += enemyActionCounter[drawList[i]] * 2;
                            }
                            else if (enemyActionList[drawList[i]] == 102)
                            {
                                // Action 102 reverses this: 4 + counter rows are drawn at 60 − 2 ×
                                // counter. The bottom is 60 − 2c + 2(4 + c) = 68 again, so the
                                // sprite grows upward from a fixed base.
                                enemyStartX = 512 + 34 * ((enemyActionCounter[drawList[i]] % 20 - enemyActionCounter[drawList[i]] % 20 % 5) / 5);
                                enemyStartY = 1250;
                                enemyTotalY = 4 + enemyActionCounter[drawList[i]];
                                enemyDestinationY = 60 - enemyActionCounter[drawList[i]] * 2;
                            }

                            // Applied after all three action branches, so living type 36 always
                            // uses the copy 408 pixels, twelve 34-pixel columns, to the right.
                            if (enemyTypeList[drawList[i]] == 36)
                                enemyStartX += 408;

                            // Width and scale are set here once for every action branch above.
                            enemyTotalX = 34;
                            enemyScale = 2;
                        }
                        else
                        {
                            // (68 − 90) / 2 = −11 centers the 90-pixel decay frame on the 68-pixel
                            // sprite.
                            enemyDestinationX = -11;
                            enemyDestinationY = -11;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 37 || enemyTypeList[drawList[i]] == 38)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {

                            // Three 18-pixel poses at 274, 292 and 310. Action 3 steps through
                            // them by counter: 0–4 gives 274, 5–14 gives 292, 15–25 gives 310,
                            // 26–35 gives 292 and 36 onward gives 274. Actions 1 and 2 hold 274
                            // and actions below 1 hold 292.
                            if ((enemyActionList[drawList[i]] < 3 && enemyActionList[drawList[i]] > 0) ||
                                (enemyActionList[drawList[i]] == 3 && enemyActionCounter[drawList[i]] < 5) || 
                                (enemyActionList[drawList[i]] == 3 && enemyActionCounter[drawList[i]] > 35))
                                enemyStartX = 274;

                            else if (enemyActionList[drawList[i]] < 1 || 
                                (enemyActionCounter[drawList[i]] > 4 && enemyActionCounter[drawList[i]] < 15) || 
                                (enemyActionCounter[drawList[i]] > 25 && enemyActionCounter[drawList[i]] < 36)) 
                                enemyStartX = 292;
                            else if (enemyActionCounter[drawList[i]] > 14 && enemyActionCounter[drawList[i]] < 26)
                                enemyStartX = 310;

                            // Hit adds 108, six 18-pixel columns, and type 38 uses the row 18
                            // below type 37.
                            if (enemyHitList[drawList[i]] == 1)
                                enemyStartX += 108;

                            if (enemyTypeList[drawList[i]] == 37)
                                enemyStartY = 1434;
                            else
                                enemyStartY = 1452;

                            enemyTotalX = 18;
                            enemyTotalY = 18;
                        }
                        else
                        {
                            // (54 − 90) / 2 = −18 on both axes.
                            enemyDestinationX = -18;
                            enemyDestinationY = -18;
                        }
                    }

                    if (enemyTypeList[drawList[i]] == 39)
                    {
                        if (enemyHealthList[drawList[i]] > 0)
                        {
                            // Actions −100 and 0 hold 128 and action 20 holds 198. Actions 1 and 2
                            // cycle four 12-tick frames of 35 pixels from 303 and from 128.
                            if (enemyActionList[drawList[i]] == -100 || enemyActionList[drawList[i]] == 0)
                                enemyStartX = 128;
                            if (enemyActionList[drawList[i]] == 20)
                                enemyStartX = 198;
                            else if (enemyActionList[drawList[i]] == 1)
                                enemyStartX = 303 + 35 * ((enemyActionCounter[drawList[i]] % 48 - enemyActionCounter[drawList[i]] % 48 % 12) / 12);
                            else if (enemyActionList[drawList[i]] == 2)
                                enemyStartX = 128 + 35 * ((enemyActionCounter[drawList[i]] % 48 - enemyActionCounter[drawList[i]] % 48 % 12) / 12);
                            // Rows step 17 per orientation in integer math, for example 1250 + 70
                            // = 1320 for orientation 4.
                            enemyStartY = 1250 + enemyOrientationList[drawList[i]] * 35 / 2;
                            enemyTotalX = 35;
                            enemyTotalY = 35;
                        }
                        else
                        {
                            // (105 − 171) / 2 = −33 centers the 57-pixel decay frame, 171 at scale
                            // 3.
                            enemyDestinationX = -33;
                            enemyDestinationY = -33;
                        }
                    }
                }

                sourceRectangle.X = enemyStartX;
                sourceRectangle.Y = enemyStartY;
                sourceRectangle.Width = enemyTotalX;
                sourceRectangle.Height = enemyTotalY;

                // The destination is the world position plus the per-frame offset, minus the
                // camera's scroll, sized by the frame times enemyScale. A 23×14 frame at scale 3
                // covers 69×42 screen pixels.
                destinationRectangle.X = enemyPositionXList[drawList[i]] + enemyDestinationX - camera.distanceScrolledX;
                destinationRectangle.Y = enemyPositionYList[drawList[i]] + enemyDestinationY - camera.distanceScrolledY;
                destinationRectangle.Width = enemyTotalX * enemyScale;
                destinationRectangle.Height = enemyTotalY * enemyScale;
                #endregion

                // Pass 1 draws only living enemies of types 1, 2, 15–28, 31, 32, 35, 36 and 39.
                // The other living types and all dead enemies are handled by the branch below.
                if (enemyDrawPass == 1 && enemyHealthList[drawList[i]] > 0 && 
                    (enemyTypeList[drawList[i]] == 1 || enemyTypeList[drawList[i]] == 2 || (enemyTypeList[drawList[i]] > 14 && enemyTypeList[drawList[i]] < 29) ||
                    enemyTypeList[drawList[i]] == 31 || enemyTypeList[drawList[i]] == 32 || enemyTypeList[drawList[i]] == 35 || enemyTypeList[drawList[i]] == 36 ||
                    enemyTypeList[drawList[i]] == 39))
                {
                    spriteBatch.Draw(enemySheet, destinationRectangle, sourceRectangle, Color.White);
                    // When the decay time is exactly 27, the same frame is drawn again tinted
                    // DeepPink. Multiplying the colour by redFlash × 0.02 scales every channel
                    // including alpha, so a redFlash of 25 gives a half-strength tint.
                    if (enemyDecayTimeList[drawList[i]] == 27)
                        spriteBatch.Draw(enemySheet, destinationRectangle, sourceRectangle, Color.DeepPink * (redFlash * .02f));

                    // While types 35 and 36 sink or rise (actions 101 and 102), a second animated
                    // frame is drawn on top of the body.
                    if ((enemyTypeList[drawList[i]] == 35 || enemyTypeList[drawList[i]] == 36) && (enemyActionList[drawList[i]] == 101 || enemyActionList[drawList[i]] == 102))
                    {
                        Rectangle sourceRectangle2 = new Rectangle();
                        Rectangle destinationRectangle2 = new Rectangle();

                        // Eight 10-tick frames of 32 pixels driven by the shared clock rather than
                        // the enemy's own counter: clock 47 gives frame 4 and X 1304.
                        sourceRectangle2.X = 1176 + 32 * ((enemyMovementTime % 80 - enemyMovementTime % 80 % 10) / 10);
                        sourceRectangle2.Y = 1794;
                        sourceRectangle2.Width = 32;
                        sourceRectangle2.Height = 32;

                        // Uses the same destination as the body, so the 32×32 overlay is stretched
                        // to the body's current size and shrinks or grows with it.
                        destinationRectangle2.X = enemyPositionXList[drawList[i]] + enemyDestinationX - camera.distanceScrolledX;
                        destinationRectangle2.Y = enemyPositionYList[drawList[i]] + enemyDestinationY - camera.distanceScrolledY;
                        destinationRectangle2.Width = enemyTotalX * enemyScale;
                        destinationRectangle2.Height = enemyTotalY * enemyScale;

                        spriteBatch.Draw(enemySheet, destinationRectangle2, sourceRectangle2, Color.White);
                    }
                }
                else if (enemyHealthList[drawList[i]] <= 0 || (enemyDrawPass == 2 && (enemyTypeList[drawList[i]] > 2 && enemyTypeList[drawList[i]] < 15 || 
                    enemyTypeList[drawList[i]] == 29 || enemyTypeList[drawList[i]] == 30 || enemyTypeList[drawList[i]] == 33 || enemyTypeList[drawList[i]] == 34 ||
                    enemyTypeList[drawList[i]] == 37 || enemyTypeList[drawList[i]] == 38)))
                {
                    // Reached by every dead enemy in any pass, and by living types 3–14, 29, 30,
                    // 33, 34, 37 and 38 when enemyDrawPass is 2, with the same decay-27 DeepPink
                    // overlay.
                    spriteBatch.Draw(enemySheet, destinationRectangle, sourceRectangle, Color.White);
                    if (enemyDecayTimeList[drawList[i]] == 27)
                        spriteBatch.Draw(enemySheet, destinationRectangle, sourceRectangle, Color.DeepPink * (redFlash * .02f));
                }
            }
        }
    }
}
