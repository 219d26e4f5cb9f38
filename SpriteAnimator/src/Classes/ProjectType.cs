namespace SpriteAnimator.Classes
{
    /// <summary>
    /// Type de document créé par Nouveau.
    /// </summary>
    public enum ProjectType
    {
        Sprite,
        Texture
    }
}
