// Stand-in for the DevExpress mask settings (RepositoryItemDateEdit.Mask).
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Input mask of a date editor; the date editor reads and writes its text in this format.
    /// </summary>
    public class MaskProperties
    {
        #region Properties
        public string EditMask { get; set; }
        #endregion

        #region Internal
        internal MaskProperties Copy()
        {
            return (MaskProperties)MemberwiseClone();
        }
        #endregion
    }
}
