namespace Black.Surface2DEngine.Sound
{
    /// <summary>
    /// Option de lecture d'un son : None ne suit pas le son, Dispose le libère une fois arrêté,
    /// Loop le relance une fois arrêté.
    /// </summary>
    public enum PlayOption
    {
        None,
        Dispose,
        Loop
    }
}
