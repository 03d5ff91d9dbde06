using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

//This class initializes variables and offers some methods for the screen to move around.

namespace Chasing_Styx
{
    /// <summary>
    /// This keeps the scroll offset as one distance per axis. BaseLayer receives the same offset
    /// split into whole tiles and a remainder, and every change to a distance here is followed by
    /// that split.
    /// </summary>
    class Camera
    {   
//This portion defines the variables "distanceScrolledX" and "distanceScrolledY".
//They are incredibly important, as they control the camera's position. The remainders
//and the number of tiles scrolled are derived from them using "collision.tileScale".

        public int distanceScrolledX;
        /// <summary>
        /// Each remainder is distanceScrolled % collision.tileScale. It has the same sign as its
        /// distance and lies strictly between -tileScale and tileScale.
        /// </summary>
        public int distanceScrolledXRemainder;
        public int distanceScrolledY;
        public int distanceScrolledYRemainder;
        public int scrollLimitUp;
        public int scrollLimitDown;
        public int scrollLimitRight;
        public int scrollLimitLeft;
//This is a constructor of this class. These variables are used to calculate exactly when
//the screen should move. The way it works is it moves the screen to follow the characters.
        public Camera()
        {
            
            // The limits are screen positions. They are compared with character positions after
            // adding distanceScrolled. A character moves freely between 226 and 398 vertically and
            // between 320 and 864 horizontally before the camera follows.
            scrollLimitUp = 226;
            scrollLimitDown = 398;
            scrollLimitRight = 864;
            scrollLimitLeft = 320;
        }

//This shakes the screen towards one direction.
        public void ScreenShakeUp()
        {
            // Shakes change only the distance, so the base layer's remainder and tile count keep
            // their old values until a transition or scroll branch recomputes them. A down shake
            // after an up shake returns the exact starting offset.
            distanceScrolledY += 7;
        }

//This shakes the screen in the down direction.
        public void ScreenShakeDown()
        {
            distanceScrolledY -= 7;
        }

//This shakes the screen to the left.
        public void ScreenShakeLeft()
        {
            distanceScrolledX += 7;
        }

//This shakes the screen to the right.
        public void ScreenShakeRight()
        {
            distanceScrolledX -= 7;
        }

//This is the code for one of two screen transitions in this code. This one is the single character
//screen transitions.
        public void ScreenTransition(int cameraX, int cameraY, int finalX,
            int finalY, MainAction mainAction, Collision collision, BaseLayer baseLayer,
            EventHandler eventHandler)
        {
            // The camera and the first character are placed directly, then the base layer offset
            // is derived the same way scrolling derives it. Character [1] keeps its position in
            // this overload.
            distanceScrolledX = cameraX;
            mainAction.cerberusPositionX[0] = finalX;
            baseLayer.mapRemainderX = distanceScrolledX % collision.tileScale;
            distanceScrolledXRemainder = distanceScrolledX % collision.tileScale;
            // The remainder must be set first because the tile count subtracts it. Distance minus
            // remainder is an exact multiple, so the count is distance / tileScale truncated
            // toward zero. With tileScale 32 and a distance of 70, the remainder is 6 and the
            // tiles are 2. With -10, the remainder is -10 and the tiles are 0, since C# % keeps
            // the sign of the dividend.
            baseLayer.mapTilesScrolledX = (distanceScrolledX - 
            distanceScrolledXRemainder) / collision.tileScale;

            distanceScrolledY = cameraY;
            mainAction.cerberusPositionY[0] = finalY;
            baseLayer.mapRemainderY = distanceScrolledY % collision.tileScale;
            distanceScrolledYRemainder = distanceScrolledY % collision.tileScale;
            baseLayer.mapTilesScrolledY = (distanceScrolledY - 
            distanceScrolledYRemainder) / collision.tileScale;
        }

//This is the code for the Cerberus screen transition. It is used to switch both characters
//at the same time. The Cerberus sections are written in array form [0] is the first character,
//[1] is the second character.
        public void ScreenTransition(int cameraX, int cameraY, int finalX,
            int finalY, int finalX2, int finalY2, MainAction mainAction, Collision collision,
            BaseLayer baseLayer, EventHandler eventHandler)
        {
            distanceScrolledX = cameraX;
            mainAction.cerberusPositionX[0] = finalX;
            baseLayer.mapRemainderX = distanceScrolledX % collision.tileScale;
            distanceScrolledXRemainder = distanceScrolledX % collision.tileScale;
            baseLayer.mapTilesScrolledX = (distanceScrolledX -
            distanceScrolledXRemainder) / collision.tileScale;

            distanceScrolledY = cameraY;
            mainAction.cerberusPositionY[0] = finalY;
            baseLayer.mapRemainderY = distanceScrolledY % collision.tileScale;
            distanceScrolledYRemainder = distanceScrolledY % collision.tileScale;
            baseLayer.mapTilesScrolledY = (distanceScrolledY -
            distanceScrolledYRemainder) / collision.tileScale;

            // Only this overload moves the second character. Nothing above reads its position, so
            // it can be placed last.
            mainAction.cerberusPositionX[1] = finalX2;
            mainAction.cerberusPositionY[1] = finalY2;
        }

//This is the basic code for the camera to scroll.

//This set of if, if else, if else statements are set to scroll the camera to scroll
//on the bottom limit of Cerberus' collision box.
        public void UpdateCamera(MainAction mainAction, Collision collision,
            BaseLayer baseLayer, EventHandler eventHandler)
        {
            // All four directions sit inside this check. During a transition that does not allow
            // movement, the camera does not scroll at all.
            if (!eventHandler.screenTransition || (eventHandler.screenTransition &&
            eventHandler.screenTransitionMove))
            {
                // This triggers on a forced scroll amount, or when any character with health above
                // 0 is below the bottom limit. Dead characters never pull the camera. A forced
                // scroll also ignores screenLockDown.
                if ((!eventHandler.screenLockDown && 
                    ((mainAction.cerberusPositionY[0] > this.scrollLimitDown + 
                    this.distanceScrolledY &&
                 mainAction.cerberusHealth[0] > 0) || (mainAction.cerberusHealth[1] > 0 && 
                 mainAction.cerberusPositionY[1] > this.scrollLimitDown + 
                 this.distanceScrolledY)))
                 || eventHandler.screenScrollDown > 0)
                {

                    // A forced scroll always wins over following. Following happens only if every
                    // living character is already more than 10 below the top limit. Scrolling down
                    // then never pushes one character past the top while the other sits past the
                    // bottom, so if they straddle the window the camera holds. The step is the
                    // slower downward velocity, so velocities 6 and 3 scroll 3. If neither
                    // character moves down, the camera still creeps 5 per update until they are
                    // back inside.
                    if (eventHandler.screenScrollDown > 0)
                        distanceScrolledY += eventHandler.screenScrollDown;

                    else if (!eventHandler.screenLockDown &&
                (((mainAction.cerberusHealth[0] <= 0 
                || mainAction.cerberusPositionY[0] > this.scrollLimitUp + 
                10 + this.distanceScrolledY)) &&
                ((mainAction.cerberusHealth[1] <= 0 
                || mainAction.cerberusPositionY[1] > this.scrollLimitUp + 
                10 + this.distanceScrolledY))))
                {
                //Sets best angle for screen to scroll at, based off of the best
                //angle for the player to travel.
                    if (mainAction.cerberusVelocityY[0] > 0 && 
                        mainAction.cerberusVelocityY[1] > 0 &&
                    mainAction.cerberusVelocityY[0] >= 
                    mainAction.cerberusVelocityY[1])
                        this.distanceScrolledY += 
                        mainAction.cerberusVelocityY[1];
                    else if (mainAction.cerberusVelocityY[0] > 0 && 
                        mainAction.cerberusVelocityY[1] > 0 &&
                    mainAction.cerberusVelocityY[1] >= 
                    mainAction.cerberusVelocityY[0])
                        this.distanceScrolledY += 
                        mainAction.cerberusVelocityY[0];
                    else if (mainAction.cerberusVelocityY[0] > 0 && 
                        mainAction.cerberusVelocityY[1] <= 0)
                        this.distanceScrolledY += 
                        mainAction.cerberusVelocityY[0];
                    else if (mainAction.cerberusVelocityY[1] > 0 && 
                        mainAction.cerberusVelocityY[0] <= 0)
                        this.distanceScrolledY += 
                        mainAction.cerberusVelocityY[1];
                    else
                        this.distanceScrolledY += 5;
                }
                // These values are recomputed whenever the branch is entered, even if neither
                // scroll applied, so they match the current distanceScrolledY.
                baseLayer.mapRemainderY = this.distanceScrolledY % 
                collision.tileScale;
                this.distanceScrolledYRemainder = this.distanceScrolledY % 
                collision.tileScale;
                baseLayer.mapTilesScrolledY = (this.distanceScrolledY - 
                distanceScrolledYRemainder) / collision.tileScale;
            }
//This set of if, if else, if else, if else statements are set to scroll the camera to scroll
//on the top limit of Cerberus' collision box.
                if ((!eventHandler.screenLockUp &&
                ((mainAction.cerberusHealth[0] > 0 && mainAction.cerberusPositionY[0] <
                this.scrollLimitUp + this.distanceScrolledY) || 
                (mainAction.cerberusHealth[1] > 0 && mainAction.cerberusPositionY[1] <
                this.scrollLimitUp + this.distanceScrolledY))) || 
                eventHandler.screenScrollUp > 0)
               {

                   // The down branch runs first, so these checks see Y already moved by it, and
                   // both forced amounts apply in the same update. Otherwise this mirrors down
                   // with the signs flipped. Following needs every living character above the
                   // bottom limit minus 10. The step is the negative velocity closest to zero, so
                   // -6 and -3 move -3, and the fallback is -5.
                   if (eventHandler.screenScrollUp > 0)
                       this.distanceScrolledY -= eventHandler.screenScrollUp;

                   else if (!eventHandler.screenLockUp && 
                       ((mainAction.cerberusHealth[0] <= 0 || 
                       mainAction.cerberusPositionY[0] < this.distanceScrolledY + 
                       this.scrollLimitDown - 10) &&
                     (mainAction.cerberusHealth[1] <= 0 || 
                     mainAction.cerberusPositionY[1] < this.distanceScrolledY + 
                     this.scrollLimitDown - 10)))
                   {
                   //Sets best angle for screen to scroll at, based off of the best
                   //angle for the player to travel.
                       if (mainAction.cerberusVelocityY[0] < 0 && 
                           mainAction.cerberusVelocityY[1] < 0 &&
                           mainAction.cerberusVelocityY[0] <= 
                           mainAction.cerberusVelocityY[1])
                           this.distanceScrolledY += 
                           mainAction.cerberusVelocityY[1];
                       else if (mainAction.cerberusVelocityY[0] < 0 && 
                           mainAction.cerberusVelocityY[1] < 0 &&
                       mainAction.cerberusVelocityY[1] <= 
                       mainAction.cerberusVelocityY[0])
                           this.distanceScrolledY += 
                           mainAction.cerberusVelocityY[0];
                       else if (mainAction.cerberusVelocityY[0] < 0 && 
                           mainAction.cerberusVelocityY[1] >= 0)
                           this.distanceScrolledY += 
                           mainAction.cerberusVelocityY[0];
                       else if (mainAction.cerberusVelocityY[1] < 0 && 
                           mainAction.cerberusVelocityY[0] >= 0)
                           this.distanceScrolledY += 
                           mainAction.cerberusVelocityY[1];
                       else
                           this.distanceScrolledY -= 5;
                   }
                   baseLayer.mapRemainderY = this.distanceScrolledY % 
                   collision.tileScale;
                   this.distanceScrolledYRemainder = this.distanceScrolledY % 
                   collision.tileScale;
                   baseLayer.mapTilesScrolledY = (this.distanceScrolledY - 
                   distanceScrolledYRemainder) / collision.tileScale;
               }

//This set of if, if else, if else, if else statements are set to scroll the camera to scroll
//on the right limit of Cerberus' collision box.
               if ((!eventHandler.screenLockRight &&
               ((mainAction.cerberusHealth[0] > 0 && mainAction.cerberusPositionX[0] >
               this.scrollLimitRight + this.distanceScrolledX) ||
               (mainAction.cerberusHealth[1] > 0 && mainAction.cerberusPositionX[1] >
               this.scrollLimitRight + this.distanceScrolledX))) || 
               eventHandler.screenScrollRight > 0)
               {

                   // Same rules on X. Following needs every living character to be right of the
                   // left limit plus 10, and the slower rightward velocity is used, falling back
                   // to 5.
                   if (eventHandler.screenScrollRight > 0)
                       this.distanceScrolledX += eventHandler.screenScrollRight;

                   else if (!eventHandler.screenLockRight && 
                       ((mainAction.cerberusHealth[0] <= 0 || 
                       mainAction.cerberusPositionX[0] > this.distanceScrolledX + 
                       this.scrollLimitLeft + 10) &&
                   (mainAction.cerberusHealth[1] <= 0 || 
                   mainAction.cerberusPositionX[1] > this.distanceScrolledX + 
                   this.scrollLimitLeft + 10)))
                   {
                   //Sets best angle for screen to scroll at, based off of the best
                   //angle for the player to travel.
                       if (mainAction.cerberusVelocityX[0] > 0 &&
                           mainAction.cerberusVelocityX[1] > 0 &&
                           mainAction.cerberusVelocityX[0] >= 
                           mainAction.cerberusVelocityX[1])
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[1];
                       else if (mainAction.cerberusVelocityX[0] > 0 &&
                           mainAction.cerberusVelocityX[1] > 0 &&
                       mainAction.cerberusVelocityX[1] >= 
                       mainAction.cerberusVelocityX[0])
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[0];
                       else if (mainAction.cerberusVelocityX[0] > 0 &&
                           mainAction.cerberusVelocityX[1] <= 0)
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[0];
                       else if (mainAction.cerberusVelocityX[1] > 0 &&
                           mainAction.cerberusVelocityX[0] <= 0)
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[1];
                       else
                           this.distanceScrolledX += 5;
                   }
                   baseLayer.mapRemainderX = this.distanceScrolledX % 
                   collision.tileScale;
                   this.distanceScrolledXRemainder = this.distanceScrolledX % 
                   collision.tileScale;
                   baseLayer.mapTilesScrolledX = (this.distanceScrolledX - 
                   distanceScrolledXRemainder) / collision.tileScale;
               }

//This set of if, if else, if else, if else statements are set to scroll the camera to scroll
//on the left limit of Cerberus' collision box.
               if ((!eventHandler.screenLockLeft && 
                   ((mainAction.cerberusHealth[0] > 0 && 
                   mainAction.cerberusPositionX[0] < this.scrollLimitLeft +
                   this.distanceScrolledX) ||
                 (mainAction.cerberusHealth[1] > 0 && 
                 mainAction.cerberusPositionX[1] < this.scrollLimitLeft + 
                 this.distanceScrolledX))) || eventHandler.screenScrollLeft > 0)
               {

                   // This mirrors the right branch. Following needs every living character to be
                   // left of the right limit minus 10, the step is the leftward velocity closest
                   // to zero, and the fallback is -5.
                   if (eventHandler.screenScrollLeft > 0)
                       this.distanceScrolledX -= eventHandler.screenScrollLeft;

                   else if (!eventHandler.screenLockLeft && ((mainAction.cerberusHealth[0] <= 0 
                   || mainAction.cerberusPositionX[0] < this.distanceScrolledX + 
                   this.scrollLimitRight - 10) && (mainAction.cerberusHealth[1] <= 0
                   || mainAction.cerberusPositionX[1] < this.distanceScrolledX +
                   this.scrollLimitRight - 10)))
                   {
                   //Sets best angle for screen to scroll at, based off of the best
                   //angle for the player to travel.
                       if (mainAction.cerberusVelocityX[0] < 0 &&
                           mainAction.cerberusVelocityX[1] < 0 &&
                           mainAction.cerberusVelocityX[0] <= 
                           mainAction.cerberusVelocityX[1])
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[1];
                       else if (mainAction.cerberusVelocityX[0] < 0 &&
                           mainAction.cerberusVelocityX[1] < 0 &&
                       mainAction.cerberusVelocityX[1] <= 
                       mainAction.cerberusVelocityX[0])
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[0];
                       else if (mainAction.cerberusVelocityX[0] < 0 &&
                           mainAction.cerberusVelocityX[1] >= 0)
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[0];
                       else if (mainAction.cerberusVelocityX[1] < 0 &&
                           mainAction.cerberusVelocityX[0] >= 0)
                           this.distanceScrolledX += 
                           mainAction.cerberusVelocityX[1];
                       else
                           this.distanceScrolledX -= 5;
                   }
                   baseLayer.mapRemainderX = this.distanceScrolledX %
                   collision.tileScale;
                   this.distanceScrolledXRemainder = this.distanceScrolledX %
                   collision.tileScale;
                   baseLayer.mapTilesScrolledX = (this.distanceScrolledX -
                   distanceScrolledXRemainder) / collision.tileScale;
               }
            }
        }
    }
}
