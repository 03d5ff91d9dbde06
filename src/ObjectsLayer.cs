using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
   partial class ObjectsLayer
    {
       
       #region fields and properties
       
       public Texture2D[] objectsMapArray;

       int objectsCounter;

       int objectsCounter2;

       float objectsCounterFloat;

       float objectsCounterFloat2;

       bool counterDirection;

       bool counterDirection2;
       
       public int[,][,] objectsMapJaggedArray;

       public int[,] currentObjects;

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

       public int[,] introObjects;

       public int[,] forestSurvivalObjects;

       public int[,] castleSurvivalObjects;

       public int[,] graveyardSurvivalObjects;

       public int[,] swampSurvivalObjects;

       public int[,] campanileSurvivalObjects;

       public int[,] templeSurvivalObjects;

       Texture2D introTexture;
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
           objectsMapArray = new Texture2D[] { objectsIntro, objectsForest, objectsCastle, objectsGraveyard, objectsSwamp, objectsCampanile, objectsTemple, objectsStyx };
           objectsMapJaggedArray = new int[8, 12][,];
           currentObjects = new int[1, 1];
       }

       public void DrawObjectsMap(SpriteBatch spriteBatch, BaseLayer baseLayer, Collision collision, EventHandler eventHandler)
       {
       }
    }
}
