using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chasing_Styx
{
    /// <summary>
    /// Base (floor) layer of every room, built once from the room table, plus drawing of the
    /// current room and of the raft over it.
    /// </summary>
    class BaseLayer
    {
        //Map sheets by level: intro, forest, castle, graveyard, swamp, campanile, temple, Styx
        public Texture2D[] baseMapArray;

        /// <summary>
        /// Starts as a single 0 cell, which DrawMap skips, so drawing before a room is assigned
        /// draws nothing.
        /// </summary>
        public int[,] currentMap = new int[1, 1];
        /// <summary>
        /// Indexed [level, screen]. Twelve screens covers the highest screen in the table (11, on
        /// level 5); a pair with no table entry stays null.
        /// </summary>
        public int[,][,] baseMapJaggedArray = new int[8, 12][,];

        //Written by the camera, read by the background and the objects layer
        public int mapTilesScrolledX, mapTilesScrolledY, mapRemainderX, mapRemainderY;

        //The rooms: level, screen, rows and columns of the room (its first and last row and column are walls),
        //then areas of five: tile, first row, first column, last row, last column.
        //Tiles 0-7 are collision values (2 wall or closed gate, 5 pit, 7 water), 8 a chest on the floor, 9 an object over the floor
        static int[][] rooms =
        {
            new[] { 0, 0, 22, 20, 2, 12, 7, 12, 17 },

            new[] { 1, 0, 61, 63, 8, 52, 56, 52, 56 },
            new[] { 1, 1, 51, 56 },
            new[] { 1, 2, 49, 49, 2, 1, 1, 5, 48 },
            new[] { 1, 3, 42, 55 },
            new[] { 1, 4, 29, 126, 8, 20, 34, 20, 34 },
            new[] { 1, 5, 71, 76 },
            new[] { 1, 6, 26, 25 },
            new[] { 1, 7, 29, 36 },

            new[] { 2, 0, 59, 42, 8, 39, 9, 39, 9, 2, 38, 21, 38, 21, 2, 13, 21, 13, 21 },
            new[] { 2, 1, 45, 23 },
            new[] { 2, 2, 41, 49, 8, 35, 25, 35, 25 },
            new[] { 2, 3, 23, 40 },
            new[] { 2, 4, 57, 29 },
            new[] { 2, 5, 40, 36 },
            new[] { 2, 6, 30, 39, 8, 5, 20, 5, 20, 9, 1, 18, 7, 22 },
            new[] { 2, 7, 63, 24 },
            new[] { 2, 8, 20, 21 },
            new[] { 2, 9, 18, 37 },

            new[] { 3, 0, 46, 32 },
            new[] { 3, 1, 50, 31 },
            new[] { 3, 2, 54, 30, 8, 22, 28, 22, 28 },
            new[] { 3, 3, 33, 53 },
            new[] { 3, 4, 51, 30 },
            new[] { 3, 5, 52, 49, 8, 12, 6, 12, 6 },
            new[] { 3, 6, 53, 37 },
            new[] { 3, 7, 50, 42, 8, 43, 39, 43, 39 },
            new[] { 3, 8, 39, 30 },
            new[] { 3, 9, 18, 21 },
            new[] { 3, 10, 25, 34 },

            new[] { 4, 0, 56, 40, 7, 53, 20, 54, 33, 7, 20, 5, 26, 30 },
            new[] { 4, 1, 45, 41, 7, 15, 5, 22, 35 },
            new[] { 4, 2, 52, 45, 7, 25, 5, 32, 40 },
            new[] { 4, 3, 64, 50, 7, 25, 5, 35, 45 },
            new[] { 4, 4, 51, 49, 7, 20, 5, 28, 45 },
            new[] { 4, 5, 59, 35, 7, 30, 5, 38, 30 },
            new[] { 4, 6, 50, 34, 7, 20, 5, 28, 30 },
            new[] { 4, 7, 64, 25, 7, 30, 3, 38, 22 },
            new[] { 4, 8, 18, 21, 7, 2, 2, 3, 19 },
            new[] { 4, 9, 24, 32, 7, 2, 2, 4, 30 },

            new[] { 5, 0, 19, 49 },
            new[] { 5, 1, 52, 54, 8, 20, 23, 20, 23 },
            new[] { 5, 2, 55, 48 },
            new[] { 5, 3, 29, 41, 2, 22, 13, 24, 14, 2, 5, 28, 5, 28 },
            new[] { 5, 4, 34, 41, 2, 14, 25, 17, 26, 2, 5, 26, 5, 26 },
            new[] { 5, 5, 26, 60, 8, 15, 41, 15, 41, 2, 10, 6, 11, 7, 2, 11, 52, 13, 52, 9, 12, 38, 21, 44 },
            new[] { 5, 6, 36, 48, 2, 28, 9, 28, 10, 2, 28, 14, 28, 15, 2, 21, 9, 21, 10, 2, 21, 14, 21, 15, 2, 14, 9, 14, 10,
                2, 14, 14, 14, 15, 2, 5, 12, 5, 12, 2, 18, 37, 20, 39, 2, 10, 43, 13, 43, 2, 10, 33, 13, 33 },
            new[] { 5, 7, 24, 43 },
            new[] { 5, 8, 33, 38, 2, 21, 10, 23, 12 },
            new[] { 5, 9, 41, 55, 8, 9, 26, 9, 26, 2, 33, 10, 35, 10, 2, 37, 15, 37, 17 },
            new[] { 5, 10, 20, 23 },
            new[] { 5, 11, 22, 31 },

            new[] { 6, 0, 49, 49, 7, 20, 25, 32, 27 },
            new[] { 6, 1, 32, 50, 2, 9, 32, 10, 33, 2, 16, 32, 17, 33 },
            new[] { 6, 2, 35, 60, 5, 5, 30, 5, 30 },
            new[] { 6, 3, 34, 48, 5, 15, 27, 15, 27 },
            new[] { 6, 4, 65, 24, 5, 6, 12, 6, 12, 8, 11, 12, 11, 12 },
            new[] { 6, 5, 36, 44, 5, 6, 11, 6, 11, 5, 6, 39, 6, 39 },
            new[] { 6, 6, 40, 45, 5, 6, 8, 6, 8, 5, 6, 41, 6, 41, 5, 36, 24, 36, 26, 8, 38, 25, 38, 25 },
            new[] { 6, 7, 40, 44, 5, 6, 9, 6, 9, 5, 6, 40, 6, 40, 5, 6, 25, 6, 25, 5, 36, 24, 36, 26, 8, 38, 25, 38, 25 },
            new[] { 6, 8, 18, 26 },
            new[] { 6, 9, 25, 28 },

            new[] { 7, 0, 21, 39, 7, 1, 27, 11, 35, 2, 12, 30, 12, 30, 2, 12, 32, 12, 32 },
            new[] { 7, 1, 69, 33, 7, 2, 6, 67, 30 },
            new[] { 7, 2, 62, 66, 7, 6, 16, 60, 52, 2, 43, 30, 43, 38, 9, 42, 30, 42, 38 },
            new[] { 7, 3, 67, 67, 7, 10, 10, 65, 58, 2, 48, 30, 48, 38, 9, 47, 30, 47, 38, 2, 9, 50, 9, 58, 9, 8, 50, 8, 58 },
            new[] { 7, 4, 21, 23 }
        };

        //Base tile of each collision value: walls and pits draw nothing, water has a tile of its own
        static int[] baseTiles = { 1, 1, 0, 1, 1, 0, 1, 2 };

        public BaseLayer(Texture2D intro, Texture2D forest, Texture2D castle, Texture2D graveyard, Texture2D swamp, Texture2D mainland, Texture2D temple, Texture2D styx)
        {
            // Slot order is the level index: DrawBaseMap takes the sheet at currentLevel, and the
            // raft always uses slot 7.
            baseMapArray = new Texture2D[] { intro, forest, castle, graveyard, swamp, mainland, temple, styx };
            // Only layer 0 is kept here; BuildMaps is public and static, so the object and
            // collision layers can be built from the same table.
            baseMapJaggedArray = BuildMaps(0);
        }

        //One layer of every room from the table: 0 base, 1 objects, 2 collision
        public static int[,][,] BuildMaps(int layer)
        {
            // Same 8 by 12 shape as baseMapJaggedArray; only the pairs listed in rooms get a grid.
            int[,][,] maps = new int[8, 12][,];
            foreach (int[] room in rooms)
            {
                // room[2] and room[3] are the last row and column index, so the grid is one
                // larger. The intro room's 22 and 20 give 23 rows by 21 columns, with walls on
                // rows 0 and 22 and on columns 0 and 20.
                int[,] map = new int[room[2] + 1, room[3] + 1];
                // Every cell starts as floor (1) inside and wall (2) on the border, before any
                // area is applied.
                for (int r = 0; r < room[2] + 1; r++)
                    for (int c = 0; c < room[3] + 1; c++)
                        map[r, c] = Tile(layer, r > 0 && c > 0 && r < room[2] && c < room[3] ? 1 : 2, 0);
                // Areas start at index 4 and are applied in table order with inclusive bounds, so
                // a later area overwrites an earlier one; an entry of length 4 has none. In the
                // intro room, 2, 12, 7, 12, 17 makes row 12, columns 7 to 17, wall. An area
                // reaching past the grid throws IndexOutOfRangeException.
                for (int i = 4; i < room.Length; i += 5)
                    for (int r = room[i + 1]; r <= room[i + 3]; r++)
                        for (int c = room[i + 2]; c <= room[i + 4]; c++)
                            map[r, c] = Tile(layer, room[i], map[r, c]);
                // A second entry for the same level and screen would replace the first.
                maps[room[0], room[1]] = map;
            }
            return maps;
        }

        //One layer's value of a table tile; an object (9) leaves the base and collision as they were
        static int Tile(int layer, int tile, int old)
        {
            // An object leaves the base and collision values as earlier steps set them, so it must
            // be listed after the area it stands on. In layer 1 it is the only tile that gives 1.
            if (tile == 9)
                return layer == 1 ? 1 : old;
            // Layer 0: a chest keeps cell 8 of the level sheet, and every other tile goes through
            // baseTiles, so table tiles must stay within 0-9.
            if (layer == 0)
                return tile == 8 ? 8 : baseTiles[tile];
            // Layer 2: a chest collides like floor (1); walls, pits and water keep their own
            // values.
            if (layer == 2)
                return tile == 8 ? 1 : tile;
            // Reached by layer 1 for anything but an object, and by any layer number other than 0,
            // 1 or 2.
            return 0;
        }

        /// <summary>
        /// Draws the current room with its level's sheet. When raftDisplay is set, it then draws
        /// the raft over it: cell 1 of the Styx sheet (slot 7), tinted SaddleBrown, at the raft's
        /// world position minus the scroll.
        /// </summary>
        public void DrawBaseMap(SpriteBatch spriteBatch, Collision collision, EventHandler eventHandler, Camera camera)
        {
            // currentMap is drawn with the current level's sheet, so the two must belong to the
            // same level.
            DrawMap(spriteBatch, currentMap, baseMapArray[eventHandler.currentLevel], camera.distanceScrolledX, camera.distanceScrolledY, collision.tileScale);

            //the raft, drawn from the Styx sheet
            if (eventHandler.raftDisplay)
                spriteBatch.Draw(baseMapArray[7], new Rectangle(collision.raftPosX - camera.distanceScrolledX, collision.raftPosY - camera.distanceScrolledY,
                    collision.raftSizeX, collision.raftSizeY), SheetCell(baseMapArray[7], 1), Color.SaddleBrown);
        }

        //Draws the cells of a map in the 1280x720 view scrolled to (scrollX, scrollY); tile 0 draws nothing
        public static void DrawMap(SpriteBatch spriteBatch, int[,] map, Texture2D sheet, int scrollX, int scrollY, int tileScale)
        {
            // The view is 1280x720, so its last pixel row is scrollY + 719. Dividing by tileScale
            // gives the last row it touches, clamped to the map. With tileScale 64 and scrollY
            // 100, rows 1 to 12 are drawn ((100 + 719) / 64 = 12).
            int lastRow = Math.Min(map.GetUpperBound(0), (scrollY + 719) / tileScale);
            // Same for columns: scrollX 100 gives columns 1 to 21 ((100 + 1279) / 64 = 21).
            int lastColumn = Math.Min(map.GetUpperBound(1), (scrollX + 1279) / tileScale);
            // Integer division truncates toward zero, so a negative scroll can give 0 or a
            // negative row here; Math.Max keeps the start at 0. Edge cells partly outside the view
            // are still drawn whole at their offset.
            for (int r = Math.Max(0, scrollY / tileScale); r <= lastRow; r++)
                for (int c = Math.Max(0, scrollX / tileScale); c <= lastColumn; c++)
                    if (map[r, c] != 0)
                        spriteBatch.Draw(sheet, new Rectangle(c * tileScale - scrollX, r * tileScale - scrollY, tileScale, tileScale), SheetCell(sheet, map[r, c]), Color.White);
        }

        //Cell n of a sheet of 32-px cells, row by row, wrapped within the sheet (a sheet smaller than a cell is one cell)
        static Rectangle SheetCell(Texture2D sheet, int n)
        {
            // Cells are 32 px square, or the sheet's shorter side when that is under 32. A sheet
            // of zero width or height divides by zero below.
            int size = Math.Min(32, Math.Min(sheet.Width, sheet.Height));
            int across = sheet.Width / size;
            // x wraps n within a row and y wraps the row count within the sheet. For a 256x128
            // sheet (8 across, 4 down), n = 9 gives (32, 32) and n = 40 gives (0, 32).
            return new Rectangle(n % across * size, n / across % (sheet.Height / size) * size, size, size);
        }
    }
}
