/*
 * Holds a sprite sheet: one image plus named rectangular zones and a background color. Load reads
 * an XML definition, then a PNG with the same base name in the same folder. Save writes the zones
 * as a .n2t XML file beside a PNG. Clone gives a copy whose image and zone table are separate from
 * the original. Dispose releases the image and empties the zones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using System.IO;
using System.Drawing.Imaging;
using System.Security;

namespace SpriteAnimator.Classes
{
    public class Textures : IDisposable, ICloneable
    {
        public Color BackColor { get; set; }
        public string Name { get; set; }
        public string FilePath { get; private set; }
        public Image Texture { get; set; }
        public Dictionary<String, Rectangle> Zones { get; private set; }


        public Textures()
        {
            Texture = null;
            BackColor = Color.CornflowerBlue;

            Zones = new Dictionary<string, Rectangle>();
        }

        /// <summary>
        /// Texture is set to null after disposal, so a second call does not dispose the image
        /// again.
        /// </summary>
        public void Dispose()
        {
            Zones.Clear();

            if (Texture != null)
            {
                Texture.Dispose();
                Texture = null;
            }
        }

        /// <summary>
        /// An unknown zone name throws KeyNotFoundException from the dictionary.
        /// </summary>
        public Rectangle this[string p_sName]
        {
            get
            {
                return Zones[p_sName];
            }
        }

        public void Load(String p_sPath)
        {
            XmlDocument doc = new XmlDocument();
            // Name is set before anything is parsed, so it changes even if loading later fails.
            Name = Path.GetFileNameWithoutExtension(p_sPath);

            doc.Load(p_sPath);

            // A missing or empty backcolor keeps the current color. The value is a signed ARGB
            // integer as written by Save, so opaque white is stored as -1.
            if (doc["definition"].Attributes["backcolor"] != null && !String.IsNullOrEmpty(doc["definition"].Attributes["backcolor"].Value))
            {
                BackColor = Color.FromArgb(Int32.Parse(doc["definition"].Attributes["backcolor"].Value));
            }

            // Each child of definition is read as a zone and needs id, x, y, width and height. A
            // repeated id makes Add throw, leaving Zones partly refilled and the image unloaded.
            Zones.Clear();

            foreach (XmlNode node in doc["definition"].ChildNodes)
            {
                Zones.Add(node.Attributes["id"].Value, new Rectangle(
                    Int32.Parse(node.Attributes["x"].Value),
                    Int32.Parse(node.Attributes["y"].Value),
                    Int32.Parse(node.Attributes["width"].Value),
                    Int32.Parse(node.Attributes["height"].Value)
                    ));
            }

            // image
            using (FileStream fs = new FileStream(
                Path.Combine(Path.GetDirectoryName(p_sPath), Path.GetFileNameWithoutExtension(p_sPath) + ".png")
                , FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(fs))
            {
                // Image.FromStream keeps the image tied to the stream, which is closed when this
                // using block ends: the texture is a copy that needs no stream.
                Texture = new Bitmap(image);
                // FilePath changes only once the image has been read.
                FilePath = p_sPath;
            }
        }

        public void Save(String p_sPath, String p_sFileNoExt)
        {
            StringBuilder xml = new StringBuilder();

            // p_sPath must not be empty. A trailing separator is added so the file name joins onto
            // the folder.
            if (p_sPath[p_sPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                p_sPath += Path.DirectorySeparatorChar;
            }

            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n");
            xml.Append("<definition backcolor=\"" + BackColor.ToArgb() + "\">\n");

            foreach (KeyValuePair<String, Rectangle> zone in Zones)
            {
                // The id is escaped, so a quote, ampersand or '<' in a zone name reads back as it
                // was.
                xml.Append("\t<zone id=\"" + SecurityElement.Escape(zone.Key) + "\" x=\"" + zone.Value.X.ToString() + "\" y=\"" + zone.Value.Y.ToString() + "\" width=\"" + zone.Value.Width.ToString() + "\" height=\"" + zone.Value.Height.ToString() + "\" />\n");
            }

            xml.Append("</definition>");

            File.WriteAllText(p_sPath + p_sFileNoExt + ".n2t", xml.ToString(), Encoding.UTF8);
            
            // Texture must be set here. The definition is already written by the time the image is
            // saved.
            Texture.Save(p_sPath + p_sFileNoExt + ".png", ImageFormat.Png);
            
            // Name and FilePath change only after both files are written.
            Name = p_sFileNoExt;
            FilePath = p_sPath + p_sFileNoExt + ".n2t";
        }

        #region ICloneable Membres

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Membres

        /// <summary>
        /// MemberwiseClone copies BackColor, Name and FilePath. The image and dictionary are then
        /// replaced with copies, so disposing or editing the clone leaves the original intact.
        /// </summary>
        public virtual Textures Clone()
        {
            Textures result = MemberwiseClone() as Textures;
            result.Texture = Texture.Clone() as Image;
            result.Zones = new Dictionary<string, Rectangle>();
            foreach (KeyValuePair<String,Rectangle> r in Zones)
            {
                result.Zones.Add(r.Key, new Rectangle(r.Value.X, r.Value.Y, r.Value.Width, r.Value.Height));
            }

            return result;
        }

    }
}
