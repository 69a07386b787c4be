namespace metalib
{
    /// <summary>
    /// Values do not follow declaration order. None is 0, the default.
    /// </summary>
    public enum FixAction
    {
        Add = 1,
        Edit = 4,
        None = 0,
        Remove = 3,
        Repair = 2,
        /// <summary>
        /// The result has no row in the grid to locate or fix.
        /// </summary>
        Error = 5
    }
}
