/*
 * Checks that FileEx reads binary values back in the order they were written, that player numbers
 * and PlayerIndex values convert both ways, and that sprite and texture definitions parse from
 * XML, both directly and after a content pipeline build. Each instance creates its own temporary
 * folder in the constructor and deletes it in Dispose. Write drops fixture text into that folder
 * for the definition constructors and the pipeline. The pipeline test builds .xnb files into a bin
 * subfolder, then loads them with a ContentManager inside GameHost.Invoke, which supplies the game
 * whose services the manager needs.
 */
using System;
using System.IO;
using System.Xml;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Black.Surface2DEngine.Tools;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Content.Pipeline;
using MonoGame.Framework.Content.Pipeline.Builder;
using Xunit;

namespace Black.Surface2DEngine.Tests
{
    /// <summary>
    /// Membership in the "Game" collection stops these tests from running in parallel with the
    /// other classes in that collection, which share the same GameHost.
    /// </summary>
    [Collection("Game")]
    public class FilesAndDefinitionsTests : IDisposable
    {
        private readonly GameHost m_oHost;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder; the "N"
        /// GUID format leaves out the hyphens.
        /// </summary>
        private readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "EngineTests-" + Guid.NewGuid().ToString("N"));

        public FilesAndDefinitionsTests(GameHost p_oHost)
        {
            m_oHost = p_oHost;
            Directory.CreateDirectory(m_sFolder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the bin and obj folders that the pipeline test
            // creates inside this folder.
            Directory.Delete(m_sFolder, true);
        }

        /// <summary>
        /// Overwrites any file of the same name and returns the full path, which is what the
        /// definition constructors and BuildContent take.
        /// </summary>
        private string Write(string p_sName, string p_sText)
        {
            string sPath = Path.Combine(m_sFolder, p_sName);
            File.WriteAllText(sPath, p_sText);
            return sPath;
        }

        /// <summary>
        /// Four 8x4 frames sit row by row on a 16x8 sheet, so frame 3 is (8, 4, 8, 4). The "list"
        /// sequence keeps its indexes as given, repeats included, while the "range" sequence 1,3
        /// expands inclusively to 1, 2, 3.
        /// </summary>
        private const string SPRITE = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<definition backcolor=\"-1\"><frames>" +
            "<frame x=\"0\" y=\"0\" width=\"8\" height=\"4\" /><frame x=\"8\" y=\"0\" width=\"8\" height=\"4\" />" +
            "<frame x=\"0\" y=\"4\" width=\"8\" height=\"4\" /><frame x=\"8\" y=\"4\" width=\"8\" height=\"4\" /></frames>" +
            "<sequences><sequence name=\"liste\" type=\"list\" index=\"3,0,3\" /><sequence name=\"plage\" type=\"range\" index=\"1,3\" /></sequences></definition>";

        /// <summary>
        /// The id is escaped in the XML, so the parsed key is "a&amp;b", which is what the lookup
        /// below uses.
        /// </summary>
        private const string ZONES = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<definition backcolor=\"-1\">" +
            "<zone id=\"a&amp;b\" x=\"1\" y=\"2\" width=\"3\" height=\"4\" /><zone id=\"fond\" x=\"0\" y=\"0\" width=\"16\" height=\"8\" /></definition>";

        [Fact]
        public void FileExReadsBackEveryValueInStep()
        {
            FileEx oFile = new FileEx(Path.Combine(m_sFolder, "data.bin"));
            oFile.OpenWrite();
            oFile.WriteBool(true);
            oFile.WriteShort(-12);
            oFile.WriteBool(false);
            oFile.WriteInt(123456);
            oFile.WriteLong(-9876543210L);
            oFile.WriteFloat(1.5f);
            oFile.WriteDouble(-2.25);
            oFile.WriteString("fin");
            // Fixed-length strings are padded with spaces: "ab" with length 4 reads back as "ab
            // ", and "k" limited to 3 reads back as "k  ".
            oFile.WriteString("ab", 4);
            oFile.WriteStringLimited("xyz");
            oFile.WriteStringLimited("k", 3);
            oFile.Close();
            // Reopening in append mode puts this int after everything written so far, so it is
            // read last.
            oFile.OpenAppend();
            oFile.WriteInt(7);
            oFile.Close();

            oFile.OpenRead();
            Assert.True(oFile.ReadBool());
            Assert.Equal(-12, oFile.ReadShort());
            Assert.False(oFile.ReadBool());
            Assert.Equal(123456, oFile.ReadInt());
            Assert.Equal(-9876543210L, oFile.ReadLong());
            Assert.Equal(1.5f, oFile.ReadFloat());
            Assert.Equal(-2.25, oFile.ReadDouble());
            Assert.Equal("fin", oFile.ReadString());
            Assert.Equal("ab  ", oFile.ReadString());
            Assert.Equal("xyz", oFile.ReadStringLimited(3));
            Assert.Equal("k  ", oFile.ReadStringLimited(3));
            Assert.Equal(7, oFile.ReadInt());
            // A bool takes one byte and a short two, so offset 3 lands on the second bool, which
            // was written as false.
            oFile.Seek(SeekOrigin.Begin, 3);
            Assert.False(oFile.ReadBool());
            // The file is open for reading, so a write throws; after Close, a second Close and a
            // read throw as well.
            Assert.Throws<Exception>(() => oFile.WriteInt(1));
            oFile.Close();
            Assert.Throws<Exception>(() => oFile.Close());
            Assert.Throws<Exception>(() => oFile.ReadInt());
        }

        [Fact]
        public void PlayerIndexesConvertBothWays()
        {
            // Both int and float numbers are accepted; 0 and 9 fall outside 1 to 4 and come back
            // as PlayerIndex.One.
            Assert.Equal(PlayerIndex.Three, Utils.GetPlayerIndex(3));
            Assert.Equal(PlayerIndex.Four, Utils.GetPlayerIndex(4f));
            Assert.Equal(PlayerIndex.One, Utils.GetPlayerIndex(0));
            Assert.Equal(PlayerIndex.One, Utils.GetPlayerIndex(9f));
            foreach (PlayerIndex ePlayer in new[] { PlayerIndex.One, PlayerIndex.Two, PlayerIndex.Three, PlayerIndex.Four })
                Assert.Equal(ePlayer, Utils.GetPlayerIndex(Utils.GetPlayerNumber(ePlayer)));
        }

        [Fact]
        public void XmlDefinitionsReadListsRangesAndZones()
        {
            Sprite2DDef oSprite = new Sprite2DDef(Write("hero.n2d", SPRITE));
            Assert.Equal(4, oSprite.Frames.Count);
            Assert.Equal(new Rectangle(8, 4, 8, 4), oSprite.Frames[3]);
            Assert.Equal(new[] { 3, 0, 3 }, oSprite["liste"]);
            Assert.Equal(new[] { 1, 2, 3 }, oSprite["plage"]);

            Texture2DDef oZones = new Texture2DDef(Write("ecran.n2t", ZONES));
            Assert.Equal(new Rectangle(1, 2, 3, 4), oZones["a&b"]);
            Assert.Equal(2, oZones.Zones.Count);

            // A non-numeric width surfaces as FormatException, while an unclosed root element
            // fails in the XML reader itself.
            Assert.Throws<FormatException>(() => new Sprite2DDef(Write("bad.n2d", SPRITE.Replace("width=\"8\"", "width=\"huit\""))));
            Assert.Throws<XmlException>(() => new Texture2DDef(Write("bad.n2t", ZONES.Replace("</definition>", ""))));
        }

        [Fact]
        public void ContentPipelineBuildsDefinitionsThatContentManagerReadsBack()
        {
            string sOutput = Path.Combine(m_sFolder, "bin");
            // Sources are resolved against the temp folder, and intermediate files go to obj,
            // apart from the built output in bin.
            PipelineManager oPipeline = new PipelineManager(m_sFolder, sOutput, Path.Combine(m_sFolder, "obj"));
            oPipeline.Platform = TargetPlatform.DesktopGL;
            // Adding the engine assembly makes its importers and processors available to the
            // pipeline.
            oPipeline.AddAssembly(typeof(Sprite2DDef).Assembly.Location);
            // The importers are found by the editor's file extensions, with their own processors.
            oPipeline.BuildContent(Write("hero.n2d", SPRITE), Path.Combine(sOutput, "hero.xnb"));
            oPipeline.BuildContent(Write("ecran.n2t", ZONES), Path.Combine(sOutput, "ecran.xnb"));

            m_oHost.Invoke(oGame =>
            {
                using (ContentManager oContent = new ContentManager(oGame.Services, sOutput))
                {
                    // Assets are loaded by name without extension, relative to the bin root the
                    // manager was given.
                    Sprite2DDef oSprite = oContent.Load<Sprite2DDef>("hero");
                    Assert.Equal(new Rectangle(8, 4, 8, 4), oSprite.Frames[3]);
                    Assert.Equal(new[] { 1, 2, 3 }, oSprite["plage"]);
                    Texture2DDef oZones = oContent.Load<Texture2DDef>("ecran");
                    Assert.Equal(new Rectangle(1, 2, 3, 4), oZones["a&b"]);
                    Assert.Equal(new Rectangle(0, 0, 16, 8), oZones["fond"]);
                }
            });
        }
    }
}
