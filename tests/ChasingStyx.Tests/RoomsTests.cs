/*
 * Drives screen loading, map drawing and one wave trigger through a shared GameHost and checks
 * each result. LoadScreen sets the EventHandler's level, screen and location fields and runs one
 * event update, and all three tests build on it. The first test walks every stored room and every
 * spawn point. The second renders one loaded map into an off-screen target and reads its pixels
 * back. The third reloads level 3 screen 6 and removes enemies to trigger the next wave, reading
 * every game part by name through GameHost.Part.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class RoomsTests
    {
        //Loads a screen through EventHandler.UpdateEvent the way a screen transition does (no level transition, so the enemy health table stays)
        static void LoadScreen(int level, int screen, int location)
        {
            EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
            GameHost.Press();
            GameHost.Part<MainAction>("mainAction").totalPlayer = 1;
            eventHandler.bossRush = false;
            eventHandler.survivalMode = false;
            eventHandler.currentLevel = eventHandler.nextLevel = level;
            eventHandler.currentScreen = screen;
            eventHandler.currentLocation = location;
            eventHandler.currentZone = 0;
            eventHandler.levelTransition = false;
            eventHandler.screenTransition = true;
            eventHandler.screenTransitionTime = 12;
            // The single UpdateEvent call is the step that acts on the fields set above; without
            // it the asserts would read whatever screen was loaded before.
            BossTests.UpdateEvent();
        }

        [Fact]
        public void EveryRoomLoadsAndEverySpawnStandsOnWalkableFloor()
        {
            GameHost.Run(game =>
            {
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                BaseLayer baseLayer = GameHost.Part<BaseLayer>("baseLayer");
                Collision collision = GameHost.Part<Collision>("collision");
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                int rooms = 0;
                // Levels 0 to 7 are walked; each level's screens are the rows of its LocationX
                // table and its spawn points are the columns.
                for (int level = 0; level < 8; level++)
                    for (int screen = 0; screen < eventHandler.LocationX[level].GetLength(0); screen++)
                    {
                        // The stored base map is checked before any load, so a missing room fails
                        // here with its level and screen in the message.
                        int[,] stored = baseLayer.baseMapJaggedArray[level, screen];
                        Assert.True(stored != null, "room " + level + "," + screen + " missing");
                        rooms++;
                        for (int location = 0; location < eventHandler.LocationX[level].GetLength(1); location++)
                        {
                            // An entry whose X and Y are both 0 is treated as unused and skipped,
                            // so only filled spawn points are loaded.
                            if (eventHandler.LocationX[level][screen, location] == 0 && eventHandler.LocationY[level][screen, location] == 0)
                                continue;
                            LoadScreen(level, screen, location);
                            string where = "level " + level + " screen " + screen + " location " + location;
                            // The loaded collision map must have as many rows as the stored room,
                            // and the drawn map as many columns, so loading a room of another size
                            // fails here.
                            Assert.Equal(stored.GetLength(0), collision.currentMapCollision.GetLength(0));
                            Assert.Equal(stored.GetLength(1), baseLayer.currentMap.GetLength(1));
                            // Row and column of the centre of player 0's tile hit box; with
                            // tileScale 96, a Y position of 300, a hit box offset of 20 and a
                            // height of 40 give (300 + 20 + 20) / 96 = 3 by integer division.
                            int row = (mainAction.cerberusPositionY[0] + collision.playerTileHitBoxPosY + collision.playerTileHitBoxSizeY / 2) / collision.tileScale;
                            int column = (mainAction.cerberusPositionX[0] + collision.playerTileHitBoxPosX + collision.playerTileHitBoxSizeX / 2) / collision.tileScale;
                            // Bounds are checked before indexing, so a spawn outside the map fails
                            // with its location in the message instead of an index exception.
                            Assert.True(row >= 0 && column >= 0 && row <= collision.currentMapCollision.GetUpperBound(0) && column <= collision.currentMapCollision.GetUpperBound(1), where + " outside the map");
                            int tile = collision.currentMapCollision[row, column];
                            // Tile codes 2, 5 and 6 fail the test; any other code counts as floor
                            // a spawn may stand on.
                            Assert.True(tile != 2 && tile != 5 && tile != 6, where + " stands on tile " + tile);
                        }
                    }
                // 67 is the total of screens over the eight levels, counted once per screen and
                // not once per location.
                Assert.Equal(67, rooms);
            });
        }

        [Fact]
        public void TheBaseMapDrawsFloorInTheSheetColourAndNothingPastTheMapEdge()
        {
            GameHost.Run(game =>
            {
                BaseLayer baseLayer = GameHost.Part<BaseLayer>("baseLayer");
                Camera camera = GameHost.Part<Camera>("camera");
                SpriteBatch spriteBatch = GameHost.Part<SpriteBatch>("spriteBatch");
                LoadScreen(1, 0, 0);
                GameHost.Part<EventHandler>("eventHandler").raftDisplay = false;

                //the view's left part on the last floor columns, the rest and the top past the map's edges
                camera.distanceScrolledX = baseLayer.currentMap.GetLength(1) * 96 - 640;
                // With a map 40 columns wide the X scroll is 40 * 96 - 640 = 3200, so the last 640
                // pixels of floor fill the left half of the 1280-wide view, and a Y scroll of -300
                // leaves the top 300 screen rows above the map.
                camera.distanceScrolledY = -300;
                RenderTarget2D target = new RenderTarget2D(game.GraphicsDevice, 1280, 720);
                game.GraphicsDevice.SetRenderTarget(target);
                // Clearing to transparent means any pixel the draw does not reach reads back as
                // Color.Transparent, which the last two asserts rely on.
                game.GraphicsDevice.Clear(Color.Transparent);
                // PointClamp sampling copies texels without filtering, so a drawn pixel can equal
                // a sheet pixel exactly, as the first assert requires.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise);
                baseLayer.DrawBaseMap(spriteBatch, GameHost.Part<Collision>("collision"), GameHost.Part<EventHandler>("eventHandler"), camera);
                spriteBatch.End();
                game.GraphicsDevice.SetRenderTarget(null);
                Color[] pixels = new Color[1280 * 720];
                // The pixels are read row by row, so screen point (x, y) sits at index y * 1280 +
                // x.
                target.GetData(pixels);
                Color[] sheet = new Color[baseLayer.baseMapArray[1].Width * baseLayer.baseMapArray[1].Height];
                baseLayer.baseMapArray[1].GetData(sheet);
                // The target is disposed only after its pixels and the sheet's have been copied
                // into arrays.
                target.Dispose();

                // Point (100, 500) lies left of x 640 and below y 300, so it is on the map and
                // must match sheet[0], the top-left texel of baseMapArray[1]; (1200, 500) lies
                // past the right edge and (100, 100) lies above the top.
                Assert.Equal(sheet[0], pixels[500 * 1280 + 100]);
                Assert.Equal(Color.Transparent, pixels[500 * 1280 + 1200]);
                Assert.Equal(Color.Transparent, pixels[100 * 1280 + 100]);
            });
        }

        [Fact]
        public void OnHardTheGraveyardsNextWaveComesWhenItsTwoEnemiesDieInOneFrame()
        {
            GameHost.Run(game =>
            {
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                EnemyHandler enemyHandler = GameHost.Part<EnemyHandler>("enemyHandler");
                LoadScreen(3, 6, 0);
                // Difficulty 1, zone 1 and the first level trigger at 1 are the state set up for
                // the wave; screenTransition is cleared so the next update does not reload the
                // screen.
                eventHandler.gameDifficulty = 1;
                eventHandler.screenTransition = false;
                eventHandler.currentZone = 1;
                eventHandler.levelTriggers[0] = 1;
                // Enemies left over from LoadScreen are cleared, so the count of 2 comes from the
                // update below alone.
                enemyHandler.RemoveAllEnemyScreenTransition();
                BossTests.UpdateEvent();
                Assert.Equal(2, enemyHandler.enemyTypeList.Count);

                // Index 1 is removed before index 0, so index 0 still names the other enemy even
                // if a removal shifts later entries down.
                enemyHandler.RemoveEnemy(1);
                enemyHandler.RemoveEnemy(0);
                // Both removals happen before this single update, so the two deaths fall in one
                // frame; the trigger must then read 2 and the list must hold four entries.
                BossTests.UpdateEvent();

                Assert.Equal(2, eventHandler.levelTriggers[2]);
                Assert.Equal(4, enemyHandler.enemyTypeList.Count);
            });
        }
    }
}
