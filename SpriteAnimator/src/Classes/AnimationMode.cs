namespace SpriteAnimator.Classes
{
    /// <summary>
    /// Commande de lecture envoyée aux fenêtres de sprite.
    /// </summary>
    public enum AnimationMode
    {
        Begin,
        Previous,
        Stop,
        Play,
        Next,
        End
    }
}
