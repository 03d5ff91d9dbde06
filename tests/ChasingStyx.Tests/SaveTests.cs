/*
 * Exercises the save-point menu's save path through a shared GameHost. ConfirmSave puts the game
 * and the in-game menu into the save-confirm state, presses Z and runs one UpdateGameMenu call,
 * and both tests use it. One test saves with the ready SaveLoadGlobal.SaveDevice, checks the
 * written file and reads the data back with a fresh SaveLoad. The other swaps in an unprepared
 * device and checks that the save fails and nothing reaches the ready device.
 */
using System;
using EasyStorage;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Chasing_Styx.Tests
{
    public class SaveTests
    {
        //Chooses a slot at the save point's "Save to File N?" and confirms, as the in-game menu does
        static void ConfirmSave(int slot)
        {
            InGameMenu inGameMenu = GameHost.Part<InGameMenu>("inGameMenu");
            TextBox textBox = GameHost.Part<TextBox>("textBox");
            InputManager inputManager = GameHost.Part<InputManager>("inputManager");
            Game1.gameState = 2;
            inGameMenu.gameMenuState = 16;
            // Slots are counted from 1 by the caller and from 0 in currentSaveFile, so slot 2
            // gives 1.
            inGameMenu.currentSaveFile = slot - 1;
            inGameMenu.saveFrontEndSelection = 0;
            textBox.playerInitiateText = 0;
            inputManager.playerInputDevice[0] = 5;
            GameHost.Press(Keys.Z);
            // One UpdateGameMenu call with Z down is the confirm; callers judge the result by
            // saveSuccess and gameMenuState afterwards.
            inGameMenu.UpdateGameMenu(GameHost.Part<MainAction>("mainAction"), textBox, GameHost.Part<EventHandler>("eventHandler"), inputManager,
                GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<Collision>("collision"), GameHost.Part<System.Diagnostics.Stopwatch>("stopwatch"),
                GameHost.Part<SaveLoad>("saveLoad"), GameHost.Part<SoundManager>("soundManager"));
            // gameState is 2 only around the menu call and goes back to 0 after it.
            Game1.gameState = 0;
        }

        [Fact]
        public void SavingToSlot2WritesTheSlotAndTheSystemFileThatLoadBack()
        {
            GameHost.Run(game =>
            {
                // Two frames run before IsReady is asserted, so the test stops early if the device
                // has not become ready.
                GameHost.Frames(2);
                SaveDevice device = SaveLoadGlobal.SaveDevice;
                Assert.True(device.IsReady);
                EventHandler eventHandler = GameHost.Part<EventHandler>("eventHandler");
                MainAction mainAction = GameHost.Part<MainAction>("mainAction");
                SaveLoad saveLoad = GameHost.Part<SaveLoad>("saveLoad");
                eventHandler.levelClear[3] = 1;
                mainAction.cerberusSouls[0] = 4321;
                // currentLoad and a 75-minute load time are set before saving, so the slot's
                // stored time can be checked after the read-back.
                saveLoad.currentLoad = 2;
                saveLoad.currentLoadTime = TimeSpan.FromMinutes(75);

                ConfirmSave(2);

                InGameMenu inGameMenu = GameHost.Part<InGameMenu>("inGameMenu");
                Assert.True(inGameMenu.saveSuccess);
                // A successful save moves the menu from state 16 to state 17.
                Assert.Equal(17, inGameMenu.gameMenuState);
                Assert.True(device.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave2));

                // The values are zeroed before loading, so the asserts below pass only if the
                // loads restore them.
                eventHandler.levelClear[3] = 0;
                mainAction.cerberusSouls[0] = 0;
                // A fresh SaveLoad is used, so save2Time and file2Name must come from storage and
                // not from the instance that wrote them.
                SaveLoad reader = new SaveLoad();
                reader.saveFile = 2;
                reader.LoadData(mainAction, eventHandler, GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<InputManager>("inputManager"));
                // saveFile 2 is loaded first, then saveFile 4, and the asserts run only after both
                // loads.
                reader.saveFile = 4;
                reader.LoadData(mainAction, eventHandler, GameHost.Part<NpcHandler>("npcHandler"), GameHost.Part<InputManager>("inputManager"));
                Assert.Equal(1, eventHandler.levelClear[3]);
                Assert.Equal(4321, mainAction.cerberusSouls[0]);
                // A 75-minute TimeSpan reads back as 75.0 TotalMinutes, which the cast turns into
                // 75.
                Assert.Equal(75, (int)reader.save2Time.TotalMinutes);
                // The stored name must match the difficulty name for the current gameDifficulty.
                Assert.Equal(eventHandler.difficultyName[eventHandler.gameDifficulty], reader.file2Name);
            });
        }

        [Fact]
        public void WithNoReadyDeviceNothingIsWrittenAndTheSaveFails()
        {
            GameHost.Run(game =>
            {
                GameHost.Frames(1);
                SaveDevice ready = SaveLoadGlobal.SaveDevice;
                // A new SaveDevice replaces the global before the save, and the finally block puts
                // the ready one back even if ConfirmSave throws.
                SaveLoadGlobal.SaveDevice = new SaveDevice();
                try
                {
                    ConfirmSave(3);
                }
                finally
                {
                    SaveLoadGlobal.SaveDevice = ready;
                }
                Assert.False(GameHost.Part<InGameMenu>("inGameMenu").saveSuccess);
                // The file check uses the ready device, where a save to slot 3 would have been
                // written.
                Assert.False(ready.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave3));
            });
        }
    }
}
