/*
 * Holds the object-tile layer of every room and draws the current one over the map. The
 * constructor keeps the eight level textures in a lookup array. It asks BaseLayer.BuildMaps for a
 * table of object grids and exposes each room's grid through a named field. DrawObjectsMap then
 * draws whatever grid sits in currentObjects with the texture that eventHandler.currentLevel
 * selects. It scrolls the grid by the same amount as the base layer, so the objects stay aligned
 * with the tiles beneath them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
   partial class ObjectsLayer
    {
       
       #region fields and properties
       
       /// <summary>
       /// Object textures indexed by level number, in the order intro, forest, castle, graveyard,
       /// swamp, campanile, temple, styx. DrawObjectsMap indexes it directly with
       /// eventHandler.currentLevel, so that value must stay between 0 and 7.
       /// </summary>
       public Texture2D[] objectsMapArray;

       int objectsCounter;

       int objectsCounter2;

       float objectsCounterFloat;

       float objectsCounterFloat2;

       bool counterDirection;

       bool counterDirection2;
       
       /// <summary>
       /// The whole room table from BuildMaps, indexed as [level, room]. Its inner arrays are the
       /// same instances the named room fields hold, so a change made through either one shows in
       /// both.
       /// </summary>
       public int[,][,] objectsMapJaggedArray;

       /// <summary>
       /// The grid DrawObjectsMap renders. It is replaced wholesale by assigning another grid here,
       /// usually one of the room fields below.
       /// </summary>
       public int[,] currentObjects;

       /// <summary>
       /// The named room fields each point into objectsMapJaggedArray. Level 1 holds rooms 0 to 6
       /// and then the survival grid at index 7.
       /// </summary>
       public int[,] forest1Objects;

       public int[,] forest2Objects;

       public int[,] forest3Objects;

       public int[,] forest4Objects;

       public int[,] forest5Objects;

       public int[,] forest6Objects;

       public int[,] forestBossObjects;

       public int[,] castleOutside1Objects;

       public int[,] castleOutside2Objects;

       public int[,] castleBasementObjects;

       public int[,] castleInside1Objects;

       public int[,] castleInside2Objects;

       public int[,] castleInside3Objects;

       public int[,] castleInside4Objects;

       public int[,] castleInside5Objects;

       public int[,] castleBossObjects;

       public int[,] graveyardTop1Objects;

       public int[,] graveyardTop2Objects;

       public int[,] graveyardTop3Objects;

       public int[,] graveyardTop4Objects;

       public int[,] graveyardTop5Objects;

       public int[,] graveyardBottom1Objects;

       public int[,] graveyardBottom2Objects;

       public int[,] graveyardBottom3Objects;

       public int[,] graveyardBottom4Objects;

       public int[,] graveyardBossObjects;

       public int[,] swampOutside1Objects;

       public int[,] swampOutside2Objects;

       public int[,] swampOutside3Objects;

       public int[,] swampOutside4Objects;

       public int[,] swampOutside5Objects;

       public int[,] swampInside1Objects;

       public int[,] swampInside2Objects;

       public int[,] swampInside3Objects;

       public int[,] swampBossObjects;

       public int[,] campanileOutside1Objects;

       public int[,] campanileOutside2Objects;

       public int[,] campanileOutside3Objects;

       public int[,] campanileInside1LeftObjects;

       public int[,] campanileInside1RightObjects;

       public int[,] campanileInside2Objects;

       public int[,] campanileInside3Objects;

       public int[,] campanileElevatorsObjects;

       public int[,] campanileInside4Objects;

       public int[,] campanileAnnexObjects;

       public int[,] campanileBossObjects;

       public int[,] templeBottom1Objects;

       public int[,] templeBottom2Objects;

       public int[,] templeTop1Objects;

       public int[,] templeTop2Objects;

       public int[,] templeTop3Objects;

       public int[,] templeInside1Objects;

       public int[,] templeInside2Objects;

       public int[,] templeInside3Objects;

       public int[,] templeBossObjects;

       public int[,] styxHubObjects;

       public int[,] styx1Objects;

       public int[,] styx2Objects;

       public int[,] styx3Objects;

       public int[,] styxBossObjects;

       /// <summary>
       /// The intro level has a single room, at table position [0, 0].
       /// </summary>
       public int[,] introObjects;

       /// <summary>
       /// Each survival grid is the last entry of its level's row in the table, so its room index
       /// differs from level to level. For example, forest uses 7 and campanile uses 11.
       /// </summary>
       public int[,] forestSurvivalObjects;

       public int[,] castleSurvivalObjects;

       public int[,] graveyardSurvivalObjects;

       public int[,] swampSurvivalObjects;

       public int[,] campanileSurvivalObjects;

       public int[,] templeSurvivalObjects;

       Texture2D introTexture;
       /// <summary>
       /// Plain wrappers over the backing textures. objectsMapArray captures these references once
       /// in the constructor, so setting a property later does not change what DrawObjectsMap
       /// draws.
       /// </summary>
       public Texture2D objectsIntro
       {
           get { return introTexture; }
           set { introTexture = value; }
       }

       Texture2D forestTexture;
       public Texture2D objectsForest
       {
           get { return forestTexture; }
           set { forestTexture = value; }
       }

       Texture2D castleTexture;
       public Texture2D objectsCastle
       {
           get { return castleTexture; }
           set { castleTexture = value; }
       }

       Texture2D graveyardTexture;
       public Texture2D objectsGraveyard
       {
           get { return graveyardTexture; }
           set { graveyardTexture = value; }
       }

       Texture2D swampTexture;
       public Texture2D objectsSwamp
       {
           get { return swampTexture; }
           set { swampTexture = value; }
       }

       Texture2D campanileTexture;
       public Texture2D objectsCampanile
       {
           get { return campanileTexture; }
           set { campanileTexture = value; }
       }

       Texture2D templeTexture;
       public Texture2D objectsTemple
       {
           get { return templeTexture; }
           set { templeTexture = value; }
       }

       Texture2D styxTexture;
       public Texture2D objectsStyx
       {
           get { return styxTexture; }
           set { styxTexture = value; }
       }

       #endregion

       /// <summary>
       /// The campanile texture arrives through the parameter named mainland. Parameter order must
       /// match the array order in objectsMapArray, because the level index picks the texture by
       /// position alone.
       /// </summary>
       public ObjectsLayer(Texture2D intro, Texture2D forest, Texture2D castle, Texture2D graveyard, Texture2D swamp, Texture2D mainland, Texture2D temple, Texture2D styx)
       {
           objectsIntro = intro;
           objectsForest = forest;
           objectsCastle = castle;
           objectsGraveyard = graveyard;
           objectsSwamp = swamp;
           objectsCampanile = mainland;
           objectsTemple = temple;
           objectsStyx = styx;
           // Built after the properties are set so that each slot holds the texture just passed
           // in. Swapping two entries here would draw every room of one level with another level's
           // sheet.
           objectsMapArray = new Texture2D[] { objectsIntro, objectsForest, objectsCastle, objectsGraveyard, objectsSwamp, objectsCampanile, objectsTemple, objectsStyx };
           // Starts as a 1-by-1 grid so that currentObjects is never null between construction and
           // the first room being chosen.
           currentObjects = new int[1, 1];

           //each room's objects from the room table; the stored maps are the arrays the fields hold
           int[,][,] maps = BaseLayer.BuildMaps(1);
           // Level row 1 of the table. Rooms are read by fixed position, so reordering rooms in
           // BuildMaps would silently attach the wrong grid to these names.
           forest1Objects = maps[1, 0]; forest2Objects = maps[1, 1]; forest3Objects = maps[1, 2]; forest4Objects = maps[1, 3]; forest5Objects = maps[1, 4];
           forest6Objects = maps[1, 5]; forestBossObjects = maps[1, 6];
           castleOutside1Objects = maps[2, 0]; castleOutside2Objects = maps[2, 1]; castleBasementObjects = maps[2, 2]; castleInside1Objects = maps[2, 3];
           castleInside2Objects = maps[2, 4]; castleInside3Objects = maps[2, 5]; castleInside4Objects = maps[2, 6]; castleInside5Objects = maps[2, 7];
           castleBossObjects = maps[2, 8];
           graveyardTop1Objects = maps[3, 0]; graveyardTop2Objects = maps[3, 1]; graveyardTop3Objects = maps[3, 2]; graveyardTop4Objects = maps[3, 3];
           graveyardTop5Objects = maps[3, 4]; graveyardBottom1Objects = maps[3, 5]; graveyardBottom2Objects = maps[3, 6]; graveyardBottom3Objects = maps[3, 7];
           graveyardBottom4Objects = maps[3, 8]; graveyardBossObjects = maps[3, 9];
           swampOutside1Objects = maps[4, 0]; swampOutside2Objects = maps[4, 1]; swampOutside3Objects = maps[4, 2]; swampOutside4Objects = maps[4, 3];
           swampOutside5Objects = maps[4, 4]; swampInside1Objects = maps[4, 5]; swampInside2Objects = maps[4, 6]; swampInside3Objects = maps[4, 7];
           swampBossObjects = maps[4, 8];
           campanileOutside1Objects = maps[5, 0]; campanileOutside2Objects = maps[5, 1]; campanileOutside3Objects = maps[5, 2];
           campanileInside1LeftObjects = maps[5, 3]; campanileInside1RightObjects = maps[5, 4]; campanileInside2Objects = maps[5, 5];
           campanileInside3Objects = maps[5, 6]; campanileElevatorsObjects = maps[5, 7]; campanileInside4Objects = maps[5, 8];
           campanileAnnexObjects = maps[5, 9]; campanileBossObjects = maps[5, 10];
           templeBottom1Objects = maps[6, 0]; templeBottom2Objects = maps[6, 1]; templeTop1Objects = maps[6, 2]; templeTop2Objects = maps[6, 3];
           templeTop3Objects = maps[6, 4]; templeInside1Objects = maps[6, 5]; templeInside2Objects = maps[6, 6]; templeInside3Objects = maps[6, 7];
           templeBossObjects = maps[6, 8];
           // Styx has five rooms, 0 to 4, and no survival grid is taken from its row.
           styxHubObjects = maps[7, 0]; styx1Objects = maps[7, 1]; styx2Objects = maps[7, 2]; styx3Objects = maps[7, 3]; styxBossObjects = maps[7, 4];
           introObjects = maps[0, 0];
           // The survival grids are assigned last. They read the highest room index used for each
           // of the six levels between forest and temple.
           forestSurvivalObjects = maps[1, 7]; castleSurvivalObjects = maps[2, 9]; graveyardSurvivalObjects = maps[3, 10];
           swampSurvivalObjects = maps[4, 9]; campanileSurvivalObjects = maps[5, 11]; templeSurvivalObjects = maps[6, 9];

           // Kept so callers can reach any room by [level, room] instead of by field name.
           objectsMapJaggedArray = maps;
       }

       /// <summary>
       /// Needs the base layer's scroll state and the collision tile size, so it should be called
       /// with the same values used to draw the base layer in the same frame.
       /// </summary>
       public void DrawObjectsMap(SpriteBatch spriteBatch, BaseLayer baseLayer, Collision collision, EventHandler eventHandler)
       {
           // The offset passed on is the whole tiles scrolled times the tile size, plus the
           // leftover partial scroll. For example, 3 tiles scrolled at tileScale 32 with a
           // remainder of 10 gives 3 × 32 + 10 = 106 on that axis.
           BaseLayer.DrawMap(spriteBatch, currentObjects, objectsMapArray[eventHandler.currentLevel], baseLayer.mapTilesScrolledX * collision.tileScale + baseLayer.mapRemainderX,
               baseLayer.mapTilesScrolledY * collision.tileScale + baseLayer.mapRemainderY, collision.tileScale);
       }
    }
}
