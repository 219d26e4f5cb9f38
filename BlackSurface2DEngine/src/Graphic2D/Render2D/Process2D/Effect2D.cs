namespace Black.Surface2DEngine.Graphic2D.Render2D.Process2D
{
    /// <summary>
    /// Effect applied by a process on its entity.
    /// </summary>
    public enum Effect2D
    {
        None,
        Arc,
        Blink,
        Fade,
        Rotation,
        Scale,
        Shake,
        Text,
        Translation
    }
}
