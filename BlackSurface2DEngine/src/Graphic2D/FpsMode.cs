namespace Black.Surface2DEngine.Graphic2D
{
    /// <summary>
    /// Nombre de mises à jour par seconde du jeu.
    /// </summary>
    public enum FpsMode
    {
        Fps60,
        Fps50,
        Fps40,
        Fps30
    }
}
