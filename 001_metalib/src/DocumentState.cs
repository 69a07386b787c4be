namespace metalib
{
    using System;

    /// <summary>
    /// HasUpdatedTags (3) shares bits with NewDocument (1) and HasNewTags (2), so 1|2 equals it.
    /// </summary>
    [Flags]
    public enum DocumentState
    {
        NewDocument = 1,
        HasDeletedTags = 4,
        HasNewTags = 2,
        HasUpdatedTags = 3,
        Unchanged = 0
    }
}
