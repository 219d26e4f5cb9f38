namespace Black.Surface2DEngine.Graphic2D
{
    /// <summary>
    /// Ce que le moteur fait d'un écran fermé : Dispose le libère et le retire de la liste,
    /// KeepInMemory le garde en mémoire pour qu'il puisse être ouvert de nouveau.
    /// </summary>
    public enum ScreenCloseMethod
    {
        Dispose,
        KeepInMemory
    }
}
