using System;
using System.Collections.Generic;
using System.Xml;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
	/// <summary>
	/// Enable to define a sprite object with the base of her zone in the texture.
	/// </summary>
	[System.Serializable]
	public sealed class Sprite2DDef : IDisposable
	{
		#region Variable

		/// <summary>
		/// Collection off all definition of sprite.
		/// </summary>
		private List<Rectangle> m_oFrames;
		/// <summary>
		/// Collection off all definition sequence of sprite.
		/// </summary>
		private Dictionary<string, List<int>> m_oSequences;

		#endregion
		#region Property

		/// <summary>
		/// Indexer to get a list frame index.
		/// </summary>
		public List<int> this[string p_sNameSeq]
		{
			// Throws KeyNotFoundException for an unknown sequence name.
			get { return this.m_oSequences[p_sNameSeq]; }
		}
		/// <summary>
		/// Collection off all definition of sprite.
		/// </summary>
		public List<Rectangle> Frames
		{
			get { return this.m_oFrames; }
		}
		/// <summary>
		/// Collection off all definition sequence of sprite.
		/// </summary>
		public Dictionary<string, List<int>> Sequences
		{
			get { return this.m_oSequences; }
		}

		#endregion
		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Sprite2DDef()
		{
			this.m_oFrames = new List<Rectangle>();
			this.m_oSequences = new Dictionary<string, List<int>>();
		}
		/// <summary>
		/// Constructor by definition.
		/// </summary>
		/// <param name="p_sPath">XML definition path.</param>
		public Sprite2DDef(string p_sPath)
		{
			this.m_oFrames = new List<Rectangle>();
			this.m_oSequences = new Dictionary<string, List<int>>();
			this.LoadDefinition(p_sPath);
		}

		#endregion
		#region Method : Override

		/// <summary>
		/// Release the data.
		/// </summary>
		public void Dispose()
		{
			this.m_oFrames.Clear();
			this.m_oSequences.Clear();
		}

		#endregion
		#region Method : Public

		/// <summary>
		/// Load the sequence definition.
		/// </summary>
		/// <param name="p_sPath">Path of XML definition of the sprite2D.</param>
		public void LoadDefinition(string p_sPath)
		{
			// LOAD THE FILE.
			XmlDocument oDocument = new XmlDocument();
			// With no resolver, external entities and DTDs are not fetched while loading.
			oDocument.XmlResolver = null;
			oDocument.Load(p_sPath);
			// GET ALL FRAME.
			XmlNodeList oXmlNodeList = oDocument.SelectNodes("definition/frames/frame");
            foreach (XmlNode oXmlNode in oXmlNodeList)
            {
                this.m_oFrames.Add(new Rectangle(
                    int.Parse(oXmlNode.Attributes["x"].Value),
                    int.Parse(oXmlNode.Attributes["y"].Value),
                    int.Parse(oXmlNode.Attributes["width"].Value),
                    int.Parse(oXmlNode.Attributes["height"].Value)
                ));
            }
            // GET ALL SEQUENCES.
            oXmlNodeList = oDocument.SelectNodes("definition/sequences/sequence");
            string[] sIndexList;
            List<int> oFrames;
            foreach (XmlNode oXmlNode in oXmlNodeList)
			{
				oFrames = new List<int>();
				sIndexList = oXmlNode.Attributes["index"].Value.Split(new char[] {','});
                // The type "list" means an explicit list of indexes; any other value means an
                // inclusive "from,to" range. Example: "2,5" gives 2,3,4,5.
                if (oXmlNode.Attributes["type"].Value.Equals("list"))
                {
                    foreach (string sIndex in sIndexList)
                    {
                        oFrames.Add(int.Parse(sIndex));
                    }
                }
                else
                {
                    // If the first value is larger than the second, the sequence is left empty. A
                    // missing second value throws.
                    for (int i = int.Parse(sIndexList[0]); i <= int.Parse(sIndexList[1]); ++i)
                    {
                        oFrames.Add(i);
                    }
                }
                // A duplicate sequence name throws ArgumentException.
                this.m_oSequences.Add(oXmlNode.Attributes["name"].Value, oFrames);
            }
		}

		#endregion
	}
}
