using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Chasing_Styx.Tests
{
    //Runs the real Game1 on one thread of its own (the thread that owns its window and GL context).
    //Each test hands its whole body to Run, which starts it at the title; saves go to a folder of the test run's own.
    static class GameHost
    {
        /// <summary>
        /// Test bodies are queued here. Only the game thread takes them off and runs them.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Game1 game;

        static GameHost()
        {
            // These are set before Game1 is created. The process id gives each test run its own
            // save folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "ChasingStyxTests" + Environment.ProcessId));
            // OpenAL Soft's null backend lets sound start with no audio device.
            Environment.SetEnvironmentVariable("ALSOFT_DRIVERS", "null");
            Thread thread = new Thread(() =>
            {
                game = new Game1();
                // One frame runs before any test, so content is loaded first.
                game.RunOneFrame();
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            // A background thread does not keep the test process alive once the tests end.
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action<Game1> action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Every test starts at the title, whatever state the previous test left.
                Game1.gameState = 0;
                try { action(game); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        //A part that Game1 created, by its field name (mainAction, collision, eventHandler...)
        public static T Part<T>(string name)
        {
            // The name must be a private instance field of Game1. Any other name gives null and a
            // NullReferenceException.
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        //Makes InputManager see the keys as just pressed (down now, up the frame before), as its Update would read them
        public static void Press(params Microsoft.Xna.Framework.Input.Keys[] keys)
        {
            // The previous state is set empty, so the keys count as new presses.
            typeof(InputManager).GetField("previousKeyboardState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Microsoft.Xna.Framework.Input.KeyboardState());
            typeof(InputManager).GetField("currentKeyboardState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Microsoft.Xna.Framework.Input.KeyboardState(keys));
        }

        //Runs whole frames of the game loop, each long enough for one 1/60 s update
        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // 17 ms is longer than one 1/60 s step (about 16.7 ms), so each frame runs an
                // update.
                Thread.Sleep(17);
                game.RunOneFrame();
            }
        }
    }
}
