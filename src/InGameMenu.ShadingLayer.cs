/*
 * Covers the screen with a 21 by 12 grid of 64-pixel cells, each drawn from a 16-pixel source tile
 * of textureGameMenu, choosing tile and tint from eventHandler and mainAction state. Four cases
 * are tried in order: a fade during a transition once both cerberusHealth entries reach zero or
 * nextLevel is 0, any other transition with stepped black tint, the credits sequence, and
 * otherwise an untinted layer. The first and third cases overwrite the shared deathFade field
 * before drawing.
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
    partial class InGameMenu
    {
        public void DrawShadingLayer(SpriteBatch spriteBatch, EventHandler eventHandler, MainAction mainAction)
        {
            Rectangle tile; Rectangle model;
            // 21 columns by 12 rows of 64-pixel cells cover 1344 by 768 pixels.
            for (int x = 0; x < 21; x++)
            {
                for (int y = 0; y < 12; y++)
                {

                    // Default tile, replaced below only by the transition and credits cases.
                    tile = new Rectangle(16, 64, 16, 16);

                    model = new Rectangle(x * 64, y * 64, 64, 64);

                    if (eventHandler.screenTransition && ((mainAction.cerberusHealth[0] <= 0 && mainAction.cerberusHealth[1] <= 0) || eventHandler.nextLevel == 0))
                    {
                        if (eventHandler.nextLevel == 0 && eventHandler.currentLocation < 2) tile = new Rectangle(16, 266, 16, 16);
                        else tile = new Rectangle(0, 266, 16, 16);

                        // Opacity drops by 0.01 per transition tick, so time 12 gives 1.0 and time
                        // 62 gives 0.5.
                        deathFade = 1.12f - eventHandler.screenTransitionTime * .01f;

                        spriteBatch.Draw(textureGameMenu, model, tile, Color.White * deathFade);
                    }
                    else if (eventHandler.screenTransition)
                    {
                        if (eventHandler.currentLevel == 0) tile = new Rectangle(16, 266, 16, 16);
                        else tile = new Rectangle(423, 277, 16, 16);

                        // Darkness peaks mid-transition and is symmetric around it: time 3 or 21
                        // gives 0.4, time 5 or 19 gives 0.6, and times from 8 to 16 give full
                        // black.
                        if (eventHandler.screenTransitionTime > 22 || eventHandler.screenTransitionTime < 2)
                            spriteBatch.Draw(textureGameMenu, model, tile, Color.Black * .2f);
                        else if (eventHandler.screenTransitionTime > 20 || eventHandler.screenTransitionTime < 4)
                            spriteBatch.Draw(textureGameMenu, model, tile, Color.Black * .4f);
                        else if (eventHandler.screenTransitionTime > 18 || eventHandler.screenTransitionTime < 6)
                            spriteBatch.Draw(textureGameMenu, model, tile, Color.Black * .6f);
                        else if (eventHandler.screenTransitionTime > 16 || eventHandler.screenTransitionTime < 8)
                            spriteBatch.Draw(textureGameMenu, model, tile, Color.Black * .8f);
                        else spriteBatch.Draw(textureGameMenu, model, tile, Color.Black * 1f);
                    }
                    else if (eventHandler.gameCredits)
                    {
                        tile = new Rectangle(0, 266, 16, 16);
                        deathFade = 0;
                        // Fades out over the first 40 ticks (timer 20 gives 0.5), stays invisible
                        // from 41 to 339, then fades back in, reaching 1.0 at timer 379.
                        if (eventHandler.eventTimer < 41) { deathFade = 1- eventHandler.eventTimer * .025f; }
                        else if (eventHandler.eventTimer > 339) { deathFade = (eventHandler.eventTimer - 339) * .025f; }

                        spriteBatch.Draw(textureGameMenu, model, tile, Color.White * deathFade);
                    }
                    else spriteBatch.Draw(textureGameMenu, model, tile, Color.White);
                }
            }
        }

    }
}
