using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Diagnostics;
using EasyStorage;


namespace Chasing_Styx
{
    /// <summary>
    /// This class owns all handlers and runs them in a fixed order each logic step and each frame.
    /// Most handlers receive the others as arguments instead of holding references to them.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        //UPDATE TIME, 60 UPDATES PER SECOND
        const float timeToNextUpdate = 1f / 60f;

        /// <summary>
        /// 0 is the front menu, 1 is gameplay and 2 is the in-game menu. It is public and static so
        /// other classes can switch states.
        /// </summary>
        public static int gameState = 0;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// This stays null until the storage setup in Update completes.
        /// </summary>
        public IAsyncSaveDevice saveDevice;
        
        //STOPWATCH VARIABLE TO KEEP TRACK OF GAME TIME
        private Stopwatch stopwatch;

        //BOOLEAN TO INCLUDE IMPLEMENTATION OF STORAGE OR NOT
        public static bool storage;
        /// <summary>
        /// This is static and starts false, so the save device setup runs on the first Update and
        /// repeats until it succeeds.
        /// </summary>
        public static bool storageCheckAlreadyRan = false;

        //Class designations
        float timeSinceLastUpdate, frameTime;
        MainAction mainAction;
        BaseLayer baseLayer;
        ObjectsLayer objectsLayer;
        Background background;
        Collision collision;
        Camera camera;
        EnemyHandler enemyHandler;
        EventHandler eventHandler;
        Projectiles projectiles;
        NpcHandler npcHandler;
        UserInterface userInterface;
        InGameMenu inGameMenu;
        TextBox textBox;
        InputManager inputManager;
        BossHandler bossHandler;
        FrontMenu frontMenu;
        SaveLoad saveLoad;
        SoundManager soundManager;

        //Font elements
        SpriteFont font, textFont, levelTitleFont;

        //BGM
        SoundEffect amusementConduits;
        SoundEffect jumpingBarrels;
        SoundEffect brokenPixels;
        SoundEffect gracedSoul;
        SoundEffect hauntedRush;
        SoundEffect madLab;
        SoundEffect mummifiedSnake;
        SoundEffect steadyShield;
        SoundEffect syrupFactory;
        SoundEffect vampiricRaven;

        //SFX
        public static SoundEffect bellToll;
        public static SoundEffect doorOpen;
        public static SoundEffect falseWall;
        public static SoundEffect floorSwitch;
        public static SoundEffect treasureGet;

        public static SoundEffect templeWarp;

        public static SoundEffect deadDog;
        public static SoundEffect equip;
        public static SoundEffect gaugeFull;
        public static SoundEffect hurtDog;
        public static SoundEffect levelUp;
        public static SoundEffect pitfallFast;
        public static SoundEffect regenerate;

        public static SoundEffect bombExplode;
        public static SoundEffect dash;
        public static SoundEffect dashFire;
        public static SoundEffect headSpin;

        public static SoundEffect largeEnemyDead;
        public static SoundEffect smallEnemyDead;
        public static SoundEffect enemyHit;

