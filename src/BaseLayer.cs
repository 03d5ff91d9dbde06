using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Chasing_Styx
{
    class BaseLayer
    {
        //Map sheets by level: intro, forest, castle, graveyard, swamp, campanile, temple, Styx
        public Texture2D[] baseMapArray;

        public int[,] currentMap = new int[1, 1];
        public int[,][,] baseMapJaggedArray = new int[8, 12][,];

        //Written by the camera, read by the background and the objects layer
        public int mapTilesScrolledX, mapTilesScrolledY, mapRemainderX, mapRemainderY;

        public BaseLayer(Texture2D intro, Texture2D forest, Texture2D castle, Texture2D graveyard, Texture2D swamp, Texture2D mainland, Texture2D temple, Texture2D styx)
        {
            baseMapArray = new Texture2D[] { intro, forest, castle, graveyard, swamp, mainland, temple, styx };
        }

        public void DrawBaseMap(SpriteBatch spriteBatch, Collision collision, EventHandler eventHandler, Camera camera)
        {
        }
    }
}
