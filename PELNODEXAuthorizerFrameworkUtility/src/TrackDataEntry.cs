namespace PELNODEX.Authorizer.Framework.Utility
{
    /// <summary>
    /// Como se obtuvo una pista de la tarjeta (clsIso8583Stream.track1Entry/track2Entry).
    /// </summary>
    public enum TrackDataEntry
    {
        Empty
    }
}
