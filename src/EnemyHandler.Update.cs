/*
 * Advances every enemy in the handler's parallel lists by one update. A living enemy ticks its
 * counters, measures its per-axis gaps to both players' hitbox centres, then runs the state
 * machine for its type number. enemyActionList holds the state, enemyActionCounter the updates
 * spent in it, and enemyOrientationList a heading: 0 up, 2 right, 4 down, 6 left, odd values the
 * diagonals between. Moves are bounded by camera scroll and Collision probes, attacks go through
 * Projectiles, spawns go through SpawnEnemyPrecise, and touching a player in states 0 to 99 calls
 * LoseHealth. A dead enemy counts down its decay time, plays a death sound, then is removed.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;
using System.IO.IsolatedStorage;

namespace Chasing_Styx
{
    partial class EnemyHandler
    {
		//--------------------------------------------------enemy handler and update--------------------------------------------------
		public void UpdateEnemyHandler(MainAction mainAction, Collision collision, Projectiles projectiles, EnemyHandler enemyHandler, Camera camera, EventHandler eventHandler, SoundManager soundManager)
		{
			// Both player boxes use the shared offset and size fields of mainAction and differ
			// only in the position index, so the two boxes are always the same size. They are
			// built once per call, before any enemy moves. The chasing types test them with
			// Intersects so they stop pressing into a player, and the contact-damage check at the
			// end of the living branch uses them too.
			Rectangle player1HitBox = new Rectangle(mainAction.cerberusPositionX[0] + mainAction.cerberusHitBoxPosX, mainAction.cerberusPositionY[0] + mainAction.cerberusHitBoxPosY, mainAction.cerberusHitBoxSizeX, mainAction.cerberusHitBoxSizeY);
			// Player 2's box reads index 1 of the position arrays even when totalPlayer is 1, so
			// those arrays need two entries in every game mode. The Intersects checks below use
			// this box without looking at totalPlayer.
			Rectangle player2HitBox = new Rectangle(mainAction.cerberusPositionX[1] + mainAction.cerberusHitBoxPosX, mainAction.cerberusPositionY[1] + mainAction.cerberusHitBoxPosY, mainAction.cerberusHitBoxSizeX, mainAction.cerberusHitBoxSizeY);
			// redFlash ramps between 0 and 40, one step per call. It rises while redFlashDirection
			// is false and flips the flag on reaching 40, then falls back to 0 and flips it again.
			// A full up-and-down cycle therefore takes 80 calls, and it is advanced once per call,
			// separately from any enemy.
			if (redFlashDirection == false)
			{	
				redFlash ++;
				if (redFlash >= 40)
				{
					redFlashDirection = true;
				}
			}
			else if (redFlashDirection == true)
			{
				redFlash --;
				if (redFlash <= 0)
				{
					redFlashDirection = false;
				}
			}
			// Enemies live in parallel lists that share the slot index i: type, position, health,
			// action state, action counter, orientation, hit delays, hit flag and decay time.
			// Count is read again on every pass. If SpawnEnemyPrecise or RemoveEnemy changes the
			// list length during the loop, that moves where the loop stops.
			for (int i = 0; i < enemyTypeList.Count; i++)
			{
				// Only enemies with health above zero run behaviour and can hurt players; the else
				// branch at the bottom decays and removes the others. An enemy whose health is set
				// to zero inside its own behaviour below still finishes this call in the living
				// branch and starts decaying on the next one.
				if (enemyHealthList[i] > 0)
				{
					// The action counter is bumped before any behaviour runs, so every threshold
					// below compares against the post-increment value. An enemy whose counter was
					// reset to 0 sees 1 on its next update, and a wait that tests for 90 ends on
					// the 90th update after the reset. States reset the counter when they change,
					// which makes it a clock of updates spent in the current state.
					enemyActionCounter[i] ++;
					// Both hit delays fall by one per living update and stop at zero, so a delay
					// of n clears after n updates. This method only counts them down and never
					// reads them.
					if (enemyHitDelayListProj[i] > 0)
					{
						enemyHitDelayListProj[i] --;
					}
					if (enemyHitDelayListDash[i] > 0)
					{
						enemyHitDelayListDash[i] --;
					}
					// The hitbox comes from the per-type row of enemyHitBoxPos: columns 0 and 1
					// are the offset from the enemy's position, and columns 2 and 3 are the width
					// and height. For example, position (400, 300) with a row of 10, 20, 60, 40
					// gives a rectangle at (410, 320) sized 60 by 40.
					Rectangle enemyHitBox = new Rectangle(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]);
					// The midpoint uses integer division, so an odd width rounds down. With the
					// row above, X is 400 + 10 + 30 = 430 and Y is 300 + 20 + 20 = 340. Most
					// targeting below compares these midpoints with the player hitbox centres held
					// by mainAction.
					int enemyHitBoxMidX = enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + enemyHitBoxPos[enemyTypeList[i], 2]/2;
					int enemyHitBoxMidY = enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + enemyHitBoxPos[enemyTypeList[i], 3]/2;
					// Distances are kept per axis rather than as one length. The behaviours test
					// alignment on a single axis (within 16 or 25 pixels), square ranges (both
					// axes under a limit) and Manhattan sums (X plus Y).
					int[] playerDistanceX = new int[2]; int[] playerDistanceY = new int[2];
					// The gaps are absolute, so they say how far a player is but not on which
					// side. Side tests compare midpoints with centres directly.
					playerDistanceX[0] = Math.Abs(mainAction.cerberusHitBoxCenterX[0] - enemyHitBoxMidX); playerDistanceY[0] = Math.Abs(mainAction.cerberusHitBoxCenterY[0] - enemyHitBoxMidY);
					// Index 1 is only measured with two players. Otherwise it keeps the zero the
					// new array was created with until the copy two lines down replaces it.
					if (mainAction.totalPlayer == 2) {playerDistanceX[1] = Math.Abs(mainAction.cerberusHitBoxCenterX[1] - enemyHitBoxMidX); playerDistanceY[1] = Math.Abs(mainAction.cerberusHitBoxCenterY[1] - enemyHitBoxMidY);}
					// When player 1 is dead, slot 0 takes player 2's distances, so tests that read
					// only slot 0 still react to the living player.
					if (mainAction.cerberusHealth[0] <= 0) {playerDistanceX[0] = playerDistanceX[1]; playerDistanceY[0] = playerDistanceY[1];}
					// Then, when player 2 is dead or absent, slot 1 takes slot 0. This runs after
					// the line above, so with two players both dead, slot 0 first gets player 2's
					// numbers and slot 1 copies them back; both slots end up holding player 2's
					// distances.
					if (mainAction.cerberusHealth[1] <= 0 || mainAction.totalPlayer == 1) {playerDistanceX[1] = playerDistanceX[0]; playerDistanceY[1] = playerDistanceY[0];}
					// player is the index of the nearer target by Manhattan distance and defaults
					// to 0. It becomes 1 only in a two-player game, when player 2's X plus Y is
					// strictly smaller or player 1 is dead; ties stay with player 1. Example: slot
					// 0 at 100 + 50 = 150 and slot 1 at 80 + 40 = 120 gives player = 1. The
					// chasing types read it to pick whose centre to steer toward.
					int player = 0;
					if (((playerDistanceX[1] + playerDistanceY[1] < playerDistanceX[0] + playerDistanceY[0]) || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) player = 1;
					//ORBS & NECRO ORBS ACTIONS
					if (enemyTypeList[i] == 33 || enemyTypeList[i] == 34 || enemyTypeList[i] == 37 || enemyTypeList[i] == 38)
					{
						// Types 33, 34, 37 and 38 share one state machine: 1 picks a heading, 2
						// moves, 3 fires, and 4 or 5 circle while shooting at player 1 or player
						// 2. States -1 and 0 are the spawn wait, which ends only on the update
						// where the counter equals 90. Because the chain below uses else-if, the
						// new state first acts on the following update.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						else if (enemyActionList[i] == 1) //choose orientation
						{
							// A random heading 0 to 7 is drawn and then replaced if the enemy is
							// near an edge of the view: scroll plus 80 on the left and top, plus
							// 1146 on the right, plus 586 at the bottom. Corners are tested before
							// single edges, so a corner yields the diagonal pointing back inward.
							// One left of and above the 80 margins gets 3, which the move code
							// turns into +X and +Y.
							randomAction1 = randomEnemyAction.Next(8); enemyOrientationList[i] = randomAction1;
							if (enemyPositionXList[i] < camera.distanceScrolledX + 80 && enemyPositionYList[i] < camera.distanceScrolledY + 80) enemyOrientationList[i] = 3;
							else if (enemyPositionXList[i] < camera.distanceScrolledX + 80 && enemyPositionYList[i] > camera.distanceScrolledY + 586) enemyOrientationList[i] = 1;
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1146 && enemyPositionYList[i] < camera.distanceScrolledY + 80) enemyOrientationList[i] = 5;
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1146 && enemyPositionYList[i] > camera.distanceScrolledY + 586) enemyOrientationList[i] = 7;
							else if (enemyPositionXList[i] < camera.distanceScrolledX + 80) enemyOrientationList[i] = 2;
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1146) enemyOrientationList[i] = 6;
							else if (enemyPositionYList[i] < camera.distanceScrolledY + 80) enemyOrientationList[i] = 4;
							else if (enemyPositionYList[i] > camera.distanceScrolledY + 586) enemyOrientationList[i] = 0;
							// Choosing the heading takes this one update. The counter restarts so
							// the move state can time itself from zero.
							enemyActionList[i] = 2; enemyActionCounter[i] = 0;
						}
						else if (enemyActionList[i] == 2) //move
						{
							// Types 37 and 33 step 5 pixels on a straight heading or 4 on each
							// axis on a diagonal. The branch for 38 and 34 below uses 6 and 5.
							if (enemyTypeList[i] == 37 || enemyTypeList[i] == 33)
							{
								if (enemyOrientationList[i] == 0) {enemyPositionYList[i] -= 5;}
								else if (enemyOrientationList[i] == 1) {enemyPositionXList[i] += 4; enemyPositionYList[i] -= 4;}
								else if (enemyOrientationList[i] == 2) {enemyPositionXList[i] += 5;}
								else if (enemyOrientationList[i] == 3) {enemyPositionXList[i] += 4; enemyPositionYList[i] += 4;}
								else if (enemyOrientationList[i] == 4) {enemyPositionYList[i] += 5;}
								else if (enemyOrientationList[i] == 5) {enemyPositionXList[i] -= 4; enemyPositionYList[i] += 4;}
								else if (enemyOrientationList[i] == 6) {enemyPositionXList[i] -= 5;}
								else if (enemyOrientationList[i] == 7) {enemyPositionXList[i] -= 4; enemyPositionYList[i] -= 4;}
								// The move lasts 30 updates, which covers 150 pixels on a straight
								// heading for these types. It then passes to the firing state with
								// a fresh counter.
								if (enemyActionCounter[i] == 30) {enemyActionList[i] = 3; enemyActionCounter[i] = 0;}
							}
							else if (enemyTypeList[i] == 38 || enemyTypeList[i] == 34)
							{
								if (enemyOrientationList[i] == 0) {enemyPositionYList[i] -= 6;}
								else if (enemyOrientationList[i] == 1) {enemyPositionXList[i] += 5; enemyPositionYList[i] -= 5;}
								else if (enemyOrientationList[i] == 2) {enemyPositionXList[i] += 6;}
								else if (enemyOrientationList[i] == 3) {enemyPositionXList[i] += 5; enemyPositionYList[i] += 5;}
								else if (enemyOrientationList[i] == 4) {enemyPositionYList[i] += 6;}
								else if (enemyOrientationList[i] == 5) {enemyPositionXList[i] -= 5; enemyPositionYList[i] += 5;}
								else if (enemyOrientationList[i] == 6) {enemyPositionXList[i] -= 6;}
								else if (enemyOrientationList[i] == 7) {enemyPositionXList[i] -= 5; enemyPositionYList[i] -= 5;}
								// For 38 and 34 the same 30 updates cover 180 pixels on a straight
								// heading before firing.
								if (enemyActionCounter[i] == 30) {enemyActionList[i] = 3; enemyActionCounter[i] = 0;}
							}
							if (((enemyTypeList[i] == 33) && (enemyActionCounter[i] > 40) && ((playerDistanceX[0] < 320 && playerDistanceY[0] < 320 && mainAction.cerberusHealth[0] > 0) || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && playerDistanceX[1] < 320 && playerDistanceY[1] < 320))) || ((enemyTypeList[i] == 34) && (enemyActionCounter[i] > 30) && ((playerDistanceX[0] < 360 && playerDistanceY[0] < 360 && mainAction.cerberusHealth[0] > 0) || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && playerDistanceX[1] < 360 && playerDistanceY[1] < 360)))) {enemyActionList[i] = 3; enemyActionCounter[i] = 0;}
						}
						else if (enemyActionList[i] == 3) //fire shots
						{
							// Types 37 and 38 fire only on the update where the counter is 20 and
							// return to choosing a heading at 40. They hold still for the rest of
							// the state, since this state moves nothing for them.
							if (enemyTypeList[i] == 37 || enemyTypeList[i] == 38)
							{
								if (enemyActionCounter[i] == 40) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
								else if (enemyActionCounter[i] == 20)
								{
									// Next(10) yields 0 to 9, and only 5 to 9 fire, so half of
									// these moments produce a volley and the other half pass
									// silently.
									randomAction1 = randomEnemyAction.Next(10);
									if (randomAction1 >= 5)
									{
										// The basic volley is four shots at the straight headings
										// 0, 2, 4 and 6, launched from the position plus (3, 3).
										// Type 38 adds the four below for eight in total.
										projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 0, 2, 20);
										projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 2, 2, 20);
										projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 4, 2, 20);
										projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 6, 2, 20);
										if (enemyTypeList[i] == 38)
										{
											// Type 38's extra four shots use the diagonal headings
											// 1, 3, 5 and 7 from the same point.
											projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 1, 2, 20);
											projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 3, 2, 20);
											projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 5, 2, 20);
											projectiles.AddProjectile(170, enemyPositionXList[i] + 3, enemyPositionYList[i] + 3, 7, 2, 20);
										}
									}
								}
							}
							else if (enemyTypeList[i] == 33 || enemyTypeList[i] == 34)
							{
								// Types 33 and 34 hold the firing state for 60 and 40 updates
								// respectively before choosing a new heading. This reset comes
								// before the range check below. An update that ends the state
								// leaves the counter at 0, so it cannot also start a target run.
								if ((enemyTypeList[i] == 33 && enemyActionCounter[i] == 60) || (enemyTypeList[i] == 34 && enemyActionCounter[i] == 40)) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
								// A target run starts once the counter has passed 40 (type 33) or
								// 30 (type 34) and a living player is inside a square range of 320
								// or 360 pixels on both axes. With the limits above, type 33 can
								// start one on counts 41 to 59 and type 34 on 31 to 39.
								if (((enemyTypeList[i] == 33) && (enemyActionCounter[i] > 40) && ((playerDistanceX[0] < 320 && playerDistanceY[0] < 320 && mainAction.cerberusHealth[0] > 0) || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && playerDistanceX[1] < 320 && playerDistanceY[1] < 320))) || ((enemyTypeList[i] == 34) && (enemyActionCounter[i] > 30) && ((playerDistanceX[0] < 360 && playerDistanceY[0] < 360 && mainAction.cerberusHealth[0] > 0) || (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && playerDistanceX[1] < 360 && playerDistanceY[1] < 360))))
								{
									// With both slots in range, a coin picks the target. Dead or
									// absent players' slots were copied over earlier, so this
									// branch is also reached in one-player games, where the test
									// below sends the enemy after player 1.
									if ((enemyTypeList[i] == 33 && playerDistanceX[0] < 320 && playerDistanceY[0] < 320 && playerDistanceX[1] < 320 && playerDistanceY[1] < 320) || (enemyTypeList[i] == 34 && playerDistanceX[0] < 360 && playerDistanceY[0] < 360 && playerDistanceX[1] < 360 && playerDistanceY[1] < 360))
									{
										randomAction1 = randomEnemyAction.Next(2);
										// State 5, which targets player 2, needs a two-player game
										// and either a coin of 1 with player 2 alive or player 1
										// dead. Every other case gives state 4, which targets
										// player 1.
										if (((randomAction1 == 1 && mainAction.cerberusHealth[1] > 0) || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) enemyActionList[i] = 5;
										else enemyActionList[i] = 4;
									}
									else if ((enemyTypeList[i] == 33 && playerDistanceX[0] < 320 && playerDistanceY[0] < 320) || (enemyTypeList[i] == 34 && playerDistanceX[0] < 360 && playerDistanceY[0] < 360)) enemyActionList[i] = 4;
									else if (mainAction.totalPlayer == 2 && mainAction.cerberusHealth[1] > 0 && ((enemyTypeList[i] == 33 && playerDistanceX[1] < 320 && playerDistanceY[1] < 320) || (enemyTypeList[i] == 34 && playerDistanceX[1] < 360 && playerDistanceY[1] < 360))) enemyActionList[i] = 5;
									// The counter restarts whether or not a target state was set,
									// so whichever state follows times itself from zero.
									enemyActionCounter[i] = 0;
								}
								// While in this state the enemy bobs. Counts divisible by 4 lift
								// it one pixel and the other even counts lower it one, so over any
								// four updates the net movement is zero.
								if (enemyActionCounter[i] % 4 == 0) enemyPositionYList[i] -= 1;
								else if (enemyActionCounter[i] % 2 == 0) enemyPositionYList[i] += 1;
							}
						}
						else if (enemyActionList[i] == 4 || enemyActionList[i] == 5) //move towards target
						{
							// The circling path splits the counter modulo 24 into eight 3-update
							// slices and steps through headings 0 to 7 in turn: 6 pixels straight,
							// or 5 per axis on a diagonal. Opposite slices cancel: 18 up against
							// 18 down, 18 right against 18 left, and the diagonal pairs likewise.
							// Every 24 updates the enemy ends where it began.
							if (enemyActionCounter[i] % 24 < 3) {enemyPositionYList[i] -= 6;}
							else if (enemyActionCounter[i] % 24 > 2 && enemyActionCounter[i] % 24 < 6) {enemyPositionXList[i] += 5; enemyPositionYList[i] -= 5;}
							else if (enemyActionCounter[i] % 24 > 5 && enemyActionCounter[i] % 24 < 9) {enemyPositionXList[i] += 6;}
							else if (enemyActionCounter[i] % 24 > 8 && enemyActionCounter[i] % 24 < 12) {enemyPositionXList[i] += 5; enemyPositionYList[i] += 5;}
							else if (enemyActionCounter[i] % 24 > 11 && enemyActionCounter[i] % 24 < 15) {enemyPositionYList[i] += 6;}
							else if (enemyActionCounter[i] % 24 > 14 && enemyActionCounter[i] % 24 < 18) {enemyPositionXList[i] -= 5; enemyPositionYList[i] += 5;}
							else if (enemyActionCounter[i] % 24 > 17 && enemyActionCounter[i] % 24 < 21) {enemyPositionXList[i] -= 6;}
							else if (enemyActionCounter[i] % 24 > 20 && enemyActionCounter[i] % 24 < 24) {enemyPositionXList[i] -= 5; enemyPositionYList[i] -= 5;}
							// Here the heading only records whether the enemy is to the right (6)
							// or left (2) of its target's centre; the path above ignores it. State
							// minus 4 gives the target index: 0 for state 4 and 1 for state 5.
							if (enemyActionList[i] == 4 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0]) enemyOrientationList[i] = 6;
							else if (enemyActionList[i] == 4 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[0]) enemyOrientationList[i] = 2;
							else if (enemyActionList[i] == 5 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1]) enemyOrientationList[i] = 6;
							else if (enemyActionList[i] == 5 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[1]) enemyOrientationList[i] = 2;
							// Tracking shots go out every 15 updates for type 33 and every 10 for
							// type 34. They are aimed at the target's current centre from the
							// position plus (8, 36). Across the 100-update run that is 6 shots for
							// type 33 (counts 15 to 90) and 10 for type 34 (counts 10 to 100, the
							// last on the update the run ends).
							if ((enemyTypeList[i] == 33 && (enemyActionCounter[i]%15 == 0)) || (enemyTypeList[i] == 34 && (enemyActionCounter[i]%10 == 0))) 
							{
								// enemyActionList minus 4 turns state 4 into index 0 and state 5
								// into index 1, so the state itself records whose centre the shots
								// track.
								projectiles.AddProjectileTracking(60, enemyPositionXList[i] + 8, enemyPositionYList[i] + 36, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 4], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 4], 4, 2, 20);
							}
							// After 100 updates of circling the enemy goes back to choosing a
							// heading.
							if (enemyActionCounter[i] == 100) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
					}
					//FLYERS ACTIONS
					if (enemyTypeList[i] == 3 || enemyTypeList[i] == 4)
					{
						// Types 3 and 4 leave the spawn wait on count 90. This is a plain if
						// rather than else-if, so state 1 also runs on that same update, with the
						// counter already reset.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == 1)
						{
							// Every 240 updates in state 1 the enemy reverses horizontally and
							// keeps its vertical sense: 1 and 7 swap, and 3 and 5 swap. Restarting
							// the counter also restarts the speed ramp below.
							if (enemyActionCounter[i] == 240)
							{
								if (enemyOrientationList[i] == 1) enemyOrientationList[i] = 7;
								else if (enemyOrientationList[i] == 3) enemyOrientationList[i] = 5;
								else if (enemyOrientationList[i] == 5) enemyOrientationList[i] = 3;
								else if (enemyOrientationList[i] == 7) enemyOrientationList[i] = 1;
								enemyActionCounter[i] = 0;
							}
							// Heading 1 climbs 2 pixels per update while moving right at a speed
							// that depends on the counter and the enemy's place in the view. It
							// moves 1 pixel for counts below 15 or above 224, or outside scroll
							// plus 62 to 1143. It moves 2 for counts 15 to 44 or 196 to 224, or
							// outside 152 to 1053. Otherwise it moves 3: at count 100 and scroll
							// plus 500, for example.
							if (enemyOrientationList[i] == 1)
							{
								if (enemyActionCounter[i] < 15 || enemyActionCounter[i] > 224 || enemyPositionXList[i] > camera.distanceScrolledX + 1143 || enemyPositionXList[i] < camera.distanceScrolledX + 62) enemyPositionXList[i] += 1;
								else if ((enemyActionCounter[i] > 14 && enemyActionCounter[i] < 45) || (enemyActionCounter[i] > 195 && enemyActionCounter[i] < 225) || enemyPositionXList[i] > camera.distanceScrolledX + 1053 || enemyPositionXList[i] < camera.distanceScrolledX + 152) enemyPositionXList[i] += 2;
								else enemyPositionXList[i] += 3;
								enemyPositionYList[i] -= 2;
								// Passing the top margin (scroll plus 32) turns the climb into a
								// descent while still heading right. Passing scroll plus 1173 on
								// the right then turns either heading into its leftward twin.
								if (enemyPositionYList[i] < camera.distanceScrolledY + 32) enemyOrientationList[i] = 3;
								if ((enemyOrientationList[i] == 1) && (enemyPositionXList[i] > camera.distanceScrolledX + 1173)) enemyOrientationList[i] = 7;
								if ((enemyOrientationList[i] == 3) && (enemyPositionXList[i] > camera.distanceScrolledX + 1173)) enemyOrientationList[i] = 5;
								// A horizontal turn restarts the counter, so the new direction
								// begins at the slow end of the ramp and the 240 timer starts
								// over. A purely vertical bounce keeps the counter running.
								if (enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) enemyActionCounter[i] = 0; //turn around
							}
							else if (enemyOrientationList[i] == 3)
							{
								// Heading 3 is the descending twin of heading 1. It uses the same
								// speed ramp and bounces off scroll plus 613 at the bottom.
								if (enemyActionCounter[i] < 15 || enemyActionCounter[i] > 224 || enemyPositionXList[i] > camera.distanceScrolledX + 1143 || enemyPositionXList[i] < camera.distanceScrolledX + 62) enemyPositionXList[i] += 1;
								else if ((enemyActionCounter[i] > 14 && enemyActionCounter[i] < 45) || (enemyActionCounter[i] > 195 && enemyActionCounter[i] < 225) || enemyPositionXList[i] > camera.distanceScrolledX + 1053 || enemyPositionXList[i] < camera.distanceScrolledX + 152) enemyPositionXList[i] += 2;
								else enemyPositionXList[i] += 3;
								enemyPositionYList[i] += 2;
								if (enemyPositionYList[i] > camera.distanceScrolledY + 613) enemyOrientationList[i] = 1;
								if ((enemyOrientationList[i] == 1) && (enemyPositionXList[i] > camera.distanceScrolledX + 1173)) enemyOrientationList[i] = 7;
								if ((enemyOrientationList[i] == 3) && (enemyPositionXList[i] > camera.distanceScrolledX + 1173)) enemyOrientationList[i] = 5;
								if (enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) enemyActionCounter[i] = 0; //turn around
							}
							else if (enemyOrientationList[i] == 5)
							{
								// Heading 5 moves left and down with the mirrored ramp. It bounces
								// off the bottom margin into 7, and once it passes scroll plus 32
								// on the left it turns right into 1 or 3 by its vertical sense.
								if (enemyActionCounter[i] < 15 || enemyActionCounter[i] > 224 || enemyPositionXList[i] > camera.distanceScrolledX + 1143 || enemyPositionXList[i] < camera.distanceScrolledX + 62) enemyPositionXList[i] -= 1;
								else if ((enemyActionCounter[i] > 14 && enemyActionCounter[i] < 45) || (enemyActionCounter[i] > 195 && enemyActionCounter[i] < 225) || enemyPositionXList[i] > camera.distanceScrolledX + 1053 || enemyPositionXList[i] < camera.distanceScrolledX + 152) enemyPositionXList[i] -= 2;
								else enemyPositionXList[i] -= 3;
								enemyPositionYList[i] += 2;
								if (enemyPositionYList[i] > camera.distanceScrolledY + 613) enemyOrientationList[i] = 7;
								if ((enemyOrientationList[i] == 7) && (enemyPositionXList[i] < camera.distanceScrolledX + 32)) enemyOrientationList[i] = 1;
								if ((enemyOrientationList[i] == 5) && (enemyPositionXList[i] < camera.distanceScrolledX + 32)) enemyOrientationList[i] = 3;
								if (enemyOrientationList[i] == 1 || enemyOrientationList[i] == 3) enemyActionCounter[i] = 0; //turn around
							}
							else if (enemyOrientationList[i] == 7)
							{
								// Heading 7 moves left and up. It bounces off the top margin into
								// 5 and turns right at the left limit, as heading 5 does.
								if (enemyActionCounter[i] < 15 || enemyActionCounter[i] > 224 || enemyPositionXList[i] > camera.distanceScrolledX + 1143 || enemyPositionXList[i] < camera.distanceScrolledX + 62) enemyPositionXList[i] -= 1;
								else if ((enemyActionCounter[i] > 14 && enemyActionCounter[i] < 45) || (enemyActionCounter[i] > 195 && enemyActionCounter[i] < 225) || enemyPositionXList[i] > camera.distanceScrolledX + 1053 || enemyPositionXList[i] < camera.distanceScrolledX + 152) enemyPositionXList[i] -= 2;
								else enemyPositionXList[i] -= 3;
								enemyPositionYList[i] -= 2;
								if (enemyPositionYList[i] < camera.distanceScrolledY + 32) enemyOrientationList[i] = 5;
								if ((enemyOrientationList[i] == 7) && (enemyPositionXList[i] < camera.distanceScrolledX + 32)) enemyOrientationList[i] = 1;
								if ((enemyOrientationList[i] == 5) && (enemyPositionXList[i] < camera.distanceScrolledX + 32)) enemyOrientationList[i] = 3;
								if (enemyOrientationList[i] == 1 || enemyOrientationList[i] == 3) enemyActionCounter[i] = 0; //turn around
							}
							// On top of the path the enemy bobs one pixel on every count divisible
							// by 3: up while the counter modulo 40 is 0 to 9 or 30 to 39, down
							// while it is 10 to 29. Any 120 consecutive counts hold 20 lifts and
							// 20 drops, so the bob adds no lasting drift.
							if (((enemyActionCounter[i] % 40 < 10) || (enemyActionCounter[i] % 40 > 29)) && enemyActionCounter[i] % 3 == 0) enemyPositionYList[i] -= 1;
							else if ((enemyActionCounter[i] % 40 > 9 && enemyActionCounter[i] % 40 < 30) && enemyActionCounter[i] % 3 == 0) enemyPositionYList[i] += 1;
							// At counts 90 and 180 of each 240 cycle the enemy fires one tracking
							// shot from its position plus (12, 12) at a player picked below.
							if (enemyActionCounter[i] == 90 || enemyActionCounter[i] == 180)
							{
								randomAction1 = randomEnemyAction.Next(2);
								// The coin is remapped so that it picks a player who is alive. A 1
								// with player 1 alive, a dead player 2 or a one-player game gives
								// target 0. Otherwise, a 0 with player 2 alive or a dead player 1
								// gives target 1. With both players alive in a two-player game, a
								// coin of 0 aims at player 2 and a coin of 1 at player 1.
								if ((randomAction1 == 1 && mainAction.cerberusHealth[0] > 0) || mainAction.cerberusHealth[1] <= 0 || mainAction.totalPlayer == 1) randomAction1 = 0;
								else if ((randomAction1 == 0 && mainAction.cerberusHealth[1] > 0) || mainAction.cerberusHealth[0] <= 0) randomAction1 = 1;
								// The shot aims at the chosen player's hitbox centre as it is on
								// this update. The trailing 4, 2, 20 are the same for every
								// tracking shot in this method.
								projectiles.AddProjectileTracking(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, mainAction.cerberusHitBoxCenterX[randomAction1], mainAction.cerberusHitBoxCenterY[randomAction1], 4, 2, 20);
							}
							// Once health falls to dashDamage or below while in state 1, the enemy
							// kills itself in a burst of eight precise shots at angles 0 to 315 in
							// steps of 45. Type 4 adds eight more at 22, 67 and so on, for sixteen
							// in all. Setting health to 0 sends it to the decay branch on the next
							// update.
							if (enemyHealthList[i] <= mainAction.dashDamage)
							{
								enemyHealthList[i] = 0;
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 0, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 45, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 90, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 135, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 180, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 225, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 270, 2, 20, 4);
								projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 315, 2, 20, 4);
								if (enemyTypeList[i] == 4)
								{
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 22, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 67, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 112, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 157, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 202, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 247, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 292, 2, 20, 4);
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + 12, enemyPositionYList[i] + 12, 337, 2, 20, 4);
								}
							}
						}
					}
					//GARGOYLE ACTIONS
					if (enemyTypeList[i] == 11 || enemyTypeList[i] == 12)
					{
						// Types 11 and 12 patrol one side edge of the view and dash across to the
						// other. The spawn wait here uses else-if, so patrolling starts on the
						// update after it ends.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						else if (enemyActionList[i] == 1)
						{
							// Headings 1 and 3 patrol the left edge. X is nudged 2 pixels per
							// update into the band from scroll plus 32 to 42, and Y moves 4
							// pixels, turning at scroll plus 570 going down and at plus 32 going
							// up. Heading 1 is the upward leg and 3 the downward one.
							if (enemyOrientationList[i] == 3 || enemyOrientationList[i] == 1) //left to right
							{
								if (enemyPositionXList[i] < camera.distanceScrolledX + 32) enemyPositionXList[i] += 2;
								else if (enemyPositionXList[i] > camera.distanceScrolledX + 42) enemyPositionXList[i] -= 2;
								if (enemyOrientationList[i] == 3 && enemyPositionYList[i] > camera.distanceScrolledY + 570) enemyOrientationList[i] = 1;
								if (enemyOrientationList[i] == 1 && enemyPositionYList[i] < camera.distanceScrolledY + 32) enemyOrientationList[i] = 3;
								if (enemyOrientationList[i] == 1) enemyPositionYList[i] -= 4;
								if (enemyOrientationList[i] == 3) enemyPositionYList[i] += 4;
							}
							// Headings 5 and 7 patrol the right edge the same way, inside the band
							// from scroll plus 1130 to 1140. Heading 5 is the downward leg and 7
							// the upward one.
							if (enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) //right to left
							{
								if (enemyPositionXList[i] > camera.distanceScrolledX + 1140) enemyPositionXList[i] -= 2;
								else if (enemyPositionXList[i] < camera.distanceScrolledX + 1130) enemyPositionXList[i] += 2;
								if (enemyOrientationList[i] == 5 && enemyPositionYList[i] > camera.distanceScrolledY + 570) enemyOrientationList[i] = 7;
								if (enemyOrientationList[i] == 7 && enemyPositionYList[i] < camera.distanceScrolledY + 32) enemyOrientationList[i] = 5;
								if (enemyOrientationList[i] == 7) enemyPositionYList[i] -= 4;
								if (enemyOrientationList[i] == 5) enemyPositionYList[i] += 4;
							}
							// Type 11 dashes on a 160-update timer. Type 12 dashes as soon as its
							// midpoint Y lies strictly within 16 pixels of either player's centre
							// Y; a midpoint of 300 against a player at 310 qualifies. The counter
							// is cleared on entry to the dash.
							if ((enemyActionCounter[i] == 160 && enemyTypeList[i] == 11) || (enemyTypeList[i] == 12 && enemyActionCounter[i] < 201 && ((enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16))))
							{
								enemyActionCounter[i] = 0;
								enemyActionList[i] = 2;
							}
							// Wrapping the counter at 160 keeps it small for type 12, which does
							// not use the timer. It also restarts type 11's timer if the line
							// above did not already do so.
							if (enemyActionCounter[i] >= 160) enemyActionCounter[i] = 0;
						}
						else if (enemyActionList[i] == 2 || enemyActionList[i] == 3) //attack
						{
							// A dash ends once the enemy reaches the opposite band: under scroll
							// plus 32 when moving left, over plus 1140 when moving right. The
							// heading then swaps sides and keeps its up or down sense (5 to 3, 7
							// to 1, 1 to 7, 3 to 5). Patrolling resumes with the counter at 1.
							if (((enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) && enemyPositionXList[i] < camera.distanceScrolledX + 32) || ((enemyOrientationList[i] == 1 || enemyOrientationList[i] == 3) && (enemyPositionXList[i] > camera.distanceScrolledX + 1140)))
							{
								enemyActionCounter[i] = 1;
								enemyActionList[i] = 1;
								if (enemyOrientationList[i] == 5) enemyOrientationList[i] = 3;
								else if (enemyOrientationList[i] == 7) enemyOrientationList[i] = 1;
								else if (enemyOrientationList[i] == 1) enemyOrientationList[i] = 7;
								else if (enemyOrientationList[i] == 3) enemyOrientationList[i] = 5;
							}
							else
							{
								// Type 11 crosses at 7 pixels per update and type 12 at 9.
								// Headings 1 and 3 carry them right, and 5 and 7 carry them left.
								if (enemyTypeList[i] == 11)
								{
									if (enemyOrientationList[i] == 1 || enemyOrientationList[i] == 3) enemyPositionXList[i] += 7;
									else if (enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) enemyPositionXList[i] -= 7;
									// In state 2, when the midpoint X passes within 16 pixels of
									// either player's centre X, the enemy drops a volley and moves
									// to state 3. State 3 keeps dashing but cannot fire again, so
									// each crossing yields at most one volley.
									if (enemyActionList[i] == 2 && ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16)))
									{
										// The volley leaves from the position plus (30, 36).
										// Headings 0 and 4 go straight up and down, and 7 and 3 go
										// along the up-left and down-right diagonals.
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 0, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 7, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 3, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 4, 2, 20);
										enemyActionList[i] = 3;
									}
								}
								if (enemyTypeList[i] == 12)
								{
									if (enemyOrientationList[i] == 1 || enemyOrientationList[i] == 3) enemyPositionXList[i] += 9;
									else if (enemyOrientationList[i] == 5 || enemyOrientationList[i] == 7) enemyPositionXList[i] -= 9;
									// Type 12 follows the same one-volley rule as type 11 above,
									// at its faster dash.
									if (enemyActionList[i] == 2 && ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16)))
									{
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 0, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 7, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 3, 2, 20);
										projectiles.AddProjectile(83, enemyPositionXList[i] + 30, enemyPositionYList[i] + 36, 4, 2, 20);
										enemyActionList[i] = 3;
									}
								}
							}
						}
					}
					//FUNGUS ACTIONS
					if (enemyTypeList[i] == 9 || enemyTypeList[i] == 10)
					{
						// Types 9 and 10 wait 90 updates from spawn and then sit in state 0
						// between attacks.
						if ((enemyActionList[i] == -1) && enemyActionCounter[i] == 90) {enemyActionCounter[i] = 0; enemyActionList[i] = 0;}
						// State 0 lasts 60 updates for type 9 and 30 for type 10 before a target
						// is picked. The blocks below are plain ifs, so the chosen state acts on
						// the same update.
						if ((enemyActionList[i] == 0) && ((enemyTypeList[i] == 9 && enemyActionCounter[i] == 60) || (enemyTypeList[i] == 10 && enemyActionCounter[i] == 30)))
						{
							enemyActionCounter[i] = 0;
							randomAction1 = randomEnemyAction.Next(2);
							// State 2 aims at player 2. It needs a two-player game and either a
							// coin of 1 with player 2 alive, or player 1 dead. Everything else
							// aims at player 1 through state 1.
							if (((randomAction1 == 1 && mainAction.cerberusHealth[1] > 0) || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) enemyActionList[i] = 2;
							else enemyActionList[i] = 1;
						}
						// Aligning steps 4 pixels per axis toward the target's centre, with a dead
						// zone. It moves left when the midpoint is 8 or more pixels right of the
						// centre, and right when it is more than 8 pixels left; Y works the same
						// way. With a midpoint X of 120 and a target at 100, 120 is at least 108,
						// so the enemy moves left.
						if (enemyActionList[i] == 1 || enemyActionList[i] == 2) //align
						{
							if ((enemyActionList[i] == 1 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0] + 8) || (enemyActionList[i] == 2 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1] + 8)) enemyPositionXList[i] -= 4;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] - 8) || (enemyActionList[i] == 2 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] - 8)) enemyPositionXList[i] += 4;
							if ((enemyActionList[i] == 1 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[0] + 8) || (enemyActionList[i] == 2 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[1] + 8)) enemyPositionYList[i] -= 4;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] - 8) || (enemyActionList[i] == 2 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] - 8)) enemyPositionYList[i] += 4;
							// The facing comes from comparing gaps. It faces left (6) or right (2)
							// when the horizontal gap minus 10 beats the vertical difference in
							// both signs. Otherwise it faces up (0) or down (4) by the same test
							// on Y. If neither wins, it faces left or right by side. For a
							// midpoint (200, 100) and a target at (100, 150), 100 minus 10 is 90,
							// which beats both -50 and 50, giving 6.
							if ((enemyActionList[i] == 1 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0] && enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[0] - 10 > enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[0] && enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[0] - 10 > mainAction.cerberusHitBoxCenterY[0] - enemyHitBoxMidY) || (enemyActionList[i] == 2 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1] && enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[1] - 10 > enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[1] && enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[1] - 10 > mainAction.cerberusHitBoxCenterY[1] - enemyHitBoxMidY)) enemyOrientationList[i] = 6;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] && mainAction.cerberusHitBoxCenterX[0] - enemyHitBoxMidX - 10 > enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[0] && mainAction.cerberusHitBoxCenterX[0] - enemyHitBoxMidX - 10 > mainAction.cerberusHitBoxCenterY[0] - enemyHitBoxMidY) || (enemyActionList[i] == 2 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] && mainAction.cerberusHitBoxCenterX[1] - enemyHitBoxMidX - 10 > enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[1] && mainAction.cerberusHitBoxCenterX[1] - enemyHitBoxMidX - 10 > mainAction.cerberusHitBoxCenterY[1] - enemyHitBoxMidY)) enemyOrientationList[i] = 2;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[0] && enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[0] - 10 > enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[0] && enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[0] - 10 > mainAction.cerberusHitBoxCenterX[0] - enemyHitBoxMidX) || (enemyActionList[i] == 2 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[1] && enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[1] - 10 > enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[1] && enemyHitBoxMidY - mainAction.cerberusHitBoxCenterY[1] - 10 > mainAction.cerberusHitBoxCenterX[1] - enemyHitBoxMidX)) enemyOrientationList[i] = 0;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] && mainAction.cerberusHitBoxCenterY[0] - enemyHitBoxMidY - 10 > enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[0] && mainAction.cerberusHitBoxCenterY[0] - enemyHitBoxMidY - 10 > mainAction.cerberusHitBoxCenterX[0] - enemyHitBoxMidX) || (enemyActionList[i] == 2 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] && mainAction.cerberusHitBoxCenterY[1] - enemyHitBoxMidY - 10 > enemyHitBoxMidX - mainAction.cerberusHitBoxCenterX[1] && mainAction.cerberusHitBoxCenterY[1] - enemyHitBoxMidY - 10 > mainAction.cerberusHitBoxCenterX[1] - enemyHitBoxMidX)) enemyOrientationList[i] = 4;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0]) || (enemyActionList[i] == 2 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1])) enemyOrientationList[i] = 2;
							else if ((enemyActionList[i] == 1 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0]) || (enemyActionList[i] == 2 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1])) enemyOrientationList[i] = 6;
							// After 30 updates of aligning, the enemy fires. The counter reset
							// here and the fire block below happen on the same update, so the
							// shots leave with the facing just computed.
							if (enemyActionCounter[i] == 30) {enemyActionList[i] = 3; enemyActionCounter[i] = 0;}
						}
						// Firing takes one update: a pair of shots from the position plus (72,
						// 48), one along the facing and one along the heading before it, with 0
						// wrapping to 7. It returns to state 0 with the counter already 0, which
						// restarts the 60- or 30-update wait.
						if (enemyActionList[i] == 3 || enemyActionList[i] == 4) //fire
						{
							projectiles.AddProjectile(93, enemyPositionXList[i] + 72, enemyPositionYList[i] + 48, enemyOrientationList[i], 2, 20);
							if (enemyOrientationList[i] != 0) projectiles.AddProjectile(93, enemyPositionXList[i] + 72, enemyPositionYList[i] + 48, enemyOrientationList[i] - 1, 2, 20);
							else projectiles.AddProjectile(93, enemyPositionXList[i] + 72, enemyPositionYList[i] + 48, 7, 2, 20);
							enemyActionList[i] = 0;
						}
					}
					//DISCIPLE ACTIONS
					if (enemyTypeList[i] == 7 || enemyTypeList[i] == 8)
					{
						// Types 7 and 8 leave the spawn wait on count 90 with a plain if, so they
						// start wandering on that same update. The cleared counter also triggers a
						// first heading choice at once.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == 1) //wander
						{
							// Wandering moves 4 pixels per update along a straight heading only;
							// these types never take diagonals.
							if (enemyOrientationList[i] == 0) {enemyPositionYList[i] -= 4;}
							else if (enemyOrientationList[i] == 2) {enemyPositionXList[i] += 4;}
							else if (enemyOrientationList[i] == 4) {enemyPositionYList[i] += 4;}
							else if (enemyOrientationList[i] == 6) {enemyPositionXList[i] -= 4;}
							// The enemy spots a player when any of four alignments holds: its
							// midpoint X within 16 pixels of either player's centre X, or its
							// midpoint Y within 16 pixels of either player's centre Y. Health and
							// player count are not checked here; the found-player state checks
							// health before it shoots.
							if ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16)) {enemyActionList[i] = 2; enemyActionCounter[i] = 0;}
							// Every 45 counts a random straight heading is drawn (Next(4) times 2
							// gives 0, 2, 4 or 6), and edge checks then override it. The vertical
							// checks run last, so near the bottom-right corner (beyond scroll plus
							// 1104 and 544) the result is 0, which is up.
							if (enemyActionCounter[i] % 45 == 0) //choose orientation while wandering
							{
								randomAction1 = randomEnemyAction.Next(4); enemyOrientationList[i] = randomAction1 * 2;
								if (enemyHitBoxMidX > camera.distanceScrolledX + 1104) enemyOrientationList[i] = 6;
								if (enemyHitBoxMidX < camera.distanceScrolledX + 80) enemyOrientationList[i] = 2;
								if (enemyHitBoxMidY > camera.distanceScrolledY + 544) enemyOrientationList[i] = 0;
								if (enemyHitBoxMidY < camera.distanceScrolledY + 80) enemyOrientationList[i] = 4;
							}
							// Type 7 fires every 180 counts and type 8 every 90. The shot is a
							// three-way spread of tracking projectiles from the position plus (24,
							// 24): one straight at the target and two at offsets 22 and -22.
							// Clearing the counter makes the cycle repeat.
							if ((enemyTypeList[i] == 7 && enemyActionCounter[i] == 180) || (enemyTypeList[i] == 8 && enemyActionCounter[i] == 90)) //shoot at a player
							{
								randomAction1 = randomEnemyAction.Next(2);
								// The coin is kept unless it points at a dead player. A 0 becomes
								// 1 when only player 2 is alive in a two-player game. A 1 becomes
								// 0 when only player 1 is alive or the game has one player.
								if (randomAction1 == 0 && mainAction.cerberusHealth[1] > 0 && mainAction.cerberusHealth[0] <= 0 && mainAction.totalPlayer == 2) randomAction1 = 1;
								else if ((randomAction1 == 1 && mainAction.cerberusHealth[0] > 0 && mainAction.cerberusHealth[1] <= 0) || mainAction.totalPlayer == 1) randomAction1 = 0;
								projectiles.AddProjectileTracking(70, enemyPositionXList[i] + 24, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[randomAction1], mainAction.cerberusHitBoxCenterY[randomAction1], 4, 2, 20);
								projectiles.AddProjectileTrackingOffset(70, enemyPositionXList[i] + 24, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[randomAction1], mainAction.cerberusHitBoxCenterY[randomAction1], 4, 2, 20, 22);
								projectiles.AddProjectileTrackingOffset(70, enemyPositionXList[i] + 24, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[randomAction1], mainAction.cerberusHitBoxCenterY[randomAction1], 4, 2, 20, -22);
								enemyActionCounter[i] = 0;
							}
						}
						// On the same update it spots a player, the enemy shoots once toward a
						// living player it is aligned with. A vertical alignment sends a shot up
						// (0) or down (4) by which side the player is on; a horizontal alignment
						// sends it left (6) or right (2). If the only alignment was with a dead
						// player, no shot leaves.
						if (enemyActionList[i] == 2) //found player
						{
							if ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16 && mainAction.cerberusHealth[0] > 0) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16 && mainAction.cerberusHealth[1] > 0))
							{
								// The shot comes from the position plus (18, 18). The up test runs
								// before the down test and either player's alignment can satisfy
								// it, so with aligned players on both sides the enemy fires up.
								if ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16 && enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0]) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16 && enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1])) {enemyOrientationList[i] = 0; projectiles.AddProjectile(108, enemyPositionXList[i] + 18, enemyPositionYList[i] + 18, 0, 2, 20);}
								else if ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0]) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1])) {enemyOrientationList[i] = 4; projectiles.AddProjectile(108, enemyPositionXList[i] + 18, enemyPositionYList[i] + 18, 4, 2, 20);}
							}
							else if ((enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16 && mainAction.cerberusHealth[0] > 0) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16 && mainAction.cerberusHealth[1] > 0))
							{
								if ((enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16 && enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0]) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16 && enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1])) {enemyOrientationList[i] = 6; projectiles.AddProjectile(108, enemyPositionXList[i] + 18, enemyPositionYList[i] + 18, 6, 2, 20);}
								else if ((enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0]) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1])) {enemyOrientationList[i] = 2; projectiles.AddProjectile(108, enemyPositionXList[i] + 18, enemyPositionYList[i] + 18, 2, 2, 20);}
							}
							// Whether or not it fired, the enemy returns to state 0 with the
							// counter at 45. The 90-count wait rule then brings it back to
							// wandering 45 updates later.
							enemyActionList[i] = 0; enemyActionCounter[i] = 45;
						}
					}
					//CULTIST ACTIONS & SLIME ACTION
					if (enemyTypeList[i] == 5 || enemyTypeList[i] == 6)
					{
						// Types 5 and 6 leave the spawn wait without a counter reset, so wandering
						// begins on count 90. The wander cycle's reset at 90 clears it on that
						// same update.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) enemyActionList[i] = 1;
						if (enemyActionList[i] == 1) //wander
						{
							// A charge can only start while the counter is below 61. The four
							// alignment tests run in a fixed order: player 1's X (vertical charge
							// at player 1), player 2's Y (horizontal at player 2), player 1's Y
							// (horizontal at player 1), then player 2's X (vertical at player 2).
							// State 2 charges at player 1 and state 3 at player 2.
							if (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] + 16 && enemyActionCounter[i] < 61)
							{
								if (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0]) enemyOrientationList[i] = 0;
								else if (enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0]) enemyOrientationList[i] = 4;
								enemyActionList[i] = 2; enemyActionCounter[i] = 0;
							}
							else if (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] + 16 && enemyActionCounter[i] < 61)
							{
								if (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1]) enemyOrientationList[i] = 6;
								else if (enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1]) enemyOrientationList[i] = 2;
								enemyActionList[i] = 3; enemyActionCounter[i] = 0;
							}
							else if (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] - 16 && enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] + 16 && enemyActionCounter[i] < 61)
							{
								if (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0]) enemyOrientationList[i] = 6;
								else if (enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0]) enemyOrientationList[i] = 2;
								enemyActionList[i] = 2; enemyActionCounter[i] = 0;
							}
							else if (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] - 16 && enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] + 16 && enemyActionCounter[i] < 61)
							{
								if (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1]) enemyOrientationList[i] = 0;
								else if (enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1]) enemyOrientationList[i] = 4;
								enemyActionList[i] = 3; enemyActionCounter[i] = 0;
							}
							else
							{
								// Wander speed is 2 pixels per update, or 3 when
								// eventHandler.currentLevel is 7.
								int speedK = 2;
								if (eventHandler.currentLevel == 7) speedK = 3;
								if (enemyOrientationList[i] == 0) {enemyPositionYList[i] -= speedK;}
								else if (enemyOrientationList[i] == 2) {enemyPositionXList[i] += speedK;}
								else if (enemyOrientationList[i] == 4) {enemyPositionYList[i] += speedK;}
								else if (enemyOrientationList[i] == 6) {enemyPositionXList[i] -= speedK;}
								// Every 30 counts a random straight heading is drawn and
								// overridden near the view's edges: scroll plus 40 and 1240
								// horizontally, plus 40 and 680 vertically. The vertical overrides
								// run last and win at corners.
								if (enemyActionCounter[i] % 30 == 0) //choose orientation while wandering
								{
									randomAction1 = randomEnemyAction.Next(4); enemyOrientationList[i] = randomAction1 * 2;
									if (enemyHitBoxMidX > camera.distanceScrolledX + 1240) enemyOrientationList[i] = 6;
									if (enemyHitBoxMidX < camera.distanceScrolledX + 40) enemyOrientationList[i] = 2;
									if (enemyHitBoxMidY > camera.distanceScrolledY + 680) enemyOrientationList[i] = 0;
									if (enemyHitBoxMidY < camera.distanceScrolledY + 40) enemyOrientationList[i] = 4;
								}
								// On count 45 one shot goes out along the heading. Its projectile
								// type is drawn from 60 to 65 by Next(6) plus 60.
								if (enemyActionCounter[i] == 45)
								{
									randomAction1 = randomEnemyAction.Next(6) + 60;
									projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, enemyOrientationList[i], 2, 20);
								}
								// Resetting at 60 makes the wander cycle 60 counts long, with new
								// headings at 30 and 60 and a shot at 45. The reset at 90 covers
								// the first update out of the spawn wait. It also covers recovery
								// after a charge: the charge resumes wandering at 61, so the enemy
								// wanders 29 updates with no charge or shot before this reset.
								if (enemyActionCounter[i] == 60 || enemyActionCounter[i] == 90) enemyActionCounter[i] = 0;
							}
						}
						// A charge runs straight along the heading until the enemy passes its
						// target's centre on that axis. It then drops back to wandering with the
						// counter at 61, which blocks a new charge until the cycle resets.
						if (enemyActionList[i] == 2 || enemyActionList[i] == 3)
						{
							if (enemyOrientationList[i] == 0) //cultist and slime (2) attack
							{
								// Going up, the charge ends once the midpoint is above the
								// target's centre Y; state 2 compares with player 1 and state 3
								// with player 2.
								if ((enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[0] && enemyActionList[i] == 2) || (enemyHitBoxMidY < mainAction.cerberusHitBoxCenterY[1] && enemyActionList[i] == 3)) {enemyActionList[i] = 1; enemyActionCounter[i] = 61;}
								else
								{
									// Type 5 charges at 6 pixels per update. Type 6 charges at 7
									// and, every 10 counts, fires a pair of shots sideways, at
									// headings 2 and 6 while moving vertically.
									if (enemyTypeList[i] == 5) enemyPositionYList[i] -= 6;
									else 
									{
										enemyPositionYList[i] -= 7;
										if (enemyActionCounter[i] % 10 == 0)
										{
											// Both side shots share one random type drawn from 60
											// to 65.
											randomAction1 = randomEnemyAction.Next(6) + 60;
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 2, 2, 20);
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 6, 2, 20);
										}
									}
								}
							}
							else if (enemyOrientationList[i] == 2)
							{
								// Going right, the charge ends once the midpoint passes the
								// target's centre X. Type 6's side shots here go up and down, at
								// headings 0 and 4.
								if ((enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[0] && enemyActionList[i] == 2) || (enemyHitBoxMidX > mainAction.cerberusHitBoxCenterX[1] && enemyActionList[i] == 3)) {enemyActionList[i] = 1; enemyActionCounter[i] = 61;}
								else
								{
									if (enemyTypeList[i] == 5) enemyPositionXList[i] += 6;
									else
									{
										enemyPositionXList[i] += 7;
										if (enemyActionCounter[i] % 10 == 0)
										{
											randomAction1 = randomEnemyAction.Next(6) + 60;
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 0, 2, 20);
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 4, 2, 20);
										}
									}
								}
							}
							else if (enemyOrientationList[i] == 4)
							{
								// Going down, the charge ends once the midpoint passes below the
								// target's centre Y. Type 6 again fires to both sides.
								if ((enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[0] && enemyActionList[i] == 2) || (enemyHitBoxMidY > mainAction.cerberusHitBoxCenterY[1] && enemyActionList[i] == 3)) {enemyActionList[i] = 1; enemyActionCounter[i] = 61;}
								else
								{
									if (enemyTypeList[i] == 5) enemyPositionYList[i] += 6;
									else
									{
										enemyPositionYList[i] += 7;
										if (enemyActionCounter[i] % 10 == 0)
										{
											randomAction1 = randomEnemyAction.Next(6) + 60;
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 2, 2, 20);
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 6, 2, 20);
										}
									}
								}
							}
							else if (enemyOrientationList[i] == 6)
							{
								// Going left, the charge ends once the midpoint passes left of the
								// target's centre X.
								if ((enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[0] && enemyActionList[i] == 2) || (enemyHitBoxMidX < mainAction.cerberusHitBoxCenterX[1] && enemyActionList[i] == 3)) {enemyActionList[i] = 1; enemyActionCounter[i] = 61;}
								else
								{
									if (enemyTypeList[i] == 5) enemyPositionXList[i] -= 6;
									else
									{
										enemyPositionXList[i] -= 7;
										if (enemyActionCounter[i] % 10 == 0)
										{
											randomAction1 = randomEnemyAction.Next(6) + 60;
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 0, 2, 20);
											projectiles.AddProjectile(randomAction1, enemyPositionXList[i], enemyPositionYList[i] + 12, 4, 2, 20);
										}
									}
								}
							}
						}
					}
					//BEHEMOTH & BEAST ACTION
					else if (enemyTypeList[i] == 13 || enemyTypeList[i] == 14)
					{
						// Types 13 and 14 leave the spawn wait on count 90 with a plain if, so
						// target picking happens on that same update.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						// With both players dead the enemy is forced into state 0 on every update,
						// which keeps it idle. The wait rule above may lift it to 1 at count 90,
						// but this line puts it straight back.
						if (mainAction.cerberusHealth[0] <= 0 && mainAction.cerberusHealth[1] <= 0) enemyActionList[i] = 0;
						if (enemyActionList[i] == 1) //target player
						{
							randomAction1 = randomEnemyAction.Next(2);
							// Because && binds tighter than ||, the test reads: (coin 1 and player
							// 2 alive) or player 1 dead, all within a two-player game. That gives
							// state 3, which targets player 2; anything else gives state 2, which
							// targets player 1. Picking a target takes this one update.
							if ((randomAction1 == 1 && mainAction.cerberusHealth[1] > 0 || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) enemyActionList[i] = 3;
							else enemyActionList[i] = 2;
						}
						if (enemyActionList[i] == 2 || enemyActionList[i] == 3) //follow targeted player
						{
							// If the chosen player has died, the target switches to the other one
							// before moving. State minus 2 is the target index.
							if (enemyActionList[i] == 2 && mainAction.cerberusHealth[0] <= 0) enemyActionList[i] = 3;
							else if (enemyActionList[i] == 3 && mainAction.cerberusHealth[1] <= 0) enemyActionList[i] = 2;
							// Type 14 moves only while it is not overlapping its target's hitbox;
							// type 13 moves regardless.
							if ((((enemyTypeList[i] == 14) && ((enemyActionList[i] == 2 && !player1HitBox.Intersects(enemyHitBox)) || (enemyActionList[i] == 3 && !player2HitBox.Intersects(enemyHitBox)))) || enemyTypeList[i] == 13))
							{
								// On each axis type 13 closes in only while farther than 120
								// pixels, so it stops at about that distance; type 14 always
								// closes in. Either way the step is 1 pixel toward the target's
								// centre.
								if ((enemyTypeList[i] == 14) || (enemyActionList[i] == 2 && playerDistanceY[0] > 120) || (enemyActionList[i] == 3 && playerDistanceY[1] > 120))
								{
									// The at-or-below test runs first, so when the centres are
									// exactly level the step goes up. The X step below goes left
									// in the same case.
									if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterY[0] <= enemyHitBoxMidY) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterY[1] <= enemyHitBoxMidY)) enemyPositionYList[i] -= 1;
									else if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterY[0] >= enemyHitBoxMidY) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterY[1] >= enemyHitBoxMidY)) enemyPositionYList[i] += 1;
								}
								if ((enemyTypeList[i] == 14) || (enemyActionList[i] == 2 && playerDistanceX[0] > 120) || (enemyActionList[i] == 3 && playerDistanceX[1] > 120))
								{
									if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterX[0] <= enemyHitBoxMidX) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterX[1] <= enemyHitBoxMidX)) enemyPositionXList[i] -= 1;
									else if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterX[0] >= enemyHitBoxMidX) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterX[1] >= enemyHitBoxMidX)) enemyPositionXList[i] += 1;
								}
								// The facing follows the larger gap, with a margin. It is
								// horizontal when the X gap exceeds the Y gap by 15 or more
								// against player 1, or by 10 or more against player 2. It is
								// vertical under the mirrored test, and inside the margin the
								// previous facing stays. Gaps of 100 and 80 against player 1 give
								// a horizontal facing.
								if ((enemyActionList[i] == 2 && playerDistanceX[0] >= playerDistanceY[0] + 15) || (enemyActionList[i] == 3 && playerDistanceX[1] >= playerDistanceY[1] + 10))
								{
									if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterX[0] >= enemyHitBoxMidX) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterX[1] >= enemyHitBoxMidX)) enemyOrientationList[i] = 2;
									else if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterX[0] <= enemyHitBoxMidX) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterX[1] <= enemyHitBoxMidX)) enemyOrientationList[i] = 6;
								}
								else if ((enemyActionList[i] == 2 && playerDistanceY[0] >= playerDistanceX[0] + 15) || (enemyActionList[i] == 3 && playerDistanceY[1] >= playerDistanceX[1] + 10))
								{
									if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterY[0] >= enemyHitBoxMidY) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterY[1] >= enemyHitBoxMidY)) enemyOrientationList[i] = 4;
									else if ((enemyActionList[i] == 2 && mainAction.cerberusHitBoxCenterY[0] <= enemyHitBoxMidY) || (enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterY[1] <= enemyHitBoxMidY)) enemyOrientationList[i] = 0;
								}
							}
							// Every 60 counts the enemy fires tracking shots from corners of its
							// body at (0, 10), (80, 10), (0, 60) and (80, 60). Type 13 fires one
							// per step: top-left at 60, top-right at 120, bottom-right at 180,
							// bottom-left at 240. Type 14 fires two per step from opposite
							// corners: top-left with bottom-right at 60 and 180, top-right with
							// bottom-left at 120 and 240.
							if (enemyActionCounter[i] % 60 == 0)
							{
								if (enemyActionCounter[i] == 60 || (enemyTypeList[i] == 14 && enemyActionCounter[i] == 180)) projectiles.AddProjectileTracking(90, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 2], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 2], 4, 2, 20);
								if (enemyActionCounter[i] == 120 || (enemyTypeList[i] == 14 && enemyActionCounter[i] == 240)) projectiles.AddProjectileTracking(90, enemyPositionXList[i] + 80, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 2], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 2], 4, 2, 20);
								if (enemyActionCounter[i] == 240 || (enemyTypeList[i] == 14 && enemyActionCounter[i] == 120)) projectiles.AddProjectileTracking(90, enemyPositionXList[i], enemyPositionYList[i] + 60, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 2], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 2], 4, 2, 20);
								if (enemyActionCounter[i] == 180 || (enemyTypeList[i] == 14 && enemyActionCounter[i] == 60)) projectiles.AddProjectileTracking(90, enemyPositionXList[i] + 80, enemyPositionYList[i] + 60, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 2], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 2], 4, 2, 20);
							}
							// The counter wraps at 240 so the four-step firing pattern repeats.
							if (enemyActionCounter[i] == 240) {enemyActionCounter[i] = 0;}
						}
					}
					//DISCIPLE SOLDIER & RANGER ACTION
					else if (enemyTypeList[i] == 29 || enemyTypeList[i] == 30)
					{
						// Types 29 and 30 cycle through four steps: -3 relocates, -2 or -4 face
						// the target for 40 updates, 1 or 2 attack for 160 updates, then back to
						// -3. The spawn wait sends them straight into attacking player 1.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == -3) //appear
						{
							// After 40 updates in state -3 the enemy relocates to a tile inside
							// the view. Up to 20 random tiles are tried, and the first where
							// DiscipleGroundCollision reports no overlap is kept. If none passes,
							// the last tile tried is used.
							if (enemyActionCounter[i] == 40)
							{
								for (int j = 1; j <= 20; j++)
								{
									randomAction1 = randomEnemyAction.Next(11);
									randomAction2 = randomEnemyAction.Next(7);
									// X is the scroll snapped down to a tile edge, plus one tile,
									// plus 1 to 11 more tiles, minus the hitbox's X offset so the
									// hitbox starts on that edge. With a scroll of 1000 and a
									// tileScale of 64, the edge is 960, and a draw of 3 puts the
									// hitbox at 960 + 64 + 256 = 1280.
									enemyPositionXList[i] = camera.distanceScrolledX - camera.distanceScrolledX%collision.tileScale - enemyHitBoxPos[enemyTypeList[i], 0] + collision.tileScale + (randomAction1 + 1)*collision.tileScale;
									// Y uses the same snapping without the extra tile, giving 1 to
									// 7 tiles down from the snapped top edge.
									enemyPositionYList[i] = camera.distanceScrolledY - camera.distanceScrolledY%collision.tileScale - enemyHitBoxPos[enemyTypeList[i], 1] + (randomAction2 + 1)*collision.tileScale;
									// DiscipleGroundCollision is given the hitbox at the candidate
									// spot, and a false result ends the search early.
									if (collision.DiscipleGroundCollision(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false)
									{
										break;
									}
								}
								// After placing, the enemy is raised 20 pixels and a coin picks
								// the target. It takes -4 for player 2 in a two-player game when
								// the coin is 1 and player 2 lives, or player 1 is dead; otherwise
								// it takes -2 for player 1.
								enemyPositionYList[i] -= 20;
								randomAction1 = randomEnemyAction.Next(2); enemyActionCounter[i] = 0;
								if (((randomAction1 == 1 && mainAction.cerberusHealth[1] > 0) || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) enemyActionList[i] = -4;
								else enemyActionList[i] = -2;
							}
						}
						// During -2 or -4 the enemy only turns to face its target: left when its
						// midpoint is at or right of the target's centre X, otherwise right. After
						// 40 updates, -2 becomes attack state 1 and -4 becomes attack state 2.
						if (enemyActionList[i] == -2 || enemyActionList[i] == -4)
						{
							if ((enemyActionList[i] == -2 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0]) || (enemyActionList[i] == -4 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1])) enemyOrientationList[i] = 6;
							else enemyOrientationList[i] = 2;
							if (enemyActionCounter[i] == 40) {enemyActionCounter[i] = 0; if (enemyActionList[i] == -2) enemyActionList[i] = 1; else enemyActionList[i] = 2;}
						}
						// Attack state 1 targets player 1 and state 2 targets player 2; the state
						// minus 1 is the index used for the tracking shots.
						if (enemyActionList[i] == 1 || enemyActionList[i] == 2) //attack
						{
							if ((enemyActionList[i] == 1 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0]) || (enemyActionList[i] == 2 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1])) enemyOrientationList[i] = 6;
							else enemyOrientationList[i] = 2;
							// Volleys fire on counts that are at least 50 and divisible by 20: 60,
							// 80, 100, 120, 140 and 160, six in all before the reset. Shots leave
							// from X plus 0 when facing left and from X plus 90 when facing right.
							if (enemyActionCounter[i] >= 50 && enemyActionCounter[i]%20 == 0) //fire projectile & bomb1
							{
								// Type 29 fires a single tracking shot. Type 30 fires a fan of
								// five: straight, plus offsets 15, 30, -15 and -30.
								if (enemyTypeList[i] == 29)
								{
									if (enemyOrientationList[i] == 6) projectiles.AddProjectileTracking(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20);
									else projectiles.AddProjectileTracking(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20);
								}
								else
								{
									if (enemyOrientationList[i] == 6)
									{
										projectiles.AddProjectileTracking(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, 15);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, 30);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, -15);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i], enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, -30);
									}
									else
									{
										projectiles.AddProjectileTracking(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, 15);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, 30);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, -15);
										projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + 90, enemyPositionYList[i] + 10, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 1], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 1], 4, 2, 20, -30);
									}
								}
							}
							// At 160, after that count's volley, the enemy returns to -3 and
							// relocates again 40 updates later.
							if (enemyActionCounter[i] == 160) {enemyActionCounter[i] = 0; enemyActionList[i] = -3;}
						}
						// The bob runs in every state. The enemy moves one pixel up on counts
						// whose value modulo 20 is 0 or 5, and one pixel down on 10 or 15, so the
						// net is zero over 20 counts.
						if (enemyActionCounter[i] % 20 < 10) {if (enemyActionCounter[i] % 5 == 0) enemyPositionYList[i] -= 1;} //bob up and down
						if (enemyActionCounter[i] % 20 > 9) {if (enemyActionCounter[i] % 5 == 0) enemyPositionYList[i] += 1;} //bob up and down
					}
					//SPECTERS ACTION
					else if (enemyTypeList[i] == 21 || enemyTypeList[i] == 22)
					{
						// Types 21 and 22 chase the nearer player through the tile map at 1 pixel
						// per update. State 1 favours vertical steps and state 3 horizontal ones,
						// and a coin switches between them every 60 updates.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == 1 || enemyActionList[i] == 3) //wander
						{
							// Movement stops while the enemy overlaps either player's hitbox, so
							// it rests against a player instead of passing through.
							if (!player1HitBox.Intersects(enemyHitBox) && !player2HitBox.Intersects(enemyHitBox))
							{
								int fastSpeed = 1;
								if (enemyActionList[i] == 1) //vertical first
								{
									// The vertical branch is taken when the enemy already heads up
									// or down toward the target's side, or when the vertical gap
									// is at least the horizontal one. With its midpoint at (300,
									// 400) and the target at (310, 200), the Y gap of 200 beats
									// 10, so it steps up and faces 0.
									if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
									{
										// Each probe hands Collision the hitbox moved one pixel in
										// the intended direction. False means nothing solid is
										// there, so the step and the new heading are applied
										// together.
										if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
										else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
										else
										{
											// When both vertical steps are ruled out, the current
											// horizontal heading is kept if it is still free,
											// which lets the enemy slide along a wall instead of
											// turning back. Only after that does it turn toward
											// the target's side.
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
										}
									}
									else
									{
										// When the vertical preference does not apply, a
										// horizontal step toward the target is tried if the X gap
										// is at least the Y gap. Otherwise the fallback keeps the
										// current vertical heading, then turns toward the target
										// vertically.
										if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
										else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
										}
									}
								}
								else //horizontal first
								{
									// State 3 mirrors the logic above with the axes swapped:
									// horizontal steps are tried first and vertical ones are the
									// fallback.
									if ((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]) || (enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]))
									{
										// fastSpeed is 1 here, so these probes and steps match the
										// vertical-first branch. It sets both the probe distance
										// and the step, so the two stay in step if it changes.
										if (((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
										else if (((enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
										}
									}
									else
									{
										// When the horizontal preference does not apply, a
										// vertical step is tried if the Y gap is at least the X
										// gap. The fallback keeps the current horizontal heading
										// before turning toward the target.
										if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
										else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
										else
										{
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
										}
									}
								}
							}
							// Every 60 counts a coin picks state 1 or 3 and the counter restarts.
							if (enemyActionCounter[i] == 60)
							{
								randomAction1 = randomEnemyAction.Next(2);
								if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 3;
								enemyActionCounter[i] = 0;
							}
						}
						// enemyHitList[i] is a one-update flag cleared at the end of the living
						// branch. When it is 1, the enemy scatters three random shots, or six for
						// type 22.
						if (enemyHitList[i] == 1) //fire projectiles
						{
							// One Next(48) draw encodes two choices: the remainder modulo 6 picks
							// a projectile type from 60 to 65, and the quotient by 6 picks a
							// heading from 0 to 7. A draw of 29, for example, gives type 65 and
							// heading 4.
							randomAction1 = randomEnemyAction.Next(48);
							projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
							randomAction1 = randomEnemyAction.Next(48);
							projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
							randomAction1 = randomEnemyAction.Next(48);
							projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
							if (enemyTypeList[i] == 22)
							{
								randomAction1 = randomEnemyAction.Next(48);
								projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
								randomAction1 = randomEnemyAction.Next(48);
								projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
								randomAction1 = randomEnemyAction.Next(48);
								projectiles.AddProjectile(60 + randomAction1%6, enemyPositionXList[i], enemyPositionYList[i], (randomAction1 - randomAction1%6)/6, 2, 20);
							}
						}
					}
					//FROST ZOMBIES
					else if (enemyTypeList[i] > 16 && enemyTypeList[i] < 21)
					{
						// Types 17 to 20 leave the spawn wait on count 90 into wandering state 1.
						// The plain if lets wandering start on that same update.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == 1) //wander
						{
							// Every type here except 19 draws a random heading out of eight every
							// 60 counts. Near the view's edges it is turned inward: scroll plus 32
							// and 1200 horizontally, plus 32 and 640 vertically. The vertical
							// override runs after the horizontal one, so at a corner the vertical
							// direction wins.
							if ((enemyTypeList[i] != 19) && enemyActionCounter[i] % 60 == 0)
							{
								// Next(8) allows all eight headings here, unlike the straight-only
								// draws of several other types.
								randomAction1 = randomEnemyAction.Next(8); enemyOrientationList[i] = randomAction1;
								if (enemyPositionXList[i] < camera.distanceScrolledX + 32) enemyOrientationList[i] = 2;
								else if (enemyPositionXList[i] > camera.distanceScrolledX + 1200) enemyOrientationList[i] = 6;
								if (enemyPositionYList[i] < camera.distanceScrolledY + 32) enemyOrientationList[i] = 4;
								else if (enemyPositionYList[i] > camera.distanceScrolledY + 640) enemyOrientationList[i] = 0;
							}
							// Type 19 re-aims every 20 counts, and type 20 does too once its
							// health is below its full value in enemyHealthTable. It takes a
							// diagonal toward the nearer player when the two gaps are within 40
							// pixels of each other and both probes 4 pixels along that diagonal
							// are clear. Otherwise it uses the chasers' vertical-first choice,
							// probing 5 pixels ahead.
							if (((enemyTypeList[i] == 19) || (enemyTypeList[i] == 20 && enemyHealthList[i] < enemyHealthTable[20])) && (enemyActionCounter[i] % 20 == 0)) //align towards a player
							{
								// Example of the diagonal test: a midpoint at (300, 300) and a
								// target at (250, 260) give gaps of 50 and 40, each within 40 of
								// the other. With the left and top probes clear, the heading
								// becomes 7, up-left.
								if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] <= playerDistanceY[player] + 40 && playerDistanceY[player] <= playerDistanceX[player] + 40 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 7;
								else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] <= playerDistanceY[player] + 40 && playerDistanceY[player] <= playerDistanceX[player] + 40 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 1;
								else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] <= playerDistanceY[player] + 40 && playerDistanceY[player] <= playerDistanceX[player] + 40 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 5;
								else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] <= playerDistanceY[player] + 40 && playerDistanceY[player] <= playerDistanceX[player] + 40 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 3;
								else if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
								{
									// These branches only set the heading. The step itself happens
									// in the move block below at 5 pixels, which is why these
									// probes look 5 pixels ahead.
									if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 0;
									else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 4;
									else
									{
										if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 6;
										else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 2;
										else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 6;
										else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 2;
									}
								}
								else
								{
									// As in the specters' chase, a horizontal heading is chosen
									// here only when the X gap is at least the Y gap and the
									// 5-pixel probe that way is clear.
									if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 2;
									else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 6;
									else
									{
										if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 0;
										else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 4;
										else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 0;
										else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyOrientationList[i] = 4;
									}
								}
							}
							// Movement runs during part of each 20-count cycle: normally the first
							// 5 counts. It runs the first 10 counts for type 18 or 20 that has
							// lost health against its own table entry and is also under
							// enemyHealthTable[18]. Since && binds tighter than ||, the final test
							// caps both cases at counts 0 to 9 of the cycle.
							if (((enemyActionCounter[i] % 20 < 5) || ((enemyTypeList[i] == 18 && enemyHealthList[i] < enemyHealthTable[18]) || (enemyTypeList[i] == 20 && enemyHealthList[i] < enemyHealthTable[20])) && enemyHealthList[i] < enemyHealthTable[18]) && enemyActionCounter[i] % 20 < 10) //move
							{
								// A step is 5 pixels straight or 4 on each axis diagonally. A
								// diagonal needs both of its probes clear, and a blocked step is
								// simply not taken.
								if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] -= 5;
								else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 5, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] += 5;
								else if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] -= 5;
								else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 5, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] += 5;
								else if (enemyOrientationList[i] == 1 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 4; enemyPositionYList[i] -= 4;}
								else if (enemyOrientationList[i] == 3 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 4; enemyPositionYList[i] += 4;}
								else if (enemyOrientationList[i] == 5 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 4; enemyPositionYList[i] += 4;}
								else if (enemyOrientationList[i] == 7 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 4, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - 4, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 4; enemyPositionYList[i] -= 4;}
								else if (enemyTypeList[i] == 17 || enemyTypeList[i] == 18 || (enemyTypeList[i] == 20 && enemyHealthList[i] == enemyHealthTable[20])) //wander
								{
									// When the current heading's step is blocked, types 17 and 18
									// and an undamaged type 20 turn 90 degrees clockwise by adding
									// 2 and wrapping past 7, so 6 becomes 0. Type 19 and a damaged
									// type 20 keep the heading until the next re-aim.
									enemyOrientationList[i] += 2;
									if (enemyOrientationList[i] > 7) {enemyOrientationList[i] -= 8;}
								}
							}
							// Every 240 counts the counter restarts. Type 17 also switches to
							// spawning, but only while the list holds fewer than 20 enemies.
							if (enemyActionCounter[i] == 240)
							{
								if (enemyTypeList[i] == 17 && enemyTypeList.Count < 20) enemyActionList[i] = 2;
								enemyActionCounter[i] = 0;
							}
						}
						// While spawning, the enemy shakes: 4 pixels right on counts divisible by
						// 10 and 4 left on the other multiples of 5. It ends each 10-count span
						// where it began.
						if (enemyActionList[i] == 2) //spawn minions
						{
							if (enemyActionCounter[i] % 10 == 0) enemyPositionXList[i] +=4;
							else if (enemyActionCounter[i] % 5 == 0) enemyPositionXList[i] -=4;
							// At count 60, if the list is still under 20 entries, one enemy of a
							// random type from 17 to 20 is spawned at this enemy's position. The
							// state returns to wandering either way.
							if (enemyActionCounter[i] == 60 && enemyTypeList.Count < 20)
							{
								randomAction1 = randomEnemyAction.Next(4);
								enemyHandler.SpawnEnemyPrecise(17 + randomAction1, enemyPositionXList[i], enemyPositionYList[i], 0, 1);
							}
							if (enemyActionCounter[i] == 60) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
						// Types 18 and 20 die on their own, in any state, once health reaches
						// dashDamage or less. As they die they fire a three-way spread of tracking
						// shots (straight, 15 and -15) at the nearer player.
						if ((enemyTypeList[i] == 18 || enemyTypeList[i] == 20) && enemyHealthList[i] <= mainAction.dashDamage)
						{
							enemyHealthList[i] = 0;
							projectiles.AddProjectileTracking(70, enemyPositionXList[i], enemyPositionYList[i], mainAction.cerberusHitBoxCenterX[player], mainAction.cerberusHitBoxCenterY[player], 4, 2, 20);
							projectiles.AddProjectileTrackingOffset(70, enemyPositionXList[i], enemyPositionYList[i], mainAction.cerberusHitBoxCenterX[player], mainAction.cerberusHitBoxCenterY[player], 4, 2, 20, 15);
							projectiles.AddProjectileTrackingOffset(70, enemyPositionXList[i], enemyPositionYList[i], mainAction.cerberusHitBoxCenterX[player], mainAction.cerberusHitBoxCenterY[player], 4, 2, 20, -15);
						}
					}
					//SHIELDED ACTION
					else if (enemyTypeList[i] == 27 || enemyTypeList[i] == 28)
					{
					    // Types 27 and 28 use the common spawn wait. States 100 and 101 form a
					    // dormant start that no line in this method enters; both lie outside the 0
					    // to 99 range that deals contact damage.
					    if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90)
						   {
						   enemyActionList[i] = 1; 
						   enemyActionCounter[i] = 0;
						   }
						// Dormant state 100 wakes into 101 once either slot's Manhattan distance
						// is under 600, or after 360 updates. Slot 1 holds slot 0's distances in
						// one-player games, so there the second test repeats the first.
						if (enemyActionList[i] == 100)
						   {
						   if (playerDistanceX [0] + playerDistanceY [0] < 600 || 
							   playerDistanceX [1] + playerDistanceY [1] < 600 ||
							   enemyActionCounter[i] == 360)
						      {
						      enemyActionList [i] = 101; 
							  enemyActionCounter [i] = 0;
						      }
						   }
						// State 101 is a 60-update lead-in before chasing starts in state 1.
						if (enemyActionList [i] == 101)
						   {
						   if (enemyActionCounter [i] == 60)
						      {
						      enemyActionList [i] = 1;
						      enemyActionCounter [i] = 0;
						      }
						   }
						// Chasing works like the specters' chase at 1 pixel per update, with one
						// difference. Every collision probe shifts the hitbox 44 pixels lower than
						// the enemyHitBoxPos row gives, so walls are tested below the box used for
						// contact and targeting.
						if (enemyActionList[i] == 1 || enemyActionList[i] == 3) //wander
						{
							if (!player1HitBox.Intersects(enemyHitBox) && !player2HitBox.Intersects(enemyHitBox))
							{
								int fastSpeed = 1;
								if (enemyActionList[i] == 1) //vertical first
								{
									if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
									{
										// The Y handed to each probe is the hitbox top plus 44,
										// then plus or minus the step, for example plus 44 minus 1
										// when moving up.
										if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44-1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
										else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
										else
										{
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
										}
									}
									else
									{
										if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += 1; enemyOrientationList[i] = 2;}
										else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - 1, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= 1; enemyOrientationList[i] = 6;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44-1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44-1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= 1; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + 1, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += 1; enemyOrientationList[i] = 4;}
										}
									}
								}
								else //horizontal first
								{
									if ((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]) || (enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]))
									{
										if (((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
										else if (((enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
										}
									}
									else
									{
										if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
										else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44 - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
										else
										{
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 44, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
										}
									}
								}
							}
							// After 150 updates of chasing the enemy stops to fire a barrage.
							if (enemyActionCounter[i] == 150) {enemyActionList[i] = 2; enemyActionCounter[i] = 0;}
						}
						if (enemyActionList[i] == 2) //barrage
						{
							// Barrages fire on counts 35 and 95. The origin depends on the facing:
							// (78, 78) for 0, (168, 155) for 2, (72, 165) for 4 and (-24, 155) for
							// 6. Any other facing fires from the position itself.
							if (enemyActionCounter[i] == 35 || enemyActionCounter[i] == 95)
							{
								int barrageOriginX = 0; int barrageOriginY = 0;
								if (enemyOrientationList[i] == 0) {barrageOriginX = 78; barrageOriginY = 78;}
								else if (enemyOrientationList[i] == 2) {barrageOriginX = 168; barrageOriginY = 155;}
								else if (enemyOrientationList[i] == 4) {barrageOriginX = 72; barrageOriginY = 165;}
								else if (enemyOrientationList[i] == 6) {barrageOriginX = -24; barrageOriginY = 155;}
								// Type 27 fires 9 projectiles per barrage and type 28 fires 16.
								int projectileAmount = 0;
								if (enemyTypeList[i] == 27) projectileAmount = 9;
								else projectileAmount = 16;
								for (int j = 1; j <= projectileAmount; j++)
								{
									randomAction2 = randomEnemyAction.Next(180); 
									// Each angle is the facing times 45, minus 90, plus a draw of
									// 0 to 179. The shots spread over a 180-wide arc around the
									// facing times 45; for facing 2 the angles fall between 0 and
									// 179.
									projectiles.AddProjectilePrecise(90, enemyPositionXList[i] + barrageOriginX, enemyPositionYList[i] + barrageOriginY, enemyOrientationList[i]*45 - 90 + randomAction2, 2, 20, 4);
								}
							}
							// At count 120 a coin returns the enemy to chasing, either state 1
							// (vertical-first) or state 3 (horizontal-first).
							if (enemyActionCounter[i] == 120)
							{
								randomAction1 = randomEnemyAction.Next(2);
								if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 3;
								enemyActionCounter[i] = 0;
							}
						}
					}
					//ESSENCE REAPERS
					else if (enemyTypeList[i] == 31 || enemyTypeList[i] == 32)
					{
						// When health is at or below dashDamage, the enemy dies at once. It spawns
						// type 5 or 6 (its own type minus 26) at its position plus (75, 9) with
						// its facing. While its health is above that, it runs the behaviour below.
						if (enemyHealthList[i] <= mainAction.dashDamage)
						{
							enemyHealthList[i] = 0;
							enemyHandler.SpawnEnemyPrecise(-26 + enemyTypeList[i], enemyPositionXList[i] + 75, enemyPositionYList[i] + 9, enemyOrientationList[i], 1);
						}
						else
						{
							// The spawn wait ends with a coin between the two chase states, 1 and
							// 3.
							if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {randomAction1 = randomEnemyAction.Next(2); if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 3; enemyActionCounter[i] = 0;}
							if (enemyActionList[i] == 1 || enemyActionList[i] == 3) //wander
							{
								// If either player is within 25 pixels on either axis (player 2
								// only in two-player games), the enemy switches to its throwing
								// state before moving.
								if (playerDistanceX[0] < 25 || playerDistanceY[0] < 25 || (mainAction.totalPlayer == 2 && (playerDistanceX[1] < 25 || playerDistanceY[1] < 25)))
								{
									enemyActionList[i] = 2; enemyActionCounter[i] = 0;
								}
								else if (!player1HitBox.Intersects(enemyHitBox) && !player2HitBox.Intersects(enemyHitBox))
								{
									// Otherwise it chases like the specters, at 2 pixels per
									// update for type 31 and 3 for type 32. Its collision probes
									// are shifted 34 pixels lower than the hitbox row gives.
									int fastSpeed2 = 0;
									if (enemyTypeList[i] == 31) fastSpeed2 = 2;
									else fastSpeed2 = 3;
									if (enemyActionList[i] == 1) //vertical first
									{
										if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
										{
											if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34-fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											else
											{
												if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
												else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
												else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
												else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											}
										}
										else
										{
											if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else
											{
												if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
												else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
												else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
												else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											}
										}
									}
									else //horizontal first
									{
										if ((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]) || (enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]))
										{
											if (((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else if (((enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											else
											{
												if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
												else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
												else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
												else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											}
										}
										else
										{
											if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34 - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else
											{
												if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
												else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
												else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
												else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + 34, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											}
										}
									}
								}
								// Every 240 updates of chasing, a coin picks the chase preference
								// again.
								if (enemyActionCounter[i] == 240)
								{
									randomAction1 = randomEnemyAction.Next(2);
									if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 3;
									enemyActionCounter[i] = 0;
								}
							}
							// In the throwing state the enemy turns toward an aligned player.
							// Along an X alignment it faces up or down by which side the player is
							// on; along a Y alignment it faces left or right. If nothing is
							// aligned, the facing is kept.
							if (enemyActionList[i] == 2) //wandering scythe and turn towards targetted player
							{
								// The four tests run in priority order, up, down, left, right, and
								// each accepts player 2 (in two-player games) or player 1. A
								// midpoint at or below the aligned player's centre Y faces up.
								if ((mainAction.totalPlayer == 2 && playerDistanceX[1] < 25 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[1]) || (playerDistanceX[0] < 25 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[0])) enemyOrientationList[i] = 0;
								else if ((mainAction.totalPlayer == 2 && playerDistanceX[1] < 25 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[1]) || (playerDistanceX[0] < 25 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[0])) enemyOrientationList[i] = 4;
								else if ((mainAction.totalPlayer == 2 && playerDistanceY[1] < 25 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[1]) || (playerDistanceY[0] < 25 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[0])) enemyOrientationList[i] = 6;
								else if ((mainAction.totalPlayer == 2 && playerDistanceY[1] < 25 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[1]) || (playerDistanceY[0] < 25 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[0])) enemyOrientationList[i] = 2;
								// On count 15 a single type 118 projectile leaves from the
								// position plus (60, 60) along the facing.
								if (enemyActionCounter[i] == 15)
								{
									if (enemyOrientationList[i] == 2 || enemyOrientationList[i] == 6) projectiles.AddProjectile(118, enemyPositionXList[i] + 60, enemyPositionYList[i] + 60, enemyOrientationList[i], 2, 20);
									else projectiles.AddProjectile(118, enemyPositionXList[i] + 60, enemyPositionYList[i] + 60, enemyOrientationList[i], 2, 20);
								}
								// At count 30 the cycle restarts if a player is still aligned,
								// giving another throw 15 updates later; otherwise a coin returns
								// the enemy to chasing.
								if (enemyActionCounter[i] == 30) {if (playerDistanceX[0] < 25 || playerDistanceY[0] < 25 || (mainAction.totalPlayer == 2 && (playerDistanceX[1] < 25 || playerDistanceY[1] < 25))) enemyActionCounter[i] = 0; else {enemyActionCounter[i] = 0; randomAction1 = randomEnemyAction.Next(2); if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 3;}}
							}
						}
					}
					//GATEKEEPERS ACTION
					else if (enemyTypeList[i] == 35 || enemyTypeList[i] == 36)
					{
						// Types 35 and 36 alternate between two pairs of chase states with
						// 30-update pauses between them: 1 or 2, pause 101, then 100 or 103, pause
						// 102, then 1 or 2 again. States 100 and up fall outside the 0 to 99
						// contact range, so both pauses and every other chase leg are harmless on
						// touch.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						if (enemyActionList[i] == 101)
						{
							// Pause 101 ends with a coin between 100 (vertical-first) and 103
							// (horizontal-first).
							if (enemyActionCounter[i] == 30) {randomAction1 = randomEnemyAction.Next(2); if (randomAction1 == 0) enemyActionList[i] = 100; else enemyActionList[i] = 103; enemyActionCounter[i] = 0;}
						}
						if (enemyActionList[i] == 102)
						{
							// Pause 102 ends with a coin between 1 (vertical-first) and 2
							// (horizontal-first).
							if (enemyActionCounter[i] == 30) {randomAction1 = randomEnemyAction.Next(2); if (randomAction1 == 0) enemyActionList[i] = 1; else enemyActionList[i] = 2; enemyActionCounter[i] = 0;}
						}
						// All four chase states run only while at least one player is alive. This
						// condition also wraps the 150-update limit, so with both players dead the
						// enemy stays in its current chase state.
						if (((enemyActionList[i] == 1 || enemyActionList[i] == 2) || (enemyActionList[i] == 100 || enemyActionList[i] == 103)) && (mainAction.cerberusHealth[0] > 0 || mainAction.cerberusHealth[1] > 0))
						{
							// The step is 2 pixels per update for type 35 and 3 for type 36. The
							// probes use the hitbox row without any extra shift.
							int fastSpeed2 = 0;
							if (enemyTypeList[i] == 35) fastSpeed2 = 2;
							else fastSpeed2 = 3;
							// Movement stops while the enemy overlaps either player, as in the
							// specters' chase.
							if (!player1HitBox.Intersects(enemyHitBox) && !player2HitBox.Intersects(enemyHitBox))
							{
								// States 1 and 100 take the vertical-first path and 2 and 103 the
								// horizontal-first one. Otherwise the steps follow the specters'
								// logic, with fastSpeed2 in place of 1.
								if (enemyActionList[i] == 1 || enemyActionList[i] == 100) //vertical first
								{
									if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
									{
										if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
										else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
										else
										{
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
										}
									}
									else
									{
										if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
										else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
										}
									}
								}
								else //horizontal first
								{
									if ((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]) || (enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player]))
									{
										if (((enemyOrientationList[i] == 6 && enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
										else if (((enemyOrientationList[i] == 2 && enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player]) || (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player])) && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
										else
										{
											if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
											else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
											else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
										}
									}
									else
									{
										if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed2; enemyOrientationList[i] = 4;}
										else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed2, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed2; enemyOrientationList[i] = 0;}
										else
										{
											if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
											else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed2; enemyOrientationList[i] = 6;}
											else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed2, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed2; enemyOrientationList[i] = 2;}
										}
									}
								}
							}
							// After 150 updates a chase leg ends: 100 and 103 go to pause 102,
							// while 1 and 2 go to pause 101.
							if (enemyActionCounter[i] == 150) 
							{
								if (enemyActionList[i] == 100 || enemyActionList[i] == 103) enemyActionList[i] = 102; else enemyActionList[i] = 101;
								enemyActionCounter[i] = 0;
							}
						}
					}
					//ARCANES ACTION
					else if (enemyTypeList[i] == 25 || enemyTypeList[i] == 26)
					{
						// Types 25 and 26 move in straight legs at 3 or 4 pixels per update and
						// fire after three legs.
						int fastSpeed = 3;
						if (enemyTypeList[i] == 26) fastSpeed = 4;
						// The plain-if chain lets state 1 and then state 2 run on the same update
						// the spawn wait ends.
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) //align
						{
							enemyActionList[i] = 1; enemyActionCounter[i] = 0;
						}
						// State 1 draws a random straight heading and overrides it near the view's
						// edges. In a corner a second coin picks one of the two inward directions.
						// On a single edge the inward direction is used only if a probe one step
						// ahead is clear. The edges are the scroll itself on the left, plus 1060
						// on the right, plus 32 at the top and plus 583 at the bottom.
						if (enemyActionList[i] == 1) //targetting orientation
						{
							// Next(4) times 2 gives 0, 2, 4 or 6, so these types never take
							// diagonals.
							randomAction1 = randomEnemyAction.Next(4); enemyOrientationList[i] = randomAction1 * 2;
							if (enemyPositionXList[i] < camera.distanceScrolledX && enemyPositionYList[i] < camera.distanceScrolledY + 32) {randomAction2 = randomEnemyAction.Next(2); if (randomAction2 == 0) enemyOrientationList[i] = 2; else enemyOrientationList[i] = 4;}
							else if (enemyPositionXList[i] < camera.distanceScrolledX && enemyPositionYList[i] > camera.distanceScrolledY + 583) {randomAction2 = randomEnemyAction.Next(2); if (randomAction2 == 0) enemyOrientationList[i] = 2; else enemyOrientationList[i] = 0;}
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1060 && enemyPositionYList[i] < camera.distanceScrolledY + 32) {randomAction2 = randomEnemyAction.Next(2); if (randomAction2 == 0) enemyOrientationList[i] = 6; else enemyOrientationList[i] = 4;}
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1060 && enemyPositionYList[i] > camera.distanceScrolledY + 583) {randomAction2 = randomEnemyAction.Next(2); if (randomAction2 == 0) enemyOrientationList[i] = 6; else enemyOrientationList[i] = 0;}
							else if (enemyPositionXList[i] < camera.distanceScrolledX && !collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 2;
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1060 && !collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 6;
							else if (enemyPositionYList[i] < camera.distanceScrolledY + 32 && !collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 4;
							else if (enemyPositionYList[i] > camera.distanceScrolledY + 583 && !collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 0;
							// Choosing a heading takes no update of its own; state 2 starts on the
							// same update.
							enemyActionList[i] = 2;
						}
						if (enemyActionList[i] == 2) //move around
						{
							// Within each 70-count leg the enemy moves only on counts whose
							// remainder modulo 70 is 20 to 50. That is 31 updates, covering 93
							// pixels at speed 3 if unblocked. A blocked step is skipped rather
							// than turned.
							if (enemyActionCounter[i] % 70 >= 20 && enemyActionCounter[i] % 70 <= 50)
							{
								if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] -= fastSpeed;
								else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] += fastSpeed;
								else if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] -= fastSpeed;
								else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] += fastSpeed;
							}
							// The counter is not cleared between legs, so the remainder test above
							// keeps working: at 70 and 140 the enemy picks a new heading, and at
							// 210 it goes to fire with the counter cleared. Count 0 is excluded
							// because the first leg can start on the same update the counter was
							// cleared.
							if (enemyActionCounter[i] != 0 && enemyActionCounter[i] % 70 == 0) {if (enemyActionCounter[i] == 210) {enemyActionList[i] = 3; enemyActionCounter[i] = 0;} else enemyActionList[i] = 1;}
						}
						if (enemyActionList[i] == 3) //fire projectiles
						{
							// During firing the enemy faces the nearer player each update: right
							// when that player's centre X is at or past its midpoint, left
							// otherwise.
							if ((player == 0 && mainAction.cerberusHitBoxCenterX[0] >= enemyHitBoxMidX) || (player == 1 && mainAction.cerberusHitBoxCenterX[1] >= enemyHitBoxMidX)) enemyOrientationList[i] = 2; else enemyOrientationList[i] = 6;
							// On counts 20 and 40 a volley is aimed using
							// projectiles.ProjectileTracking from the midpoint to the target's
							// centre. Its result is reduced as (d - d % 6) / 6, the same quotient
							// the specters use to turn a random draw into a heading.
							if (enemyActionCounter[i] == 20 || enemyActionCounter[i] == 40)
							{
								int projectileDirection = 0;
								// The aim follows the nearer target index and is taken from the
								// midpoint, not from the muzzle point.
								if (player == 1) projectileDirection = projectiles.ProjectileTracking(enemyHitBoxMidX, enemyHitBoxMidY, mainAction.cerberusHitBoxCenterX[1], mainAction.cerberusHitBoxCenterY[1]);
								else projectileDirection = projectiles.ProjectileTracking(enemyHitBoxMidX, enemyHitBoxMidY, mainAction.cerberusHitBoxCenterX[0], mainAction.cerberusHitBoxCenterY[0]);
								int shotOffsetX = 0; 
								// Shots start at X plus 192 when facing right and at the position
								// itself when facing left, 42 pixels down.
								if (enemyOrientationList[i] == 2) shotOffsetX = 192;
								// Each volley holds one type 108 shot along the computed
								// direction, two more on the neighbouring directions for type 26,
								// and two type 109 shots on the computed direction and the one
								// below it.
								projectiles.AddProjectile(108, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 42, (projectileDirection - projectileDirection%6)/6, 2, 20);
								if (enemyTypeList[i] == 26)
								{
									projectiles.AddProjectile(108, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 42, (projectileDirection - projectileDirection%6)/6 + 1, 2, 20);
									projectiles.AddProjectile(108, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 42, (projectileDirection - projectileDirection%6)/6 - 1, 2, 20);
								}
								projectiles.AddProjectile(109, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 42, (projectileDirection - projectileDirection%6)/6, 2, 20);
								projectiles.AddProjectile(109, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 42, (projectileDirection - projectileDirection%6)/6 - 1, 2, 20);
								
							}
							// After 70 updates the enemy returns to choosing a heading.
							if (enemyActionCounter[i] == 70) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
					}
					//KNIGHTS & LANCKONRAD
					else if (enemyTypeList[i] == 1 || enemyTypeList[i] == 2)
					{
						// Types 1 and 2 and types 23 and 24 turn into each other, as the spawns
						// below show. Types 1 and 2 end their spawn wait in state 0 rather than 1,
						// and state 0 waits for a trigger.
						if (enemyActionList[i] == -1 && enemyActionCounter[i] == 90) {enemyActionList[i] = 0; enemyActionCounter[i] = 0;}
						// The enemy starts its shake (state 100) after 210 updates in state 1.
						// From state 0 it starts after 210 updates, when either slot's Manhattan
						// distance is under 400, or once its health is below its full table value.
						if ((enemyActionList[i] == 1 && enemyActionCounter[i] == 210) || (enemyActionList[i] == 0 && (enemyActionCounter[i] == 210 || (playerDistanceX[0] + playerDistanceY[0]) < 400 || (playerDistanceX[1] + playerDistanceY[1]) < 400 || enemyHealthList[i] < enemyHealthTable[enemyTypeList[i]]))) {enemyActionList[i] = 100; enemyActionCounter[i] = 0;}
						// Shaking starts on the same update as the reset, so the even counts 0 to
						// 36 each raise the enemy 3 pixels, 57 pixels in all. At count 36 it
						// spawns the matching type (its own plus 22) offset by (-15, -6) with a
						// last argument of -2, the state the code below treats as a 54-update
						// spawn hold. At 90 it removes itself.
						if (enemyActionList[i] == 100) //shake slimes
						{
							if (enemyActionCounter[i] <= 36 && enemyActionCounter[i] % 2 == 0) {enemyPositionYList[i] -= 3;}
							if (enemyActionCounter[i] == 36) {enemyHandler.SpawnEnemyPrecise(22 + enemyTypeList[i], enemyPositionXList[i] - 15, enemyPositionYList[i] - 6, enemyOrientationList[i], -2);}
							if (enemyActionCounter[i] == 90) {enemyHandler.RemoveEnemy(i);}
						}
						// State 101 is the return from the other form. The enemy sinks 3 pixels
						// per update for counts below 18, then alternates 3 down on even counts
						// and 3 up on odd ones. After 30 updates it moves to state 1, where it
						// idles until the 210-update timer starts the shake again.
						if (enemyActionList[i] == 101) //destroy slime
						{
							if (enemyActionCounter[i] < 18 || enemyActionCounter[i] % 2 == 0) {enemyPositionYList[i] += 3;}
							else {enemyPositionYList[i] -= 3;}
							if (enemyActionCounter[i] == 30) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
					}
					//SLIMES ACTIONS
					else if (enemyTypeList[i] == 23 || enemyTypeList[i] == 24)
					{
						// At or below dashDamage this enemy dies and spawns its counterpart (its
						// type minus 22) offset by (15, 6). That undoes the (-15, -6) offset used
						// in the other direction, and the last argument of 101 matches the return
						// state above.
						if (enemyHealthList[i] <= mainAction.dashDamage) {enemyHealthList[i] = 0; enemyHandler.SpawnEnemyPrecise(enemyTypeList[i] - 22, enemyPositionXList[i] + 15, enemyPositionYList[i] + 6, enemyOrientationList[i], 101);}
						if ((enemyActionList[i] == -1 || enemyActionList[i] == 0) && enemyActionCounter[i] == 90) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						// State -2 is a 54-update hold after appearing; the enemy then starts
						// wandering.
						if (enemyActionList[i] == -2) //spawn move
						{
							if (enemyActionCounter[i] == 54) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
						// State 1 draws a random straight heading and turns it inward near the
						// view's edges if a 2-pixel probe that way is clear: scroll plus 110 and
						// 1070 horizontally, plus 110 and 510 vertically, with vertical winning at
						// corners. It moves to state 2 on the same update.
						if (enemyActionList[i] == 1) //wander
						{
							int fastSpeed = 2;
							randomAction1 = randomEnemyAction.Next(4); enemyOrientationList[i] = randomAction1 * 2;
							if (enemyPositionXList[i] < camera.distanceScrolledX + 110 && !collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 2;
							else if (enemyPositionXList[i] > camera.distanceScrolledX + 1070 && !collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 6;
							if (enemyPositionYList[i] < camera.distanceScrolledY + 110 && !collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 4;
							else if (enemyPositionYList[i] > camera.distanceScrolledY + 510 && !collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3])) enemyOrientationList[i] = 0;
							enemyActionList[i] = 2;
						}
						if (enemyActionList[i] == 2) //move around until attack
						{
							int fastSpeed = 2;
							// The enemy steps 2 pixels along its heading while the probe is clear.
							// A blocked step sends it back to state 1, which draws a new heading
							// on the next update.
							if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] -= fastSpeed;
							else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionYList[i] += fastSpeed;
							else if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] -= fastSpeed;
							else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) enemyPositionXList[i] += fastSpeed;
							else enemyActionList[i] = 1;
							// Every 80 counts there is an even chance to attack. A second coin
							// then picks the target: state 4 for player 2 when there are two
							// players and either the coin is 1 with player 2 alive or player 1 is
							// dead, else state 3 for player 1. A failed roll only draws a new
							// heading and leaves the counter running.
							if (enemyActionCounter[i] != 0 && enemyActionCounter[i] % 80 == 0) 
							{
								randomAction1 = randomEnemyAction.Next(10);
								if (randomAction1 >= 5)
								{
									randomAction1 = randomEnemyAction.Next(2);
									if (((randomAction1 == 1 && mainAction.cerberusHealth[1] > 0) || mainAction.cerberusHealth[0] <= 0) && mainAction.totalPlayer == 2) enemyActionList[i] = 4;
									else enemyActionList[i] = 3;
									enemyActionCounter[i] = 0;
								}
								else enemyActionList[i] = 1;
							}
						}
						if (enemyActionList[i] == 3 || enemyActionList[i] == 4) //shoot projectiles
						{
							// While attacking the enemy faces its target: right when the target's
							// centre X is at or past its midpoint.
							if ((enemyActionList[i] == 3 && mainAction.cerberusHitBoxCenterX[0] >= enemyHitBoxMidX) || (enemyActionList[i] == 4 && mainAction.cerberusHitBoxCenterX[1] >= enemyHitBoxMidX)) enemyOrientationList[i] = 2; else enemyOrientationList[i] = 6;
							// Type 23 fires once, at count 15; type 24 also fires at 60 and 105.
							// Each volley is three tracking shots, straight and at offsets 15 and
							// -15, from the position plus (0 or 54, 24) by facing. The state minus
							// 3 is the target index.
							if (enemyActionCounter[i] == 15 || (enemyTypeList[i] == 24 && enemyActionCounter[i] == 60) || (enemyTypeList[i] == 24 && enemyActionCounter[i] == 105))
							{
								int shotOffsetX = 0;
								if (enemyOrientationList[i] == 2) shotOffsetX = 54;
								projectiles.AddProjectileTracking(80, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 3], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 3], 4, 2, 20);
								projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 3], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 3], 4, 2, 20, 15);
								projectiles.AddProjectileTrackingOffset(80, enemyPositionXList[i] + shotOffsetX, enemyPositionYList[i] + 24, mainAction.cerberusHitBoxCenterX[enemyActionList[i] - 3], mainAction.cerberusHitBoxCenterY[enemyActionList[i] - 3], 4, 2, 20, -15);
							}
							// Type 23 ends its attack at 45 and type 24 at 135, returning to state
							// 1 with a cleared counter.
							if ((enemyTypeList[i] == 23 && enemyActionCounter[i] == 45) || (enemyTypeList[i] == 24 && enemyActionCounter[i] == 135)) {enemyActionList[i] = 1; enemyActionCounter[i] = 0;}
						}
					}
					// Type 39 has its own states: -100 and 20 are entry holds, 0 is a 120-update
					// pause, 1 targets a player and 2 moves. It is a separate if, so it runs
					// whatever the chain above decided.
					if (enemyTypeList[i] == 39) //GATEKEEPER CORE
					{
					    // While collision.raftMovement is set on level 7, the enemy moves by
					    // raftSpeed along raftDirection (0 up, 4 down, 6 left, 2 right). This is
					    // the same shift the dead branch applies, so it stays on the raft alive or
					    // dead.
					    if (collision.raftMovement && eventHandler.currentLevel == 7)
						   {
						   if (collision.raftDirection == 0) enemyPositionYList[i] -= collision.raftSpeed;
						   else if (collision.raftDirection == 4) enemyPositionYList[i] += collision.raftSpeed;
						   else if (collision.raftDirection == 6) enemyPositionXList[i] -= collision.raftSpeed;
						   else if (collision.raftDirection == 2) enemyPositionXList[i] += collision.raftSpeed;
						   }
					    // State 20 drops the enemy 6 pixels per update until its counter reaches
					    // 264: from a counter of 0, that is 264 steps and 1584 pixels. State -100
					    // just waits 150 updates. Both then go to state 0.
					    if (enemyActionList[i] == -100 || enemyActionList[i] == 20)
						   {
                           if (enemyActionList[i] == 20) enemyPositionYList[i] += 6;
						   if ((enemyActionList[i] == 20 && enemyActionCounter[i] >= 264) || (enemyActionList[i] == -100 && enemyActionCounter[i] >= 150))
						      {
						      enemyActionList[i] = 0;
						      enemyActionCounter[i] = 0;
						      }
						   }
                        // After 120 updates in state 0 the enemy starts targeting.
                        if (enemyActionList[i] == 0)
						   {
						   if (enemyActionCounter[i] >= 120)
						      {
						      enemyActionList[i] = 1;
						      enemyActionCounter[i] = 0;
						      }
						   }
						// State 2 moves gameDifficulty plus 1 pixels per update, so difficulty 2
						// gives 3. Collision is probed for a 96 by 96 box at the position plus (9,
						// 9), shifted 3 pixels along the heading whatever the speed.
						if (enemyActionList[i] == 2) //move towards player
						   {
						   int fastSpeed4 = eventHandler.gameDifficulty + 1;
						   // On level 7 with currentScreen above 0, each direction also keeps the
						   // enemy inside the raft area, using a 105-pixel extent for its own
						   // size.
						   if (enemyOrientationList[i] == 0 && 
						       collision.EnemyGroundCollisionTop (enemyPositionXList [i] + 9, 
							                                      enemyPositionYList [i] - 3 + 9, 96, 96) == false && 
							       (eventHandler.currentLevel != 7 || 
								    eventHandler.currentScreen <= 0 ||
								    enemyPositionYList [i] - 3 > collision.raftPosY))
						      {
							  // Moving up is allowed there only while the position after a 3-pixel
							  // step stays below raftPosY.
							  enemyPositionYList[i] -= fastSpeed4; 
							  }
						   else if (enemyOrientationList[i] == 4 && 
						            collision.EnemyGroundCollisionBottom (enemyPositionXList [i] + 9, 
									                                      enemyPositionYList [i] + 9 + 3, 96, 96) == false && 
									    (eventHandler.currentLevel != 7 || 
									     eventHandler.currentScreen <= 0 ||
										 enemyPositionYList [i] + 105 - 3 < collision.raftPosY + 480))
						   		  
						      {
							  // Moving down needs the bottom, position plus 105 less 3, to stay
							  // above raftPosY plus 480.
							  enemyPositionYList[i] += fastSpeed4; 
							  }
						   else if (enemyOrientationList[i] == 2 && 
						            collision.EnemyGroundCollisionRight (enemyPositionXList [i] + 9 + 3, 
									                                     enemyPositionYList [i] + 9, 96, 96) == false && 
									    (eventHandler.currentLevel != 7 || 
									     eventHandler.currentScreen <= 0 ||
										 enemyPositionXList [i] + 105 - 3 < collision.raftPosX + 864))
						      {
							  // Moving right needs position plus 105 less 3 to stay left of
							  // raftPosX plus 864.
							  enemyPositionXList[i] += fastSpeed4; 
							  }
						   else if (enemyOrientationList[i] == 6 && 
						            collision.EnemyGroundCollisionLeft (enemyPositionXList [i] + 9 - 3, 
									                                    enemyPositionYList [i] + 9, 96, 96) == false && 
									    (eventHandler.currentLevel != 7 || 
									     eventHandler.currentScreen <= 0 ||
										 enemyPositionXList [i] - 3 > collision.raftPosX))
						      {
							  // Moving left needs the position less 3 to stay right of raftPosX.
							  enemyPositionXList[i] -= fastSpeed4;
							  }
						   // A move leg lasts 48 counts. The counter is cleared when state 1
						   // starts a leg, not here.
						   if (enemyActionCounter[i] >= 48)
						      {
						      enemyActionList[i] = 1;
						      }
						   }
						// Targeting measures from the enemy's centre, taken as position plus 52.
						// If player 1 is within 60 pixels of it on both axes, the enemy only turns
						// toward them and stays in state 1. Failing that, player 2 gets the same
						// check in two-player games.
						if (enemyActionList[i] == 1) //target closest player
						   {
                           if (Math.Abs(enemyPositionXList [i] + 52 - mainAction.cerberusHitBoxCenterX[0]) < 60 && 
						       Math.Abs(enemyPositionYList [i] + 52 - mainAction.cerberusHitBoxCenterY[0]) < 60)
						      {
						      // Inside that square the facing follows the larger gap: a horizontal
						      // gap at least the vertical one gives 2 or 6, otherwise 4 or 0, by
						      // which side of the centre the player is on.
						      if (playerDistanceX [0] >= playerDistanceY [0])
						         {
						         if (mainAction.cerberusHitBoxCenterX[0] >= enemyPositionXList [i] + 52) enemyOrientationList[i] = 2;
						         else enemyOrientationList[i] = 6;
						         }
						      else if (playerDistanceX [0] < playerDistanceY [0])
						         {
						         if (mainAction.cerberusHitBoxCenterY[0] >= enemyPositionYList [i] + 52) enemyOrientationList[i] = 4;
						         else enemyOrientationList[i] = 0;
						         }
							  }
						   else if (mainAction.totalPlayer == 2 &&
						            Math.Abs(enemyPositionXList [i] + 52 - mainAction.cerberusHitBoxCenterX[1]) < 60 && 
						            Math.Abs(enemyPositionYList [i] + 52 - mainAction.cerberusHitBoxCenterY[1]) < 60)
						      {
						      if (playerDistanceX [1] >= playerDistanceY [1])
						         {
						         if (mainAction.cerberusHitBoxCenterX[1] >= enemyPositionXList [i] + 52) enemyOrientationList[i] = 2;
						         else enemyOrientationList[i] = 6;
						         }
						      else if (playerDistanceX [1] < playerDistanceY [1])
						         {
						         if (mainAction.cerberusHitBoxCenterY[1] >= enemyPositionYList [i] + 52) enemyOrientationList[i] = 4;
						         else enemyOrientationList[i] = 0;
						         }
 							  }
						   else if (player == 0)
						      {
						      // With no player that close, a 48-update move leg starts toward the
						      // nearer player: horizontally while the X gap from the centre is 60
						      // or more, otherwise vertically. A centre X of 500 and a player at
						      // 700 give a gap of 200 and heading 2, to the right.
						      enemyActionList [i] = 2; enemyActionCounter [i] = 0;
						      if (Math.Abs(enemyPositionXList[i] + 52 - mainAction.cerberusHitBoxCenterX[0]) >= 60)
						         {
						         if (mainAction.cerberusHitBoxCenterX[0] >= enemyPositionXList [i] + 52) enemyOrientationList[i] = 2;
						         else enemyOrientationList[i] = 6;
						         }
						      else
						         {
						         if (mainAction.cerberusHitBoxCenterY[0] >= enemyPositionYList [i] + 52) enemyOrientationList[i] = 4;
						         else enemyOrientationList[i] = 0;
						         }
							  }
						   else if (player == 1)
						      {
						      // The same leg is started toward player 2 when it is the nearer
						      // target.
						      enemyActionList [i] = 2; enemyActionCounter [i] = 0;
						      if (Math.Abs(enemyPositionXList[i] + 52 - mainAction.cerberusHitBoxCenterX[1]) >= 60)
						         {
						         if (mainAction.cerberusHitBoxCenterX[1] >= enemyPositionXList [i] + 52) enemyOrientationList[i] = 2;
						         else enemyOrientationList[i] = 6;
						         }
						      else
						         {
						         if (mainAction.cerberusHitBoxCenterY[1] >= enemyPositionYList [i] + 52) enemyOrientationList[i] = 4;
						         else enemyOrientationList[i] = 0;
						         }
							  }
						   }
						// Any health under 250 at this point is restored to 1000. The enemy
						// therefore leaves the living branch only if its health goes from at least
						// 250 to zero or below between two updates.
						if (enemyHealthList [i] < 250) enemyHealthList [i] = 1000;
                        }

					//DUMMIES ACTION
					if (enemyTypeList[i] == 100 || enemyTypeList[i] == 200) 
					{
					    // Types 100 and 200 chase the nearer player with the specters'
					    // vertical-first logic, but only on every 15th count and 18 pixels at a
					    // time, averaging 1.2 pixels per update. They do not move while
					    // overlapping a player.
					    if (!player1HitBox.Intersects(enemyHitBox) && !player2HitBox.Intersects(enemyHitBox) && enemyActionCounter[i] % 15 == 0) //wander
						   {
						   // fastSpeed sets both the probe distance and the step, so the 18-pixel
						   // jumps never enter a blocked tile the probe has seen.
						   int fastSpeed = 18;
						   if ((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]) || (enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player]))
						      {
                              if (((enemyOrientationList[i] == 0 && enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
						      else if (((enemyOrientationList[i] == 4 && enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player]) || (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && playerDistanceY[player] >= playerDistanceX[player])) && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
						      else
						         {
						         if (enemyOrientationList[i] == 6 && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
						         else if (enemyOrientationList[i] == 2 && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
						         else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
						         else if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
						         }
						      }
						   else
						      {
						      if (enemyHitBoxMidX <= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionRight(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] + fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] += fastSpeed; enemyOrientationList[i] = 2;}
						      else if (enemyHitBoxMidX >= mainAction.cerberusHitBoxCenterX[player] && playerDistanceX[player] >= playerDistanceY[player] && collision.EnemyGroundCollisionLeft(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0] - fastSpeed, enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1], enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionXList[i] -= fastSpeed; enemyOrientationList[i] = 6;}
						      else
						         {
						         if (enemyOrientationList[i] == 0 && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
						         else if (enemyOrientationList[i] == 4 && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
						         else if (enemyHitBoxMidY >= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionTop(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] - fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] -= fastSpeed; enemyOrientationList[i] = 0;}
						         else if (enemyHitBoxMidY <= mainAction.cerberusHitBoxCenterY[player] && collision.EnemyGroundCollisionBottom(enemyPositionXList[i] + enemyHitBoxPos[enemyTypeList[i], 0], enemyPositionYList[i] + enemyHitBoxPos[enemyTypeList[i], 1] + fastSpeed, enemyHitBoxPos[enemyTypeList[i], 2], enemyHitBoxPos[enemyTypeList[i], 3]) == false) {enemyPositionYList[i] += fastSpeed; enemyOrientationList[i] = 4;}
						         }
						      }
						   }
					}

					//ENEMIES DEALING CONTACT DAMAGE
					if (enemyActionList[i] >= 0 && enemyActionList[i] < 100 && eventHandler.screenTransition == false)
					{
						// Contact damage applies only in states 0 to 99 and not during a screen
						// transition, so spawn waits, the other negative states and the 100-plus
						// states never hurt. A touched player loses health only while not dashing,
						// not already in hurt time and still alive.
						if (enemyHitBox.Intersects(player1HitBox) && mainAction.dashingTime[0] <= 0)
						{
							if (mainAction.hurtCerberusTime[0] == 0 && mainAction.cerberusHealth[0] > 0)
							{
								// LoseHealth receives the player index.
								mainAction.LoseHealth(0);
							}
						}
						// Player 2 is checked the same way without looking at totalPlayer, so in a
						// one-player game the value at index 1 of the health and hurt arrays
						// decides whether a touch counts.
						if (enemyHitBox.Intersects(player2HitBox) && mainAction.dashingTime[1] <= 0)
						{
							if (mainAction.hurtCerberusTime[1] == 0 && mainAction.cerberusHealth[1] > 0)
							{
								mainAction.LoseHealth(1);
							}
						}
					}

					// The hit flag lasts one update: its sound plays here and the flag is cleared
					// right after. The specters' scatter shot therefore reacts only on the update
					// the flag was set.
					if (enemyHitList[i] == 1) Game1.enemyHit.Play();
					enemyHitList[i] = 0;
				}
				else if (enemyHealthList[i] <= 0)
				{
					// A dead type 39 keeps riding the raft during its decay, matching the living
					// enemy's shift.
					if (collision.raftMovement && eventHandler.currentLevel == 7 && enemyTypeList[i] == 39)
						   {
						   if (collision.raftDirection == 0) enemyPositionYList[i] -= collision.raftSpeed;
						   else if (collision.raftDirection == 4) enemyPositionYList[i] += collision.raftSpeed;
						   else if (collision.raftDirection == 6) enemyPositionXList[i] -= collision.raftSpeed;
						   else if (collision.raftDirection == 2) enemyPositionXList[i] += collision.raftSpeed;
						   }
					// The death sound plays on the update the decay countdown reaches 26, so an
					// enemy whose decay starts below 26 dies silently. Types are grouped onto
					// eight sounds, and types not listed, such as 39, 100 and 200, play none.
					if (enemyDecayTimeList[i] == 26) //sound
					{
						// The first matching group in this chain picks the sound, and each type
						// appears in only one group.
						if (enemyTypeList[i] == 3 || enemyTypeList[i] == 4 || enemyTypeList[i] == 27 || enemyTypeList[i] == 28 || enemyTypeList[i] == 31 || enemyTypeList[i] == 32) Game1.largeEnemyDead.Play();
						else if (enemyTypeList[i] == 5 || enemyTypeList[i] == 6 || enemyTypeList[i] == 21 || enemyTypeList[i] == 22) Game1.smallEnemyDead.Play();
						else if (enemyTypeList[i] == 29 || enemyTypeList[i] == 30) Game1.discipleDead.Play();
						else if (enemyTypeList[i] == 7 || enemyTypeList[i] == 8 || enemyTypeList[i] == 33 || enemyTypeList[i] == 34 || enemyTypeList[i] == 35 || enemyTypeList[i] == 36) Game1.flyerDead.Play();
						else if (enemyTypeList[i] == 9 || enemyTypeList[i] == 10 || enemyTypeList[i] == 11 || enemyTypeList[i] == 12) Game1.gargoyleDead.Play();
						else if (enemyTypeList[i] == 13 || enemyTypeList[i] == 14 || enemyTypeList[i] == 25 || enemyTypeList[i] == 26) Game1.minionDead.Play();
						else if (enemyTypeList[i] == 1 || enemyTypeList[i] == 2 || enemyTypeList[i] == 23 || enemyTypeList[i] == 24) Game1.skeletonDead.Play();
						else if ((enemyTypeList[i] > 16 && enemyTypeList[i] < 21) || enemyTypeList[i] == 37 || enemyTypeList[i] == 38) Game1.slimeDead.Play();
					}
					// The countdown stops at zero.
					if (enemyDecayTimeList[i] > 0) {enemyDecayTimeList[i] --;}
					// On the update the countdown reaches zero the enemy is removed through
					// RemoveEnemy. A decay time already at zero removes the enemy on its first
					// dead update.
					if (enemyDecayTimeList[i] == 0) enemyHandler.RemoveEnemy(i);
				}
			}
		}
    }
}
