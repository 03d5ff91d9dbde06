/*
 * Drives the title menus through FrontMenu.UpdateFrontMenu. Each test sets a menu state and
 * selection, confirms with Z through Confirm, lets the real game loop run, and then checks that
 * play began (gameState 1) with the level, screen and flags that choice should give. Confirm
 * releases Z after its single update, so no key stays down in later frames.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class FrontMenuTests
    {
        //Presses the confirm key for one update of the title
        static void Confirm()
        {
            GameHost.Press(Keys.Z);
            GameHost.Part<FrontMenu>("frontMenu").UpdateFrontMenu(GameHost.Part<Background>("background"), GameHost.Part<InputManager>("inputManager"),
                GameHost.Part<EventHandler>("eventHandler"), GameHost.Part<MainAction>("mainAction"), GameHost.Part<Stopwatch>("stopwatch"),
                GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<SoundManager>("soundManager"),
                GameHost.Part<Projectiles>("projectiles"), GameHost.Part<Collision>("collision"), GameHost.Part<InGameMenu>("inGameMenu"));
            GameHost.Press();
        }

        [Fact]
        public void NewGameOnHellHoundArrivesAtTheStyxHub()
        {
            GameHost.Run(game =>
            {
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                FrontMenu frontMenu = GameHost.Part<FrontMenu>("frontMenu");
                // One frame of the title runs before any fields are set.
                GameHost.Frames(1);
                eventHandler.currentLevel = 0;
                eventHandler.currentLocation = 2;
                // levelClear[3] is set to 1 only so the test can show that a new game resets it to
                // 0.
                eventHandler.levelClear[3] = 1;
                frontMenu.frontMenuState = 3;
                frontMenu.menuSelection = 1;

                Confirm();
                // Three frames let the loop carry out the start before the asserts.
                GameHost.Frames(3);

                Assert.Equal(1, Game1.gameState);
                Assert.Equal(7, eventHandler.currentLevel);
                Assert.Equal(0, eventHandler.currentScreen);
                Assert.Equal(1, eventHandler.gameDifficulty);
                Assert.False(eventHandler.demonDog);
                Assert.Equal(0, eventHandler.levelClear[3]);
                Assert.Equal(7, GameHost.Part<SoundManager>("soundManager").newSong);
            });
        }

        [Fact]
        public void LoadingASlotRestoresItsLevelClearsAndSouls()
        {
            GameHost.Run(game =>
            {
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                SaveLoad saveLoad = GameHost.Part<SaveLoad>("saveLoad");
                FrontMenu frontMenu = GameHost.Part<FrontMenu>("frontMenu");
                GameHost.Frames(2);

                eventHandler.levelClear[2] = 1;
                mainAction.cerberusSouls[0] = 1234.5;
                saveLoad.saveFile = 1;
                // Slot 1 is saved with levelClear[2] = 1 and 1234.5 souls, and the live values are
                // then cleared, so the asserts can only pass if loading brings them back.
                saveLoad.SaveData(mainAction, eventHandler, GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<InputManager>("inputManager"));
                saveLoad.save1Time = TimeSpan.FromMinutes(5);
                eventHandler.levelClear[2] = 0;
                mainAction.cerberusSouls[0] = 0;

                // Two confirms are made, first with selection 1 and then with selection 0, and
                // currentLoad must end as 1.
                frontMenu.frontMenuState = 2;
                frontMenu.menuSelection = 1;
                Confirm();
                frontMenu.menuSelection = 0;
                Confirm();

                Assert.Equal(1, Game1.gameState);
                Assert.Equal(1, eventHandler.levelClear[2]);
                Assert.Equal(1234.5, mainAction.cerberusSouls[0]);
                Assert.Equal(1, saveLoad.currentLoad);
            });
        }

        [Fact]
        public void ChoosingOneLevelsBossRushLoadsItsBossScreen()
        {
            GameHost.Run(game =>
            {
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                FrontMenu frontMenu = GameHost.Part<FrontMenu>("frontMenu");
                GameHost.Frames(1);
                // Menu state 5 with survivalSelect off and selection 2 is expected to start the
                // boss rush of level 2 at screen 8, with bossRushType 2.
                frontMenu.frontMenuState = 5;
                frontMenu.survivalSelect = false;
                frontMenu.menuSelection = 2;

                Confirm();
                GameHost.Frames(3);

                Assert.Equal(1, Game1.gameState);
                Assert.Equal(2, eventHandler.currentLevel);
                Assert.Equal(8, eventHandler.currentScreen);
                Assert.True(eventHandler.bossRush);
                Assert.Equal(2, eventHandler.bossRushType);
            });
        }
    }
}
