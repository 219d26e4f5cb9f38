namespace Black.Surface2DEngine.Common
{
    /// <summary>
    /// Méthode exécutée par un ThreadItem avec ses paramètres.
    /// </summary>
    /// <param name="p_oParams">Paramètres du ThreadItem</param>
    public delegate void ThreadHandler(object[] p_oParams);
}
