/*
 * Each value is a button or axis of a pad; PlayerInput creates one ButtonInfo per value, so adding
 * a value adds a tracked button.
 */
namespace Black.Surface2DEngine.Input
{
    /// <summary>
    /// Boutons et axes d'une manette.
    /// </summary>
    public enum PadButton
    {
        A,
        B,
        X,
        Y,
        RB,
        LB,
        Start,
        Back,
        PadDown,
        PadUp,
        PadRight,
        PadLeft,
        CenterStickL,
        CenterStickR,
        RStickX,
        RStickY,
        LStickX,
        LStickY,
        GachetteR,
        GachetteL
    }
}
