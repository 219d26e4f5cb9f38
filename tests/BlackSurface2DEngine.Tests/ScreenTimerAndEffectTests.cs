/*
 * Checks that a screen's timer runs on the time given to the engine, and that effects set on
 * entities or on a whole screen tint what they draw. TimedScreen registers a looping timer item
 * before it opens and logs each raise. WhiteSquareScreen builds a 20×20 white square at (10,10). A
 * pixel inside it shows the colour an effect gives white, and a pixel outside shows the
 * background. Both tests run on the shared game thread through GameHost.Invoke.
 */
using System.Collections.Generic;
using Black.Surface2DEngine.Common;
using Black.Surface2DEngine.Graphic2D;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    public class TimedScreen : Screen
    {
        /// <summary>
        /// The TickReal value of each raise, in the order raised.
        /// </summary>
        public List<float> Raised = new List<float>();

        protected override void BeforeOpen()
        {
            TimerItem oItem = new TimerItem(100, (s, e) => Raised.Add(e.TickReal));
            // Loop counts raises from 0, and LoopMax 3 is what the test relies on to stop the item
            // after three.
            oItem.Loop = 0;
            oItem.LoopMax = 3;
            Timer.Add(oItem);
        }
    }

    public class WhiteSquareScreen : Screen
    {
        public Entity2DTexture Square;

        protected override void LoadLogic()
        {
            // Built from Graphic.Device while loading rather than read from content, so every
            // texel is known to be pure white.
            Texture2D oTexture = new Texture2D(Graphic.Device, 20, 20);
            Color[] oWhite = new Color[400];
            for (int i = 0; i < oWhite.Length; i++)
                oWhite[i] = Color.White;
            oTexture.SetData(oWhite);
            Square = Entity2DCreate<Entity2DTexture>(10, 10);
            Square.Texture = oTexture;
        }
    }

    [Collection("Game")]
    public class ScreenTimerAndEffectTests
    {
        private readonly GameHost m_oHost;

        public ScreenTimerAndEffectTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
        }

        [Fact]
        public void ScreenTimerRaisesItsItemsOnScreenTime()
        {
            m_oHost.Invoke(m_oGame => {
            TimedScreen oScreen = m_oGame.Engine.CreateScreen<TimedScreen>(true);
            m_oGame.WaitLoaded(oScreen);
            // Ten 50 ms updates give the screen at least 450 ms after it opens, enough for four
            // 100 ms periods. Only LoopMax keeps the list at three.
            for (int i = 0; i < 10; i++)
                m_oGame.Engine.Update(50);
            // Opened on the first update, then raised every 100 ms until LoopMax.
            Assert.Equal(new[] { 100f, 100f, 100f }, oScreen.Raised);
            });
        }

        [Fact]
        public void EntitiesAndScreensDrawThroughTheirEffect()
        {
            m_oHost.Invoke(m_oGame => {
            WhiteSquareScreen oScreen = m_oGame.Engine.CreateScreen<WhiteSquareScreen>(true);
            m_oGame.WaitLoaded(oScreen);
            m_oGame.Engine.Update(16);
            m_oGame.Engine.BackColor = Color.Black;

            Color[] oPixels = m_oGame.DrawToPixels();
            // (20,20) lies inside the square, which covers (10,10) to (29,29); (40,40) lies
            // outside it.
            Assert.Equal(Color.White, TestGame.At(oPixels, 20, 20));
            Assert.Equal(Color.Black, TestGame.At(oPixels, 40, 40));

            BasicEffect oRed = new BasicEffect(m_oGame.GraphicsDevice);
            oRed.TextureEnabled = true;
            oRed.VertexColorEnabled = true;
            // With texture and vertex colour on, each texel is multiplied by the diffuse colour,
            // so white comes out as pure red.
            oRed.DiffuseColor = new Vector3(1, 0, 0);
            // Maps pixel coordinates to clip space with y pointing down, the layout SpriteBatch
            // uses, so entities keep their place.
            oRed.Projection = Matrix.CreateOrthographicOffCenter(0, TestGame.Width, TestGame.Height, 0, 0, 1);
            oScreen.Square.Effect = oRed;
            oPixels = m_oGame.DrawToPixels();
            Assert.Equal(Color.Red, TestGame.At(oPixels, 20, 20));

            // Tiles, sprites and texts draw through theirs too.
            Entity2DRepeat oTiles = oScreen.Entity2DCreate<Entity2DRepeat>(0, 0);
            oTiles.Texture = oScreen.Square.Texture;
            oTiles.RepeatFront = true;
            Entity2DSprite oSprite = oScreen.Entity2DCreate<Entity2DSprite>(300, 10);
            oSprite.Definition = new Sprite2DDef();
            oSprite.Definition.Frames.Add(new Rectangle(0, 0, 20, 20));
            oSprite.Definition.Sequences.Add("a", new List<int> { 0 });
            oSprite.Texture = oScreen.Square.Texture;
            oSprite.SetSequence("a", 100);
            Entity2DText oText = oScreen.Entity2DCreate<Entity2DText>(600, 10);
            oText.Font = oScreen.GetRessource<SpriteFont>("MasterFont");
            oText.Text = "HHHH";
            // The tiles start at (0,0) and repeat over the whole screen. Once all three use the
            // red effect, no white pixel may remain anywhere.
            oTiles.Effect = oSprite.Effect = oText.Effect = oRed;
            oPixels = m_oGame.DrawToPixels();
            Assert.Equal(Color.Red, TestGame.At(oPixels, 500, 500));
            Assert.Equal(Color.Red, TestGame.At(oPixels, 305, 15));
            Assert.DoesNotContain(oPixels, c => c == Color.White);
            oScreen.Entity2DRemove(oTiles);
            oScreen.Entity2DRemove(oSprite);
            oScreen.Entity2DRemove(oText);

            // A clone, so changing its colour leaves the red effect as it was.
            BasicEffect oGreen = (BasicEffect)oRed.Clone();
            oGreen.DiffuseColor = new Vector3(0, 1, 0);
            oScreen.Square.Effect = null;
            oScreen.Effect = oGreen;
            oPixels = m_oGame.DrawToPixels();
            // Full green on a white texel is Color.Lime, since XNA's Color.Green is a darker
            // green. The background at (40,40) is left untouched by the screen effect.
            Assert.Equal(Color.Lime, TestGame.At(oPixels, 20, 20));
            Assert.Equal(Color.Black, TestGame.At(oPixels, 40, 40));
            oScreen.Effect = null;
            });
        }
    }
}
