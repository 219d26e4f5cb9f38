/*
 * Tests that sprite definitions and zone textures keep their data through a save and reload. They
 * use a temporary folder that belongs to one test instance. xUnit creates a new instance for each
 * test, so the constructor makes a fresh folder and Dispose deletes it along with everything
 * written. Each round-trip test gives an object the two-colour strip as its texture, saves it
 * under a base name, reopens it from FilePath and compares the values. The last test checks that a
 * definition with no PNG beside it throws and leaves FilePath null.
 */
using System;
using System.Drawing;
using System.IO;
using SpriteAnimator.Classes;
using Xunit;

namespace SpriteAnimator.Tests
{
    public class DocumentTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so folders from repeated or parallel
        /// runs never collide.
        /// </summary>
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "SpriteAnimatorTests-" + Guid.NewGuid().ToString("N"));

        public DocumentTests()
        {
            Directory.CreateDirectory(m_sFolder);
        }

        public void Dispose()
        {
            Directory.Delete(m_sFolder, true);
        }

        /// <summary>
        /// Builds a 64x32 bitmap whose left 32x32 half is red and right half is blue, so each half
        /// matches one frame rectangle. The caller owns the returned bitmap.
        /// </summary>
        private static Bitmap Strip()
        {
            Bitmap oTexture = new Bitmap(64, 32);
            using (Graphics g = Graphics.FromImage(oTexture))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Blue, 32, 0, 32, 32);
            }
            return oTexture;
        }

        [Fact]
        public void SpriteSavedThenReopenedKeepsItsFramesSequencesColourAndTexture()
        {
            Sprite oSprite = new Sprite();
            oSprite.Texture = Strip();
            oSprite.BackColor = Color.DarkGreen;
            oSprite.Frames.Add(new Rectangle(0, 0, 32, 32));
            oSprite.Frames.Add(new Rectangle(32, 0, 32, 32));
            // The ampersand and quotes check that the name survives escaping in the saved markup.
            SpriteSequence oList = new SpriteSequence("marche & \"course\"");
            oList.Type = SpriteAnimationType.List;
            // A List sequence keeps both order and repeats, so 1, 0, 1 must come back exactly.
            oList.FramesIndexes.AddRange(new[] { 1, 0, 1 });
            SpriteSequence oRange = new SpriteSequence("tout");
            oRange.Type = SpriteAnimationType.Range;
            oRange.FramesIndexes.AddRange(new[] { 0, 1 });
            oSprite.Sequences.Add(oList);
            oSprite.Sequences.Add(oRange);

            // Save writes a definition file and a PNG of the texture, both under the same base
            // name.
            oSprite.Save(m_sFolder, "hero");
            // The definition is the one that the open dialog and the engine's importer take.
            Assert.Equal(Path.Combine(m_sFolder, "hero.n2d"), oSprite.FilePath);
            Assert.True(File.Exists(Path.Combine(m_sFolder, "hero.png")));

            Sprite oReopened = new Sprite();
            oReopened.Load(oSprite.FilePath);
            Assert.Equal("hero", oReopened.Name);
            // The colours are compared as ARGB values, because a named Color and one rebuilt from
            // numbers are not equal under Color's own equality.
            Assert.Equal(Color.DarkGreen.ToArgb(), oReopened.BackColor.ToArgb());
            Assert.Equal(oSprite.Frames, oReopened.Frames);
            Assert.Equal("marche & \"course\"", oReopened.Sequences[0].Name);
            Assert.Equal(SpriteAnimationType.List, oReopened.Sequences[0].Type);
            Assert.Equal(new[] { 1, 0, 1 }, oReopened.Sequences[0].FramesIndexes);
            Assert.Equal(SpriteAnimationType.Range, oReopened.Sequences[1].Type);
            Assert.Equal(new[] { 0, 1 }, oReopened.Sequences[1].FramesIndexes);

            // The reopened texture needs no open stream: it still draws and saves.
            using (Bitmap oCopy = new Bitmap(64, 32))
            using (Graphics g = Graphics.FromImage(oCopy))
            {
                g.DrawImage(oReopened.Texture, 0, 0);
                // Pixel (40,10) lies in the right half, so blue proves the reloaded texture kept
                // both halves.
                Assert.Equal(Color.Blue.ToArgb(), oCopy.GetPixel(40, 10).ToArgb());
            }
            oReopened.Save(m_sFolder, "hero2");
            Assert.True(File.Exists(Path.Combine(m_sFolder, "hero2.png")));
        }

        [Fact]
        public void ZonesSavedThenReopenedKeepTheirNamesRectanglesAndColour()
        {
            Textures oZones = new Textures();
            oZones.Texture = Strip();
            oZones.BackColor = Color.Black;
            oZones.Zones.Add("bouton <ok> & \"annuler\"", new Rectangle(1, 2, 30, 20));
            oZones.Zones.Add("fond", new Rectangle(32, 0, 32, 32));

            oZones.Save(m_sFolder, "ecran");
            Assert.Equal(Path.Combine(m_sFolder, "ecran.n2t"), oZones.FilePath);

            Textures oReopened = new Textures();
            oReopened.Load(oZones.FilePath);
            Assert.Equal(Color.Black.ToArgb(), oReopened.BackColor.ToArgb());
            // Zones are looked up through the indexer by name, which includes the angle brackets,
            // ampersand and quotes.
            Assert.Equal(new Rectangle(1, 2, 30, 20), oReopened["bouton <ok> & \"annuler\""]);
            Assert.Equal(new Rectangle(32, 0, 32, 32), oReopened["fond"]);
            oReopened.Save(m_sFolder, "ecran2");
            Assert.True(File.Exists(Path.Combine(m_sFolder, "ecran2.png")));
        }

        [Fact]
        public void LoadingADefinitionWithoutItsPngFailsAndKeepsTheOldPath()
        {
            // This minimal definition has empty frames and sequences, and no hero-style PNG is
            // written beside it.
            File.WriteAllText(Path.Combine(m_sFolder, "seul.n2d"), "<definition><frames /><sequences /></definition>");
            Sprite oSprite = new Sprite();
            Assert.Throws<FileNotFoundException>(() => oSprite.Load(Path.Combine(m_sFolder, "seul.n2d")));
            Assert.Null(oSprite.FilePath);
        }
    }
}
