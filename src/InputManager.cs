/*
 * Polls the keyboard and four gamepads and answers press, release and thumbstick queries from that
 * snapshot, either for a fixed device or for one of two players. Update moves the current states
 * into the previous ones before polling again, so every "just pressed" or "just released" test
 * compares this poll with the one before. Update must therefore run once per frame, before any
 * query. The state fields are static, so every instance and every static helper reads the same
 * snapshot. Each player maps through playerInputDevice to a device code: 5 for the keyboard, 1 to
 * 4 for gamepads one to four. That code selects which state to read and which slot of the
 * per-device button bindings the rebinding methods write.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Chasing_Styx
{
    class InputManager
    {

        /// <summary>
        /// Static, so one Update call on any instance advances the snapshot for every instance and
        /// for the static helpers below.
        /// </summary>
        private static KeyboardState currentKeyboardState;
        /// <summary>
        /// Slot i holds the gamepad polled with PlayerIndex i+1, so device code d (1 to 4) reads
        /// slot d-1.
        /// </summary>
        private static GamePadState[] currentGamePadState = new GamePadState[4];
        /// <summary>
        /// Holds the state from the poll before the current one, which the edge tests (just
        /// pressed, just released) compare against.
        /// </summary>
        private static KeyboardState previousKeyboardState;
        private static GamePadState[] previousGamePadState = new GamePadState[4];

        /// <summary>
        /// One entry per player (0 and 1). Codes 1 to 4 select a gamepad and 5 selects the
        /// keyboard. Any other value makes every per-player query fall through to false or 0.
        /// </summary>
        public int[] playerInputDevice;

        /// <summary>
        /// There is only one keyboard, so there is a single set of key bindings rather than one set
        /// per device.
        /// </summary>
        public Keys attackKey, spinKey, dashKey, strafeKey, mainSwitchKey, headSwitchKey;
        /// <summary>
        /// KeyMapper never changes these, so inputReset can restore the keyboard bindings from
        /// them.
        /// </summary>
        public Keys attackKeyDefault, spinKeyDefault, dashKeyDefault, strafeKeyDefault, mainSwitchKeyDefault,
            headSwitchKeyDefault;
        /// <summary>
        /// Each array is indexed by device code. Slot 0 is never written by the methods shown here,
        /// so inputReset copies defaults from it. Slots 1 to 4 belong to the gamepads, and slot 5
        /// is the keyboard's code.
        /// </summary>
        public Buttons[] attackButton, spinButton, dashButton, strafeButton, mainSwitchButton, headSwitchButton;
        /// <summary>
        /// Rows are device codes as in the button arrays. Columns follow the action order attack,
        /// spin, dash, strafe, main switch, head switch, which is also the rebind number minus one.
        /// </summary>
        public string[,] buttonNames;
        
        public InputManager()
        {
            // Player 0 starts on the keyboard (code 5) and player 1 on gamepad one (code 1).
            playerInputDevice = new int[2] { 5, 1 };

            attackKey = Keys.Z;
            spinKey = Keys.X;
            dashKey = Keys.A;
            strafeKey = Keys.LeftShift;
            mainSwitchKey = Keys.S;
            headSwitchKey = Keys.D;
            attackKeyDefault = Keys.Z;
            spinKeyDefault = Keys.X;
            dashKeyDefault = Keys.A;
            strafeKeyDefault = Keys.LeftShift;
            mainSwitchKeyDefault = Keys.S;
            headSwitchKeyDefault = Keys.D;
            // Slot 5, the keyboard's code, holds Buttons.Back in every action array. This is
            // consistent with keyboard players being read through the key fields instead.
            attackButton = new Buttons[6] { Buttons.A, Buttons.A, Buttons.A, Buttons.A, Buttons.A, Buttons.Back };
            spinButton = new Buttons[6] { Buttons.B, Buttons.B, Buttons.B, Buttons.B, Buttons.B, Buttons.Back };
            dashButton = new Buttons[6] { Buttons.X, Buttons.X, Buttons.X, Buttons.X, Buttons.X, Buttons.Back };
            strafeButton = new Buttons[6] { Buttons.RightShoulder, Buttons.RightShoulder, Buttons.RightShoulder, Buttons.RightShoulder, Buttons.RightShoulder, Buttons.Back };
            mainSwitchButton = new Buttons[6] { Buttons.LeftShoulder, Buttons.LeftShoulder, Buttons.LeftShoulder, Buttons.LeftShoulder, Buttons.LeftShoulder, Buttons.Back };
            headSwitchButton = new Buttons[6] { Buttons.LeftTrigger, Buttons.LeftTrigger, Buttons.LeftTrigger, Buttons.LeftTrigger, Buttons.LeftTrigger, Buttons.Back };
            // Each gamepad row repeats the display names of the default buttons set just above, in
            // action column order. The keyboard row is empty.
            buttonNames = new string[6, 6] {    { "A", "B", "X", "R Bump", "L Bump", "L Trig"},
                                                { "A", "B", "X", "R Bump", "L Bump", "L Trig"},
                                                { "A", "B", "X", "R Bump", "L Bump", "L Trig"},
                                                { "A", "B", "X", "R Bump", "L Bump", "L Trig"},
                                                { "A", "B", "X", "R Bump", "L Bump", "L Trig"},
                                                { "", "", "", "", "", "" }};

        }

        /// <summary>
        /// Restores the bindings of whatever device the player currently uses. For a keyboard
        /// player all six keys return to their defaults. For a gamepad player slot 0 of every
        /// button array and row 0 of the names is copied over that pad's slot.
        /// </summary>
        public void inputReset(int player, InputManager inputManager)
        {
            if (playerInputDevice[player] == 5)
            {
                attackKey = attackKeyDefault;
                spinKey = spinKeyDefault;
                dashKey = dashKeyDefault;
                strafeKey = strafeKeyDefault;
                mainSwitchKey = mainSwitchKeyDefault;
                headSwitchKey = headSwitchKeyDefault;
            }
            else
            {
                // Example: with playerInputDevice[player] == 3, attackButton[3] takes
                // attackButton[0] (Buttons.A), and the name cells in row 3 below take row 0's
                // strings.
                attackButton[playerInputDevice[player]] = attackButton[0];
                spinButton[playerInputDevice[player]] = spinButton[0];
                dashButton[playerInputDevice[player]] = dashButton[0];
                strafeButton[playerInputDevice[player]] = strafeButton[0];
                mainSwitchButton[playerInputDevice[player]] = mainSwitchButton[0];
                headSwitchButton[playerInputDevice[player]] = headSwitchButton[0];
                buttonNames[playerInputDevice[player], 0] = buttonNames[0, 0];
                buttonNames[playerInputDevice[player], 1] = buttonNames[0, 1];
                buttonNames[playerInputDevice[player], 2] = buttonNames[0, 2];
                buttonNames[playerInputDevice[player], 3] = buttonNames[0, 3];
                buttonNames[playerInputDevice[player], 4] = buttonNames[0, 4];
                buttonNames[playerInputDevice[player], 5] = buttonNames[0, 5];
            }
        }

        /// <summary>
        /// Binds the first currently held key to the action picked by currentKeyRebind % 10 (1
        /// attack, 2 spin, 3 dash, 4 strafe, 5 main switch, 6 head switch). It returns true when
        /// the key was accepted and false when nothing usable is held or the key is refused.
        /// </summary>
        public bool KeyMapper(int currentKeyRebind)
        {
            // Reads the held keys from the current snapshot rather than new presses, so a key
            // still held from an earlier call is seen again here.
            Keys[] keys = currentKeyboardState.GetPressedKeys();
            // Enter, the arrow keys, F8, Tab and Kanji are refused outright. Only keys[0] is
            // examined, so when several keys are held the others are ignored.
            if (keys.Length > 0 && keys[0] != Keys.Enter && keys[0] != Keys.Up &&
                keys[0] != Keys.Down && keys[0] != Keys.Left && keys[0] != Keys.Right &&
                keys[0] != Keys.F8 && keys[0] != Keys.Tab && keys[0] != Keys.Kanji)
                if (currentKeyRebind % 10 > 1 && keys[0] == attackKey ||
                    currentKeyRebind % 10 > 2 && keys[0] == spinKey ||
                    currentKeyRebind % 10 > 3 && keys[0] == dashKey ||
                    currentKeyRebind % 10 > 4 && keys[0] == strafeKey ||
                    currentKeyRebind % 10 > 5 && keys[0] == mainSwitchKey)
                {
                    return false;
                }
                else
                {
                    // The dash key written here is then among the keys checked when strafe (4) is
                    // bound next.
                    if (currentKeyRebind % 10 == 1)
                        attackKey = keys[0];
                    else if (currentKeyRebind % 10 == 2)
                        spinKey = keys[0];
                    else if (currentKeyRebind % 10 == 3)
                        dashKey = keys[0];
                    else if (currentKeyRebind % 10 == 4)
                        strafeKey = keys[0];
                    else if (currentKeyRebind % 10 == 5)
                        mainSwitchKey = keys[0];
                    else if (currentKeyRebind % 10 == 6)
                        headSwitchKey = keys[0];
                    return true;
                }
            else
                return false;
        }

        /// <summary>
        /// Detects a gamepad button newly pressed by the player and binds it to the action chosen
        /// by currentKeyRebind % 10, in the player's device slot. The detection goes through the
        /// supplied inputManager's two-argument IsInputJustPressed, which returns false for
        /// keyboard code 5. A keyboard player therefore never gets a match, and the method returns
        /// false.
        /// </summary>
        public bool ButtonMapper(int currentKeyRebind, int player, InputManager inputManager)
        {
            // Back is not among the buttons tested below. If b is still Back afterwards, none of
            // them was just pressed this frame.
            Buttons b = Buttons.Back;
            string s = "";
            // The tests are not chained with else, so if several buttons go down in the same frame
            // the last one tested wins. For example, A and Y together give Y.
            if (inputManager.IsInputJustPressed(player, Buttons.A))
            {
                b = Buttons.A;
                s = "A";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.B))
            {
                b = Buttons.B;
                s = "B";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.X))
            {
                b = Buttons.X;
                s = "X";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.Y))
            {
                b = Buttons.Y;
                s = "Y";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.LeftShoulder))
            {
                b = Buttons.LeftShoulder;
                s = "LBump";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.RightShoulder))
            {
                b = Buttons.RightShoulder;
                s = "RBump";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.LeftTrigger))
            {
                b = Buttons.LeftTrigger;
                s = "LTrig";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.RightTrigger))
            {
                b = Buttons.RightTrigger;
                s = "RTrig";
            }
            if (inputManager.IsInputJustPressed(player, Buttons.LeftStick))
            {
                b = Buttons.LeftStick;
                s = "LStick";
            }

                // Each action refuses Back and any button already bound to an earlier action in
                // the same device slot. Example: for rebind 3 (dash) on device 2, a new press of B
                // is refused when spinButton[2] is B. A press of Y is stored in dashButton[2], and
                // its name goes into buttonNames[2, 2].
                if (currentKeyRebind % 10 == 1 && b != Buttons.Back)
                {
                    attackButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else if (currentKeyRebind % 10 == 2 && b != Buttons.Back && b != attackButton[playerInputDevice[player]])
                {
                    spinButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else if (currentKeyRebind % 10 == 3 && b != Buttons.Back && b != attackButton[playerInputDevice[player]]
                    && b != spinButton[playerInputDevice[player]])
                {
                    dashButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else if (currentKeyRebind % 10 == 4 && b != Buttons.Back && b != attackButton[playerInputDevice[player]]
                    && b != spinButton[playerInputDevice[player]]
                    && b != dashButton[playerInputDevice[player]])
                {
                    strafeButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else if (currentKeyRebind % 10 == 5 && b != Buttons.Back && b != attackButton[playerInputDevice[player]]
                    && b != spinButton[playerInputDevice[player]]
                    && b != dashButton[playerInputDevice[player]] && b != strafeButton[playerInputDevice[player]])
                {
                    mainSwitchButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else if (currentKeyRebind % 10 == 6 && b != Buttons.Back && b != attackButton[playerInputDevice[player]]
                    && b != spinButton[playerInputDevice[player]]
                    && b != dashButton[playerInputDevice[player]] && b != strafeButton[playerInputDevice[player]]
                    && b != mainSwitchButton[playerInputDevice[player]])
                {
                    headSwitchButton[playerInputDevice[player]] = b;
                    buttonNames[playerInputDevice[player], currentKeyRebind % 10 - 1] = s;
                    return true;
                }
                else
                    return false;
        }

        /// <summary>
        /// Gives player 0 the first source that has the given key or button held, checked in the
        /// order keyboard, pad one, pad two, pad three, pad four. It returns false, leaving the
        /// assignment unchanged, when none has it held. It tests held state, not new presses, so it
        /// succeeds on every frame the input stays down.
        /// </summary>
        public bool UpdateInputDevice0(Keys key, Buttons button)
        {
            if(currentKeyboardState.IsKeyDown(key))
            {
                playerInputDevice[0] = 5;
                return true;
            }
            else if (currentGamePadState[0].IsButtonDown(button))
            {
                playerInputDevice[0] = 1;
                return true;
            }
            else if (currentGamePadState[1].IsButtonDown(button))
            {
                playerInputDevice[0] = 2;
                return true;
            }
            else if (currentGamePadState[2].IsButtonDown(button))
            {
                playerInputDevice[0] = 3;
                return true;
            }
            else if (currentGamePadState[3].IsButtonDown(button))
            {
                playerInputDevice[0] = 4;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like UpdateInputDevice0 for player 1 but skips whichever device player 0 holds, so
        /// this method never gives both players the same code. Example: with player 0 on 5, the
        /// keyboard key and pad two's button held together give player 1 code 2.
        /// </summary>
        public bool UpdateInputDevice1(Keys key, Buttons button)
        {
            if (currentKeyboardState.IsKeyDown(key) && playerInputDevice[0] != 5)
            {
                playerInputDevice[1] = 5;
                return true;
            }
            else if (currentGamePadState[0].IsButtonDown(button) && playerInputDevice[0] != 1)
            {
                playerInputDevice[1] = 1;
                return true;
            }
            else if (currentGamePadState[1].IsButtonDown(button) && playerInputDevice[0] != 2)
            {
                playerInputDevice[1] = 2;
                return true;
            }
            else if (currentGamePadState[2].IsButtonDown(button) && playerInputDevice[0] != 3)
            {
                playerInputDevice[1] = 3;
                return true;
            }
            else if (currentGamePadState[3].IsButtonDown(button) && playerInputDevice[0] != 4)
            {
                playerInputDevice[1] = 4;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each call shifts current into previous and polls fresh states. Calling it twice in one
        /// frame would make previous equal current, so every just-pressed and just-released test
        /// would read false.
        /// </summary>
        public void Update()
        {
            previousKeyboardState = currentKeyboardState;
            currentKeyboardState = Keyboard.GetState();
            previousGamePadState[0] = currentGamePadState[0];
            previousGamePadState[1] = currentGamePadState[1];
            previousGamePadState[2] = currentGamePadState[2];
            previousGamePadState[3] = currentGamePadState[3];
            currentGamePadState[0] = GamePad.GetState(PlayerIndex.One);
            currentGamePadState[1] = GamePad.GetState(PlayerIndex.Two);
            currentGamePadState[2] = GamePad.GetState(PlayerIndex.Three);
            currentGamePadState[3] = GamePad.GetState(PlayerIndex.Four);
            
        }

        /// <summary>
        /// Gamepad-only check of held state. A keyboard player (code 5) or an unknown code gets
        /// false.
        /// </summary>
        public bool IsButtonDown(int player, Buttons button)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonDown(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonDown(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonDown(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonDown(button);
            return false;
        }

        /// <summary>
        /// Reads the key for a keyboard player or the button on that player's gamepad, so callers
        /// pass both bindings and the device code picks which one counts.
        /// </summary>
        public bool IsInputDown(int player, Keys key, Buttons button)
        {
            if (playerInputDevice[player] == 5)
                return currentKeyboardState.IsKeyDown(key);
            else if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonDown(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonDown(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonDown(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonDown(button);
            return false;
        }

        /// <summary>
        /// An unknown device code returns false here as well as in IsInputDown, so such a player
        /// reads as neither up nor down.
        /// </summary>
        public bool IsInputUp(int player, Keys key, Buttons button)
        {
            if (playerInputDevice[player] == 5)
                return currentKeyboardState.IsKeyUp(key);
            else if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonUp(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonUp(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonUp(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonUp(button);
            return false;
        }

        /// <summary>
        /// True only on the frame the input goes from up in the previous snapshot to down in the
        /// current one. Holding it gives true once, then false until it is released and pressed
        /// again.
        /// </summary>
        public bool IsInputJustPressed(int player, Keys key, Buttons button)
        {
            if (playerInputDevice[player] == 5)
                return currentKeyboardState.IsKeyDown(key) && previousKeyboardState.IsKeyUp(key);
            else if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonDown(button) && previousGamePadState[0].IsButtonUp(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonDown(button) && previousGamePadState[1].IsButtonUp(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonDown(button) && previousGamePadState[2].IsButtonUp(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonDown(button) && previousGamePadState[3].IsButtonUp(button);
            return false;
        }

        /// <summary>
        /// Gamepad-only overload used by ButtonMapper. It returns false for keyboard players
        /// because only codes 1 to 4 are tested.
        /// </summary>
        public bool IsInputJustPressed(int player, Buttons button)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonDown(button) && previousGamePadState[0].IsButtonUp(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonDown(button) && previousGamePadState[1].IsButtonUp(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonDown(button) && previousGamePadState[2].IsButtonUp(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonDown(button) && previousGamePadState[3].IsButtonUp(button);
            return false;
        }

        /// <summary>
        /// True only on the frame the input goes from down to up, the mirror of IsInputJustPressed.
        /// </summary>
        public bool IsInputJustReleased(int player, Keys key, Buttons button)
        {
            if (playerInputDevice[player] == 5)
                return currentKeyboardState.IsKeyUp(key) && previousKeyboardState.IsKeyDown(key);
            else if (playerInputDevice[player] == 1)
                return currentGamePadState[0].IsButtonUp(button) && previousGamePadState[0].IsButtonDown(button);
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].IsButtonUp(button) && previousGamePadState[1].IsButtonDown(button);
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].IsButtonUp(button) && previousGamePadState[2].IsButtonDown(button);
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].IsButtonUp(button) && previousGamePadState[3].IsButtonDown(button);
            return false;
        }

        /// <summary>
        /// Raw left-stick Y of the player's gamepad. A keyboard or unknown device returns 0, which
        /// reads the same as a centred stick.
        /// </summary>
        public float ThumbStickLeftY(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.Y;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.Y;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.Y;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.Y;
            return 0;
        }

        public float ThumbStickLeftX(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.X;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.X;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.X;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.X;
            return 0;
        }

        /// <summary>
        /// Treats the stick as a button with a 0.4 dead zone. Example: previous Y -0.3 and current
        /// -0.6 give true. On the next frame at -0.7, both values are below -0.4, so the result is
        /// false.
        /// </summary>
        public bool IsLeftThumbStickJustPressedDown(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.Y < -0.4f && previousGamePadState[0].ThumbSticks.Left.Y >= -0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.Y < -0.4f && previousGamePadState[1].ThumbSticks.Left.Y >= -0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.Y < -0.4f && previousGamePadState[2].ThumbSticks.Left.Y >= -0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.Y < -0.4f && previousGamePadState[3].ThumbSticks.Left.Y >= -0.4f;
            return false;
        }

        /// <summary>
        /// Mirror of the downward test: current Y must be above 0.4 while the previous one was at
        /// or below it.
        /// </summary>
        public bool IsLeftThumbStickJustPressedUp(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.Y > 0.4f && previousGamePadState[0].ThumbSticks.Left.Y <= 0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.Y > 0.4f && previousGamePadState[1].ThumbSticks.Left.Y <= 0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.Y > 0.4f && previousGamePadState[2].ThumbSticks.Left.Y <= 0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.Y > 0.4f && previousGamePadState[3].ThumbSticks.Left.Y <= 0.4f;
            return false;
        }

        /// <summary>
        /// Same edge test on the X axis toward negative values, with the 0.4 threshold.
        /// </summary>
        public bool IsLeftThumbStickJustPressedLeft(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.X < -0.4f && previousGamePadState[0].ThumbSticks.Left.X >= -0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.X < -0.4f && previousGamePadState[1].ThumbSticks.Left.X >= -0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.X < -0.4f && previousGamePadState[2].ThumbSticks.Left.X >= -0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.X < -0.4f && previousGamePadState[3].ThumbSticks.Left.X >= -0.4f;
            return false;
        }

        /// <summary>
        /// Same edge test on the X axis toward positive values, with the 0.4 threshold.
        /// </summary>
        public bool IsLeftThumbStickJustPressedRight(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.X > 0.4f && previousGamePadState[0].ThumbSticks.Left.X <= 0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.X > 0.4f && previousGamePadState[1].ThumbSticks.Left.X <= 0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.X > 0.4f && previousGamePadState[2].ThumbSticks.Left.X <= 0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.X > 0.4f && previousGamePadState[3].ThumbSticks.Left.X <= 0.4f;
            return false;
        }

        /// <summary>
        /// True on the frame Y comes back to -0.4 or above after being below it. Example: previous
        /// -0.6 and current -0.2 give true.
        /// </summary>
        public bool IsLeftThumbStickJustReleasedDown(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.Y >= -0.4f && previousGamePadState[0].ThumbSticks.Left.Y < -0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.Y >= -0.4f && previousGamePadState[1].ThumbSticks.Left.Y < -0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.Y >= -0.4f && previousGamePadState[2].ThumbSticks.Left.Y < -0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.Y >= -0.4f && previousGamePadState[3].ThumbSticks.Left.Y < -0.4f;
            return false;
        }

        /// <summary>
        /// True on the frame Y drops to 0.4 or below after being above it.
        /// </summary>
        public bool IsLeftThumbStickJustReleasedUp(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.Y <= 0.4f && previousGamePadState[0].ThumbSticks.Left.Y > 0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.Y <= 0.4f && previousGamePadState[1].ThumbSticks.Left.Y > 0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.Y <= 0.4f && previousGamePadState[2].ThumbSticks.Left.Y > 0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.Y <= 0.4f && previousGamePadState[3].ThumbSticks.Left.Y > 0.4f;
            return false;
        }

        /// <summary>
        /// True on the frame X comes back to -0.4 or above after being below it.
        /// </summary>
        public bool IsLeftThumbStickJustReleasedLeft(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.X >= -0.4f && previousGamePadState[0].ThumbSticks.Left.X < -0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.X >= -0.4f && previousGamePadState[1].ThumbSticks.Left.X < -0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.X >= -0.4f && previousGamePadState[2].ThumbSticks.Left.X < -0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.X >= -0.4f && previousGamePadState[3].ThumbSticks.Left.X < -0.4f;
            return false;
        }

        /// <summary>
        /// True on the frame X drops to 0.4 or below after being above it.
        /// </summary>
        public bool IsLeftThumbStickJustReleasedRight(int player)
        {
            if (playerInputDevice[player] == 1)
                return currentGamePadState[0].ThumbSticks.Left.X <= 0.4f && previousGamePadState[0].ThumbSticks.Left.X > 0.4f;
            else if (playerInputDevice[player] == 2)
                return currentGamePadState[1].ThumbSticks.Left.X <= 0.4f && previousGamePadState[1].ThumbSticks.Left.X > 0.4f;
            else if (playerInputDevice[player] == 3)
                return currentGamePadState[2].ThumbSticks.Left.X <= 0.4f && previousGamePadState[2].ThumbSticks.Left.X > 0.4f;
            else if (playerInputDevice[player] == 4)
                return currentGamePadState[3].ThumbSticks.Left.X <= 0.4f && previousGamePadState[3].ThumbSticks.Left.X > 0.4f;
            return false;
        }

        /// <summary>
        /// The static helpers ignore playerInputDevice. They read the keyboard directly, and the
        /// unnumbered ones read gamepad one (slot 0).
        /// </summary>
        public static bool IsKeyDown(Keys key)
        {
            return currentKeyboardState.IsKeyDown(key);
        }

        public static bool IsButtonDown(Buttons button)
        {
            return currentGamePadState[0].IsButtonDown(button);
        }

        /// <summary>
        /// The numeral picks the pad, so IsButtonDown2 reads gamepad two (slot 1), and so on up to
        /// 4.
        /// </summary>
        public static bool IsButtonDown2(Buttons button)
        {
            return currentGamePadState[1].IsButtonDown(button);
        }

        public static bool IsButtonDown3(Buttons button)
        {
            return currentGamePadState[2].IsButtonDown(button);
        }

        public static bool IsButtonDown4(Buttons button)
        {
            return currentGamePadState[3].IsButtonDown(button);
        }

        public static bool IsKeyUp(Keys key)
        {
            return currentKeyboardState.IsKeyUp(key);
        }

        public static bool IsButtonUp(Buttons button)
        {
            return currentGamePadState[0].IsButtonUp(button);
        }

        public static float ThumbStickLeftY()
        {
            return currentGamePadState[0].ThumbSticks.Left.Y;
        }

        public static float ThumbStickLeftX()
        {
            return currentGamePadState[0].ThumbSticks.Left.X;
        }

        /// <summary>
        /// Right-stick values are offered only through these static, gamepad-one helpers.
        /// </summary>
        public static float ThumbStickRightY()
        {
            return currentGamePadState[0].ThumbSticks.Right.Y;
        }

        public static float ThumbStickRightX()
        {
            return currentGamePadState[0].ThumbSticks.Right.X;
        }

        /// <summary>
        /// The static stick edge tests use a 0.5 threshold, while the per-player versions use 0.4.
        /// Example: a move from Y -0.45 to -0.55 is seen here, but the per-player test reported it
        /// earlier, when Y crossed -0.4.
        /// </summary>
        public static bool IsLeftThumbStickJustPressedDown()
        {
            return currentGamePadState[0].ThumbSticks.Left.Y < -0.5f && previousGamePadState[0].ThumbSticks.Left.Y >= -0.5f;
        }

        public static bool IsLeftThumbStickJustPressedUp()
        {
            return currentGamePadState[0].ThumbSticks.Left.Y > 0.5f && previousGamePadState[0].ThumbSticks.Left.Y <= 0.5f;
        }

        public static bool IsLeftThumbStickJustPressedLeft()
        {
            return currentGamePadState[0].ThumbSticks.Left.X < -0.5f && previousGamePadState[0].ThumbSticks.Left.X >= -0.5f;
        }

        public static bool IsLeftThumbStickJustPressedRight()
        {
            return currentGamePadState[0].ThumbSticks.Left.X > 0.5f && previousGamePadState[0].ThumbSticks.Left.X <= 0.5f;
        }

        /// <summary>
        /// Same 0.5 edge test on gamepad one's right stick.
        /// </summary>
        public static bool IsRightThumbStickJustPressedDown()
        {
            return currentGamePadState[0].ThumbSticks.Right.Y < -0.5f && previousGamePadState[0].ThumbSticks.Right.Y >= -0.5f;
        }

        public static bool IsRightThumbStickJustPressedUp()
        {
            return currentGamePadState[0].ThumbSticks.Right.Y > 0.5f && previousGamePadState[0].ThumbSticks.Right.Y <= 0.5f;
        }

        public static bool IsRightThumbStickJustPressedLeft()
        {
            return currentGamePadState[0].ThumbSticks.Right.X < -0.5f && previousGamePadState[0].ThumbSticks.Right.X >= -0.5f;
        }

        public static bool IsRightThumbStickJustPressedRight()
        {
            return currentGamePadState[0].ThumbSticks.Right.X > 0.5f && previousGamePadState[0].ThumbSticks.Right.X <= 0.5f;
        }

        /// <summary>
        /// Keyboard edge test with no player mapping, true only on the first frame the key is down.
        /// </summary>
        public static bool IsKeyJustPressed(Keys key)
        {
            return currentKeyboardState.IsKeyDown(key) && previousKeyboardState.IsKeyUp(key);
        }

        /// <summary>
        /// Gamepad-one edge test, true only on the frame the button goes down.
        /// </summary>
        public static bool IsButtonJustPressed(Buttons button)
        {
            return currentGamePadState[0].IsButtonDown(button) && previousGamePadState[0].IsButtonUp(button);
        }

        /// <summary>
        /// True only on the frame the key goes from down to up.
        /// </summary>
        public static bool IsKeyJustReleased(Keys key)
        {
            return currentKeyboardState.IsKeyUp(key) && previousKeyboardState.IsKeyDown(key);
        }

        /// <summary>
        /// True only on the frame gamepad one's button goes from down to up.
        /// </summary>
        public static bool IsButtonJustReleased(Buttons button)
        {
            return currentGamePadState[0].IsButtonUp(button) && previousGamePadState[0].IsButtonDown(button);
        }


    }
}
