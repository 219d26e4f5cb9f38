using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Drawing.Imaging;
using System.IO;
using System.Security;

namespace SpriteAnimator.Classes
{
    /// <summary>
    /// Represents an object containing everything necessary to work with a sprite animation.
    /// </summary>
    public class Sprite : IDisposable, ICloneable
    {
        /// <summary>
        /// Constructor - initializes the new sprite to blank.
        /// </summary>
        public Sprite()
        {
            Texture = null;
            BackColor = Color.CornflowerBlue;
            Frames = new List<Rectangle>();
            Sequences = new List<SpriteSequence>();
        }

        /// <summary>
        /// Disposes of any memory used by this instance.
        /// </summary>
        public void Dispose()
        {
            if (Texture != null)
            {
                Texture.Dispose();
            }
            // Both lists are emptied here, so any clone sharing them would be emptied too. Clone
            // gives each copy its own lists.
            Frames.Clear();
            Sequences.Clear();
            Texture = null;
        }

        /// <summary>
        /// Loads a sprite definition file which includes the texture, animation sequences, etc.
        /// </summary>
        /// <param name="p_sPath">The file path to load from.</param>
        public void Load(string p_sPath)
        {
            XmlDocument oDoc = new XmlDocument();
            // External entity and DTD resolution is turned off, so loading the definition never
            // fetches other files or URLs.
            oDoc.XmlResolver = null;
            Name = Path.GetFileNameWithoutExtension(p_sPath);
            oDoc.Load(p_sPath);
            // The backcolor attribute is optional. When it is missing or empty, BackColor keeps
            // its current value, which is CornflowerBlue on a new sprite.
            if (oDoc["definition"].Attributes["backcolor"] != null && string.IsNullOrEmpty(oDoc["definition"].Attributes["backcolor"].Value) == false)
            {
                // The value is the signed integer written by Color.ToArgb in Save. For example,
                // opaque white is stored as -1.
                BackColor = Color.FromArgb(int.Parse(oDoc["definition"].Attributes["backcolor"].Value));
            }
            Frames.Clear();
            foreach (XmlNode frameNode in oDoc["definition"]["frames"].ChildNodes)
            {
                Frames.Add(new Rectangle(
                    int.Parse(frameNode.Attributes["x"].Value),
                    int.Parse(frameNode.Attributes["y"].Value),
                    int.Parse(frameNode.Attributes["width"].Value),
                    int.Parse(frameNode.Attributes["height"].Value)
                ));
            }
            Sequences.Clear();
            foreach (XmlNode sqNode in oDoc["definition"]["sequences"].ChildNodes)
            {
                SpriteSequence sq = new SpriteSequence(sqNode.Attributes["name"].Value);
                // Only the exact string "range" selects Range. Any other type value, including one
                // in different letter case, loads as List.
                if (sqNode.Attributes["type"].Value.Equals("range"))
                {
                    sq.Type = SpriteAnimationType.Range;
                }
                else
                {
                    sq.Type = SpriteAnimationType.List;
                }
                // Indexes are comma separated. An empty or non-numeric entry makes int.Parse
                // throw, which leaves Sequences partly filled.
                string[] sVals = sqNode.Attributes["index"].Value.Split(',');
                foreach (string index in sVals)
                {
                    sq.FramesIndexes.Add(int.Parse(index));
                }
                Sequences.Add(sq);
            }
            // Read the texture, copied since an image read from a stream needs that stream open
            using (FileStream ifsImage = new FileStream(Path.Combine(Path.GetDirectoryName(p_sPath), Path.GetFileNameWithoutExtension(p_sPath) + ".png"), FileMode.Open, FileAccess.Read))
            using (Image oImage = Image.FromStream(ifsImage))
            {
                Texture = new Bitmap(oImage);
            }
            // FilePath is set only after every part has loaded, so a failed load never records the
            // new path.
            FilePath = p_sPath;
        }

