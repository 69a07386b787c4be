// Stand-in for DevExpress.XtraGrid.Views.Card CardView: a card view of a grid.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>
    /// A view showing rows as cards. The program creates one but never makes it a MainView; as a
    /// MainView it shows its rows like a table.
    /// </summary>
    public class CardView : ColumnView
    {
        #region Constructors
        public CardView()
        {
        }
        #endregion

        #region Properties
        public int FocusedCardTopFieldIndex { get; set; }
        #endregion
    }
}
