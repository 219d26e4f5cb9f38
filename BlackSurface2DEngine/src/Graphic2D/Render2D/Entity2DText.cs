using System;
using Black.Surface2DEngine.Graphic2D.Render2D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Class that represents a text on the surface.
    /// </summary>
    public class Entity2DText : Entity2D
	{
		/// <summary>
		/// Indicate the active of the wordwrap.
		/// </summary>
		private bool m_bBreakLine;
		/// <summary>
		/// Maximal width of the line for the wordwrap.
		/// </summary>
		private float m_fLineWidth;
		/// <summary>
		/// The text.
		/// </summary>
		private string m_sTexte;
		/// <summary>
		/// Font used for the draw.
		/// </summary>
		private SpriteFont m_oFont;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Entity2DText ()
            : base(null)
		{
			InitVariables ();
		}
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="p_oContainer">Context of the gameItem.</param>
        public Entity2DText(Screen p_oContainer)
            : base(p_oContainer)
        {
            InitVariables();
        }
        /// <summary>
        /// Constructor with position.
        /// </summary>
        /// <param name="p_oContainer">Context of the gameItem.</param>
        /// <param name="p_vPosition">Position of the gameItem.</param>
        public Entity2DText(Screen p_oContainer, Vector2 p_vPosition)
			: base(p_oContainer, p_vPosition)
		{
			InitVariables ();
		}
        /// <summary>
        /// Constructor with X and Y position.
        /// </summary>
        /// <param name="p_oContainer">Context of the gameItem.</param>
        /// <param name="p_fPosX">Position X of the gameItem.</param>
        /// <param name="p_fPosY">Position Y of the gameItem.</param>
        public Entity2DText(Screen p_oContainer, float p_fPosX, float p_fPosY)
			: base(p_oContainer, p_fPosX, p_fPosY)
		{
			InitVariables ();
		}

        #region Method : Public

        /// <summary>
        /// Release the data.
        /// </summary>
        public override void Dispose()
        {
            // BASE.
            base.Dispose();
            // RESET DATA.
            m_sTexte = string.Empty;
            m_oFont = null;
        }

        #endregion
        #region Method : Private

        /// <summary>
        /// Define the break line in the string.
        /// </summary>
        private void DefineBreakLine()
        {
            // Word wrap runs only when enabled, a font is set and the text is non-empty; otherwise
            // the text is left as it is and only the size is rebuilt.
            // The marks of an earlier wrap become spaces again, so a new width, font or turning
            // wrap off starts from the words as they were set.
            m_sTexte = m_sTexte.Replace("¤", " ");
            if (m_bBreakLine && m_oFont != null && m_sTexte.Length > 0)
            {
                string[] sWordList;
                string sMovWord = string.Empty;
                string sTmp = string.Empty;
                // DEFINE THE EACH WORD.
                sWordList = m_sTexte.Split(new char[] { ' ' });
                // Split always returns at least one element, so index 0 is safe here. Runs of
                // spaces give empty words, which are kept and measured.
                sMovWord = sWordList[0];
                // FOR EACH WORD.
                for (int i = 1; i < sWordList.Length; i++)
                {
                    // IF THE NEW WORD + WATCHER-WORD FOLLOWING IS UPPER THAN "this.LineWidth", APPLY A "CR", ELSE APPEND.
                    if (m_oFont.MeasureString(sMovWord + " " + sWordList[i]).X > m_fLineWidth)
                    {
                        // A break is stored as the marker character, not a newline, so the Text
                        // getter can turn it back into a space and Draw can turn it into a newline
                        // or drop it.
                        sTmp += sMovWord + "¤";
                        sMovWord = sWordList[i];
                    }
                    else
                    {
                        // A single word wider than the line width is never split; it stays alone
                        // on its own line and overflows.
                        sMovWord += " " + sWordList[i];
                    }
                }
                // NOW ADD THE WORD-WATCHER.
                sTmp += sMovWord;
                // DEFINE THE NEW TEXT.
                m_sTexte = sTmp;
            }
            // The size is rebuilt even when no wrapping happened, because the font or text may
            // have changed.
            BuildSize();
        }
        /// <summary>
        /// Initialisation of the local variables.
        /// </summary>
        private void InitVariables()
        {
            m_sTexte = string.Empty;
            m_oFont = null;
            m_bBreakLine = false;
            // MaxValue means no line is ever too wide, so enabling BreakLine without a width gives
            // no breaks.
            m_fLineWidth = float.MaxValue;
        }

        #endregion
        #region Method : Protected

        /// <summary>
        /// Define the size of the gameItem.
        /// </summary>
        protected sealed override void BuildSize()
        {
            // USE THE FULL METHOD?
            if (m_oFont == null || m_sTexte.Length == 0) { base.BuildSize(); return; }
            // DEFINE LES DIMENTIONS.
            Vector2 vSizeTmp;
            // The measurement uses the same marker handling as Draw, so the size matches what is
            // drawn.
            if (m_bBreakLine) { vSizeTmp = m_oFont.MeasureString(m_sTexte.Replace("¤", "\n")); }
            else { vSizeTmp = m_oFont.MeasureString(m_sTexte.Replace("¤", string.Empty)); }
            m_fWidth = vSizeTmp.X;
            m_fHeight = vSizeTmp.Y;
            // The zone is recomputed after the width and height change so it matches the new size.
            CalculateZone();
        }

        #endregion
        #region Method : Internal

        /// <summary>
        /// Method to draw the gameItem on the surface.
        /// </summary>
        public sealed override void Draw(float p_fTime)
		{
			// CANCEL IF THE OBJECT IS NOT VISIBLE.
			if (!ToRender) 
			{ 
				return; 
			}
			// GET THE TEXTE.
			string sTexte = m_sTexte;	
			// DEFINE INFORMATIONS.
			Vector2 vPosition = new Vector2(X, Y);
			// Alignment moves the draw point from the anchor at X and Y to the top-left corner,
			// using the measured size.
			if (AlignHoriz == Entity2DAlignHoriz.Center) { vPosition.X = X - (WidthF / 2.0f); }
            else if (AlignHoriz == Entity2DAlignHoriz.Right) { vPosition.X = X - WidthF; }
            if (AlignVert == Entity2DAlignVert.Center) { vPosition.Y = Y - (HeightF / 2.0f); }
            else if (AlignVert == Entity2DAlignVert.Bottom) { vPosition.Y = Y - HeightF; }
			// CAMERA.
			if (UseCamera && Screen.Camera2D != null)
			{
                // The camera reference is an offset from the screen centre, so a camera sitting at
                // the centre leaves positions unchanged.
                vPosition.X -= Screen.Camera2D.ReferenceX;
				vPosition.Y -= Screen.Camera2D.ReferenceY;
			}
            // AXIS OF THE IMAGE.
            Vector2 vOrigine = new Vector2(this.WidthF / 2.0f, this.HeightF / 2.0f);
            // With no rotation centre the origin is the middle of the text; otherwise the pivot
            // moves by the centre's offset from X and Y.
            if (RotationCenter != null)
            {
                vOrigine.X += (RotationCenter.Value.X - X);
                vOrigine.Y += (RotationCenter.Value.Y - Y);
            }
            // ADD THE ORIGINE TO THE POSITION.
            vPosition.X += vOrigine.X;
            // DrawString places the origin at the position, so the origin is added back to keep
            // the top-left corner where it was placed; it takes the origin unscaled.
            vPosition.Y += vOrigine.Y;
			// DEFINE THE BREAK LINE.
			if (m_bBreakLine) { sTexte = sTexte.Replace("¤", "\n"); }
			else { sTexte = sTexte.Replace("¤", string.Empty); }
			// DRAW.
			SpriteBatch.Begin(Effect != null ? SpriteSortMode.Immediate : SpriteSortMode.Deferred, BlendState.NonPremultiplied);
			if (Effect != null) 
			{
				// Each pass of the effect draws the whole string once, so a technique with n
				// passes draws the text n times.
				foreach (EffectPass oPass in Effect.CurrentTechnique.Passes) {
					oPass.Apply();
					SpriteBatch.DrawString(m_oFont, sTexte, vPosition, new Color(this.Color.R, this.Color.G, this.Color.B, (byte)this.Alpha), m_fAngle, vOrigine / this.Scale, this.Scale, this.GetRenderEffect(), 0.0f);
				}
			}
			else 
			{
				SpriteBatch.DrawString (m_oFont, sTexte, vPosition, new Color (this.Color.R, this.Color.G, this.Color.B, (byte)this.Alpha), m_fAngle, vOrigine / this.Scale, this.Scale, this.GetRenderEffect (), 0.0f);
			}
			SpriteBatch.End ();
		}

		#endregion
		#region Accessor : Public

		/// <summary>
		/// gets or sets a value which indicate the active of the wordwrap.
		/// </summary>
		public bool BreakLine
		{
			get { return m_bBreakLine; }
			// Each setter re-runs wrapping on the stored text, from the words without the markers
			// of an earlier wrap.
			set { m_bBreakLine = value; DefineBreakLine(); }
		}
		/// <summary>
		/// gets or sets a value which represents the maximal width of the line for the wordwrap. Float.MaxValue for none.
		/// </summary>
		public float BreakWidth
		{
			get { return m_fLineWidth; }
			set { m_fLineWidth = value; DefineBreakLine(); }
		}
		/// <summary>
		/// gets or sets a value which represents the font of the text.
		/// </summary>
		public SpriteFont Font
		{
			get { return m_oFont; }
			set { m_oFont = value; DefineBreakLine(); }
		}
		/// <summary>
		/// gets or sets a value which represents a texte of the text.
		/// </summary>
		public string Text
		{
			// Returns the text with breaks turned back into spaces, which is not always the exact
			// string that was set.
			get { return m_sTexte.Replace("¤", " "); }
			set { m_sTexte = value; DefineBreakLine(); }
		}

		#endregion
		#region Accessor : Internal

		/// <summary>
		/// gets or sets the texte without all adjustement.
		/// </summary>
		internal string TextRestrict
		{
			get { return m_sTexte; }
			// Sets the raw text without wrapping or resizing, so the size may no longer match
			// until a public setter runs.
			set { m_sTexte = value; }
		}

		#endregion
	}
}
