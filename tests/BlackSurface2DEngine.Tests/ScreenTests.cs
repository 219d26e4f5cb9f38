/*
 * Exercises the engine's screen lifecycle, its loading screen, its resource cache, the debug
 * overlay and the frame-rate setting on the single shared game. Every test hands its body to
 * GameHost.Invoke, which runs it on the game's thread after Reset has removed earlier screens. The
 * body then creates screens, waits for their background load with WaitLoaded and moves time
 * forward with Frames before asserting. RecordingScreen logs each lifecycle event and counts its
 * open updates. GatedScreen lets a test hold a load back through a static gate, so the loading
 * screen can be observed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// A screen that records its events and its updates while open.
    /// </summary>
    public class RecordingScreen : Screen
    {
        /// <summary>
        /// Event names in the order the screen raised them; the tests compare the whole list, so
        /// both which events fire and their order are checked.
        /// </summary>
        public List<string> Events = new List<string>();
        /// <summary>
        /// Counts only updates made while the state is Open, so a paused screen or one still
        /// opening adds nothing.
        /// </summary>
        public int Updates;

        /// <summary>
        /// Handlers are attached in the constructor, so events raised from the screen's first frame
        /// on are logged.
        /// </summary>
        public RecordingScreen()
        {
            ScreenOpening += (s, e) => Events.Add("opening");
            ScreenOpen += (s, e) => Events.Add("open");
            ScreenClosing += (s, e) => Events.Add("closing");
            ScreenClose += (s, e) => Events.Add("close");
            ScreenPause += (s, e) => Events.Add("pause");
            ScreenResume += (s, e) => Events.Add("resume");
        }

        protected override void UpdateOpen(float p_fTime)
        {
            if (State == ScreenState.Open)
                Updates++;
        }
    }

    /// <summary>
    /// A screen whose content loads only once the test lets it.
    /// </summary>
    public class GatedScreen : RecordingScreen
    {
        /// <summary>
        /// Static, so every GatedScreen in every test shares it. It starts set, so a plain load
        /// passes at once. A test resets it to hold LoadContent and must set it again afterwards,
        /// or later loads would block.
        /// </summary>
        public static ManualResetEventSlim Gate = new ManualResetEventSlim(true);

        protected override void LoadContent()
        {
            // Runs on the loading thread, so the game thread keeps running frames while the load
            // is held here.
            Gate.Wait();
        }
    }

    [Collection("Game")]
    public class ScreenTests
    {
        private readonly GameHost m_oHost;

        public ScreenTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
        }

        /// <summary>
        /// Moves the engine forward by p_iCount frames of 16 ms each, roughly sixty per second.
        /// </summary>
        private static void Frames(TestGame p_oGame, int p_iCount)
        {
            for (int i = 0; i < p_iCount; i++)
                p_oGame.Engine.Update(16);
        }

        /// <summary>
        /// Reads MonoGame's private _shouldExit flag by reflection. With p_bReset it clears the
        /// flag afterwards, so the next check only sees a request made since.
        /// </summary>
        private static bool ShouldExit(TestGame p_oGame, bool p_bReset)
        {
            FieldInfo oField = typeof(Game).GetField("_shouldExit", BindingFlags.Instance | BindingFlags.NonPublic);
            bool bExit = (bool)oField.GetValue(p_oGame);
            if (p_bReset)
                oField.SetValue(p_oGame, false);
            return bExit;
        }

        [Fact]
        public void ScreensOpenCloseAndAreDisposedOrKeptByTheirCloseMethod()
        {
            m_oHost.Invoke(oGame =>
            {
                // With true the screen opens once loaded. With false it stays loaded in state
                // None, as the assertions below expect.
                RecordingScreen oScreen = oGame.Engine.CreateScreen<RecordingScreen>(true);
                RecordingScreen oKept = oGame.Engine.CreateScreen<RecordingScreen>(false);
                oGame.WaitLoaded(oScreen);
                oGame.WaitLoaded(oKept);
                // Two frames let the loaded screen go from opening to open.
                Frames(oGame, 2);
                Assert.Equal(new[] { "opening", "open" }, oScreen.Events);
                Assert.Equal(ScreenState.None, oKept.State);

                oKept.Open();
                Frames(oGame, 1);
                // KeepInMemory closes the screen but keeps it in the engine's list. The plain
                // Close below instead removes its screen and leaves Graphic null.
                oKept.Close(ScreenCloseMethod.KeepInMemory);
                oScreen.Pause();
                oScreen.Resume();
                oScreen.Close();
                Frames(oGame, 2);
                Assert.Equal(new[] { "opening", "open", "pause", "resume", "closing", "close" }, oScreen.Events);
                Assert.Null(oScreen.Graphic);
                // The kept screen stays closed in the list and opens again.
                Assert.Equal(new Screen[] { oKept }, oGame.Engine.Screens);
                Assert.Equal(ScreenState.Close, oKept.State);
                oKept.Open();
                Frames(oGame, 1);
                Assert.Equal(ScreenState.Open, oKept.State);
                Assert.Equal(new[] { "opening", "open", "closing", "close", "opening", "open" }, oKept.Events);

                // A paused screen gets no open update; a popup stops the updates below it.
                oKept.Pause();
                // A baseline taken while paused; the next two frames must not move it.
                int iUpdates = oKept.Updates;
                Frames(oGame, 2);
                Assert.Equal(iUpdates, oKept.Updates);
                oKept.Resume();
                RecordingScreen oPopup = oGame.Engine.CreateScreen<RecordingScreen>(true);
                oPopup.IsPopup = true;
                oGame.WaitLoaded(oPopup);
                // Over these three frames the popup is expected to count two open updates, while
                // the screen below it gets none.
                Frames(oGame, 3);
                Assert.Equal(iUpdates, oKept.Updates);
                Assert.Equal(2, oPopup.Updates);
                oPopup.Close();
                Frames(oGame, 3);
                // Once the popup is gone, the same three frames give the screen below two updates
                // again.
                Assert.Equal(iUpdates + 2, oKept.Updates);

                // The game exits once no screen is left and nothing loads.
                ShouldExit(oGame, true);
                // With one kept screen still in memory, a frame must not request an exit.
                Frames(oGame, 1);
                Assert.False(ShouldExit(oGame, true));
                // Disposing the last screen empties the list, and within three frames the engine
                // is expected to have asked the game to exit.
                oKept.Close(ScreenCloseMethod.Dispose);
                Frames(oGame, 3);
                Assert.Empty(oGame.Engine.Screens);
                Assert.True(ShouldExit(oGame, true));
            });
        }

        [Fact]
        public void LoadingScreenShowsWhileAScreenLoads()
        {
            m_oHost.Invoke(oGame =>
            {
                // As a game starts: the loading screen, then a first screen that loads slowly.
                GatedScreen.Gate.Reset();
                // The loading screen is created first, and the first screen's LoadContent is held
                // by the reset gate, as a game starting up would do it.
                RecordingScreen oLoading = oGame.Engine.CreateScreenLoading<RecordingScreen>();
                GatedScreen oFirst = oGame.Engine.CreateScreen<GatedScreen>(true);
                // A failing assertion still reaches finally, which opens the gate, restores
                // AlwaysShowLoad and clears the exit flag on the shared game.
                try
                {
                    oGame.WaitLoaded(oLoading);
                    Frames(oGame, 3);
                    Assert.Equal(ScreenState.Open, oLoading.State);
                    // A count above zero shows the loading screen got open updates while the first
                    // screen was still loading.
                    Assert.True(oLoading.Updates > 0);
                    GatedScreen.Gate.Set();
                    oGame.WaitLoaded(oFirst);
                    Frames(oGame, 3);
                    // Once the first screen has loaded, the loading screen closes but stays in
                    // memory, so it can open again in the loop below.
                    Assert.Equal(new[] { "opening", "open", "closing", "close" }, oLoading.Events);
                    oFirst.Close();
                    Frames(oGame, 2);

                    // Runs the same scenario with AlwaysShowLoad on and off; only whether the
                    // loading screen shows while another screen is open differs.
                    foreach (bool bAlways in new[] { true, false })
                    {
                        oGame.Engine.AlwaysShowLoad = bAlways;
                        RecordingScreen oOther = oGame.Engine.CreateScreen<RecordingScreen>(true);
                        oGame.WaitLoaded(oOther);
                        Frames(oGame, 3);
                        // A screen that loads at once does not bring the loading screen back.
                        Assert.Equal(ScreenState.Close, oLoading.State);

                        GatedScreen.Gate.Reset();
                        GatedScreen oSlow = oGame.Engine.CreateScreen<GatedScreen>(true);
                        Frames(oGame, 3);
                        // With AlwaysShowLoad false the loading screen waits until no screen is open.
                        Assert.Equal(bAlways ? ScreenState.Open : ScreenState.Close, oLoading.State);
                        oOther.Close();
                        // Closing the only open screen leaves nothing shown, so the loading screen
                        // opens in both cases.
                        Frames(oGame, 4);
                        Assert.Equal(ScreenState.Open, oLoading.State);
                        // It stays shown while the screen loads.
                        int iEvents = oLoading.Events.Count;
                        Frames(oGame, 6);
                        // Comparing event counts, not only the state, checks that the loading
                        // screen did not close and reopen during these six frames.
                        Assert.Equal(iEvents, oLoading.Events.Count);

                        GatedScreen.Gate.Set();
                        oGame.WaitLoaded(oSlow);
                        Frames(oGame, 3);
                        Assert.Equal(ScreenState.Close, oLoading.State);
                        Assert.Equal(ScreenState.Open, oSlow.State);
                        oSlow.Close();
                        Frames(oGame, 2);
                    }
                }
                finally
                {
                    GatedScreen.Gate.Set();
                    oGame.Engine.AlwaysShowLoad = true;
                    // Clears any exit request raised while no screen was open, so it does not
                    // carry over to later tests.
                    ShouldExit(oGame, true);
                }
            });
        }

        [Fact]
        public void ResourcesAreSharedByPathWhateverItsCaseAndScreensFallBackToALoad()
        {
            m_oHost.Invoke(oGame =>
            {
                // Loads through the engine's cache. The lookups below use another case of the same
                // path and expect the very same object.
                Texture2D oSquare = oGame.Engine.LoadRessource<Texture2D>("Square");
                Assert.Same(oSquare, oGame.Engine.GetRessource<Texture2D>("SQUARE"));
                // A second load of the same path, as another screen would, gives the same asset.
                Assert.Same(oSquare, oGame.Engine.LoadRessource<Texture2D>("Square"));
                // A path that was never loaded gives null rather than a load.
                Assert.Null(oGame.Engine.GetRessource<Texture2D>("Nothing"));

                Screen oScreen = oGame.Engine.CreateScreen<Screen>(false);
                oGame.WaitLoaded(oScreen);
                // The screen finds the engine's asset by its path, in any case.
                Assert.Same(oSquare, oScreen.GetRessource<Texture2D>("square"));
                // The engine never loaded "Fond02", so the screen loads it itself. The second
                // call, in capitals, must return the instance it kept.
                Texture2D oLocal = oScreen.GetRessource<Texture2D>("Fond02");
                Assert.NotNull(oLocal);
                Assert.Same(oLocal, oScreen.GetRessource<Texture2D>("FOND02"));

                string sPath = Path.Combine(AppContext.BaseDirectory, "ship.n2d");
                // A minimal sprite definition written beside the tests: one 2×2 frame at the
                // origin and a list sequence "a" holding frame index 0.
                File.WriteAllText(sPath, "<definition><frames><frame x=\"0\" y=\"0\" width=\"2\" height=\"2\" /></frames><sequences><sequence name=\"a\" type=\"list\" index=\"0\" /></sequences></definition>");
                Sprite2DDef oDef = oGame.Engine.LoadSprite2DDefinition(sPath);
                // The definition is cached under its full path and is found again in upper case.
                Assert.Same(oDef, oGame.Engine.GetRessource<Sprite2DDef>(sPath.ToUpper()));
                Assert.Equal(new[] { 0 }, oDef["a"]);
            });
        }

        [Fact]
        public void DebugOverlayBackColorAndFpsMode()
        {
            m_oHost.Invoke(oGame =>
            {
                oGame.Engine.BackColor = Color.Black;
                // Debug data is set while Debug is still off, so the first draw shows that nothing
                // is printed.
                oGame.Engine.DebugData["fps"] = "FPS 60 FPS 60 FPS 60";
                Color[] oPixels = oGame.DrawToPixels();
                // TestGame.Width * 40 pixels are the top 40 rows of the back buffer, where the
                // overlay prints.
                Assert.All(oPixels.Take(TestGame.Width * 40), c => Assert.Equal(Color.Black, c));

                oGame.Engine.Debug = true;
                // Pixels with R above 200 in those rows measure how much text the overlay drew;
                // the black background has R 0, so it adds none.
                int iOverlay = oGame.DrawToPixels().Take(TestGame.Width * 40).Count(c => c.R > 200);
                // Cleared so the overlay prints nothing while the text entity below is measured.
                oGame.Engine.DebugData.Clear();

                // The same line in the same font drawn by a text entity: the overlay lights about
                // as many pixels, where glyphs drawn as blocks light several times more.
                Screen oScreen = EntityTests.OpenScreen(oGame);
                Entity2DText oText = oScreen.Entity2DCreate<Entity2DText>(10, 10);
                oText.Font = oScreen.GetRessource<SpriteFont>("DebugFont");
                oText.Text = "FPS 60 FPS 60 FPS 60";
                int iText = oGame.DrawToPixels().Take(TestGame.Width * 40).Count(c => c.R > 200);
                Assert.True(iText > 0);
                // For example, if the entity lights 1000 pixels, the overlay must light between
                // 800 and 1250.
                Assert.InRange(iOverlay, iText * 4 / 5, iText * 5 / 4);

                oGame.Engine.FpsMode = FpsMode.Fps30;
                // A TimeSpan tick is 100 ns, so 1/30 s is 333333 ticks and 1/50 s is exactly
                // 200000.
                Assert.Equal(333333, oGame.TargetElapsedTime.Ticks);
                oGame.Engine.FpsMode = FpsMode.Fps50;
                Assert.Equal(200000, oGame.TargetElapsedTime.Ticks);
                oGame.Engine.FpsMode = FpsMode.Fps60;
                // 1/60 s is 166666.67 ticks, so either rounding is accepted.
                Assert.InRange(oGame.TargetElapsedTime.Ticks, 166666, 166667);
            });
        }
    }
}
