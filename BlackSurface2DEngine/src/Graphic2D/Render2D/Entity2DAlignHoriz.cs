namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Horizontal alignment of an entity on its X position.
    /// </summary>
    public enum Entity2DAlignHoriz
    {
        Left,
        Center,
        Right
    }
}
