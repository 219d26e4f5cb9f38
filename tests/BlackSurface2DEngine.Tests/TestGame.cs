using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Black.Surface2DEngine.Graphic2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// One MonoGame game for the whole run (a window under Xvfb), built as a game builds the
    /// engine: in its constructor.
    /// </summary>
    public class TestGame : Game
    {
        public const int Width = 1024;
        public const int Height = 768;

        public GraphicEngine Engine { get; private set; }

        public TestGame()
        {
            Engine = new GraphicEngine(this, Width, Height, false, false);
            Content.RootDirectory = "Content";
            RunOneFrame();
        }

        /// <summary>
        /// Removes every screen left by an earlier test.
        /// </summary>
        public void Reset()
        {
            foreach (Screen oScreen in Engine.Screens.ToArray())
                Engine.RemoveScreen(oScreen);
            Engine.Debug = false;
            Engine.BackColor = Color.CornflowerBlue;
        }

        /// <summary>
        /// Waits for a screen's background load to end, carrying out meanwhile the graphics calls
        /// that the loading thread hands to the game thread (as MonoGame's run loop does after
        /// each frame).
        /// </summary>
        public void WaitLoaded(Screen p_oScreen)
        {
            MethodInfo oRunQueued = typeof(Game).Assembly.GetType("Microsoft.Xna.Framework.Threading")
                .GetMethod("Run", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            for (int i = 0; i < 1000 && p_oScreen.State == ScreenState.Load; i++)
            {
                oRunQueued.Invoke(null, null);
                Thread.Sleep(5);
            }
            Assert.NotEqual(ScreenState.Load, p_oScreen.State);
        }

        /// <summary>
        /// Draws the engine on the back buffer and reads its pixels back.
        /// </summary>
        public Color[] DrawToPixels()
        {
            Engine.Draw(16f);
            Color[] oPixels = new Color[Width * Height];
            GraphicsDevice.GetBackBufferData(oPixels);
            return oPixels;
        }

        public static Color At(Color[] p_oPixels, int p_iX, int p_iY)
        {
            return p_oPixels[p_iY * Width + p_iX];
        }
    }

    /// <summary>
    /// Runs the game on a thread of its own: the graphics context belongs to the thread that made
    /// the game, so every test hands its body to that thread.
    /// </summary>
    public class GameHost
    {
        private readonly BlockingCollection<Action> m_oWork = new BlockingCollection<Action>();
        private TestGame m_oGame;

        public GameHost()
        {
            Thread oThread = new Thread(() =>
            {
                m_oGame = new TestGame();
                foreach (Action oAction in m_oWork.GetConsumingEnumerable())
                    oAction();
            });
            oThread.IsBackground = true;
            oThread.Start();
        }

        public void Invoke(Action<TestGame> p_oBody)
        {
            Exception oError = null;
            using (ManualResetEventSlim oDone = new ManualResetEventSlim())
            {
                m_oWork.Add(() =>
                {
                    try { m_oGame.Reset(); p_oBody(m_oGame); }
                    catch (Exception e) { oError = e; }
                    finally { oDone.Set(); }
                });
                oDone.Wait();
            }
            if (oError != null)
                ExceptionDispatchInfo.Capture(oError).Throw();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameHost>
    {
    }
}
