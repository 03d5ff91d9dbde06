using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class TextBox
    {
        Texture2D menuFrame;
        SpriteFont textFont;

        //State of the box (TextBoxState), the player who opened it, what it shows and for how long
        public int textBoxState = TextBoxState.Off;
        public int playerInitiateText = 0;
        public int numberTextBox = 0;
        public int currentText = 0;
        public int delayTextBox = 0;
        public int currentNPCTalker = 0;

        public TextBox(Texture2D menuFrame, SpriteFont textFont)
        {
            this.menuFrame = menuFrame;
            this.textFont = textFont;
        }

        public void UpdateTextBox(InGameMenu inGameMenu, EventHandler eventHandler, InputManager inputManager)
        {
        }

        public void DrawTextBox(SpriteBatch spriteBatch, InGameMenu inGameMenu, EventHandler eventHandler, SaveLoad saveLoad, System.Diagnostics.Stopwatch stopwatch, MainAction mainAction)
        {
        }
    }
}
