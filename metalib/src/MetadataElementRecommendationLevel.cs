namespace metalib
{
    using System.Reflection;

    /// <summary>
    /// Client-side recommendation level of an element. The member names are those of the server's
    /// enum, because MetadataElement.FromServerElement converts between the two by name.
    /// </summary>
    [Obfuscation(Exclude=true)]
    public enum MetadataElementRecommendationLevel
    {
        Optional = 0,
        Recommended = 1,
        Mandatory = 2
    }
}
