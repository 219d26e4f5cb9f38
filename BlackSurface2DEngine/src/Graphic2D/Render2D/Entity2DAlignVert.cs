namespace Black.Surface2DEngine.Graphic2D.Render2D
{
    /// <summary>
    /// Vertical alignment of an entity on its Y position.
    /// </summary>
    public enum Entity2DAlignVert
    {
        Top,
        Center,
        Bottom
    }
}
