// Stand-in for Actipro UIStudio Bar: BarComboBoxCommand, a drop-down list placed in a toolbar.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Combo box command. Code fills <see cref="Items"/> and sets <see cref="SelectedIndex"/>; choosing an item
    /// on screen sets <see cref="ControlValue"/> and raises the manager's CommandClick for this command.
    /// </summary>
    public class BarComboBoxCommand : BarCommand
    {
        #region Fields

        private readonly BarComboBoxItemCollection _items;
        private int _selectedIndex = -1;
        private string _controlValue;

        #endregion

        #region Constructor

        /// <summary>Creates the command "category.name" with a caption and an image list index (-1 = none).</summary>
        public BarComboBoxCommand(string category, string name, string text, int imageIndex)
            : base(category, name, text, imageIndex)
        {
            _items = new BarComboBoxItemCollection(this);
            Width = 120;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the width of the combo box in pixels.</summary>
        public int Width { get; set; }

        /// <summary>Gets the list items.</summary>
        public BarComboBoxItemCollection Items
        {
            get { return _items; }
        }

        /// <summary>Gets or sets the selected item index (-1 = none); also sets <see cref="ControlValue"/>.</summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = (value >= 0 && value < _items.Count) ? value : -1;
                _controlValue = _selectedIndex >= 0 ? _items[_selectedIndex] : null;
                RefreshLinks();
            }
        }

        /// <summary>Gets or sets the text of the combo box; setting it selects the matching item.</summary>
        public string ControlValue
        {
            get { return _controlValue; }
            set
            {
                _controlValue = value;
                _selectedIndex = _items.IndexOf(value);
                RefreshLinks();
            }
        }

        #endregion

        #region Internal

        /// <summary>Records an item chosen on screen without refreshing the box that reported it.</summary>
        internal void SetChosenIndex(int index)
        {
            _selectedIndex = index;
            _controlValue = index >= 0 ? _items[index] : null;
        }

        /// <summary>Called by the item collection after a change.</summary>
        internal void OnItemsChanged(bool cleared)
        {
            if (cleared)
            {
                _selectedIndex = -1;
                _controlValue = null;
            }
            RefreshLinks();
        }

        #endregion
    }
}
