using EasyStorage;

namespace Chasing_Styx
{
    //The save device and the names of the save files, shared by Game1 and SaveLoad
    static class SaveLoadGlobal
    {
        public static SaveDevice SaveDevice;

        public const string containerName = "ChasingStyx";
        public const string fileName_gameSave1 = "gameSave1.txt";
        public const string fileName_gameSave2 = "gameSave2.txt";
        public const string fileName_gameSave3 = "gameSave3.txt";
        public const string fileName_saveSystem = "saveSystem.txt";
        public const string fileName_save2Name = "save2Name.txt";
        public const string fileName_save3Name = "save3Name.txt";
    }
}
