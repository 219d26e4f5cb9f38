/*
 * Checks Process2D animations on screen entities: translation, rotation, scale, fade, arc, blink,
 * shake and text reveal, along with their chaining, looping and ending. WithEntity creates a
 * screen inside GameHost.Invoke, waits until it is loaded, creates an entity of the requested type
 * at (100, 100) and passes both to the body. Run calls Screen.Update a set number of times with a
 * fixed elapsed time, so each process's progress can be computed exactly. A process's Next list
 * starts when that process ends, and ProcessEnd reports through Process2DArgs whether it was
 * killed or ended by hand.
 */
using System.Collections.Generic;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Graphic2D.Render2D.Extensions;
using Black.Surface2DEngine.Graphic2D.Render2D.Process2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    [Collection("Game")]
    public class ProcessTests
    {
        private readonly GameHost m_oHost;

        public ProcessTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
        }

        /// <summary>
        /// Runs the body with a loaded screen and an entity on it at (100, 100).
        /// </summary>
        private void WithEntity<T>(System.Action<Screen, T> p_oBody) where T : Entity2D
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = oGame.Engine.CreateScreen<Screen>(false);
                oGame.WaitLoaded(oScreen);
                p_oBody(oScreen, oScreen.Entity2DCreate<T>(100, 100));
            });
        }

        /// <summary>
        /// Every step passes the same elapsed milliseconds, 100 by default, so N steps advance each
        /// process by N times that amount.
        /// </summary>
        private static void Run(Screen p_oScreen, int p_iSteps, float p_fTime = 100)
        {
            for (int i = 0; i < p_iSteps; i++)
                p_oScreen.Update(p_fTime);
        }

        [Fact]
        public void TranslationRotationScaleAndFadeReachTheirEndAndChainFromThere()
        {
            WithEntity<Entity2D>((oScreen, oEntity) =>
            {
                List<string> oEnds = new List<string>();
                // The offset is relative and spread over 1000 ms: five 100 ms steps give (100 +
                // 100, 100 - 25) = (200, 75), and ten steps give (300, 50).
                Process2DTranslation oMove = oEntity.Translation(new Vector2(200, -50), 1000, false);
                Process2DRotate oTurn = new Process2DRotate(oEntity, 90, 500, false);
                Process2DScale oGrow = new Process2DScale(oEntity, 1f, 500, false, false, null);
                Process2DFade oFade = new Process2DFade(oEntity, -200, 500, false, false, null);
                // The rotation waits for the move, and the scale and the fade both start together
                // when the rotation ends.
                oMove.Next.Add(oTurn);
                oTurn.Next.Add(oGrow);
                oTurn.Next.Add(oFade);
                oMove.ProcessEnd += (s, e) => oEnds.Add("move");
                oTurn.ProcessEnd += (s, e) => oEnds.Add("turn");

                Run(oScreen, 5);
                Assert.Equal(200, oEntity.X, 3);
                Assert.Equal(75, oEntity.Y, 3);
                Assert.Same(oMove, oScreen.Process2DFind<Process2DTranslation>(oEntity));
                // The rotation is not registered until the translation ends; it appears in the
                // same update that completes the move.
                Assert.Null(oScreen.Process2DFind<Process2DRotate>(oEntity));
                Run(oScreen, 5);
                Assert.Equal(new Vector2(300, 50), oEntity.Position);
                Assert.Same(oTurn, oScreen.Process2DFind<Process2DRotate>(oEntity));
                Run(oScreen, 5);
                // The rotation of 90 over 500 ms completes five steps after the move, at 1500 ms
                // in all.
                Assert.Equal(90, oEntity.Angle, 3);
                Assert.Equal(new[] { "move", "turn" }, oEnds);
                Run(oScreen, 5);
                // Scale and fade are relative too: 1 plus 1 gives 2, and an alpha of 255 minus 200
                // gives 55.
                Assert.Equal(2f, oEntity.Scale, 3);
                Assert.Equal(55, oEntity.Alpha);
                Assert.Equal(Effect2D.Scale, oGrow.Effect);
                // One more update, with every process ended, leaves no process on the entity.
                Run(oScreen, 1);
                Assert.Empty(oScreen.Process2DFindMulti(oEntity));
            });
        }

        [Fact]
        public void LoopsInvertCountTheirOccurrencesAndEndOnlyThen()
        {
            WithEntity<Entity2D>((oScreen, oEntity) =>
            {
                int iEnds = 0;
                // Three runs, back and forth: out, back, out.
                Process2DTranslation oMove = oEntity.Translation(new Vector2(100, 0), 200, true, true, 3);
                oMove.ProcessEnd += (s, e) => iEnds++;
                // Each run covers 100 in X over 200 ms, so with 100 ms steps X is 200 after two
                // steps, goes back through 150 to 100 after four, and returns to 200 after six,
                // when the third run ends.
                Run(oScreen, 2);
                Assert.Equal(200, oEntity.X, 3);
                Run(oScreen, 1);
                Assert.Equal(150, oEntity.X, 3);
                Run(oScreen, 1);
                Assert.Equal(100, oEntity.X, 3);
                // Turning back at the end of a run does not raise ProcessEnd; the event fires
                // once, after the last occurrence.
                Assert.Equal(0, iEnds);
                Run(oScreen, 2);
                Assert.Equal(200, oEntity.X, 3);
                Assert.Equal(1, iEnds);
                Assert.False(oMove.Process);

                // Without an occurrence count a loop never ends by itself.
                Process2DRotate oTurn = oEntity.Rotate(10, 100, true, false, null);
                // Thirty steps are 3000 ms, thirty times the 100 ms duration, and the rotation is
                // still running.
                Run(oScreen, 30);
                Assert.True(oTurn.Process);
            });
        }

        [Fact]
        public void EndAndKillStopAProcessAndSayHow()
        {
            WithEntity<Entity2D>((oScreen, oEntity) =>
            {
                List<Process2DArgs> oArgs = new List<Process2DArgs>();
                Process2DTranslation oMove = oEntity.Translation(new Vector2(100, 0), 1000, false);
                Process2DFade oNext = new Process2DFade(oEntity, -100, 100, false, false, null);
                oMove.Next.Add(oNext);
                oMove.ProcessEnd += (s, e) => oArgs.Add(e);
                Run(oScreen, 2);
                // Two steps of a 1000 ms move of 100 put X at 120 when the move is killed.
                oMove.Kill();
                Run(oScreen, 2);
                // A killed process stays where it was and starts nothing.
                Assert.True(oArgs[0].IsKilled);
                Assert.False(oArgs[0].IsManualEnd);
                Assert.Equal(120, oEntity.X, 3);
                Assert.Null(oScreen.Process2DFind<Process2DFade>(oEntity));

                Process2DScale oGrow = oEntity.Scale(1f, 1000, false, false, null);
                oGrow.ProcessEnd += (s, e) => oArgs.Add(e);
                Run(oScreen, 2);
                // End jumps straight to the final value, a scale of 2, instead of waiting for the
                // remaining 800 ms.
                oGrow.End();
                Assert.False(oArgs[1].IsKilled);
                Assert.True(oArgs[1].IsManualEnd);
                Assert.Equal(2f, oEntity.Scale, 3);
                Assert.Same(oEntity, oArgs[1].Entity2D);

                // A loop without an occurrence count ends when asked, and starts what follows.
                Process2DRotate oTurn = oEntity.Rotate(10, 100, true, false, null);
                oTurn.Next.Add(new Process2DFade(oEntity, -100, 100, false, false, null));
                oTurn.ProcessEnd += (s, e) => oArgs.Add(e);
                Run(oScreen, 2);
                oTurn.End();
                Assert.False(oTurn.Process);
                Assert.True(oArgs[2].IsManualEnd);
                // End itself registers the fade from Next, with no further update needed.
                Assert.NotNull(oScreen.Process2DFind<Process2DFade>(oEntity));
            });
        }

        [Fact]
        public void ArcBlinkAndShakeMoveAndRestoreTheEntity()
        {
            WithEntity<Entity2D>((oScreen, oEntity) =>
            {
                // Over 1000 ms the entity moves 200 in X and is offset 40 in Y at the midpoint;
                // eleven steps pass the end and leave it at (300, 100), with the Y offset gone.
                oEntity.Arc(40, 200, false, 1000, false, false, null);
                Run(oScreen, 5);
                // Half way the arc is at its height.
                Assert.Equal(200, oEntity.X, 3);
                Assert.Equal(140, oEntity.Y, 3);
                Run(oScreen, 6);
                Assert.Equal(new Vector2(300, 100), oEntity.Position);

                // Visibility toggles every 100 ms; after four updates the entity is visible again,
                // past the 350 ms duration.
                oEntity.Blink(100, 350, false, null);
                oScreen.Update(100);
                Assert.False(oEntity.Visible);
                oScreen.Update(100);
                Assert.True(oEntity.Visible);
                oScreen.Update(100);
                Assert.False(oEntity.Visible);
                oScreen.Update(100);
                Assert.True(oEntity.Visible);

                // Over seven 50 ms updates the entity stays within 20 of (300, 100) on each axis
                // and moves at least once; two further 100 ms steps pass the 400 ms duration and
                // put it back exactly.
                oEntity.Shake(20, 50, true, true, 400, false, null);
                bool bMoved = false;
                for (int i = 0; i < 7; i++)
                {
                    oScreen.Update(50);
                    Assert.InRange(oEntity.X, 280, 320);
                    Assert.InRange(oEntity.Y, 80, 120);
                    bMoved |= oEntity.Position != new Vector2(300, 100);
                }
                Assert.True(bMoved);
                Run(oScreen, 2);
                Assert.Equal(new Vector2(300, 100), oEntity.Position);
            });
        }

        [Fact]
        public void TextProcessRevealsTheTextByFactorOrCharacterByCharacter()
        {
            WithEntity<Entity2DText>((oScreen, oText) =>
            {
                oText.Font = oScreen.GetRessource<SpriteFont>("MasterFont");
                oText.Text = "abcdefgh";
                Process2DText oByFactor = Entity2DTextExtensions.TextProcess(oText, 1000, Effect2DText.Factor, false, null);
                // Starting the process clears the displayed text right away, before any update.
                Assert.Equal(string.Empty, oText.Text);
                Run(oScreen, 5);
                // By factor, the shown length follows elapsed time over duration: 500 of 1000 ms
                // shows 4 of 8 characters, and the 1100 ms after eleven more steps shows all of
                // them and ends the process.
                Assert.Equal("abcd", oText.Text);
                Run(oScreen, 6);
                Assert.Equal("abcdefgh", oText.Text);
                Assert.False(oByFactor.Process);

                // Interval: the display time is shared between the characters (900 / 9 = 100).
                Entity2DTextExtensions.TextProcess(oText, 900, Effect2DText.Interval, false, null);
                Run(oScreen, 1);
                // At 100 ms per character, one step shows "a" and three steps show "abc"; ten
                // steps, 1000 ms, show all eight.
                Assert.Equal("a", oText.Text);
                Run(oScreen, 2);
                Assert.Equal("abc", oText.Text);
                Run(oScreen, 7);
                Assert.Equal("abcdefgh", oText.Text);

                // A wrapped text whose last line is empty ends on its break mark.
                oText.BreakWidth = 1;
                oText.BreakLine = true;
                oText.Text = "ab ";
                Entity2DTextExtensions.TextProcess(oText, 400, Effect2DText.Interval, false, null);
                Run(oScreen, 6);
                // After 600 ms, past the 400 ms duration, the displayed text matches the original,
                // trailing space included.
                Assert.Equal("ab ", oText.Text);
            });
        }
    }
}
