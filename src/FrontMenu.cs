using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class FrontMenu
    {
        Texture2D titleBanner, studioLogo, studioStyxLogo, menuFrame, manualStills;
        SpriteFont font, textFont;

        public bool exitGame = false;

        public FrontMenu(Texture2D fadingFog, Texture2D backgroundFog1, Texture2D backgroundFog2, SpriteFont font, SpriteFont textFont, Texture2D menuFrame, Texture2D introLogo)
        {
            titleBanner = fadingFog;
            studioLogo = backgroundFog1;
            studioStyxLogo = backgroundFog2;
            this.font = font;
            this.textFont = textFont;
            this.menuFrame = menuFrame;
            manualStills = introLogo;
        }

        public void UpdateFrontMenu(Background background, InputManager inputManager, EventHandler eventHandler, MainAction mainAction, System.Diagnostics.Stopwatch stopwatch, SaveLoad saveLoad, NpcHandler npcHandler, SoundManager soundManager, Projectiles projectiles, Collision collision, InGameMenu inGameMenu)
        {
        }

        public void DrawFrontMenu(SpriteBatch spriteBatch, SaveLoad saveLoad, InputManager inputManager, MainAction mainAction, UserInterface userInterface, InGameMenu inGameMenu)
        {
        }
    }
}
