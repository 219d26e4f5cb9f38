/*
 * Pixel tests of the engine's drawing entities on a live graphics device. Each test opens a bare
 * screen on black, builds entities with small red and blue textures made in code, renders them
 * through DrawToPixels and samples single pixels, so any colour but black shows that something was
 * drawn there. The tests cover alignment, scale, rotation, flipping, alpha, texture cuts, draw
 * order, the camera, text wrapping, sprite sequences with pauses, and repeated and parallax
 * textures.
 */
using System.Reflection;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    [Collection("Game")]
    public class EntityTests
    {
        private readonly GameHost m_oHost;

        public EntityTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
        }

        /// <summary>
        /// Internal so other test classes can open the same kind of screen; the black back colour
        /// is what every "nothing drawn" assertion compares against.
        /// </summary>
        internal static Screen OpenScreen(TestGame p_oGame)
        {
            p_oGame.Engine.BackColor = Color.Black;
            Screen oScreen = p_oGame.Engine.CreateScreen<Screen>(true);
            p_oGame.WaitLoaded(oScreen);
            p_oGame.Engine.Update(16);
            return oScreen;
        }

        /// <summary>
        /// A texture red on its left half and blue on its right half.
        /// </summary>
        private static Texture2D RedBlue(GraphicsDevice p_oDevice, int p_iWidth, int p_iHeight)
        {
            Texture2D oTexture = new Texture2D(p_oDevice, p_iWidth, p_iHeight);
            Color[] oData = new Color[p_iWidth * p_iHeight];
            for (int i = 0; i < oData.Length; i++)
                oData[i] = (i % p_iWidth) < p_iWidth / 2 ? Color.Red : Color.Blue;
            oTexture.SetData(oData);
            return oTexture;
        }

        [Fact]
        public void TexturesDrawAlignedScaledTurnedAboutTheirCentreFlippedFadedAndCut()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                Entity2DTexture oEntity = oScreen.Entity2DCreate<Entity2DTexture>(100, 100);
                // Without its texture yet, it draws nothing.
                Assert.Equal(Color.Black, TestGame.At(oGame.DrawToPixels(), 100, 100));
                oEntity.Texture = RedBlue(oGame.GraphicsDevice, 40, 20);
                oEntity.SetAlign(Entity2DAlignHoriz.Center, Entity2DAlignVert.Center);
                oEntity.Scale = 2f;
                // Centred at (100, 100), the 40x20 texture scaled by 2 is 80x40, so its box starts
                // at 100 - 40 = 60 and 100 - 20 = 80.
                Assert.Equal(new Rectangle(60, 80, 80, 40), oEntity.Zone);
                Color[] oPixels = oGame.DrawToPixels();
                // x 65 lies in the red half (60 to 99), x 135 lies in the blue half (100 to 139),
                // and y 75 is above the top edge at 80.
                Assert.Equal(Color.Red, TestGame.At(oPixels, 65, 100));
                Assert.Equal(Color.Blue, TestGame.At(oPixels, 135, 100));
                Assert.Equal(Color.Black, TestGame.At(oPixels, 100, 75));

                // A quarter turn about the centre: the 80x40 box stands as 40x80 on (100, 100).
                oEntity.Angle = 90;
                oPixels = oGame.DrawToPixels();
                // With y pointing down, red above the centre and blue below it show that a
                // positive angle in degrees turns the image clockwise on screen.
                Assert.Equal(Color.Red, TestGame.At(oPixels, 100, 65));
                Assert.Equal(Color.Blue, TestGame.At(oPixels, 100, 135));
                Assert.Equal(Color.Black, TestGame.At(oPixels, 65, 100));
                oEntity.Angle = 0;

                oEntity.FlipHorizontal = true;
                oEntity.Alpha = 128;
                oPixels = oGame.DrawToPixels();
                // Flipped, the blue half moves to the left, so x 65 is blue; at alpha 128 over
                // black its blue channel reads about half, and red stays 0.
                Assert.InRange(TestGame.At(oPixels, 65, 100).B, 120, 135);
                Assert.Equal(0, TestGame.At(oPixels, 65, 100).R);

                oEntity.FlipHorizontal = false;
                oEntity.Alpha = 255;
                // The cut keeps the blue right half, 20x20, which scale 2 draws as 40x40 from the
                // top-left corner (100, 100), ending at x 140.
                oEntity.TextureRectangle = new Rectangle(20, 0, 20, 20);
                oEntity.SetAlign(Entity2DAlignHoriz.Left, Entity2DAlignVert.Top);
                Assert.Equal(new Rectangle(100, 100, 40, 40), oEntity.Zone);
                oPixels = oGame.DrawToPixels();
                Assert.Equal(Color.Blue, TestGame.At(oPixels, 105, 105));
                Assert.Equal(Color.Black, TestGame.At(oPixels, 145, 105));
            });
        }

        [Fact]
        public void EntitiesDrawInZOrderAndCanBeBroughtToFrontOrBack()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                Entity2DTexture oRed = oScreen.Entity2DCreate<Entity2DTexture>(10, 10);
                oRed.Texture = RedBlue(oGame.GraphicsDevice, 40, 20);
                oRed.TextureRectangle = new Rectangle(0, 0, 20, 20);
                Entity2DTexture oBlue = oScreen.Entity2DCreate<Entity2DTexture>(10, 10);
                oBlue.Texture = oRed.Texture;
                oBlue.TextureRectangle = new Rectangle(20, 0, 20, 20);
                // With no ZOrder set, blue, which was created second, is drawn over red.
                Assert.Equal(Color.Blue, TestGame.At(oGame.DrawToPixels(), 15, 15));
                oRed.ZOrder = 2;
                oBlue.ZOrder = 1;
                // After the sort, red with ZOrder 2 is drawn over blue with ZOrder 1, so higher
                // values are drawn later.
                oScreen.Entity2DSort();
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 15, 15));
                // BringToBack and BringToFront reorder at once, with no further sort call.
                oRed.BringToBack();
                Assert.Equal(Color.Blue, TestGame.At(oGame.DrawToPixels(), 15, 15));
                oRed.BringToFront();
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 15, 15));
            });
        }

        [Fact]
        public void CameraOffsetsAndCullsTheEntitiesThatUseIt()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                Entity2DTexture oEntity = oScreen.Entity2DCreate<Entity2DTexture>(500, 300);
                oEntity.Texture = RedBlue(oGame.GraphicsDevice, 20, 20);
                oEntity.UseCamera = true;
                // Without a camera an entity that uses one is not drawn.
                Assert.Equal(Color.Black, TestGame.At(oGame.DrawToPixels(), 505, 305));

                Camera2D oCamera = oScreen.Camera2DCreate();
                Assert.Same(oCamera, oScreen.Camera2D);
                // Creating the camera also makes it the screen's Camera2D, and the entity is then
                // drawn with no offset.
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 505, 305));
                oCamera.X += 100;
                oCamera.Y -= 50;
                Color[] oPixels = oGame.DrawToPixels();
                // Moving the camera +100 in x and -50 in y moves the drawing by -100 and +50, so
                // the pixel from (505, 305) shows at (405, 355).
                Assert.Equal(Color.Red, TestGame.At(oPixels, 405, 355));
                Assert.Equal(Color.Black, TestGame.At(oPixels, 505, 305));
                oCamera.X += 2000;
                // At camera x 2100 the entity at x 500 is out of view, and no red pixel is drawn.
                Assert.DoesNotContain(Color.Red, oGame.DrawToPixels());
                // Moved into the camera's view through Position, it is drawn there.
                oEntity.Position = new Vector2(2600, 300);
                // 2600 - 2100 = 500 and 300 + 50 = 350, so the entity's red corner shows at (505,
                // 355).
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 505, 355));
            });
        }

        [Fact]
        public void TextWrapsAtItsBreakWidthAndUnwrapsWhenTurnedOff()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                SpriteFont oFont = oScreen.GetRessource<SpriteFont>("MasterFont");
                Entity2DText oLine = oScreen.Entity2DCreate<Entity2DText>(10, 10);
                oLine.Font = oFont;
                oLine.Text = "one two three four";
                Entity2DText oText = oScreen.Entity2DCreate<Entity2DText>(10, 100);
                oText.Font = oFont;
                oText.Text = "one two three four";
                // Just wider than "one two", so at most two of the four words fit on a line; only
                // the layout wraps, and Text still reads the same.
                oText.BreakWidth = oFont.MeasureString("one two").X + 1;
                oText.BreakLine = true;
                Assert.Equal(oLine.Text, oText.Text);
                Assert.True(oText.Height > oLine.Height);
                Assert.True(oText.Width < oLine.Width);
                Assert.Contains(oGame.DrawToPixels(), c => c == Color.White);

                // A break width wider than the whole text gives back the one-line height.
                oText.BreakWidth = 10000;
                Assert.Equal(oLine.Height, oText.Height);
                oText.BreakWidth = oFont.MeasureString("one two").X + 1;
                // With BreakLine off, the narrow break width is ignored and both sizes match the
                // one-line copy.
                oText.BreakLine = false;
                Assert.Equal(oLine.Width, oText.Width);
                Assert.Equal(oLine.Height, oText.Height);
            });
        }

        [Fact]
        public void SpritesStepThroughTheirSequenceByIntervalLoopOrStopAndWaitTheirPause()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                Entity2DSprite oSprite = oScreen.Entity2DCreate<Entity2DSprite>(10, 10);
                Sprite2DDef oDef = new Sprite2DDef();
                oDef.Frames.Add(new Rectangle(0, 0, 20, 20));
                oDef.Frames.Add(new Rectangle(20, 0, 20, 20));
                // "aller" plays frame 0, the red 20x20 cut, then frame 1, the blue cut.
                oDef.Sequences.Add("aller", new System.Collections.Generic.List<int> { 0, 1 });
                oSprite.Definition = oDef;
                oSprite.Texture = RedBlue(oGame.GraphicsDevice, 40, 20);
                FieldInfo oFrame = typeof(Entity2DSprite).GetField("m_iCurrentFrame", BindingFlags.Instance | BindingFlags.NonPublic);

                oSprite.SetSequence("aller", 100, false, true);
                // Width 20 shows the sprite takes the size of its frame, not of the 40x20 texture.
                Assert.Equal(20, oSprite.Width);
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 15, 15));
                // 60 is under the 100 interval, so frame 0 stays; at 120 in all the sprite has
                // moved to frame 1.
                oScreen.Update(60);
                Assert.Equal(0, oFrame.GetValue(oSprite));
                oScreen.Update(60);
                Assert.Equal(Color.Blue, TestGame.At(oGame.DrawToPixels(), 15, 15));
                oScreen.Update(100);
                Assert.Equal(1, oFrame.GetValue(oSprite));
                // Set this way the sequence plays once: it stays on its last frame and Animate
                // turns false.
                Assert.False(oSprite.Animate);

                // With only the interval given the sequence wraps: two steps of 100 go to frame 1
                // and back to 0.
                oSprite.SetSequence("aller", 100);
                oScreen.Update(100);
                oScreen.Update(100);
                Assert.Equal(0, oFrame.GetValue(oSprite));

                oSprite.PauseVisible = false;
                oSprite.SetSequence("aller", 100, true, true, 250);
                // Hidden while the 250 ms pause runs, since PauseVisible is false.
                Assert.Equal(Color.Black, TestGame.At(oGame.DrawToPixels(), 15, 15));
                oScreen.Update(100);
                oScreen.Update(100);
                oScreen.Update(100);
                // At 300 ms the pause is over and frame 0 shows in red; the next 100 ms moves to
                // frame 1.
                Assert.Equal(0, oFrame.GetValue(oSprite));
                Assert.Equal(Color.Red, TestGame.At(oGame.DrawToPixels(), 15, 15));
                oScreen.Update(100);
                Assert.Equal(1, oFrame.GetValue(oSprite));
            });
        }

        [Fact]
        public void RepeatCoversTheScreenAndParallaxLayersScrollAndWrap()
        {
            m_oHost.Invoke(oGame =>
            {
                Screen oScreen = OpenScreen(oGame);
                Entity2DRepeat oTiles = oScreen.Entity2DCreate<Entity2DRepeat>(30, 30);
                oTiles.Texture = RedBlue(oGame.GraphicsDevice, 64, 64);
                oTiles.RepeatAll = true;
                Color[] oPixels = oGame.DrawToPixels();
                // Tiles are anchored at x 30, so the tile to its left spans -34 to 29, and x 1 is
                // that tile's column 35, in its blue half.
                Assert.Equal(Color.Blue, TestGame.At(oPixels, 1, 1));
                // x 990 = 30 + 64*15 starts a tile, so x 995 is red and x 985, the end of the
                // previous tile, is blue.
                Assert.Equal(Color.Red, TestGame.At(oPixels, 30 + 64 * 15 + 5, 767));
                Assert.Equal(Color.Blue, TestGame.At(oPixels, 30 + 64 * 15 - 5, 400));
                oScreen.Entity2DRemove(oTiles);

                Entity2DParallaxe oParallaxe = oScreen.Entity2DCreate<Entity2DParallaxe>(0, 0);
                Parallaxe2DItem oLayer = oParallaxe.AddParallaxe(-10, 0, "Fond01");
                oGame.Engine.Update(16);
                oGame.Engine.Update(16);
                // Two updates of 16 have moved the layer's entity from 0 to -20 at speed -10, and
                // the entity is as wide as the screen.
                Assert.Equal(-20, oLayer.Entity.X);
                Assert.Equal(TestGame.Width, oLayer.Entity.Width);
                oLayer.Entity.X = -TestGame.Width + 5;
                oGame.Engine.Update(16);
                // -Width + 5 - 10 = -Width - 5 is past the left edge, so the entity wraps by twice
                // the width to Width - 5.
                Assert.Equal(TestGame.Width - 5, oLayer.Entity.X);
                Assert.NotEqual(Color.Black, TestGame.At(oGame.DrawToPixels(), 10, 10));
            });
        }
    }
}
