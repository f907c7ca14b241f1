namespace PELNODEX.Authorizer.Framework.Utility
{
    /// <summary>
    /// Alineacion del texto dentro de un campo de largo fijo (stringFunctions.formatString).
    /// </summary>
    public enum TextAlignement
    {
        Left,
        Right,
        Center,
        Izquierda = Left,
        Derecha = Right
    }
}
