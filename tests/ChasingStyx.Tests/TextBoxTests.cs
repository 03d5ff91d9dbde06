/*
 * Steps conversations and messages in TextBox one frame at a time without running the game loop.
 * Update calls UpdateTextBox once per frame, and Draw wraps one DrawTextBox call in SpriteBatch
 * Begin and End. Each test starts a text through EventHandler's NpcConversation or TreasureGet,
 * holds Z through GameHost.Press where input is needed, and counts updates until the box turns
 * off. It then checks where Game1.gameState and the in-game menu end up.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class TextBoxTests
    {
        static void Update(int frames)
        {
            for (int i = 0; i < frames; i++)
                GameHost.Part<TextBox>("textBox").UpdateTextBox(GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<EventHandler>("eventHandler"), GameHost.Part<InputManager>("inputManager"));
        }

        static void Draw()
        {
            SpriteBatch spriteBatch = GameHost.Part<SpriteBatch>("spriteBatch");
            spriteBatch.Begin();
            GameHost.Part<TextBox>("textBox").DrawTextBox(spriteBatch, GameHost.Part<InGameMenu>("inGameMenu"), GameHost.Part<EventHandler>("eventHandler"),
                GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<System.Diagnostics.Stopwatch>("stopwatch"), GameHost.Part<MainAction>("mainAction"));
            spriteBatch.End();
        }

        [Fact]
        public void CharonsFirstTalkTurnsPagesOnAttackAndOpensTheLevelSelect()
        {
            GameHost.Run(game =>
            {
                TextBox textBox = GameHost.Part<TextBox>("textBox");
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                InGameMenu inGameMenu = GameHost.Part<InGameMenu>("inGameMenu");
                GameHost.Part<InputManager>("inputManager").playerInputDevice[0] = 5;
                Game1.gameState = 1;
                inGameMenu.gameMenuState = 0;
                eventHandler.charonConversation = 0;
                eventHandler.cutscene = false;
                eventHandler.eventInputDelay = 0;

                // With 3 and charonConversation at 0, NpcConversation opens Charon's first talk at
                // text 5.
                eventHandler.NpcConversation(3, 0, eventHandler, textBox);
                Assert.Equal(TextBoxState.Charon, textBox.textBoxState);
                Assert.Equal(5, textBox.currentText);

                //the press that opened the talk turns no page
                GameHost.Press(Keys.Z);
                Update(2);
                Assert.Equal(5, textBox.currentText);
                // Pages 6 to 12 then turn one per update while Z stays down, and each page is
                // drawn once, so every page's draw path runs as well.
                for (int page = 6; page <= 12; page++)
                {
                    Update(1);
                    Assert.Equal(page, textBox.currentText);
                    Draw();
                }
                Assert.Equal(1, Game1.gameState);

                // Texts 5 to 12 are eight pages that need seven turns; the next update ends the
                // talk, switches gameState from 1 to 2 and opens menu state 6.
                Update(1);
                Assert.Equal(2, Game1.gameState);
                Assert.Equal(6, inGameMenu.gameMenuState);
                Assert.Equal(TextBoxState.Off, textBox.textBoxState);
                Assert.True(eventHandler.eventInputDelay >= 2);
                // A press with no keys follows, so the Z press set above does not stay in place.
                GameHost.Press();
            });
        }

        [Fact]
        public void CharonsFinalSpeechInTheDancePartyJustCloses()
        {
            GameHost.Run(game =>
            {
                TextBox textBox = GameHost.Part<TextBox>("textBox");
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                GameHost.Part<InputManager>("inputManager").playerInputDevice[0] = 5;
                Game1.gameState = 1;
                // With charonConversation at 2 and cutscene set, six updates close the box and
                // gameState stays 1, whereas the first talk ends in the menu.
                eventHandler.charonConversation = 2;
                eventHandler.cutscene = true;

                eventHandler.NpcConversation(3, 0, eventHandler, textBox);
                GameHost.Press(Keys.Z);
                Update(6);
                Assert.Equal(TextBoxState.Off, textBox.textBoxState);
                Assert.Equal(1, Game1.gameState);
                eventHandler.cutscene = false;
                GameHost.Press();
            });
        }

        [Fact]
        public void ATreasureMessageClosesByItselfAfterItsDelay()
        {
            GameHost.Run(game =>
            {
                TextBox textBox = GameHost.Part<TextBox>("textBox");
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");

                // With 21, TreasureGet shows a treasure message that needs no input; it stays up
                // for 239 updates and the 240th turns it off.
                eventHandler.TreasureGet(21, eventHandler, GameHost.Part<MainAction>("mainAction"), textBox);
                Draw();
                Update(239);
                Assert.Equal(TextBoxState.Treasure, textBox.textBoxState);
                Update(1);
                Assert.Equal(TextBoxState.Off, textBox.textBoxState);
            });
        }

        [Fact]
        public void BoneheadsTalkEndsInHisShop()
        {
            GameHost.Run(game =>
            {
                TextBox textBox = GameHost.Part<TextBox>("textBox");
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                InGameMenu inGameMenu = GameHost.Part<InGameMenu>("inGameMenu");
                GameHost.Part<InputManager>("inputManager").playerInputDevice[0] = 5;
                Game1.gameState = 1;
                inGameMenu.gameMenuState = 0;
                // currentVendor starts at 0, so the later assert on 1 shows that the talk itself
                // picked the vendor.
                inGameMenu.currentVendor = 0;
                eventHandler.boneheadConversation = 1;
                eventHandler.recentTrade[1] = false;

                eventHandler.NpcConversation(1, 0, eventHandler, textBox);
                GameHost.Press(Keys.Z);
                // Three updates with Z down take boneheadConversation 1, with recentTrade[1]
                // false, from the talk into menu state 2 with gameState 2.
                Update(3);
                Assert.Equal(2, Game1.gameState);
                Assert.Equal(2, inGameMenu.gameMenuState);
                Assert.Equal(1, inGameMenu.currentVendor);
                Assert.Equal(TextBoxState.Off, textBox.textBoxState);
                GameHost.Press();
            });
        }
    }
}
