/*
 * Saves and restores game progress as plain text, one value per line, through the EasyStorage save
 * device held in SaveLoadGlobal. The saveFile field picks the target before each call. Values 1 to
 * 3 are the game slots: their lines come from, and go back into, the MainAction, EventHandler,
 * NpcHandler and InputManager passed in. Value 4 is the system file, built from this class's own
 * names, slot times, best times and completion flags. SaveData and LoadData must visit the values
 * in exactly the same order and counts, because nothing in the text marks which line is which.
 * ZeroSystemData resets the fields that the system file holds.
 */
using EasyStorage;
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using System.Timers;
namespace Chasing_Styx
{
    /// <summary>
    /// Keeps the system-file values between calls and routes every save or load by saveFile.
    /// Neither method takes a slot argument, so callers must set saveFile first and then call
    /// SaveData or LoadData.
    /// </summary>
    class SaveLoad
    {
        //Save Load variables
        public int saveFile { get; set; } //What file do we want to save
        public TimeSpan save1Time { get; set; }
        public TimeSpan save2Time { get; set; }
        public TimeSpan save3Time { get; set; }
        public TimeSpan noSaveTime { get; set; }
        public TimeSpan oldTime1 { get; set; }
        public TimeSpan oldTime2 { get; set; }
        public TimeSpan oldTime3 { get; set; }
        public TimeSpan newTime1 { get; set; }
        public TimeSpan newTime2 { get; set; }
        public TimeSpan newTime3 { get; set; }
        public string save1Clock { get; set; }
        public string save2Clock { get; set; }
        public string save3Clock { get; set; }
        public string noSaveClock { get; set; }
        public int currentLoad { get; set; } //What load are we currently using?
        public TimeSpan currentLoadTime { get; set; } //What are our game time at the end of the level
        public TimeSpan currentClock;
        /// <summary>
        /// ZeroSystemData sets this back to 0 together with the system-file values, although the
        /// system file itself never stores it.
        /// </summary>
        public int newBestTime;
        public bool bestCompleteTime;
        public int[] save1BunniesSaved = new int[6];
        public int[] save2BunniesSaved = new int[6];
        public int[] save3BunniesSaved = new int[6];
        /// <summary>
        /// Slot names form the first three lines of the system file. A null name is written as an
        /// empty line, since WriteLine(string) writes only the line break for null. It therefore
        /// reads back as an empty string, which is the value ZeroSystemData also assigns.
        /// </summary>
        public string file1Name { get; set; }
        public string file2Name { get; set; }
        public string file3Name { get; set; }
        /// <summary>
        /// Holds 31 best times, written after the three slot times and read back in index order.
        /// SaveData, LoadData and ZeroSystemData all loop with the literal 31, so resizing this
        /// array means changing all three loops.
        /// </summary>
        public TimeSpan[] bestTimes = new TimeSpan[31];
        /// <summary>
        /// Seven challenge flags, written as True or False after the best times; bool.Parse accepts
        /// that text when loading.
        /// </summary>
        public bool[] challengeComplete = new bool[7];
        /// <summary>
        /// Twelve survival-map flags, the last block of the system file. Added to 3 names, 3 slot
        /// times, 31 best times and 7 challenge flags, this gives a system file of 56 lines.
        /// </summary>
        public bool[] survivalMapComplete = new bool[12];
        //------------------------------------------------------------------------------------------------------
        //Save Load Game file
        public void SaveData(MainAction mainAction, EventHandler eventHandler, NpcHandler npcHandler, InputManager inputManager)
        {
            // When the device is not ready the method returns without writing anything and without
            // telling the caller, so a caller cannot tell from this call whether a save took
            // place.
            if (SaveLoadGlobal.SaveDevice.IsReady)
            {
                // These checks are separate ifs rather than else-ifs, but saveFile holds a single
                // value, so at most one branch runs. A value outside 1 to 6 saves nothing.
                if (saveFile == 1)
                {
                    // SaveAsync is handed a lambda that does the writing. The four objects passed
                    // to SaveData are captured, and their fields are read inside that lambda
                    // rather than at the point of this call.
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave1, stream =>
                    {
                        // Disposing the writer at the end of the using block flushes its buffered
                        // text into the stream. Without the flush, the last values could be
                        // missing from the saved file.
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                            //Event Handler settings
                            StreamWriter.WriteLine(eventHandler.gameDifficulty);
                            // The slot file opens with the difficulty and the three conversation
                            // values. Each is an integer that LoadData reads back with int.Parse,
                            // so all four must stay numeric.
                            StreamWriter.WriteLine(eventHandler.charonConversation);
                            StreamWriter.WriteLine(eventHandler.boneheadConversation);
                            StreamWriter.WriteLine(eventHandler.jellybellyConversation);
                            // Eight levelClear entries follow, completing the first 12 lines of a
                            // slot file.
                            for (int i = 0; i < 8; i++)
                                StreamWriter.WriteLine(eventHandler.levelClear[i]);
                            
                            //Progression stuff
                            for (int i = 0; i < 2; i++)
                            {
                                // Souls are doubles, so they are formatted with the invariant
                                // culture, and LoadData parses them with the same culture. Without
                                // that, a machine whose culture uses a comma decimal separator
                                // would write 2.5 as "2,5", which the load would not read as the
                                // same number. Each pass writes souls and then level for one
                                // index, giving four lines in the order souls[0], level[0],
                                // souls[1], level[1].
                                StreamWriter.WriteLine(mainAction.cerberusSouls[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                                StreamWriter.WriteLine(mainAction.cerberusLevel[i]);
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                // Parts and items alternate per index, 38 lines in all: part[0],
                                // item[0], part[1], item[1] and so on up to index 18.
                                StreamWriter.WriteLine(mainAction.partAcquired[i]);
                                StreamWriter.WriteLine(mainAction.itemAcquired[i]);
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                // The inner loop runs over the first index, so the 24 lines
                                // interleave the two rows column by column: [0,0], [1,0], [0,1],
                                // [1,1], ending at [1,11]. LoadData uses the same nesting.
                                // Swapping the loop order in only one of the two methods would put
                                // every value in the wrong cell.
                                for (int j = 0; j < 2; j++)
                                    StreamWriter.WriteLine(mainAction.itemEquipped[j, i]);
                            }
                            //Bellyhead things
                            for (int i = 0; i < 9; i++)
                                StreamWriter.WriteLine(npcHandler.boneheadGear[i]);
                            // Nine gear values are followed by four belly contents and then the
                            // current belly slot, 14 lines in total.
                            for (int i = 0; i < 4; i++)
                                StreamWriter.WriteLine(npcHandler.bellyContents[i]);
                            StreamWriter.WriteLine(npcHandler.currentBellySlot);
                            //Input controls
                            StreamWriter.WriteLine(inputManager.attackKey);
                            // Like the attack key written just above, each of the six keys is
                            // written by its Keys member name through ToString. Enum.Parse in
                            // LoadData turns that name back into the member.
                            StreamWriter.WriteLine(inputManager.spinKey);
                            StreamWriter.WriteLine(inputManager.dashKey);
                            StreamWriter.WriteLine(inputManager.strafeKey);
                            StreamWriter.WriteLine(inputManager.mainSwitchKey);
                            StreamWriter.WriteLine(inputManager.headSwitchKey);
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                // For each index i, the six actions are written in a fixed order:
                                // attack, spin, dash, strafe, main switch, head switch. The 36
                                // lines therefore cycle through all six actions before i advances.
                                // Buttons values are written by member name.
                                StreamWriter.WriteLine(inputManager.attackButton[i]);
                                StreamWriter.WriteLine(inputManager.spinButton[i]);
                                StreamWriter.WriteLine(inputManager.dashButton[i]);
                                StreamWriter.WriteLine(inputManager.strafeButton[i]);
                                StreamWriter.WriteLine(inputManager.mainSwitchButton[i]);
                                StreamWriter.WriteLine(inputManager.headSwitchButton[i]);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                // The 36 names are written with j as the inner index: [0,0], [1,0]
                                // up to [5,0], then [0,1]. A name that contains a line break would
                                // be split across two lines, shifting every value read after it.
                                for (int j = 0; j < 6; j++)
                                    StreamWriter.WriteLine(inputManager.buttonNames[j, i]);
                            }
                            StreamWriter.WriteLine(eventHandler.demonDog);
                            StreamWriter.WriteLine(eventHandler.danceParty);
                        }
                    });
                }
                // Writes the same 172-line layout as slot 1 to the second slot's file. Any change
                // to the order must be made in all three slot branches here and in the matching
                // three branches of LoadData.
                if (saveFile == 2)
                {
                    // Only the file name differs from slot 1; the stream is filled by an identical
                    // sequence of writes.
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave2, stream =>
                    {
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                            //Event Handler settings
                            StreamWriter.WriteLine(eventHandler.gameDifficulty);
                            StreamWriter.WriteLine(eventHandler.charonConversation);
                            StreamWriter.WriteLine(eventHandler.boneheadConversation);
                            StreamWriter.WriteLine(eventHandler.jellybellyConversation);
                            for (int i = 0; i < 8; i++)
                                StreamWriter.WriteLine(eventHandler.levelClear[i]);
                            //Transfer Cerb stuff
                            for (int i = 0; i < 2; i++)
                            {
                                StreamWriter.WriteLine(mainAction.cerberusSouls[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                                StreamWriter.WriteLine(mainAction.cerberusLevel[i]);
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                StreamWriter.WriteLine(mainAction.partAcquired[i]);
                                StreamWriter.WriteLine(mainAction.itemAcquired[i]);
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 2; j++)
                                    StreamWriter.WriteLine(mainAction.itemEquipped[j, i]);
                            }
                            // Gear, belly contents and belly slot follow the equipped table here
                            // exactly as in slot 1.
                            for (int i = 0; i < 9; i++)
                                StreamWriter.WriteLine(npcHandler.boneheadGear[i]);
                            for (int i = 0; i < 4; i++)
                                StreamWriter.WriteLine(npcHandler.bellyContents[i]);
                            StreamWriter.WriteLine(npcHandler.currentBellySlot);
                            //Input controls
                            StreamWriter.WriteLine(inputManager.attackKey);
                            StreamWriter.WriteLine(inputManager.spinKey);
                            StreamWriter.WriteLine(inputManager.dashKey);
                            StreamWriter.WriteLine(inputManager.strafeKey);
                            StreamWriter.WriteLine(inputManager.mainSwitchKey);
                            StreamWriter.WriteLine(inputManager.headSwitchKey);
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                StreamWriter.WriteLine(inputManager.attackButton[i]);
                                StreamWriter.WriteLine(inputManager.spinButton[i]);
                                StreamWriter.WriteLine(inputManager.dashButton[i]);
                                StreamWriter.WriteLine(inputManager.strafeButton[i]);
                                StreamWriter.WriteLine(inputManager.mainSwitchButton[i]);
                                StreamWriter.WriteLine(inputManager.headSwitchButton[i]);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                    StreamWriter.WriteLine(inputManager.buttonNames[j, i]);
                            }
                            StreamWriter.WriteLine(eventHandler.demonDog);
                            StreamWriter.WriteLine(eventHandler.danceParty);
                        }
                    });
                }
                // Slot 3 uses the same 172-line layout again, with its own file name.
                if (saveFile == 3)
                {
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave3, stream =>
                    {
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                            //Event Handler settings
                            StreamWriter.WriteLine(eventHandler.gameDifficulty);
                            StreamWriter.WriteLine(eventHandler.charonConversation);
                            StreamWriter.WriteLine(eventHandler.boneheadConversation);
                            StreamWriter.WriteLine(eventHandler.jellybellyConversation);
                            for (int i = 0; i < 8; i++)
                                StreamWriter.WriteLine(eventHandler.levelClear[i]);
                            //Transfer Cerb stuff
                            for (int i = 0; i < 2; i++)
                            {
                                StreamWriter.WriteLine(mainAction.cerberusSouls[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                                StreamWriter.WriteLine(mainAction.cerberusLevel[i]);
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                StreamWriter.WriteLine(mainAction.partAcquired[i]);
                                StreamWriter.WriteLine(mainAction.itemAcquired[i]);
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 2; j++)
                                    StreamWriter.WriteLine(mainAction.itemEquipped[j, i]);
                            }
                            
                            // These lines continue the shared layout: 9 gear values, 4 belly
                            // contents and the belly slot.
                            for (int i = 0; i < 9; i++)
                                StreamWriter.WriteLine(npcHandler.boneheadGear[i]);
                            for (int i = 0; i < 4; i++)
                                StreamWriter.WriteLine(npcHandler.bellyContents[i]);
                            StreamWriter.WriteLine(npcHandler.currentBellySlot);
                            
                            //Input controls
                            StreamWriter.WriteLine(inputManager.attackKey);
                            StreamWriter.WriteLine(inputManager.spinKey);
                            StreamWriter.WriteLine(inputManager.dashKey);
                            StreamWriter.WriteLine(inputManager.strafeKey);
                            StreamWriter.WriteLine(inputManager.mainSwitchKey);
                            StreamWriter.WriteLine(inputManager.headSwitchKey);
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                StreamWriter.WriteLine(inputManager.attackButton[i]);
                                StreamWriter.WriteLine(inputManager.spinButton[i]);
                                StreamWriter.WriteLine(inputManager.dashButton[i]);
                                StreamWriter.WriteLine(inputManager.strafeButton[i]);
                                StreamWriter.WriteLine(inputManager.mainSwitchButton[i]);
                                StreamWriter.WriteLine(inputManager.headSwitchButton[i]);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                    StreamWriter.WriteLine(inputManager.buttonNames[j, i]);
                            }
                            StreamWriter.WriteLine(eventHandler.demonDog);
                            StreamWriter.WriteLine(eventHandler.danceParty);
                        }
                    });
                }
                // Value 4 selects the system file, which is built only from this class's fields.
                // The handler objects passed in are not read.
                if (saveFile == 4)
                {
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_saveSystem, stream =>
                    {
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                            // The three slot names come first, in slot order.
                            StreamWriter.WriteLine(file1Name);
                            StreamWriter.WriteLine(file2Name);
                            StreamWriter.WriteLine(file3Name);
                            // Slot times use TimeSpan's constant text form: one day, two hours,
                            // three minutes and four seconds is written as 1.02:03:04, and
                            // TimeSpan.Parse reads it back unchanged.
                            StreamWriter.WriteLine(save1Time);
                            StreamWriter.WriteLine(save2Time);
                            StreamWriter.WriteLine(save3Time);
                            // The best times, challenge flags and survival flags follow, each
                            // block in index order.
                            for (int i = 0; i < 31; i++)
                            {
                                StreamWriter.WriteLine(bestTimes[i]);
                            }
                            for (int i = 0; i < 7; i++)
                            {
                                StreamWriter.WriteLine(challengeComplete[i]);
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                StreamWriter.WriteLine(survivalMapComplete[i]);
                            }
                        }
                    });
                }
                if (saveFile == 5)
                {
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save2Name, stream =>
                    {
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                        }
                    });
                }
                if (saveFile == 6)
                {
                    SaveLoadGlobal.SaveDevice.SaveAsync(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save3Name, stream =>
                    {
                        using (StreamWriter StreamWriter = new StreamWriter(stream))
                        {
                        }
                    });
                }
            }
        }
        //------------------------------------------------------------------------------------------------------
        //Save Load Game file
        public void LoadData(MainAction mainAction, EventHandler eventHandler, NpcHandler npcHandler, InputManager inputManager)
        {
            // Each branch first checks FileExists. A slot that has never been saved is skipped,
            // leaving every target field as it was.
            if (saveFile == 1)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave1))
                {
                    // Load is handed a lambda whose reads must mirror SaveData's writes line for
                    // line. Past the end of the file ReadLine returns null, and int.Parse(null)
                    // throws, so a file with too few lines fails at its first missing value.
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave1, stream =>
                    {
                        // Fields are assigned as they are read. If a line fails to parse, every
                        // field set before it already holds the file's value, while the fields
                        // after it keep their old values.
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                            //Event Handler settings
                            eventHandler.gameDifficulty = int.Parse(StreamReader.ReadLine());
                            // Each of these lines must hold a plain integer; a blank or
                            // non-numeric line makes int.Parse throw FormatException.
                            eventHandler.charonConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.boneheadConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.jellybellyConversation = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 8; i++)
                                eventHandler.levelClear[i] = int.Parse(StreamReader.ReadLine());
                            //Transfer Cerb stuff
                            for (int i = 0; i < 2; i++)
                            {
                                // Souls are parsed with the invariant culture to match how
                                // SaveData formatted them, and they alternate with levels per
                                // index exactly as written.
                                mainAction.cerberusSouls[i] = double.Parse(StreamReader.ReadLine(), System.Globalization.CultureInfo.InvariantCulture);
                                mainAction.cerberusLevel[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                // Reads the 38 alternating part and item lines back into indices 0
                                // to 18.
                                mainAction.partAcquired[i] = int.Parse(StreamReader.ReadLine());
                                mainAction.itemAcquired[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                // Uses the same nesting as SaveData, with j inner, so each line
                                // lands back in the cell it came from.
                                for (int j = 0; j < 2; j++)
                                    mainAction.itemEquipped[j, i] = int.Parse(StreamReader.ReadLine());
                            }
                            //Bellyhead things
                            for (int i = 0; i < 9; i++)
                                npcHandler.boneheadGear[i] = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 4; i++)
                                npcHandler.bellyContents[i] = int.Parse(StreamReader.ReadLine());
                            // The belly slot is the last of the 14 NPC lines and comes just before
                            // the six key names.
                            npcHandler.currentBellySlot = int.Parse(StreamReader.ReadLine());
                            //Input controls
                            try
                            { inputManager.attackKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.attackKey = inputManager.attackKeyDefault; }
                            // Each key read sits in its own try, so an unknown or missing name
                            // falls back to that key's default. ReadLine has already consumed the
                            // line before Enum.Parse fails, so the next read still lands on the
                            // following value and the layout stays in step. This Enum.Parse
                            // overload is case-sensitive: "space" fails and yields the default
                            // rather than Keys.Space.
                            try
                            { inputManager.spinKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine());}
                            catch
                            { inputManager.spinKey = inputManager.spinKeyDefault; }
                            try
                            {inputManager.dashKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine());}
                            catch
                            { inputManager.dashKey = inputManager.dashKeyDefault; }
                            try
                            { inputManager.strafeKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.strafeKey = inputManager.strafeKeyDefault; }
                            try
                            { inputManager.mainSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.mainSwitchKey = inputManager.mainSwitchKeyDefault; }
                            try
                            { inputManager.headSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.headSwitchKey = inputManager.headSwitchKeyDefault; }
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                // Button names are parsed ignoring case, so "buttona" gives
                                // Buttons.A. These reads are not inside a try, so an unknown name
                                // throws and the load stops at that line.
                                inputManager.attackButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.spinButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.dashButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.strafeButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.mainSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.headSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                // Names are stored as the raw text of each line, without their
                                // line breaks; past the end of the file, null is stored.
                                for (int j = 0; j < 6; j++)
                                    inputManager.buttonNames[j, i] = StreamReader.ReadLine();
                            }
                            // bool.Parse accepts the True or False text written by
                            // WriteLine(bool), in any letter case.
                            eventHandler.demonDog = bool.Parse(StreamReader.ReadLine());
                            eventHandler.danceParty = bool.Parse(StreamReader.ReadLine());
                        }
                    });
                }
            }
            // Reads slot 2 with the same 172-line layout as slot 1.
            if (saveFile == 2)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave2))
                {
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave2, stream =>
                    {
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                            //Event Handler settings
                            eventHandler.gameDifficulty = int.Parse(StreamReader.ReadLine());
                            eventHandler.charonConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.boneheadConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.jellybellyConversation = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 8; i++)
                                eventHandler.levelClear[i] = int.Parse(StreamReader.ReadLine());
                            //Transfer Cerb stuff
                            for (int i = 0; i < 2; i++)
                            {
                                // Parses the souls with the invariant culture, matching how slot
                                // 2's writer formatted them.
                                mainAction.cerberusSouls[i] = double.Parse(StreamReader.ReadLine(), System.Globalization.CultureInfo.InvariantCulture);
                                mainAction.cerberusLevel[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                mainAction.partAcquired[i] = int.Parse(StreamReader.ReadLine());
                                mainAction.itemAcquired[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 2; j++)
                                    mainAction.itemEquipped[j, i] = int.Parse(StreamReader.ReadLine());
                            }
                            //Bellyhead things
                            for (int i = 0; i < 9; i++)
                                npcHandler.boneheadGear[i] = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 4; i++)
                                npcHandler.bellyContents[i] = int.Parse(StreamReader.ReadLine());
                            npcHandler.currentBellySlot = int.Parse(StreamReader.ReadLine());
                            //Input controls
                            try
                            { inputManager.attackKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.attackKey = inputManager.attackKeyDefault; }
                            try
                            { inputManager.spinKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.spinKey = inputManager.spinKeyDefault; }
                            try
                            { inputManager.dashKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.dashKey = inputManager.dashKeyDefault; }
                            try
                            { inputManager.strafeKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.strafeKey = inputManager.strafeKeyDefault; }
                            try
                            { inputManager.mainSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.mainSwitchKey = inputManager.mainSwitchKeyDefault; }
                            try
                            { inputManager.headSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.headSwitchKey = inputManager.headSwitchKeyDefault; }
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                inputManager.attackButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.spinButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.dashButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.strafeButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.mainSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.headSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                    inputManager.buttonNames[j, i] = StreamReader.ReadLine();
                            }
                            eventHandler.demonDog = bool.Parse(StreamReader.ReadLine());
                            eventHandler.danceParty = bool.Parse(StreamReader.ReadLine());
                        }
                    });
                }
            }
            // Reads slot 3 with the same 172-line layout.
            if (saveFile == 3)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave3))
                {
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_gameSave3, stream =>
                    {
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                            //Event Handler settings
                            eventHandler.gameDifficulty = int.Parse(StreamReader.ReadLine());
                            eventHandler.charonConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.boneheadConversation = int.Parse(StreamReader.ReadLine());
                            eventHandler.jellybellyConversation = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 8; i++)
                                eventHandler.levelClear[i] = int.Parse(StreamReader.ReadLine());
                            //Transfer Cerb stuff
                            for (int i = 0; i < 2; i++)
                            {
                                mainAction.cerberusSouls[i] = double.Parse(StreamReader.ReadLine(), System.Globalization.CultureInfo.InvariantCulture);
                                mainAction.cerberusLevel[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 19; i++)
                            {
                                mainAction.partAcquired[i] = int.Parse(StreamReader.ReadLine());
                                mainAction.itemAcquired[i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                for (int j = 0; j < 2; j++)
                                    mainAction.itemEquipped[j, i] = int.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 9; i++)
                                npcHandler.boneheadGear[i] = int.Parse(StreamReader.ReadLine());
                            for (int i = 0; i < 4; i++)
                                npcHandler.bellyContents[i] = int.Parse(StreamReader.ReadLine());
                            npcHandler.currentBellySlot = int.Parse(StreamReader.ReadLine());
                            //Input controls
                            try
                            { inputManager.attackKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.attackKey = inputManager.attackKeyDefault; }
                            try
                            { inputManager.spinKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.spinKey = inputManager.spinKeyDefault; }
                            try
                            { inputManager.dashKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.dashKey = inputManager.dashKeyDefault; }
                            try
                            { inputManager.strafeKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.strafeKey = inputManager.strafeKeyDefault; }
                            try
                            { inputManager.mainSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.mainSwitchKey = inputManager.mainSwitchKeyDefault; }
                            try
                            { inputManager.headSwitchKey = (Keys)Enum.Parse(typeof(Keys), StreamReader.ReadLine()); }
                            catch
                            { inputManager.headSwitchKey = inputManager.headSwitchKeyDefault; }
                            //buttons
                            for (int i = 0; i < 6; i++)
                            {
                                inputManager.attackButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.spinButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.dashButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.strafeButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.mainSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                                inputManager.headSwitchButton[i] = (Buttons)Enum.Parse(typeof(Buttons), StreamReader.ReadLine(), true);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                    inputManager.buttonNames[j, i] = StreamReader.ReadLine();
                            }
                            eventHandler.demonDog = bool.Parse(StreamReader.ReadLine());
                            eventHandler.danceParty = bool.Parse(StreamReader.ReadLine());
                        }
                    });
                }
            }
            // Reads the system file in the order it was written: three names, three slot times, 31
            // best times, 7 challenge flags and 12 survival flags. Values are replaced in place.
            // If a TimeSpan or bool line fails to parse, the fields after it keep their previous
            // values.
            if (saveFile == 4)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_saveSystem))
                {
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_saveSystem, stream =>
                    {
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                            // A name saved from null or from an empty string reads back as an
                            // empty string.
                            file1Name = StreamReader.ReadLine();
                            file2Name = StreamReader.ReadLine();
                            file3Name = StreamReader.ReadLine();
                            // TimeSpan.Parse reads the text SaveData produced, so a line of
                            // 00:01:30 gives 90 seconds.
                            save1Time = TimeSpan.Parse(StreamReader.ReadLine());
                            save2Time = TimeSpan.Parse(StreamReader.ReadLine());
                            save3Time = TimeSpan.Parse(StreamReader.ReadLine());
                            // The 31 best times are read back into the same indices they were
                            // written from.
                            for (int i = 0; i < 31; i++)
                            {
                                bestTimes[i] = TimeSpan.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 7; i++)
                            {
                                challengeComplete[i] = bool.Parse(StreamReader.ReadLine());
                            }
                            for (int i = 0; i < 12; i++)
                            {
                                survivalMapComplete[i] = bool.Parse(StreamReader.ReadLine());
                            }
                        }
                    });
                }
            }
            if (saveFile == 5)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save2Name))
                {
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save2Name, stream =>
                    {
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                        }
                    });
                }
            }
            if (saveFile == 6)
            {
                if (SaveLoadGlobal.SaveDevice.FileExists(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save3Name))
                {
                    SaveLoadGlobal.SaveDevice.Load(SaveLoadGlobal.containerName, SaveLoadGlobal.fileName_save3Name, stream =>
                    {
                        using (StreamReader StreamReader = new StreamReader(stream))
                        {
                        }
                    });
                }
            }
        }
        //------------------------------------------------------------------------------------------------------
        public void ZeroSystemData()
        {
            // Resets exactly the values the system file holds, plus newBestTime; game-slot state
            // and the other fields are left as they are. A later SaveData call with saveFile 4
            // writes these reset values over the stored system file.
            file1Name = "";
            file2Name = "";
            file3Name = "";
            // A new TimeSpan is zero, which SaveData writes as 00:00:00.
            save1Time= new TimeSpan();
            save2Time=new TimeSpan();
            save3Time=new TimeSpan();
            // The loop bounds 31, 7 and 12 match the array sizes declared on the fields.
            for (int i = 0; i < 31; i++)
            {
                bestTimes[i] = new TimeSpan();
            }
            for (int i = 0; i < 7; i++)
            {
                challengeComplete[i] = false;
            }
            for (int i = 0; i < 12; i++)
            {
                survivalMapComplete[i] = false;
            }
            newBestTime = 0;
        }
    }
}
