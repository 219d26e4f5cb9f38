/*
 * Integration tests of the demo's MasterScreen, ProcessScreen and EntityScreen, run inside the
 * shared game of the Game collection, which xUnit does not run in parallel with EntityTests. Each
 * test puts a target it fills itself into TouchManager. A touch adds a contact for exactly one
 * frame. Open takes the newest screen, waits for its load, runs two frames and requires the screen
 * to be Open. Private fields are read by reflection to reach the entities the screens build.
 */
using System.Linq;
using System.Reflection;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;
using Black.Surface2DEngine.Input.Surface;
using Black.Surface2DEngine.Test.Screens;
using Microsoft.Surface.Core;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// The demo's screens on the engine, touched through the table stand-in as MainModule joins
    /// them: TouchManager first, then the engine, each frame.
    /// </summary>
    [Collection("Game")]
    public class DemoTests
    {
        private readonly GameHost m_oHost;
        /// <summary>
        /// Static and pre-incremented, so every touch in every test of the class gets an id not
        /// used before, starting at 1001.
        /// </summary>
        private static int s_iContact = 1000;

        public DemoTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
        }

        private static void Frames(TestGame p_oGame, int p_iCount, float p_fTime = 16)
        {
            for (int i = 0; i < p_iCount; i++)
            {
                TouchManager.Update(p_fTime);
                p_oGame.Engine.Update(p_fTime);
            }
        }

        private static void Touch(TestGame p_oGame, FedContactTarget p_oTarget, float p_fX, float p_fY)
        {
            p_oTarget.Contacts.Add(new Contact(++s_iContact, p_fX, p_fY, 0));
            Frames(p_oGame, 1);
            p_oTarget.Contacts.Clear();
        }

        private static T Open<T>(TestGame p_oGame) where T : Screen
        {
            // Relies on a newly created screen being last in Engine.Screens.
            T oScreen = (T)p_oGame.Engine.Screens.Last();
            p_oGame.WaitLoaded(oScreen);
            Frames(p_oGame, 2);
            Assert.Equal(ScreenState.Open, oScreen.State);
            return oScreen;
        }

        private static T Field<T>(Screen p_oScreen, string p_sName)
        {
            // GetField gives null for a wrong name, so a renamed field fails here with a
            // NullReferenceException.
            return (T)p_oScreen.GetType().GetField(p_sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_oScreen);
        }

        [Fact]
        public void MenuSquaresOpenTheirScreensAndReturnSquaresComeBack()
        {
            m_oHost.Invoke(oGame =>
            {
                FedContactTarget oTarget = new FedContactTarget();
                TouchManager._ContactTarget = oTarget;
                oGame.Engine.CreateScreen<MasterScreen>(true);
                MasterScreen oMenu = Open<MasterScreen>(oGame);

                // As the asserts trace it, (256, 384) opens the process screen, (768, 384) opens
                // the entity screen, and (914, 60) returns from either one to the menu.
                Touch(oGame, oTarget, 256, 384);
                ProcessScreen oProcess = Open<ProcessScreen>(oGame);
                // The menu closed, then was disposed and removed.
                Assert.Equal(new Screen[] { oProcess }, oGame.Engine.Screens);
                // A null Graphic is what the test takes as proof of disposal.
                Assert.Null(oMenu.Graphic);

                Touch(oGame, oTarget, 914, 60);
                oMenu = Open<MasterScreen>(oGame);
                Assert.Equal(new Screen[] { oMenu }, oGame.Engine.Screens);
                Assert.Null(oProcess.Graphic);

                Touch(oGame, oTarget, 768, 384);
                EntityScreen oEntities = Open<EntityScreen>(oGame);
                Assert.Equal(new Screen[] { oEntities }, oGame.Engine.Screens);

                Touch(oGame, oTarget, 914, 60);
                oMenu = Open<MasterScreen>(oGame);
                Assert.Equal(new Screen[] { oMenu }, oGame.Engine.Screens);
                Assert.Null(oEntities.Graphic);
            });
        }

        [Fact]
        public void TouchingTheLogoRunsTheWholeChainThenAllowsANewStart()
        {
            m_oHost.Invoke(oGame =>
            {
                FedContactTarget oTarget = new FedContactTarget();
                TouchManager._ContactTarget = oTarget;
                oGame.Engine.CreateScreen<ProcessScreen>(true);
                ProcessScreen oScreen = Open<ProcessScreen>(oGame);
                Entity2DTexture oLogo = Field<Entity2DTexture>(oScreen, "m_oAnimObject");

                // Beside the drawn logo (scaled to 0.4) nothing starts.
                Touch(oGame, oTarget, 200 + oLogo.Width / 2 + 5, 200);
                Assert.Null(oScreen.Process2DFind<Process2DTranslation>(oLogo));

                Touch(oGame, oTarget, 200, 200);
                // 30 frames of 100 ms make 3000 ms; by then X has reached 450 and a rotation is
                // running.
                Frames(oGame, 30, 100);
                Assert.Equal(450, oLogo.X);
                Assert.NotNull(oScreen.Process2DFind<Process2DRotate>(oLogo));
                Frames(oGame, 30, 100);
                Assert.NotNull(oScreen.Process2DFind<Process2DScale>(oLogo));
                Assert.NotNull(oScreen.Process2DFind<Process2DTranslation>(oLogo));
                // After 92 frames, 9200 ms in all, every process has ended and the logo is back
                // where it started at its scale of 0.4.
                Frames(oGame, 32, 100);
                Assert.Empty(oScreen.Process2DFindMulti(oLogo));
                Assert.Equal(200, oLogo.X);
                Assert.Equal(200, oLogo.Y);
                Assert.Equal(0.4f, oLogo.Scale, 3);
                // With this flag cleared, the touch below starts a new translation.
                Assert.False(Field<bool>(oScreen, "m_bAnimationStart"));

                Touch(oGame, oTarget, 200, 200);
                Assert.NotNull(oScreen.Process2DFind<Process2DTranslation>(oLogo));
            });
        }

        [Fact]
        public void TouchingTheEntitiesScreenFliesTheShipThereThenItRests()
        {
            m_oHost.Invoke(oGame =>
            {
                FedContactTarget oTarget = new FedContactTarget();
                TouchManager._ContactTarget = oTarget;
                oGame.Engine.CreateScreen<EntityScreen>(true);
                EntityScreen oScreen = Open<EntityScreen>(oGame);
                Entity2DSprite oShip = Field<Entity2DSprite>(oScreen, "m_oSprite");
                Assert.Equal("normal_normal", oShip.SequenceName);

                // The touch frame already switches the ship to the flying sequence.
                Touch(oGame, oTarget, 600, 500);
                Assert.Equal("avant_normal", oShip.SequenceName);
                Frames(oGame, 3, 100);
                // After the touch frame and 300 ms the ship is only bounded, strictly between 201
                // and 599, so the exact speed does not matter.
                Assert.InRange(oShip.X, 201, 599);
                Frames(oGame, 4, 100);
                // After 700 ms in all it sits exactly on the touched point (600, 500) and is back
                // on the resting sequence.
                Assert.Equal(600, oShip.X);
                Assert.Equal(500, oShip.Y);
                Assert.Equal("normal_normal", oShip.SequenceName);
            });
        }
    }
}
