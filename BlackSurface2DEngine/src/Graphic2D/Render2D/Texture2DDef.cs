using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Xml;


namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Classe représentant la définition d'une texture (Zone dans une planche de texture).
    /// </summary>
    [Serializable]
    public sealed class Texture2DDef : IDisposable
    {
        private Dictionary<string, Rectangle> m_oZones;

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public Texture2DDef()
        {
            m_oZones = new Dictionary<string, Rectangle>();
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_sPath">Chemin du fichier de définition</param>
        public Texture2DDef(string p_sPath)
        {
            m_oZones = new Dictionary<string, Rectangle>();

            // Loading runs in the constructor, so an unreadable or malformed file makes
            // construction itself throw.
            LoadDefinition(p_sPath);
        }

        /// <summary>
        /// Libère les ressources.
        /// </summary>
        public void Dispose()
        {
            m_oZones.Clear();
        }

        /// <summary>
        /// Charge un fichier de définition Black Surface 2D Engine.
        /// </summary>
        /// <param name="p_sPath">Chemin du fichier de définition</param>
        public void LoadDefinition(string p_sPath)
        {
            XmlDocument oDoc;
            XmlNodeList oList;

            oDoc = new XmlDocument();
            // With a null resolver the loader does not fetch external DTDs or entities named in
            // the file.
            oDoc.XmlResolver = null;
            oDoc.Load(p_sPath);
            // Only zone elements directly under a root definition element are read; anything else
            // in the file is ignored.
            oList = oDoc.SelectNodes("definition/zone");
            foreach (XmlNode oNode in oList)
            {
                // Every zone needs id, x, y, width and height attributes. A missing one throws a
                // NullReferenceException, a non-integer throws FormatException, and a repeated id
                // throws ArgumentException from Dictionary.Add.
                m_oZones.Add(oNode.Attributes["id"].Value, new Rectangle(int.Parse(oNode.Attributes["x"].Value), int.Parse(oNode.Attributes["y"].Value), int.Parse(oNode.Attributes["width"].Value), int.Parse(oNode.Attributes["height"].Value)));
            }
        }

        /// <summary>
        /// Renvoi la définition d'une zone en fonction du nom.
        /// </summary>
        /// <param name="p_sName">Nom de la définition</param>
        /// <returns>Zone correspondant à la définition</returns>
        public Rectangle this[string p_sName]
        {
            // An unknown name throws KeyNotFoundException; use Zones.TryGetValue to test first.
            get { return m_oZones[p_sName]; }
        }

        /// <summary>
        /// Obtient la liste des zones.
        /// </summary>
        public Dictionary<string, Rectangle> Zones
        {
            get { return m_oZones; }
        }
    }
}