        /// <summary>
        /// Saves a sprite animation to two files - a definition and the PNG file. The definition, as
        /// well as the internal file path, will use the specified path.
        /// </summary>
        /// <param name="p_sPath">The path to save to.</param>
        /// <param name="p_sFileNoExt">The file name (without extension).</param>
        public void Save(string p_sPath, string p_sFileNoExt)
        {
            StringBuilder sbDef = new StringBuilder();
            // The folder and file name are joined by plain concatenation, so a trailing separator
            // is ensured first (the image writer maps none). For example, "C:\sprites" and "hero"
            // give "C:\sprites\hero.n2d".
            if (p_sPath[p_sPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                p_sPath += Path.DirectorySeparatorChar;
            }
            sbDef.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
            // ToArgb packs alpha, red, green and blue into one int, and Load reads it back with
            // Color.FromArgb.
            sbDef.Append("<definition backcolor=\"" + this.BackColor.ToArgb() + "\">\n");
            sbDef.Append("\t<frames>\n");
            foreach (Rectangle rFrame in Frames)
            {
                sbDef.Append("\t\t<frame x=\"" + rFrame.X.ToString() +
                    "\" y=\"" + rFrame.Y.ToString() +
                    "\" width=\"" + rFrame.Width.ToString() +
                    "\" height=\"" + rFrame.Height.ToString() + "\" />\n");
            }
            sbDef.Append("\t</frames>\n");
            sbDef.Append("\t<sequences>\n");
            foreach (SpriteSequence sq in Sequences)
            {
                if (sq.Type == SpriteAnimationType.List)
                {
                    // Escape turns quotes, ampersands and angle brackets in the name into XML
                    // entities, so the attribute stays well formed.
                    sbDef.Append("\t\t<sequence name=\"" + SecurityElement.Escape(sq.Name) + "\" type=\"list\" index=\"");
                    for (int i = 0; i < sq.FramesIndexes.Count; i++)
                    {
                        if (i > 0)
                        {
                            sbDef.Append(",");
                        }
                        sbDef.Append(sq.FramesIndexes[i].ToString());
                    }
                    sbDef.Append("\" />\n");
                }
                else if (sq.Type == SpriteAnimationType.Range && sq.FramesIndexes.Count == 2)
                {
                    // A range is stored as its two bounds. A Range sequence whose index count is
                    // not exactly two is not written at all.
                    sbDef.Append("\t\t<sequence name=\"" + SecurityElement.Escape(sq.Name) + "\" type=\"range\" index=\"");
                    sbDef.Append(sq.FramesIndexes[0].ToString() + "," + sq.FramesIndexes[1].ToString());
                    sbDef.Append("\" />\n");
                }
            }
            sbDef.Append("\t</sequences>\n");
            sbDef.Append("</definition>");
            // The definition and the image share a base name because Load finds the PNG from the
            // definition's name.
            File.WriteAllText(p_sPath + p_sFileNoExt + ".n2d", sbDef.ToString(), Encoding.UTF8);
            Texture.Save(p_sPath + p_sFileNoExt + ".png", ImageFormat.Png);
            // Name and FilePath change only after both files are written.
            Name = p_sFileNoExt;
            FilePath = p_sPath + p_sFileNoExt + ".n2d";
        }

        /// <summary>
        /// Gets or sets the background color of the sprite.
        /// </summary>
        public Color BackColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the list of frame rectangles within the texture.
        /// </summary>
        public List<Rectangle> Frames
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the name of the sprite.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the path of the definition file.
        /// </summary>
        public string FilePath
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the list of animation sequences.
        /// </summary>
        public List<SpriteSequence> Sequences
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the texture image.
        /// </summary>
        public Image Texture
        {
            get;
            set;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a deep copy of this sprite.
        /// </summary>
        /// <returns>The copy.</returns>
        public virtual Sprite Clone()
        {
            // MemberwiseClone copies BackColor, Name and FilePath. The lists and the texture are
            // replaced below, so later edits to the clone never reach the original's collections.
            Sprite oClone = MemberwiseClone() as Sprite;
            // The texture is cloned as well, so the copy owns its own image and disposing either
            // sprite leaves the other usable.
            oClone.Texture = Texture != null ? Texture.Clone() as Image : null;
            oClone.Sequences = new List<SpriteSequence>();
            foreach (SpriteSequence sq in this.Sequences)
            {
                // Each sequence is cloned so that its index list is not shared between sprites.
                oClone.Sequences.Add(sq.Clone());
            }
            oClone.Frames = new List<Rectangle>();
            foreach (Rectangle rRect in this.Frames)
            {
                oClone.Frames.Add(new Rectangle(rRect.X, rRect.Y, rRect.Width, rRect.Height));
            }
            return oClone;
        }
    }
}
