using System;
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
        public const int Width = 320;
        public const int Height = 240;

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
        /// Waits for a screen's background load to end.
        /// </summary>
        public static void WaitLoaded(Screen p_oScreen)
        {
            for (int i = 0; i < 500 && p_oScreen.State == ScreenState.Load; i++)
                Thread.Sleep(10);
            Assert.NotEqual(ScreenState.Load, p_oScreen.State);
        }

        /// <summary>
        /// Draws the engine into a render target and reads its pixels back.
        /// </summary>
        public Color[] DrawToPixels()
        {
            using (RenderTarget2D oTarget = new RenderTarget2D(GraphicsDevice, Width, Height))
            {
                GraphicsDevice.SetRenderTarget(oTarget);
                Engine.Draw(16f);
                GraphicsDevice.SetRenderTarget(null);
                Color[] oPixels = new Color[Width * Height];
                oTarget.GetData(oPixels);
                return oPixels;
            }
        }

        public static Color At(Color[] p_oPixels, int p_iX, int p_iY)
        {
            return p_oPixels[p_iY * Width + p_iX];
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<TestGame>
    {
    }
}
