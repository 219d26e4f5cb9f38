namespace SpriteAnimator.Classes
{
    /// <summary>
    /// Type d'une animation : liste de frames ou range de la première à la dernière.
    /// </summary>
    public enum SpriteAnimationType
    {
        None,
        List,
        Range
    }
}
