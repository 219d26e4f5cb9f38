namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Style d'affichage du texte : Factor suit la progression du temps total, Interval ajoute une
    /// lettre à chaque intervalle.
    /// </summary>
    public enum Effect2DText
    {
        Factor,
        Interval
    }
}
