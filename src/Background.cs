/*
 * Draws level-specific scenery with a SpriteBatch: DrawBackground paints layers behind the play
 * area and DrawForeground paints layers over it. Each picks at most one effect from
 * eventHandler.currentLevel and currentBackground. Horizontal layers (clouds, fog, fire) scroll by
 * drawing one texture as two slices that wrap at a seam held in timeElapsed, which moves one pixel
 * per draw call. The level 5 tower uses the same field as a vertical row that counts down. The
 * fire effects also share the backgroundTimer pulse that sets their opacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chasing_Styx {
	class Background {
		/// <summary>
		/// The draw methods test for 0, 1 and 9; 9 draws the downward fire in any level.
		/// </summary>
		public int currentBackground = 0;			//Which background to draw
		/// <summary>
		/// Moves between 0 and 200 in steps of 2 while a fire effect draws, and adds up to 0.2 to
		/// that fire's alpha.
		/// </summary>
		public float backgroundTimer;
		/// <summary>
		/// False while backgroundTimer counts up, true while it counts down.
		/// </summary>
		bool backgroundTimerDirection;
		
		public Texture2D snowyMountains { get; set; }
		public Texture2D towerBackground { get; set; }
		public Texture2D fog { get; set; }
		public Texture2D trees { get; set; }
		public Texture2D clouds { get; set; }
        public Texture2D shadow { get; set; }
        public Texture2D fireBottom { get; set; }
        public Texture2D fireTop { get; set; }

		public int backgroundScrollX { get; set; }
		public int backgroundScrollY { get; set; }

        /// <summary>
        /// Shared scroll offset in pixels. Horizontal effects wrap it to 1 at their strip width
        /// (1920 or 1280), while the tower wraps it to 704 at zero.
        /// </summary>
        int timeElapsed = 32;

		/// <summary>
		/// The textureMenu argument is stored as shadow, which is the texture that DrawForeground
		/// samples for the level 3 and 4 tint.
		/// </summary>
		public Background(Texture2D textureSnowyMountains, Texture2D textureTowerBackground, Texture2D textureFog,
                          Texture2D textureTrees, Texture2D textureClouds, Texture2D textureMenu, Texture2D textureFireBottom, Texture2D textureFireTop) {

			snowyMountains = textureSnowyMountains;
			towerBackground = textureTowerBackground;
			fog = textureFog;
			trees = textureTrees;
            clouds = textureClouds;
            shadow = textureMenu;
            fireBottom = textureFireBottom;
            fireTop = textureFireTop;

            backgroundScrollX = 0;
            backgroundScrollY = 0;
		}

        /// <summary>
        /// The four branch conditions never overlap, so one call draws at most one layer.
        /// </summary>
        public void DrawForeground(SpriteBatch spriteBatch, BaseLayer baseLayer, EventHandler eventHandler) {

            //Stone towers outside boss fight (level 1)
            if (eventHandler.currentLevel == 1 && currentBackground == 0) {
                // With timeElapsed at 100, source columns 100 to 1919 go to screen x 0 to 1819,
                // and the next draw puts columns 0 to 99 at x 1820 to 1919. The strip shifts left
                // one pixel per frame and wraps seamlessly.
                Rectangle sourceRect = new Rectangle(timeElapsed, 0, 1920 - timeElapsed, 720);
                Rectangle destinationRect = new Rectangle(0, 0, 1920 - timeElapsed, 720);

                spriteBatch.Draw(clouds, destinationRect, sourceRect, Color.White * 1f);

                Rectangle sourceRect2 = new Rectangle(0, 0, timeElapsed, 720);
                Rectangle destinationRect2 = new Rectangle(1920 - timeElapsed, 0, timeElapsed, 720);

                spriteBatch.Draw(clouds, destinationRect2, sourceRect2, Color.White * 1f);

                timeElapsed++;
                // The reset goes to 1 rather than 0, and it also pulls back an offset left large
                // or negative by the tower countdown.
                if (timeElapsed >= 1920 || timeElapsed < 1)
                    timeElapsed = 1;
            }

            //Ominous fog outside boss fight (level 3)
            if (eventHandler.currentLevel == 3 && currentBackground == 1) {
                // Same two-slice wrap over a 1280-wide strip, drawn at 30% opacity.
                Rectangle sourceRect = new Rectangle(timeElapsed, 0, 1280 - timeElapsed, 720);
                Rectangle destinationRect = new Rectangle(0, 0, 1280 - timeElapsed, 720);

                spriteBatch.Draw(fog, destinationRect, sourceRect, Color.White * .3f);

                Rectangle sourceRect2 = new Rectangle(0, 0, timeElapsed, 720);
                Rectangle destinationRect2 = new Rectangle(1280 - timeElapsed, 0, timeElapsed, 720);

                spriteBatch.Draw(fog, destinationRect2, sourceRect2, Color.White * .3f);

                timeElapsed++;
                if (timeElapsed >= 1280 || timeElapsed < 1)
                    timeElapsed = 1;
            }

            //Shadows over screen level 3 and 4
            if ((eventHandler.currentLevel == 3 || eventHandler.currentLevel == 4) && currentBackground == 0) {
                // Samples the single texel at (16, 64) and stretches it across the 1280x720 screen
                // at 40% opacity, which tints the whole view.
                Rectangle sourceRect = new Rectangle(16, 64, 1, 1);
                Rectangle destinationRect = new Rectangle(0, 0, 1280, 720);

                spriteBatch.Draw(shadow, destinationRect, sourceRect, Color.White * .4f);
            }

            //Fire over screen scrolling upward level 6
            if (eventHandler.currentLevel == 6 && currentBackground == 0) {
                // Ping-pong counter. It takes 100 frames to rise from 0 to 200 and 100 frames to
                // fall back, so the alpha below swings between 0.2 and 0.4.
                if (!backgroundTimerDirection) {
                    backgroundTimer += 2;
                    if (backgroundTimer >= 200)
                        backgroundTimerDirection = true;
                } else {
                    backgroundTimer -= 2;
                    if (backgroundTimer <= 0)
                        backgroundTimerDirection = false;
                }

                Rectangle sourceRect = new Rectangle(timeElapsed, 0, 1280 - timeElapsed, 720);
                Rectangle destinationRect = new Rectangle(0, 0, 1280 - timeElapsed, 720);

                // For example, a timer of 100 gives an alpha of 0.2 + 0.1 = 0.3.
                spriteBatch.Draw(fireBottom, destinationRect, sourceRect, Color.White * (.2f + backgroundTimer * .001f));

                Rectangle sourceRect2 = new Rectangle(0, 0, timeElapsed, 720);
                Rectangle destinationRect2 = new Rectangle(1280 - timeElapsed, 0, timeElapsed, 720);

                spriteBatch.Draw(fireBottom, destinationRect2, sourceRect2, Color.White * (.2f + backgroundTimer * .001f));

                timeElapsed++;

                if (timeElapsed >= 1280 || timeElapsed < 1)
                    timeElapsed = 1;
            }
        }

		/// <summary>
		/// The branches test distinct level and background pairs, and background 9 is never 0 or 1,
		/// so one call draws at most one layer.
		/// </summary>
		public void DrawBackground(SpriteBatch spriteBatch, BaseLayer baseLayer, EventHandler eventHandler) {

			//Tower Background for elevator fight (level 5)
			if (eventHandler.currentLevel == 5 && currentBackground == 1) {
                // A 426-pixel-wide, 240-row window is stretched to 1280x720, about three times in
                // each direction.
                int thirdScaler = 3;
                if (eventHandler.elevActivate == 1) {

                    // Below row 465 the 240-row window fits before row 704. Past that, it is split
                    // into a slice from timeElapsed down to row 703 and a slice from row 0. For
                    // example, at 600 the first slice is 104 rows tall (312 px) and the second is
                    // 136 rows tall starting at y 312 (408 px), which totals 720.
                    if (timeElapsed < 465) {
                        Rectangle sourceRect = new Rectangle(0, timeElapsed, 426, 240);
                        Rectangle destinationRect = new Rectangle(0, 0, 1280, 240 * thirdScaler);

                        spriteBatch.Draw(towerBackground, destinationRect, sourceRect, Color.White);
                    } else {
                        Rectangle sourceRect = new Rectangle(0, timeElapsed, 426, 704 - timeElapsed);
                        Rectangle destinationRect = new Rectangle(0, 0, 1280, (704 - timeElapsed) * thirdScaler);

                        spriteBatch.Draw(towerBackground, destinationRect, sourceRect, Color.White);

                        Rectangle sourceRect2 = new Rectangle(0, 0, 426, -464 + timeElapsed);
                        Rectangle destinationRect2 = new Rectangle(0, (704 - timeElapsed) * thirdScaler, 1280, (-464 + timeElapsed) * thirdScaler);

                        spriteBatch.Draw(towerBackground, destinationRect2, sourceRect2, Color.White);
                    }
                    
                    // The scroll only advances when Game1.gameState is 1; otherwise the view holds
                    // still.
                    if (Game1.gameState == 1) {
                        timeElapsed--;
                        if (timeElapsed <= 0 || timeElapsed > 704)
                            timeElapsed = 704;
                    }
                } else {
                    // Before the elevator starts, the view is pinned at row 32. Setting
                    // timeElapsed to 31 makes the first active frame continue from just above that
                    // view.
                    timeElapsed = 31;
                    Rectangle sourceRect = new Rectangle(0, 32, 426, 240);
                    Rectangle destinationRect = new Rectangle(0, 0, 1280, 240 * thirdScaler);

                    spriteBatch.Draw(towerBackground, destinationRect, sourceRect, Color.White);
                }
			}

            //Snow Falling and Mountains (level 5)
            if (eventHandler.currentLevel == 5 && currentBackground == 0) {
                int doubleScaler = 2;
                int baseScaler = 2;

                // A parallax window tied to the tile scroll plus backgroundScroll offsets. 320 * 2
                // * 2 = 1280 and 180 * 2 * 2 = 720, so each source pixel is doubled.
                Rectangle sourceRect = new Rectangle(140 + baseLayer.mapTilesScrolledX + backgroundScrollX, 60 + baseLayer.mapTilesScrolledY + backgroundScrollY, 640, 360);
                Rectangle destinationRect = new Rectangle(0, 0, 320 * doubleScaler * baseScaler, 180 * doubleScaler * baseScaler);

                spriteBatch.Draw(snowyMountains, destinationRect, sourceRect, Color.White);
            }

            //Trees and Mountains (level 1)
            if (eventHandler.currentLevel == 1 && currentBackground == 1) {
                int doubleScaler = 2;
                int baseScaler = 2;

                // The same parallax as the snowy mountains, with fixed offsets of 90 and 40 and no
                // backgroundScroll term.
                Rectangle sourceRect = new Rectangle(90 + baseLayer.mapTilesScrolledX, baseLayer.mapTilesScrolledY + 40, 640, 360);
                Rectangle destinationRect = new Rectangle(0, 0, 320 * doubleScaler * baseScaler, 180 * doubleScaler * baseScaler);

                spriteBatch.Draw(trees, destinationRect, sourceRect, Color.White);
            }

            //Fire over screen scrolling downward level 6 boss, 7, and background 9
            if ((eventHandler.currentLevel == 6 && currentBackground == 1) || (eventHandler.currentLevel == 7 && currentBackground == 1) || currentBackground == 9) {
                if (!backgroundTimerDirection) {
                    backgroundTimer += 2;
                    if (backgroundTimer >= 200)
                        backgroundTimerDirection = true;
                } else {
                    backgroundTimer -= 2;
                    if (backgroundTimer <= 0)
                        backgroundTimerDirection = false;
                }

                Rectangle sourceRect = new Rectangle(timeElapsed, 0, 1280 - timeElapsed, 720);
                Rectangle destinationRect = new Rectangle(0, 0, 1280 - timeElapsed, 720);

                // The alpha swings from 0.8 up to 1.0 as backgroundTimer reaches 200.
                spriteBatch.Draw(fireTop, destinationRect, sourceRect, Color.White * (.8f + backgroundTimer * .001f));

                Rectangle sourceRect2 = new Rectangle(0, 0, timeElapsed, 720);
                Rectangle destinationRect2 = new Rectangle(1280 - timeElapsed, 0, timeElapsed, 720);

                spriteBatch.Draw(fireTop, destinationRect2, sourceRect2, Color.White * (.8f + backgroundTimer * .001f));

                timeElapsed++;

                // The offset is shared with the other horizontal effects and wraps at the 1280
                // width here.
                if (timeElapsed >= 1280 || timeElapsed < 1)
                    timeElapsed = 1;
            }
		}
	}
}
