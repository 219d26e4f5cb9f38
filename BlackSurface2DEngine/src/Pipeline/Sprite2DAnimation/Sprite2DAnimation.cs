using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;
using Microsoft.Xna.Framework;
using System;
using Black.Surface2DEngine.Graphic2D.Render2D;

namespace Black.Surface2DEngine.Pipeline.Sprite2DAnimation
{
    /// <summary>
    /// Class to ensure the write of the specific file.
    /// </summary>
    [ContentTypeWriter]
    public class Animation2DWriter : ContentTypeWriter<Sprite2DDef>
    {

        #region Method : Override

        /// <summary>
        /// Get the reader of the file.
        /// </summary>
        /// <param name="targetPlatform"></param>
        /// <returns>String of the file.</returns>
        public override string GetRuntimeReader(TargetPlatform p_oTargetPlatform)
        {
            // Reader and writer must stay matched; the reader reads exactly this layout.
            return typeof(Animation2DReader).AssemblyQualifiedName;
        }
        /// <summary>
        /// Method to get the runtype of the type.
        /// </summary>
        /// <param name="targetPlatform">The target platform.</param>
        /// <returns>String of the type.</returns>
        public override string GetRuntimeType(TargetPlatform p_oTargetPlatform)
        {
            return typeof(Sprite2DDef).AssemblyQualifiedName;
        }
        /// <summary>
        /// Write the data.
        /// </summary>
        /// <param name="output"></param>
        /// <param name="value"></param>
        protected override void Write(ContentWriter p_oOutput, Sprite2DDef p_oValue)
        {
            // FRAMES.
            p_oOutput.Write(p_oValue.Frames.Count);
            foreach (Rectangle rRectangle in p_oValue.Frames)
            {
                p_oOutput.Write(rRectangle.X);
                p_oOutput.Write(rRectangle.Y);
                p_oOutput.Write(rRectangle.Width);
                p_oOutput.Write(rRectangle.Height);
            }
            // SEQUENCE.
            p_oOutput.Write(p_oValue.Sequences.Count);
            List<int> oFrames;
            foreach (KeyValuePair<string, List<int>> oPair in p_oValue.Sequences)
            {
                oFrames = oPair.Value;
                p_oOutput.Write(oPair.Key);
                p_oOutput.Write(oFrames.Count);
                foreach (int i in oFrames)
                {
                    p_oOutput.Write(i);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Class to allow to the builder to build this type of file.
    /// </summary>
    [ContentProcessor(DisplayName = " Sprite2D Animation")]
    public class Animation2DProcessor : ContentProcessor<Sprite2DDef, Sprite2DDef>
    {
        #region Method : Override

        /// <summary>
        /// Method to ensure the build of this type.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Sprite2DDef Process(Sprite2DDef p_oInput, ContentProcessorContext p_oContext)
        {
            // A pass-through; the definition is written unchanged.
            return p_oInput;
        }

        #endregion
    }
    /// <summary>
    /// Class that load the sprite2D definition.
    /// </summary>
    public class Animation2DReader : ContentTypeReader<Sprite2DDef>
    {

        #region Method : Override

        /// <summary>
        /// Read the definition.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="existingInstance"></param>
        /// <returns>Sprite2DDef.</returns>
        protected override Sprite2DDef Read(ContentReader p_oInput, Sprite2DDef p_oExistingInstance)
        {
            // MANAGE VALUE.
            Sprite2DDef oDef = p_oExistingInstance;
            // A reused instance has frames and sequences appended to it, not replaced.
            if (p_oExistingInstance == null)
            {
                oDef = new Sprite2DDef();
            }
            // CONTAINER.
            int nValue;
            int nIndex;
            string sKey;
            List<int> oFrames;
            // FRAMES.
            nValue = p_oInput.ReadInt32();
            for (int i = 0; i < nValue; ++i)
            {
                oDef.Frames.Add(new Rectangle(p_oInput.ReadInt32(), p_oInput.ReadInt32(), p_oInput.ReadInt32(), p_oInput.ReadInt32()));
            }
            // SEQUENCES.
            nValue = p_oInput.ReadInt32();
            for (int i = 0; i < nValue; ++i)
            {
                sKey = p_oInput.ReadString();
                // This is the number of indexes in the sequence, not an index.
                nIndex = p_oInput.ReadInt32();
                oFrames = new List<int>();
                for (int j = 0; j < nIndex; ++j)
                {
                    oFrames.Add(p_oInput.ReadInt32());
                }
                // A duplicate key throws ArgumentException, as with the XML loader.
                oDef.Sequences.Add(sKey, oFrames);
            }
            // RETURN.
            return oDef;
        }

        #endregion
    }
}
