/*
 * Keeps the game's event and progression state: difficulty, scroll locks, transition flags,
 * trigger arrays, NPC conversation progress and mode flags. It also holds the helpers that act on
 * that state. The area checks turn tile bounds into pixels through collision.tileScale and test
 * either player's hitbox centre, or the camera's scrolled distance, against them. MovementArea
 * combines the camera checks to set the four screen lock flags, which LockScreen and UnlockScreen
 * also set all at once. The other helpers write straight into the TextBox, MainAction, NpcHandler,
 * Collision and UserInterface objects passed in, so their effect lands there rather than in a
 * return value. The constructor links the per-level coordinate tables into the jagged Location
 * arrays, from slot 0 for the intro to slot 7 for the Styx tables.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Chasing_Styx
{
    partial class EventHandler
    {
        /// <summary>
        /// Backing field for gameDifficulty; difficultyName has three entries, so using this value
        /// as an index into it needs it to be 0, 1 or 2.
        /// </summary>
        private int difficulty;
        /// <summary>
        /// Backing flags for the four screenLock properties; LockScreen and UnlockScreen set them
        /// together, while MovementArea decides each side on its own.
        /// </summary>
        private bool lockUp;
        private bool lockRight;
        private bool lockDown;
        private bool lockLeft;
        /// <summary>
        /// Backing fields for the screenScroll properties; no member shown here writes them other
        /// than through those properties.
        /// </summary>
        private int scrollUp;
        private int scrollRight;
        private int scrollDown;
        private int scrollLeft;
        /// <summary>
        /// Backing field for elevActivate, set to 0 by the constructor.
        /// </summary>
        private int elevatorActivation;
        /// <summary>
        /// Backing fields for mapSizeX and mapSizeY, only reachable through those properties.
        /// </summary>
        private int mapWidth;
        private int mapHeight;

        public int gameDifficulty
        {
            get { return difficulty; }
            set { difficulty = value; }
        }
        /// <summary>
        /// Three names, so valid indexes run from 0 to 2.
        /// </summary>
        public string[] difficultyName = new string[] { "Pretty Puppy", "Hell Hound", "Demon Dog" };
        public bool screenTransition;
        /// <summary>
        /// Plain get/set wrapper; assigning it directly bypasses nothing, but a later MovementArea
        /// call will overwrite the value.
        /// </summary>
        public bool screenLockUp
        {
            set { lockUp = value; }
            get { return lockUp; }
        }

        public bool screenLockRight
        {
            set { lockRight = value; }
            get { return lockRight; }
        }

        public bool screenLockDown
        {
            set { lockDown = value; }
            get { return lockDown; }
        }

        public bool screenLockLeft
        {
            set { lockLeft = value; }
            get { return lockLeft; }
        }

        public int screenScrollUp
        {
            set { scrollUp = value; }
            get { return scrollUp; }
        }

        public int screenScrollRight
        {
            set { scrollRight = value; }
            get { return scrollRight; }
        }

        public int screenScrollDown
        {
            set { scrollDown = value; }
            get { return scrollDown; }
        }

        public int screenScrollLeft
        {
            set { scrollLeft = value; }
            get { return scrollLeft; }
        }

        public bool screenTransitionMove;
        public bool levelTransition;
        public int screenTransitionMoveDirection;
        /// <summary>
        /// Fixed default values for the four lock sides; nothing in the members shown here reads or
        /// changes them.
        /// </summary>
        public int screenLockUpValue = 32;
        public int screenLockDownValue = 592;
        public int screenLockLeftValue = 32;
        public int screenLockRightValue = 1152;
        public int screenTransitionTime;
        /// <summary>
        /// Kept at 24 unless changed from outside; screenTransitionTime starts at 0.
        /// </summary>
        public int screenTransitionTimeTotal = 24;
        public bool keepTriggers;
        /// <summary>
        /// Trigger arrays of 2, 10 and 30 entries, all starting at 0 apart from
        /// initializeTriggers[0], which the constructor sets to 1.
        /// </summary>
        public int[] initializeTriggers = new int[2];
        public int[] levelTriggers = new int[10];
        public int[] enemyTriggers = new int[30];
        public int eventTimer;
        public int currentLevel;
        public int currentScreen;
        public int currentLocation;
        public int currentZone;
        public bool levelStart;
        public bool invisibleWall;
        public bool cutscene;
        public int invisibleWallTimer;
        /// <summary>
        /// Conversation progress counters read and advanced by NpcConversation; each starts at 0,
        /// the first talk moves it to 1, and Charon's counter is put back to 1 when found at 2.
        /// </summary>
        public int charonConversation;
        public int boneheadConversation;
        public int jellybellyConversation;
        public int eventInputDelay;
        public bool bossBattle;
        public bool longScreenFade;
        public float eventFadeFloat;
        public bool quitCurrentGame;
        public int nextLevel;
        public int elevActivate
        {
            set { elevatorActivation = value; }
            get { return elevatorActivation; }
        }
        /// <summary>
        /// Left at 0 by the constructor.
        /// </summary>
        public int elevatorXAdjust;
        public bool danceParty;
        /// <summary>
        /// Plain wrappers over mapWidth and mapHeight, both 0 until set.
        /// </summary>
        public int mapSizeX
        {
            set { mapWidth = value; }
            get { return mapWidth; }
        }
        public int mapSizeY
        {
            set { mapHeight = value; }
            get { return mapHeight; }
        }
        public bool bigRaft;
        public bool baseLayerFade;
        /// <summary>
        /// Index 0 is checked when talking to NPC 2 and index 1 when talking to NPC 1; both start
        /// false.
        /// </summary>
        public bool[] recentTrade = new bool[2];
        public bool gameStart;
        public bool gameCredits;
        /// <summary>
        /// Eight entries, the same count as the level slots in LocationX.
        /// </summary>
        public int[] levelClear = new int[8];
        public bool bossRush;
        public int bossRushType;
        public bool survivalMode;
        public bool bossDefeated;
        public bool demonDog;
        public int clearedLevelCount;
        public bool raftDisplay;
        
        /// <summary>
        /// Field initializers run before a constructor body, so the tables declared further down
        /// already exist when their references are stored here.
        /// </summary>
        public EventHandler()
        {
            // Each slot holds a reference to the same array, so a write through LocationX[1][r, c]
            // changes ForestLocationX itself.
            LocationX[0] = IntroLocationX;
            LocationY[0] = IntroLocationY;
            LocationXCamera[0] = IntroLocationXCamera;
            LocationYCamera[0] = IntroLocationYCamera;

            LocationX[1] = ForestLocationX;
            LocationY[1] = ForestLocationY;
            LocationXCamera[1] = ForestLocationXCamera;
            LocationYCamera[1] = ForestLocationYCamera;

            LocationX[2] = CastleLocationX;
            LocationY[2] = CastleLocationY;
            LocationXCamera[2] = CastleLocationXCamera;
            LocationYCamera[2] = CastleLocationYCamera;

            LocationX[3] = GraveyardLocationX;
            LocationY[3] = GraveyardLocationY;
            LocationXCamera[3] = GraveyardLocationXCamera;
            LocationYCamera[3] = GraveyardLocationYCamera;

            LocationX[4] = SwampLocationX;
            LocationY[4] = SwampLocationY;
            LocationXCamera[4] = SwampLocationXCamera;
            LocationYCamera[4] = SwampLocationYCamera;

            LocationX[5] = CampanileLocationX;
            LocationY[5] = CampanileLocationY;
            LocationXCamera[5] = CampanileLocationXCamera;
            LocationYCamera[5] = CampanileLocationYCamera;

            LocationX[6] = TempleLocationX;
            LocationY[6] = TempleLocationY;
            LocationXCamera[6] = TempleLocationXCamera;
            LocationYCamera[6] = TempleLocationYCamera;

            LocationX[7] = StyxLocationX;
            LocationY[7] = StyxLocationY;
            LocationXCamera[7] = StyxLocationXCamera;
            LocationYCamera[7] = StyxLocationYCamera;

            // Only the first initialize trigger starts at 1; the second and all level and enemy
            // triggers keep their default 0.
            initializeTriggers[0] = 1;

            // These match the defaults of bool and int, so the lines only make the starting state
            // explicit.
            screenLockUp = false;
            screenLockRight = false;
            screenLockDown = false;
            screenLockLeft = false;

            elevActivate = 0;
        }

        /// <summary>
        /// Sets all four sides at once; a later MovementArea call replaces each flag with its own
        /// result.
        /// </summary>
        public void LockScreen()
        {
            screenLockUp = true;
            screenLockRight = true;
            screenLockDown = true;
            screenLockLeft = true;
        }

        /// <summary>
        /// Clears all four sides together, the reverse of LockScreen.
        /// </summary>
        public void UnlockScreen()
        {
            screenLockUp = false;
            screenLockRight = false;
            screenLockDown = false;
            screenLockLeft = false;
        }

        /// <summary>
        /// Tile bounds become pixels by multiplying by tileScale, and maxX + 1 and maxY + 1 make
        /// the max tiles inclusive. With a tileScale of 32, minX 2 and maxX 4 accept 64 &lt;
        /// centreX &lt; 160, strictly, so a centre of exactly 64 fails. Because &amp;&amp; binds
        /// tighter than ||, the expression is (player 0 inside) or (two players and player 1
        /// inside). Player 1 is ignored when totalPlayer is 1.
        /// </summary>
        public bool PositionTrigger(int minX, int maxX, int minY, int maxY, MainAction mainAction, Collision collision)
        {
            if (mainAction.cerberusHitBoxCenterY[0] < (maxY + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterY[0] > minY * collision.tileScale && mainAction.cerberusHitBoxCenterX[0] < (maxX + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterX[0] > minX * collision.tileScale ||
                mainAction.totalPlayer == 2 && mainAction.cerberusHitBoxCenterY[1] < (maxY + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterY[1] > minY * collision.tileScale && mainAction.cerberusHitBoxCenterX[1] < (maxX + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterX[1] > minX * collision.tileScale) return true;
            else return false;
        }

        /// <summary>
        /// Same strict, inclusive-tile box test as PositionTrigger, but only for player 0's hitbox
        /// centre.
        /// </summary>
        public bool PositionTrigger0(int minX, int maxX, int minY, int maxY, MainAction mainAction, Collision collision)
        {
            if (mainAction.cerberusHitBoxCenterY[0] < (maxY + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterY[0] > minY * collision.tileScale && mainAction.cerberusHitBoxCenterX[0] < (maxX + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterX[0] > minX * collision.tileScale) return true;
            else return false;
        }

        /// <summary>
        /// Same box test for player 1 only; it returns false whenever totalPlayer is not 2,
        /// wherever that hitbox centre is.
        /// </summary>
        public bool PositionTrigger1(int minX, int maxX, int minY, int maxY, MainAction mainAction, Collision collision)
        {
            if (mainAction.totalPlayer == 2 && mainAction.cerberusHitBoxCenterY[1] < (maxY + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterY[1] > minY * collision.tileScale && mainAction.cerberusHitBoxCenterX[1] < (maxX + 1) * collision.tileScale && mainAction.cerberusHitBoxCenterX[1] > minX * collision.tileScale) return true;
            else return false;
        }

        /// <summary>
        /// True while the horizontal scroll is below X tiles in pixels; with a tileScale of 32 and
        /// X 10 that is any distanceScrolledX under 320.
        /// </summary>
        public bool CameraTriggerLeft(int X, Camera camera, Collision collision)
        {
            if (camera.distanceScrolledX < X * collision.tileScale) return true;
            else return false;
        }

        /// <summary>
        /// The threshold is 13 tiles short of X, minus 32 more pixels; with a tileScale of 32 and X
        /// 41 it is 28 * 32 - 32 = 864, so the check passes above 864.
        /// </summary>
        public bool CameraTriggerRight(int X, Camera camera, Collision collision)
        {
            if (camera.distanceScrolledX > (X - 13) * collision.tileScale - 32) return true;
            else return false;
        }

        /// <summary>
        /// Vertical counterpart of CameraTriggerLeft: true while distanceScrolledY is under Y *
        /// tileScale.
        /// </summary>
        public bool CameraTriggerUp(int Y, Camera camera, Collision collision)
        {
            if (camera.distanceScrolledY < Y * collision.tileScale) return true;
            else return false;
        }

        /// <summary>
        /// The threshold is 7 tiles short of Y, minus 48 pixels; with a tileScale of 32 and Y 20 it
        /// is 13 * 32 - 48 = 368.
        /// </summary>
        public bool CameraTriggerDown(int Y, Camera camera, Collision collision)
        {
            if (camera.distanceScrolledY > (Y - 7) * collision.tileScale - 48) return true;
            else return false;
        }

        

        /// <summary>
        /// Each argument is a tile limit with two special values: 0 never locks that side and 1
        /// always locks it. That means tile 1 cannot serve as a real boundary. Any other value
        /// locks only while the camera test holds. Right and down pass limit + 1, so right 40
        /// reaches CameraTriggerRight(41), which locks above 864 when tileScale is 32.
        /// </summary>
        public void MovementArea(int up, int right, int down, int left, Camera camera, Collision collision)
        {
            // The != 0 test comes last, so 0 clears the flag even if the camera test would have
            // passed.
            if ((CameraTriggerUp(up, camera, collision) || up == 1) && up != 0) screenLockUp = true;
            else screenLockUp = false;

            if ((CameraTriggerRight(right + 1, camera, collision) || right == 1) && right != 0) screenLockRight = true;
            else screenLockRight = false;

            if ((CameraTriggerDown(down + 1, camera, collision) || down == 1) && down != 0) screenLockDown = true;
            else screenLockDown = false;

            if ((CameraTriggerLeft(left, camera, collision) || left == 1) && left != 0) screenLockLeft = true;
            else screenLockLeft = false;
        }

        /// <summary>
        /// Only treasure numbers below 19 are recorded in partAcquired. Higher numbers still open
        /// the treasure text box with that number, so they announce without marking a part.
        /// </summary>
        public void TreasureGet(int currentTreasure, EventHandler eventHandler, MainAction mainAction, TextBox textBox)
        {
            if (currentTreasure < 19) mainAction.partAcquired[currentTreasure] = 1;
            textBox.textBoxState = TextBoxState.Treasure;
            textBox.delayTextBox = 240;
            textBox.numberTextBox = currentTreasure;
           

        }

        /// <summary>
        /// NPCs 1 and 2 open the vendor box and every other number opens the Charon box.
        /// numberTextBox and currentText are set only by the branches below. Any other NPC number
        /// or counter value leaves them as they were.
        /// </summary>
        public void NpcConversation(int currentNPC, int talkingPlayer, EventHandler eventHandler, TextBox textBox)
        {
            textBox.playerInitiateText = talkingPlayer;
            textBox.currentNPCTalker = currentNPC;
            textBox.delayTextBox = 2;

            if (currentNPC == 1 || currentNPC == 2) textBox.textBoxState = TextBoxState.Vendor;
            else textBox.textBoxState = TextBoxState.Charon;

            // The first talk with NPC 1 uses box 9, text 3 and moves its counter to 1. Later talks
            // use box 1, with text 21 after a recent trade at index 1, otherwise text 1. NPC 2
            // mirrors this with box 8 and trade index 0 giving text 19.
            if (currentNPC == 1 && boneheadConversation == 0) { textBox.numberTextBox = 9; textBox.currentText = 3; boneheadConversation = 1; }
            else if (currentNPC == 1 && boneheadConversation == 1) { textBox.numberTextBox = 1; if (recentTrade[1]) textBox.currentText = 21; else textBox.currentText = 1; }
            else if (currentNPC == 2 && jellybellyConversation == 0) { textBox.numberTextBox = 8; textBox.currentText = 3; jellybellyConversation = 1; }
            else if (currentNPC == 2 && jellybellyConversation == 1) { textBox.numberTextBox = 1; if (recentTrade[0]) textBox.currentText = 19; else textBox.currentText = 1; }
            else if (currentNPC == 3 && charonConversation == 0) { textBox.numberTextBox = 8; textBox.currentText = 5; charonConversation = 1; }
            else if (currentNPC == 3 && charonConversation == 1) { textBox.numberTextBox = 1; textBox.currentText = 3; }
            else if (currentNPC == 3 && charonConversation == 2) { textBox.numberTextBox = 4; textBox.currentText = 21; charonConversation = 1; }

            
        }

        /// <summary>
        /// Player 1 and NPC slot 6 are placed from player 0's current position, so that position
        /// must already be set before this call. With two players, player 1 sits 192 pixels to the
        /// right on the same row. The NPC goes 96 right and 100 up from player 0.
        /// </summary>
        public void LevelStart(EventHandler eventHandler, MainAction mainAction, NpcHandler npcHandler, Collision collision)
        {
            // Raft settings are fixed here, so every level start resets the raft to 288 by 192 and
            // speed 3.
            collision.raftSizeX = 288;
            collision.raftSizeY = 192;
            collision.raftMovement = true;
            mainAction.cerberusDirection[0] = 0;
            mainAction.cerberusDirection[1] = 0;
            if (mainAction.totalPlayer == 2)
            {
                mainAction.cerberusPositionX[1] = mainAction.cerberusPositionX[0] + 192;
                mainAction.cerberusPositionY[1] = mainAction.cerberusPositionY[0];
            }
            levelStart = true;
            npcHandler.activeNpc = true;
            npcHandler.npcAction[6] = 1;
            npcHandler.npcDirection[6] = 4;
            npcHandler.npcPosX[6] = mainAction.cerberusPositionX[0] + 96;
            npcHandler.npcPosY[6] = mainAction.cerberusPositionY[0] - 100;
            collision.raftSpeed = 3;
        }


        /// <summary>
        /// The single-arrow form copies arrow 0 into slot 1, so both slots always match after this
        /// call.
        /// </summary>
        public void DirectionArrow(int arrow1Direction, int arrow1Location, UserInterface userInterface)
        {
            userInterface.arrowDirection[0] = arrow1Direction;
            userInterface.arrowLocation[0] = arrow1Location;
            userInterface.arrowDirection[1] = userInterface.arrowDirection[0];
            userInterface.arrowLocation[1] = userInterface.arrowLocation[0];

            userInterface.arrowOn = true;
        }

        /// <summary>
        /// Sets the two arrow slots independently and turns the arrows on, like the single-arrow
        /// overload.
        /// </summary>
        public void DirectionArrow(int arrow1Direction, int arrow1Location, int arrow2Direction, int arrow2Location, UserInterface userInterface)
        {
            userInterface.arrowDirection[0] = arrow1Direction;
            userInterface.arrowDirection[1] = arrow2Direction;
            userInterface.arrowLocation[0] = arrow1Location;
            userInterface.arrowLocation[1] = arrow2Location;

            userInterface.arrowOn = true;
        }

        /// <summary>
        /// Eight level slots filled by the constructor. The inner tables differ in shape by level
        /// (Forest 8 by 10, Castle 10 by 5, Graveyard 11 by 3, Swamp 10 by 3, Campanile 12 by 8,
        /// Temple 10 by 5, Styx 5 by 3, Intro 1 by 4), so valid [row, column] ranges depend on the
        /// level slot.
        /// </summary>
        public int[][,] LocationX = new int[8][,];
        public int[][,] LocationY = new int[8][,];
        public int[][,] LocationXCamera = new int[8][,];
        public int[][,] LocationYCamera = new int[8][,];

        /// <summary>
        /// The four Forest tables share one 8 by 10 shape, so the same [row, column] reads matching
        /// entries from each. Rows that use fewer columns are filled with 0, and row 4 keeps values
        /// in columns 8 and 9 with zeros between.
        /// </summary>
        public int[,] ForestLocationX = new int[8, 10]
        {   { 49,37,0,0,0,0,0,0,0,0 },
            { 45,17,0,0,0,0,0,0,0,0 },
            { 24,0,0,0,0,0,0,0,0,0 },
            { 9,52,0,0,0,0,0,0,0,0 },
            { 34,70,0,0,0,0,0,0,109,21 },
            { 16,56,31,60,12,11,69,70,30,58 },
            { 17,17,0,0,0,0,0,0,0,0 },
            { 20,0,0,0,0,0,0,0,0,0 }
        };
        public int[,] ForestLocationY = new int[8, 10]
        {   { 59,55,0,0,0,0,0,0,0,0 },
            { 46,5,0,0,0,0,0,0,0,0 },
            { 45,0,0,0,0,0,0,0,0,0 },
            { 8,8,0,0,0,0,0,0,0,0 },
            { 24,22,0,0,0,0,0,0,12,13 },
            { 35,36,10,9,22,53,21,51,65,65 },
            { 22,10,0,0,0,0,0,0,0,0 },
            { 15,0,0,0,0,0,0,0,0,0 }
        };
        public int[,] ForestLocationXCamera = new int[8, 10]
        {   { 44,31,0,0,0,0,0,0,0,0 },
            { 37,11,0,0,0,0,0,0,0,0 },
            { 18,0,0,0,0,0,0,0,0,0 },
            { 7,41,0,0,0,0,0,0,0,0 },
            { 28,64,0,0,0,0,0,0,104,15 },
            { 10,50,25,54,8,7,61,61,24,52 },
            { 11,11,0,0,0,0,0,0,0,0 },
            { 14,0,0,0,0,0,0,0,0,0 }
        };
        public int[,] ForestLocationYCamera = new int[8, 10]
        {   { 53,51,0,0,0,0,0,0,0,0 },
            { 42,2,0,0,0,0,0,0,0,0 },
            { 41,0,0,0,0,0,0,0,0,0 },
            { 4,4,0,0,0,0,0,0,0,0 },
            { 20,18,0,0,0,0,0,0,9,10 },
            { 32,32,7,6,19,50,18,48,61,61 },
            { 18,6,0,0,0,0,0,0,0,0 },
            { 12,0,0,0,0,0,0,0,0,0 }
        };

        /// <summary>
        /// Castle tables, 10 rows of 5, stored in LocationX slot 2 and its camera counterparts; row
        /// 4 has a value in column 4 after three zeros.
        /// </summary>
        public int[,] CastleLocationX = new int[10, 5]
        {   { 33,13,13,21,29 },
            { 18,0,0,0,0 },
            { 25,41,0,0,0 },
            { 18,0,0,0,0 },
            { 9,0,0,0,16 },
            { 29,10,14,0,0 },
            { 33,7,0,0,0 },
            { 14,6,0,0,0 },
            { 12,12,0,0,0 },
            { 20,0,0,0,0 }
        };
        public int[,] CastleLocationY = new int[10, 5]
        {   { 57,32,13,18,13 },
            { 40,0,0,0,0 },
            { 27,8,0,0,0 },
            { 20,0,0,0,0 },
            { 53,0,0,0,28 },
            { 34,26,7,0,0 },
            { 24,13,0,0,0 },
            { 60,8,0,0,0 },
            { 15,11,0,0,0 },
            { 11,0,0,0,0 }
        };
        public int[,] CastleLocationXCamera = new int[10, 5]
        {   { 28,4,9,15,22 },
            { 9,0,0,0,0 },
            { 19,35,0,0,0 },
            { 13,0,0,0,0 },
            { 6,0,0,0,10 },      
            { 22,5,10,0,0 },
            { 25,3,0,0,0 },
            { 8,2,0,0,0 },
            { 6,6,0,0,0 },
            { 14,0,0,0,0 }
        };
        public int[,] CastleLocationYCamera = new int[10, 5]
        {   { 51,29,9,15,10 },
            { 37,0,0,0,0 },
            { 24,5,0,0,0 },
            { 15,0,0,0,0 },
            { 49,0,0,0,25 },   
            { 31,22,4,0,0 },
            { 21,9,0,0,0 },
            { 55,4,0,0,0 },
            { 12,7,0,0,0 },
            { 7,0,0,0,0 }
        };

        /// <summary>
        /// Graveyard tables, 11 rows of 3, linked to slot 3; only row 6 uses all three columns.
        /// </summary>
        public int[,] GraveyardLocationX = new int[11, 3]
        {   { 23,0,0 },
            { 8,0,0 },
            { 10,10,0 },
            { 12,12,0 },
            { 14,0,0 },
            { 15,0,0 },
            { 8,7,16 },
            { 9,0,0 },
            { 13,13,0 },
            { 11,12,0 },
            { 17,0,0 }
        };
        public int[,] GraveyardLocationY = new int[11, 3]
        {   { 44,0,0 },
            { 46,0,0 },
            { 50,44,0 },
            { 29,25,0 },
            { 48,0,0 },
            { 48,0,0 },
            { 49,43,7 },
            { 46,0,0 },
            { 35,16,0 },
            { 14,9,0 },
            { 15,0,0 }
        };
        public int[,] GraveyardLocationXCamera = new int[11,3]
        {   { 18,0,0 },
            { 3,0,0 },
            { 4,4,0 },
            { 6,6,0 },
            { 9,0,0 },
            { 10,0,0 },
            { 3,3,12 },
            { 5,0,0 },
            { 8,8,0 },
            { 6,6,0 },   
            { 11,0,0 }
        };
        public int[,] GraveyardLocationYCamera = new int[11, 3]
        {   { 38,0,0 },
            { 42,0,0 },
            { 46,41,0 },
            { 25,22,0 },
            { 43,0,0 },
            { 44,0,0 },
            { 45,40,4 },
            { 42,0,0 },
            { 31,12,0 },
            { 10,5,0 },   
            { 12,0,0 }
        };

        /// <summary>
        /// Swamp tables, 10 rows of 3, linked to slot 4; no row shown uses the third column.
        /// </summary>
        public int[,] SwampLocationX = new int[10, 3]
        {   { 30,7,0 },
            { 4,0,0 },
            { 21,0,0 },
            { 10,40,0 },
            { 9,42,0 },
            { 27,0,0 },
            { 12,0,0 },
            { 15,0,0 },
            { 7,12,0 },
            { 17,0,0 }
        };
        public int[,] SwampLocationY = new int[10, 3]
        {   { 54,8,0 },
            { 40,0,0 },
            { 49,0,0 },
            { 58,57,0 },
            { 47,47,0 },
            { 56,0,0 },
            { 48,0,0 },
            { 60,0,0 },
            { 14,9,0 },
            { 13,0,0 }
        };
        public int[,] SwampLocationXCamera = new int[10, 3]
        {   { 25,4,0 },
            { 1,0,0 },      
            { 15,0,0 },
            { 5,34,0 },
            { 4,35,0 },
            { 21,0,0 },
            { 7,0,0 },
            { 9,0,0 },
            { 4,6,0 },
            { 11,0,0 }
        };
        public int[,] SwampLocationYCamera = new int[10, 3]
        {   { 48,4,0 },
            { 37,0,0 },
            { 44,0,0 },
            { 54,53,0 },   
            { 43,43,0 },
            { 50,0,0 },
            { 42,0,0 },
            { 56,0,0 },
            { 10,5,0 },
            { 10,0,0 }
        };

        /// <summary>
        /// Campanile tables, 12 rows of 8, linked to slot 5; row 9 is the only one reaching seven
        /// entries, and no row uses the last column.
        /// </summary>
        public int[,] CampanileLocationX = new int[12, 8]
        {   { 40,0,0,0,0,0,0,0 },
            { 8,48,0,0,0,0,0,0 },
            { 16,43,0,0,0,0,0,0 },
            { 34,0,0,0,0,0,0,0 },
            { 8,0,0,0,0,0,0,0 },
            { 25,37,0,0,0,0,0,0 },
            { 12,38,0,0,0,0,0,0 },
            { 13,35,0,0,0,0,0,0 },
            { 11,29,0,0,0,0,0,0 },
            { 13,16,32,50,16,32,50,0 },
            { 15,15,17,0,0,0,0,0 },
            { 15,0,0,0,0,0,0,0 }
        };
        public int[,] CampanileLocationY = new int[12, 8]
        {   { 17,0,0,0,0,0,0,0 },
            { 48,48,0,0,0,0,0,0 },
            { 49,49,0,0,0,0,0,0 },
            { 26,0,0,0,0,0,0,0 },   
            { 30,0,0,0,0,0,0,0 },
            { 6,6,0,0,0,0,0,0 },
            { 32,26,0,0,0,0,0,0 },
            { 21,21,0,0,0,0,0,0 },
            { 8,8,0,0,0,0,0,0 },
            { 23,21,17,22,32,32,7,0 },
            { 16,8,16,0,0,0,0,0 },
            { 12,0,0,0,0,0,0,0 }
        };
        public int[,] CampanileLocationXCamera = new int[12, 8]
        {   { 35,0,0,0,0,0,0,0 },
            { 4,40,0,0,0,0,0,0 },    
            { 13,34,0,0,0,0,0,0 },    
            { 27,0,0,0,0,0,0,0 },
            { 4,0,0,0,0,0,0,0 },
            { 17,33,0,0,0,0,0,0 },
            { 6,32,0,0,0,0,0,0 },
            { 7,29,0,0,0,0,0,0 },
            { 5,23,0,0,0,0,0,0 },
            { 7,7,23,41,7,23,41,0 },
            { 9,9,9,0,0,0,0,0 },
            { 9,0,0,0,0,0,0,0 }
        };
        public int[,] CampanileLocationYCamera = new int[12, 8]
        {   { 11,0,0,0,0,0,0,0 },
            { 44,44,0,0,0,0,0,0 },    
            { 45,45,0,0,0,0,0,0 },    
            { 21,0,0,0,0,0,0,0 },
            { 25,0,0,0,0,0,0,0 },
            { 3,3,0,0,0,0,0,0 },
            { 28,22,0,0,0,0,0,0 },
            { 15,15,0,0,0,0,0,0 },
            { 4,4,0,0,0,0,0,0 },
            { 19,19,15,20,30,30,5,0 },
            { 12,3,12,0,0,0,0,0 },
            { 8,0,0,0,0,0,0,0 }
        };

        /// <summary>
        /// Temple tables, 10 rows of 5, linked to slot 6; rows 5 to 7 hold identical values in all
        /// four tables.
        /// </summary>
        public int[,] TempleLocationX = new int[10, 5]
        {   { 25,12,12,41,41 },
            { 23,29,42,8,0 },
            { 9,51,0,0,0 },      
            { 23,31,0,0,0 },
            { 13,0,0,0,0 },
            { 25,25,0,0,0 },
            { 25,25,0,0,0 },
            { 25,25,0,0,0 },
            { 15,15,0,0,0 },
            { 15,0,0,0,0 }
        };
        public int[,] TempleLocationY = new int[10, 5]
        {   { 32,44,19,44,18 },
            { 10,16,22,16,0 },
            { 15,15,0,0,0 },
            { 5,5,0,0,0 },
            { 58,0,0,0,0 },
            { 32,32,0,0,0 },
            { 32,32,0,0,0 },
            { 32,32,0,0,0 },
            { 14,10,0,0,0 },
            { 13,0,0,0,0 }
        };
        public int[,] TempleLocationXCamera = new int[10, 5]
        {   { 20,6,6,35,35 },
            { 20,20,36,2,0 },
            { 4,44,0,0,0 },
            { 15,27,0,0,0 },
            { 7,0,0,0,0 },
            { 19,19,0,0,0 },
            { 19,19,0,0,0 },
            { 19,19,0,0,0 },
            { 9,9,0,0,0 },
            { 9,0,0,0,0 }
        };
        public int[,] TempleLocationYCamera = new int[10, 5]
        {   { 26,41,15,41,14 },
            { 8,12,20,12,0 },
            { 12,12,0,0,0 },
            { 2,2,0,0,0 },
            { 54,0,0,0,0 },
            { 28,28,0,0,0 },
            { 28,28,0,0,0 },
            { 28,28,0,0,0 },
            { 10,6,0,0,0 },
            { 10,0,0,0,0 }
        };

        /// <summary>
        /// Styx tables, 5 rows of 3, linked to slot 7, the last level slot; the trailing comma
        /// after the final row is allowed in C# initializers.
        /// </summary>
        public int[,] StyxLocationX = new int[5, 3]
        {   { 20,30,0 },
            { 24,0,0 },
            { 33,0,0 },
            { 33,61,0 },
            { 5,14,0 },
        };
        public int[,] StyxLocationY = new int[5, 3]
        {   { 16,15,0 },
            { 66,0,0 },
            { 59,0,0 },
            { 64,11,0 },
            { 16,11,0 },
        };
        public int[,] StyxLocationXCamera = new int[5, 3]
        {   { 14,25,0 },
            { 19,0,0 },    
            { 28,0,0 },    
            { 28,52,0 },   
            { 2,8,0 },
        };
        public int[,] StyxLocationYCamera = new int[5, 3]
        {   { 13,13,0 },
            { 61,0,0 },    
            { 54,0,0 },   
            { 59,7,0 },   
            { 12,8,0 }, 
        };

        /// <summary>
        /// Intro tables have one row of four entries and sit in slot 0, so only [0, 0] to [0, 3]
        /// are valid there.
        /// </summary>
        public int[,] IntroLocationX = new int[1, 4]
        {   { 14,12,12,14 } 
        };
        public int[,] IntroLocationY = new int[1, 4]
        {   { 18,10,15,16 } 
        };
        public int[,] IntroLocationXCamera = new int[1, 4]
        {   { 6,6,6,6 } 
        };
        public int[,] IntroLocationYCamera = new int[1, 4]
        {   { 13,7,12,12 } 
        };

        //Temple locations, zones and stages (the locations index TempleLocationX)
        enum templeLocation { temple1_location0, temple1_location1, temple1_location2, temple1_location3 }
        /// <summary>
        /// Nested enums with default underlying values starting at 0: zone0 to zone2 are 0 to 2,
        /// and stage0 to stage6 are 0 to 6.
        /// </summary>
        enum zone_temple { zone0, zone1, zone2 }
        enum zone_temple_stages { stage0, stage1, stage2, stage3, stage4, stage5, stage6 }
        /// <summary>
        /// Two members with values 0 and 1; being private and nested, these enums are only usable
        /// inside this class.
        /// </summary>
        enum tileLocationTemple1 { boss0tile0, boss0tile1 }


    }
}
