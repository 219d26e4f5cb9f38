using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Pipeline.Texture2DZone
{
    /// <summary>
    /// Class to ensure the write of the specific file.
    /// </summary>
    [ContentTypeWriter]
    public class Zone2DWriter : ContentTypeWriter<Texture2DDef>
    {

        #region Method : Override

        /// <summary>
        /// Get the reader of the file.
        /// </summary>
        /// <param name="p_oTargetPlatform"></param>
        /// <returns>String of the file.</returns>
        public override string GetRuntimeReader(TargetPlatform p_oTargetPlatform)
        {
            // Reader and writer must stay matched; the reader reads exactly this layout.
            return typeof(Zone2DReader).AssemblyQualifiedName;
        }
        /// <summary>
        /// Method to get the runtype of the type.
        /// </summary>
        /// <param name="p_oTargetPlatform">The target platform.</param>
        /// <returns>String of the type.</returns>
        public override string GetRuntimeType(TargetPlatform p_oTargetPlatform)
        {
            return typeof(Texture2DDef).AssemblyQualifiedName;
        }
        /// <summary>
        /// Write the data.
        /// </summary>
        /// <param name="p_oOutput"></param>
        /// <param name="p_oValue"></param>
        protected override void Write(ContentWriter p_oOutput, Texture2DDef p_oValue)
        {
            // ZONES: the name, then the rectangle, as the reader reads them.
            p_oOutput.Write(p_oValue.Zones.Count);
            foreach (KeyValuePair<string, Rectangle> oPair in p_oValue.Zones)
            {
                p_oOutput.Write(oPair.Key);
                p_oOutput.Write(oPair.Value.X);
                p_oOutput.Write(oPair.Value.Y);
                p_oOutput.Write(oPair.Value.Width);
                p_oOutput.Write(oPair.Value.Height);
            }
        }

        #endregion
    }

    /// <summary>
    /// Class to allow to the builder to build this type of file.
    /// </summary>
    [ContentProcessor(DisplayName = " Sprite2D Zone")]
    public class Zone2DProcessor : ContentProcessor<Texture2DDef, Texture2DDef>
    {
        #region Method : Override

        /// <summary>
        /// Method to ensure the build of this type.
        /// </summary>
        /// <param name="p_oInput"></param>
        /// <param name="p_oContext"></param>
        /// <returns></returns>
        public override Texture2DDef Process(Texture2DDef p_oInput, ContentProcessorContext p_oContext)
        {
            // A pass-through; the definition is written unchanged.
            return p_oInput;
        }

        #endregion
    }
}
