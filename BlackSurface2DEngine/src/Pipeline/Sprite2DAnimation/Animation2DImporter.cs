/*
 * Pipeline importer for .n2d files that defaults to Animation2DProcessor; Import hands the file
 * name to a new Sprite2DDef and returns it.
 */
using Microsoft.Xna.Framework.Content.Pipeline;

using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Pipeline.Sprite2DAnimation
{
    [ContentImporter(".n2d", DisplayName = " Sprite2D Animation", DefaultProcessor = "Animation2DProcessor")]
    public class Animation2DImporter : ContentImporter<Sprite2DDef>
    {
        public override Sprite2DDef Import(string p_sFilename, ContentImporterContext p_oContext)
        {
            return new Sprite2DDef(p_sFilename);
        }
    }
}