        public static SoundEffect discipleDead;
        public static SoundEffect flyerDead;
        public static SoundEffect gargoyleDead;
        public static SoundEffect knightDead;
        public static SoundEffect minionDead;
        public static SoundEffect skeletonDead;
        public static SoundEffect slimeDead;
        public static SoundEffect playerAttack;
      

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            Window.Title = "Chasing Styx";
            // The 1280x720 back buffer is 16:9, which the F8 fullscreen check relies on.
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            // Without a fixed step, XNA calls Update as often as it can. The accumulator in Update
            // then limits game logic to at most one step per 1/60 s, and frames that don't run a
            // step skip Draw through SuppressDraw.
            this.IsFixedTimeStep = false;           //ALLOWS CHANGES TO UPDATES PER SECOND
        }
        

        protected override void Initialize()
        {
            // The base call runs LoadContent, so every handler exists before the first Update.
            base.Initialize();
        }

        //INITIALIZATION OF TEXTURES AND MUSICAL SOUND TRACKS
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // The stopwatch is created here but not started. The shown code only passes it on to
            // the other classes.
            stopwatch = new Stopwatch();

            //Texture2D variable for Hub World basemap, objectlayer, and background layer.
            Texture2D mainlandBase = Content.Load<Texture2D>("MapTiles/BaseMap");
            Texture2D mainlandObjects = Content.Load<Texture2D>("MapTiles/ObjectsMap");

            //Texture2D variable for introduction level base map and object layer.
            Texture2D introBase = Content.Load<Texture2D>("MapTiles/BaseMapIntro");
            Texture2D introObjects = Content.Load<Texture2D>("MapTiles/ObjectsIntro");

            //Texture2D variable for forest level base map and object layer.
            Texture2D forestBase = Content.Load<Texture2D>("MapTiles/BaseMapForest working");
            Texture2D forestObjects = Content.Load<Texture2D>("MapTiles/ObjectsForestPractical working");

            //Texture2D variable for castle level base map and object layer.
            Texture2D castleBase = Content.Load<Texture2D>("MapTiles/BaseMapCastle");
            Texture2D castleObjects = Content.Load<Texture2D>("MapTiles/ObjectsCastle");

            //Texture2D variable for graveyard level base map and object layer.
            Texture2D graveyardBase = Content.Load<Texture2D>("MapTiles/BaseMapGraveyard");
            Texture2D graveyardObjects = Content.Load<Texture2D>("MapTiles/ObjectsGraveyard");

            //Texture2D variable for swamp level base map and object layer.
            Texture2D swampBase = Content.Load<Texture2D>("MapTiles/BaseMapSwamp");
            Texture2D swampObjects = Content.Load<Texture2D>("MapTiles/ObjectsSwamp");

            //Texture2D variable for temple level base map and object layer.
            Texture2D templeBase = Content.Load<Texture2D>("MapTiles/BaseMapTemple");
            Texture2D templeObjects = Content.Load<Texture2D>("MapTiles/ObjectsMapTemple");

            //Texture2D variable for Styx level base map and object layer.
            Texture2D styxBase = Content.Load<Texture2D>("MapTiles/BaseMapStyx working");
            Texture2D styxObjects = Content.Load<Texture2D>("MapTiles/ObjectsStyx working");

            //Texture2D variables for the background layers, fogs, title banner and logos.
            Texture2D mainlandBackground = Content.Load<Texture2D>("Background/SnowyMountains");
            Texture2D chasmFog = Content.Load<Texture2D>("Background/chasmFog");
            Texture2D towerBackground = Content.Load<Texture2D>("Background/TowerBackground");
            Texture2D blackTreesBackground = Content.Load<Texture2D>("Background/blacktreesbackground");
            Texture2D fadingWhiteFog = Content.Load<Texture2D>("Background/FogForest");
            Texture2D fogTempleBottom = Content.Load<Texture2D>("Background/FogTempleBottom");
            Texture2D fogTempleTop = Content.Load<Texture2D>("Background/FogTempleTop");
            Texture2D titleBanner = Content.Load<Texture2D>("Background/TitleBanner");
            Texture2D studioLogo = Content.Load<Texture2D>("Background/ForepawLogo");
            Texture2D studioStyxLogo = Content.Load<Texture2D>("Background/ForepawStyxLogo");

            //Texture variable for Cerberus sprite.
            Texture2D cerberusSprite = Content.Load<Texture2D>("Sprites/CerberusSprite");

            //Texture2D variable for different sprite enemy set.
            Texture2D enemySheet = Content.Load<Texture2D>("Sprites/EnemySheet");

            //Texture2D variable for projectiles.
            Texture2D projectileSheet = Content.Load<Texture2D>("Sprites/ProjectileSheet");

            //Texture2D variable for given heads for Black Dog.
            Texture2D headsSprite = Content.Load<Texture2D>("Sprites/HeadsSprite");

            //Texture2D variable for NPCs
            Texture2D NpcSheet = Content.Load<Texture2D>("Sprites/NPCSheet");

            //Texture2D variable for text box and in-menu logo, as well as UI. 
            Texture2D menuFrame = Content.Load<Texture2D>("Sprites/MenuUI");

            //Texture2D variable for bosses.
            Texture2D bossTier1Sheet = Content.Load<Texture2D>("Sprites/BossSprites");
            Texture2D bossTier2Sheet = Content.Load<Texture2D>("Sprites/BossSprites2");
            Texture2D manualStills = Content.Load<Texture2D>("Sprites/ManualStills");

            // Declaration of background soundtracks.
            amusementConduits = Content.Load<SoundEffect>("Music/AmusementConduits");
            jumpingBarrels = Content.Load<SoundEffect>("Music/BreakingLaddersJumpingBarrels");
            brokenPixels = Content.Load<SoundEffect>("Music/BrokenPixels");
            gracedSoul = Content.Load<SoundEffect>("Music/GracedSoul");
            hauntedRush = Content.Load<SoundEffect>("Music/HauntedRush");
            madLab = Content.Load<SoundEffect>("Music/MadLab");
            mummifiedSnake = Content.Load<SoundEffect>("Music/MummifiedSnake");
            steadyShield = Content.Load<SoundEffect>("Music/SteadyShield");
            syrupFactory = Content.Load<SoundEffect>("Music/SyrupFactory");
            vampiricRaven = Content.Load<SoundEffect>("Music/VampiricRaven");

            //Declaration of soundeffects. 
            bellToll = Content.Load<SoundEffect>("SoundEffects/BellToll");
            doorOpen = Content.Load<SoundEffect>("SoundEffects/DoorOpen");
            falseWall = Content.Load<SoundEffect>("SoundEffects/FalseWall");
            floorSwitch = Content.Load<SoundEffect>("SoundEffects/Switch");
            treasureGet = Content.Load<SoundEffect>("SoundEffects/TreasureGet");
            templeWarp = Content.Load<SoundEffect>("SoundEffects/Warp");

            deadDog = Content.Load<SoundEffect>("SoundEffects/DeadDog");
            equip = Content.Load<SoundEffect>("SoundEffects/Equip");
            gaugeFull = Content.Load<SoundEffect>("SoundEffects/GaugeFull");
            hurtDog = Content.Load<SoundEffect>("SoundEffects/HurtDog");
            levelUp = Content.Load<SoundEffect>("SoundEffects/LevelUp");
            pitfallFast = Content.Load<SoundEffect>("SoundEffects/PitFallFast");
            regenerate = Content.Load<SoundEffect>("SoundEffects/Regenerate");

            bombExplode = Content.Load<SoundEffect>("SoundEffects/BombExplode");
            dash = Content.Load<SoundEffect>("SoundEffects/Dash");
            dashFire = Content.Load<SoundEffect>("SoundEffects/DashFire");
            headSpin = Content.Load<SoundEffect>("SoundEffects/HeadSpin");

            largeEnemyDead = Content.Load<SoundEffect>("SoundEffects/LargeEnemyDead");
            smallEnemyDead = Content.Load<SoundEffect>("SoundEffects/SmallEnemyDead");
            enemyHit = Content.Load<SoundEffect>("SoundEffects/EnemyHit");

            discipleDead = Content.Load<SoundEffect>("SoundEffects/DiscipleDead");
            flyerDead = Content.Load<SoundEffect>("SoundEffects/FlyerDead");
            gargoyleDead = Content.Load<SoundEffect>("SoundEffects/GargoyleDead");
            knightDead = Content.Load<SoundEffect>("SoundEffects/KnightDead");
            minionDead = Content.Load<SoundEffect>("SoundEffects/MinionDead");
            skeletonDead = Content.Load<SoundEffect>("SoundEffects/SkeletonDeath");
            slimeDead = Content.Load<SoundEffect>("SoundEffects/SlimeDead");

            playerAttack = Content.Load<SoundEffect>("SoundEffects/PlayerAttack");

            
            
            //THIS BLOCK INITIALIZES THE SOUNDMANANGER CLASS WHICH IS RESPONSIBLE FOR ALL MUSIC
            soundManager = new SoundManager(amusementConduits, jumpingBarrels, brokenPixels, gracedSoul, hauntedRush, madLab, mummifiedSnake, steadyShield, syrupFactory, vampiricRaven, bombExplode, largeEnemyDead, smallEnemyDead, discipleDead, flyerDead, gargoyleDead, minionDead, skeletonDead, slimeDead);

            //Declaration of different fonts to be used in UI, Text Boxes, and Level Titles
            font = Content.Load<SpriteFont>("Fonts/UI");
            textFont = Content.Load<SpriteFont>("Fonts/TextBox");
            levelTitleFont = Content.Load<SpriteFont>("Fonts/LevelTitle");

            //Structured changes to base maps and object layers to all differing levels via class reference: 
            //BaseLayer.cs and ObjectsLayer.cs
            baseLayer = new BaseLayer(introBase, forestBase, castleBase, graveyardBase, swampBase, mainlandBase, templeBase, styxBase);
            // Object maps are passed in the same level order as the base maps above. The two
            // constructors match them by position.
            objectsLayer = new ObjectsLayer(introObjects, forestObjects, castleObjects, graveyardObjects, swampObjects, mainlandObjects, templeObjects, styxObjects);

            //Structured changes to layering the background graphics via Background class
            //Class designations use variables declared above which pertains to textures.
            background = new Background(mainlandBackground, towerBackground, chasmFog, blackTreesBackground, fadingWhiteFog, menuFrame, fogTempleBottom, fogTempleTop);

            //Structured changes to main character objects found in class MainAction
            mainAction = new MainAction(cerberusSprite, headsSprite, NpcSheet);

            //Structured changes to attaching CollisionMap class instance to Collision class.
            collision = new Collision(mainlandBase);

            //Structured changes to attaching camera boundaries, in section of camera movement restrictions. Camera class.
            camera = new Camera();

            //Structured changes to loading enemy objects via class EnemyHandler which holds array lists.
            enemyHandler = new EnemyHandler(enemySheet);

            //MUST INCLUDE
            //Class designations of structuring state engine of the game and assessment on instance cases via EventHandler. Info tested and processed. 
            eventHandler = new EventHandler();

            //Takes projectileSheet variable as an argument to use base graphics of projectiles.
            projectiles = new Projectiles(projectileSheet, font);

            //Takes NpcSheeet to use NPC graphics.
            npcHandler = new NpcHandler(NpcSheet);

            //Takes Font class to be defined within other classes. Main purpose of UI. 
            userInterface = new UserInterface(font, menuFrame, levelTitleFont);

            
            //InGameMenu class takes font classes and texture classes to enhance team menu interactions
            inGameMenu = new InGameMenu(font, textFont, menuFrame);

            //A Text box designed towards taking main character or npcHandler information. 
            textBox = new TextBox(menuFrame, textFont);

            //INPUT CLASS DESIGNED TO REGISTER KEY AND BUTTON INPUTS
            inputManager = new InputManager();

            //Boss handler class designed to confine boss objects and calls. This class test for cinematic, boss path, battle and death states for each boss.
            bossHandler = new BossHandler(bossTier1Sheet, bossTier2Sheet, enemySheet);

            //FrontMenu class designed to be used as title screen, main options, and help menu calls. 
            //Help menu design consists of a animation sequence of manual sprites. 
            frontMenu = new FrontMenu(titleBanner, studioLogo, studioStyxLogo, font, textFont, menuFrame, manualStills);

            //SaveLoad class will handle saving and loading games information.
            saveLoad = new SaveLoad();
        }

        //Unloads all content
        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            // Exit does not return early, so the rest of this Update still runs.
            if(frontMenu.exitGame == true)
                this.Exit();

        ///SAVING FUNCTIONS
            if (storageCheckAlreadyRan == false)
            {
                // If any step below throws, the flag stays false and the whole setup is tried
                // again on the next Update.
                try
                {
                    EasyStorageSettings.SetSupportedLanguages(Language.English);
                    SharedSaveDevice s = new SharedSaveDevice();

                    // This must be registered as a game component
                    Components.Add(s);
                    saveDevice = s;

                    // Cancelling the selector reopens it. Together with the disconnect handler,
                    // this keeps prompting until a device is chosen.
                    s.DeviceSelectorCanceled += (object sender, SaveDeviceEventArgs e) =>
                    {
                        // Prompt the user to choose a device again.
                        e.Response = SaveDeviceEventResponse.Prompt;
                    };

                    s.DeviceDisconnected += (object sender, SaveDeviceEventArgs e) =>
                    {
                        // Prompt the user to choose a device again.
                        e.Response = SaveDeviceEventResponse.Prompt;
                    };

                    // Prompt for a device on the first iteration of the game loop.
                    s.PromptForDevice();

                    //Designates a variable to use the imported save device class as strict use for saving and loading.
                    s.DeviceSelected += (object sender, EventArgs e) =>
                    {
                        // The chosen device is published through SaveLoadGlobal for the save and
                        // load code. The cast expects the sender to be a SaveDevice.
                        SaveLoadGlobal.SaveDevice = (SaveDevice)sender;
                    };

                    // This is set only after every step above has succeeded, so saveDevice is
                    // non-null whenever this flag is true.
                    storageCheckAlreadyRan = true;

                }

                catch
                {
                    storageCheckAlreadyRan = false;
                }
            }

            //EasyStorage safety provision to assert user interactions in the case of save device disconnection or cancelations.
            if (storageCheckAlreadyRan == true)
            {
                // This is guarded by the flag because saveDevice is null until setup succeeds.
                // While no device is ready, saveSuccess is cleared on every frame.
                if (saveDevice.IsReady == false)
                    inGameMenu.saveSuccess = false;
            }

        //UPDATE CALL...causes update at rate set at timeSinceLastUpdate
            frameTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            // ElapsedGameTime is converted from milliseconds to seconds to match timeToNextUpdate.
            // For example, 16.7 ms becomes 0.0167 s, just over 1/60 s (0.01667).
            timeSinceLastUpdate += frameTime * 0.001f;
            // This is the only gate on game logic. When it isn't passed, SuppressDraw skips this
            // frame's Draw, so the screen is only redrawn after a logic step.
            if (timeSinceLastUpdate >= timeToNextUpdate)
            {
                // The accumulator is reset to zero rather than reduced by one step, so leftover
                // time is dropped. With 10 ms frames the first frame reaches 0.010 s and the
                // second 0.020 s, which runs a step; that gives 50 logic steps per second, not 60.
                timeSinceLastUpdate = 0.0f;

            //CODE BLOCK FOR SCREEN TOGGLING
                if (InputManager.IsKeyJustPressed(Keys.F8))
                {
                    if (graphics.IsFullScreen)
                    {
                        graphics.IsFullScreen = false;
                        graphics.ApplyChanges();
                    }
                    else if (!graphics.IsFullScreen &&
                        Convert.ToDouble(Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width)
                        / Convert.ToDouble(Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height) > 1.77
                        &&
                        Convert.ToDouble(Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width)
                        / Convert.ToDouble(Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height) < 1.78)
                    {
                        graphics.IsFullScreen = true;
                        graphics.ApplyChanges();
                    }
                }
                
            //CODE BLOCK FOR TOGGLING MUSIC
                if (InputManager.IsKeyJustPressed(Keys.F9))
                {
                    // F9 toggles the music mute flag.
                    if (soundManager.musicMute == false)
                        soundManager.MuteVolume(soundManager);
                    else
                        soundManager.UnmuteVolume(soundManager);
                }

            //Updates the InputManager class
                inputManager.Update();

                // This runs on every logic step in every game state, before the state-specific
                // updates.
                soundManager.Update(soundManager);

            //Main game engine interaction. Positional arguments within update methods a method of designing class interactions.
                if (gameState == 0) //FrontMenu class assess, UpdateFrontMenu will provide updates in the opening action in game engine.
                {
                    // State 0 is the front menu. Values other than 0, 1 and 2 update nothing in
                    // this method.
                    frontMenu.UpdateFrontMenu(background, inputManager, eventHandler, mainAction, stopwatch, saveLoad, npcHandler, soundManager, projectiles, collision, inGameMenu);
                }

                // This is a plain if, not else-if after the state 0 block. If the front menu sets
                // gameState to 1 during its update, gameplay also updates in the same step. The
                // order below matters: projectiles, player, bosses, enemies, collision, NPCs, text
                // box, events, UI, and the camera last, after everything that can move the player
                // this step.
                if (gameState == 1) //Main gameplay section. State element 1 pertains to updates of game play. Updates of game map levels.
                {
                    //Updates for the projectiles object
                    projectiles.UpdateProjectile(projectiles, soundManager);

                    //UPDATE Main Action, playable character section.
                    //Each class UpdateMainAction, is accessed via instance creation and updating.
                    mainAction.UpdateMainAction(collision, projectiles, camera, eventHandler, inGameMenu, textBox, inputManager, mainAction, soundManager, stopwatch, saveLoad, userInterface);

                    //UPDATING BOSSES
                    if (bossHandler.currentBoss != 0)
                        bossHandler.UpdateBoss(mainAction, eventHandler, projectiles, baseLayer, collision, enemyHandler);

                    //UPDATING ENEMIES
                    if (eventHandler.cutscene == false) //Section of code to account for patterns in cinematic NPC and Enemy updates.
                        enemyHandler.UpdateEnemyHandler(mainAction, collision, projectiles, enemyHandler, camera, eventHandler, soundManager);

                    //COLLISION
                    if (eventHandler.screenTransition == false && eventHandler.cutscene == false) //False when there is no screen transition and cutscene false
                        collision.UpdateCollision(mainAction, camera, projectiles, enemyHandler, baseLayer, eventHandler, collision, inputManager, bossHandler); //Otherwise, update
                                                //Arguments located in Collision class field signatures.

                    //UPDATING NPCS
                    npcHandler.UpdateNpc(eventHandler, collision, mainAction, bossHandler);

                    //UPDATING TEXT BOX
                    if (textBox.textBoxState != TextBoxState.Off)
                    {
                        // The text box updates only while its state is not Off.
                        textBox.UpdateTextBox(inGameMenu, eventHandler, inputManager);
                    }

                    //UPDATING EVENT STATES
                    //Instance creation of EventHandler allows updates of UpdateEvent method which uses any info in its parenthesis.
                    eventHandler.UpdateEvent(mainAction, enemyHandler, camera, eventHandler, collision, baseLayer, objectsLayer, background, textBox, inputManager, projectiles, npcHandler, bossHandler, userInterface, inGameMenu, saveLoad, stopwatch, soundManager);

                    //UPDATING UI
                    userInterface.UpdateUserInterface(eventHandler, mainAction);

                    //UPDATING CAMERA
                    camera.UpdateCamera(mainAction, collision, baseLayer, eventHandler);
                }
                else if (gameState == 2)   //Game State element 2 represents in game menu assessment.
                {
                    // In state 2 only the in-game menu updates, so gameplay objects stay frozen
                    // while it is open.
                    inGameMenu.UpdateGameMenu(mainAction, textBox, eventHandler, inputManager, npcHandler, collision, stopwatch, saveLoad, soundManager);
                }
            }

            else
                SuppressDraw();
            // This runs every frame, including frames skipped by the gate. Registered components
            // such as the shared save device still update at the full frame rate.
            base.Update(gameTime);
        }
        //DRAW CALL
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);              //CLEAR CALL
            // Deferred mode draws sprites in call order, so the order of the Draw calls below is
            // the layering order. PointClamp avoids filtering and edge wrapping on the sprite
            // sheets.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise);            //INITIATES DRAW CALL
                                                                                                                                                   //Various parameters including SpriteSortMode, BlendState, 
                                                                                                                                                   //SamplerState, DepthStencilState, RasterizerState.

        //Usage of trigger elements to callback objects and their drawing physics.
            background.DrawBackground(spriteBatch, baseLayer, eventHandler);            

            // State 0 draws only the background and the front menu. Every other state draws the
            // game world below.
            if (gameState == 0)
            {
                frontMenu.DrawFrontMenu(spriteBatch, saveLoad, inputManager, mainAction, userInterface, inGameMenu);
            }
            if (gameState != 0)

            {
                // Normal order: base map, NPCs, player, low bosses, enemy pass 1, objects layer,
                // high bosses, enemy pass 2. Later calls draw on top.
                if (eventHandler.elevActivate == 0 && eventHandler.gameCredits == false)
                {
                    //DRAW BASE MAP AND ENEMIES AS NORMAL. SUPERFICIAL OBJECTS (ENEMIES) ARE DRAWN BEFORE BASE MAP SO THEY DRAW UNDERNEATH MAP OBJECTS (TREES, ROCKS)
                    baseLayer.DrawBaseMap(spriteBatch, collision, eventHandler, camera);
                    npcHandler.DrawNpc(spriteBatch, camera, eventHandler, collision);
                    mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);
                    // Bosses with currentBoss 0 or 1 are drawn before the objects layer, so map
                    // objects cover them. Higher bosses are drawn after it.
                    if (bossHandler.currentBoss <= 1)
                        bossHandler.DrawBoss(spriteBatch, camera, eventHandler, mainAction);
                    // DrawEnemy reads enemyDrawPass, so it must be set before each call. Pass 1 is
                    // drawn beneath the objects layer and pass 2 above it.
                    enemyHandler.enemyDrawPass = 1;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                    objectsLayer.DrawObjectsMap(spriteBatch, baseLayer, collision, eventHandler);
                    if (bossHandler.currentBoss > 1)
                        bossHandler.DrawBoss(spriteBatch, camera, eventHandler, mainAction);
                    enemyHandler.enemyDrawPass = 2;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                }
                else if (eventHandler.elevActivate == 1)
                {
                    //DRAW FIRST PART OF ELEVATOR TRANSITION
                    baseLayer.DrawBaseMap(spriteBatch, collision, eventHandler, camera);
                    objectsLayer.DrawObjectsMap(spriteBatch, baseLayer,  collision, eventHandler);
                    mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);
                    enemyHandler.enemyDrawPass = 1;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                    enemyHandler.enemyDrawPass = 2;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                }
                else if (eventHandler.elevActivate == 2) //DRAW SECOND PART OF ELEVATOR TRANSITION. STD DRAW PATTERN
                {
                    // In this stage the objects layer and the player are drawn before the base
                    // map, so the base map covers them.
                    objectsLayer.DrawObjectsMap(spriteBatch, baseLayer, collision, eventHandler);
                    mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);
                    baseLayer.DrawBaseMap(spriteBatch, collision, eventHandler, camera);
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                }
                else if (eventHandler.gameCredits == true)
                {
                    npcHandler.DrawNpc(spriteBatch, camera, eventHandler, collision);
                    mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);
                        bossHandler.DrawBoss(spriteBatch, camera, eventHandler, mainAction);
                    enemyHandler.enemyDrawPass = 1;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                    enemyHandler.enemyDrawPass = 2;
                    enemyHandler.DrawEnemy(spriteBatch, camera, mainAction, eventHandler, collision);
                }

                // The player is drawn again after the branch above so it appears over everything
                // drawn there. It is drawn once more after the UI.
                mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);

                // The foreground is drawn after the world and player layers, so it covers them.
                background.DrawForeground(spriteBatch, baseLayer, eventHandler);

                //Drawing of UserInterface class instance data.
                userInterface.DrawUserInterface(spriteBatch, mainAction, inputManager, eventHandler, inGameMenu, bossHandler, camera, enemyHandler, stopwatch);
                mainAction.DrawMainAction(spriteBatch, camera, collision, inGameMenu, eventHandler, npcHandler);

                //Drawing of Projectiles class data.
                projectiles.DrawProjectile(spriteBatch, camera, mainAction);

                //Drawing of text box data.
                textBox.DrawTextBox(spriteBatch, inGameMenu, eventHandler, saveLoad, stopwatch, mainAction);

                //Draws the Save Game, Potion Menu and Rest Menu options on top of the shading layer. Takes information from InGameMenu class input.
                if (gameState == 2)
                {
                    // The shading is drawn before the menu so the menu stays on top of it.
                    inGameMenu.DrawShadingLayer(spriteBatch, eventHandler, mainAction);
                    inGameMenu.DrawGameMenu(spriteBatch, mainAction, textBox, eventHandler, inputManager, saveLoad);
                }

                //Draws the screen shade for when screens are transitioning. Also shows for Credits.
                if (eventHandler.screenTransition == true || eventHandler.gameCredits == true)
                    inGameMenu.DrawShadingLayer(spriteBatch, eventHandler, mainAction);
            }


                // End flushes all deferred sprites from this frame in one batch.
                spriteBatch.End();  //END DRAW CALL
            base.Draw(gameTime);
        }
    }
}
