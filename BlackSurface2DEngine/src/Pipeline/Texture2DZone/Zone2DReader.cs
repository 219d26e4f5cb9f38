/*
 * Turns compiled content back into a Texture2DDef by reading a count of zones, then for each zone
 * a name followed by four integers, and adding each pair to the definition's Zones.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;
using Microsoft.Xna.Framework;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Pipeline.Texture2DZone
{
    /// <summary>
    /// Class that load the sprite2D definition.
    /// </summary>
    public class Zone2DReader : ContentTypeReader<Texture2DDef>
    {

        #region Method : Override

        /// <summary>
        /// Read the definition.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="existingInstance"></param>
        /// <returns>Texture2DDef.</returns>
        protected override Texture2DDef Read(ContentReader p_oInput, Texture2DDef p_oExistingInstance)
        {
            // MANAGE VALUE.
            Texture2DDef oDef = p_oExistingInstance;
            // When an existing instance is passed in, the zones read here are added to the zones
            // it already holds rather than replacing them.
            if (p_oExistingInstance == null)
            {
                oDef = new Texture2DDef();
            }
            // GET ALL ZONE.
            int nNumberZones = p_oInput.ReadInt32();
            // A count of zero adds nothing and returns the definition unchanged.
            for (int i = 0; i < nNumberZones; ++i)
            {
                // C# evaluates the arguments left to right, so the stream must hold the name, then
                // X, Y, width and height, in that order.
                oDef.Zones.Add(p_oInput.ReadString(), new Rectangle(p_oInput.ReadInt32(), p_oInput.ReadInt32(), p_oInput.ReadInt32(), p_oInput.ReadInt32()));
            }
            // RETURN.
            return oDef;
        }

        #endregion
    }
}
