namespace SpriteAnimator.Classes
{
    /// <summary>
    /// Zoom de l'aperçu d'un sprite.
    /// </summary>
    public enum ZoomMode
    {
        Zoom100,
        Zoom125,
        Zoom150,
        Zoom175,
        Zoom200,
        Zoom250,
        Zoom300
    }
}
