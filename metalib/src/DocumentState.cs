namespace metalib
{
    using System;

    /// <summary>
    /// Flags of what changed in a document; Unchanged is 0.
    /// </summary>
    [Flags]
    public enum DocumentState
    {
        NewDocument = 1,
        HasDeletedTags = 4,
        HasNewTags = 2,
        HasUpdatedTags = 8,
        Unchanged = 0
    }
}
