namespace Black.Surface2DEngine.Graphic2D
{
    /// <summary>
    /// État d'un écran : Load pendant le chargement, None une fois chargé et pas encore ouvert,
    /// puis Opening, Open (ou Pause), Closing et Close une fois fermé.
    /// </summary>
    public enum ScreenState
    {
        Load,
        None,
        Opening,
        Open,
        Pause,
        Closing,
        Close
    }
}
