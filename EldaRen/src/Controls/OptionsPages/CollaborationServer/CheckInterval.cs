namespace EldaRen.Controls.OptionsPages.CollaborationServer
{
    /// <summary>
    /// One choice of the element set update interval on the Collaboration Servers page. The combo
    /// box shows Title (DisplayMember) and yields Minutes (ValueMember), so both must be
    /// properties, and Minutes a long like the UpdateElementsSetInteval setting.
    /// </summary>
    public class CheckInterval
    {
        #region Properties

        /// <summary>
        /// The text shown in the combo box, e.g. "7 days".
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The interval in minutes, e.g. 10080 for 7 days.
        /// </summary>
        public long Minutes { get; set; }

        #endregion
    }
}
