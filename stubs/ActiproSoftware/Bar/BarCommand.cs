// Stand-in for Actipro UIStudio Bar: BarCommand, the shared state behind every menu item and toolbar button of a command.
using System.Collections.Generic;
using System.Drawing;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Base of all commands. A command is identified by "Category.Name" and its state (enabled, text, image)
    /// is shown by every link that places it in a menu, toolbar or popup menu.
    /// </summary>
    public abstract class BarCommand
    {
        #region Fields

        private readonly string _fullName;
        private readonly int _imageIndex;
        private readonly BarKeyboardShortcutCollection _keyboardShortcuts = new BarKeyboardShortcutCollection();
        private string _text;
        private bool _enabled = true;
        private Image _image;

        /// <summary>The links created for this command; each one mirrors the command state.</summary>
        internal readonly List<BarCommandLink> Links = new List<BarCommandLink>();

        /// <summary>Set once the command was removed from its manager: its links are no longer shown.</summary>
        internal bool Removed;

        #endregion

        #region Constructor

        internal BarCommand(string category, string name, string text, int imageIndex)
        {
            _fullName = category + "." + name;
            _text = text;
            _imageIndex = imageIndex;
        }

        #endregion

        #region Properties

        /// <summary>Gets the full name "Category.Name" given to the constructor.</summary>
        public string FullName
        {
            get { return _fullName; }
        }

        /// <summary>Gets or sets whether the command can be run; every link follows it.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; RefreshLinks(); }
        }

        /// <summary>Gets or sets user data.</summary>
        public object Tag { get; set; }

        /// <summary>Gets or sets the caption ("&amp;" marks the mnemonic).</summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; RefreshLinks(); }
        }

        /// <summary>Gets or sets the tool tip of the links.</summary>
        public string ToolTipText { get; set; }

        /// <summary>Gets or sets whether menu items of this command show their tool tip.</summary>
        public bool ToolTipEnabled { get; set; }

        /// <summary>Gets or sets the image; when null the manager's image list entry is used.</summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; RefreshLinks(); }
        }

        /// <summary>Gets the keys that run the command while focus is inside the manager's host.</summary>
        public BarKeyboardShortcutCollection KeyboardShortcuts
        {
            get { return _keyboardShortcuts; }
        }

        internal int ImageIndex
        {
            get { return _imageIndex; }
        }

        #endregion

        #region Events

        /// <summary>Raised when a link of this command is clicked, before the manager's CommandClick.</summary>
        public event BarCommandLinkEventHandler Click;

        internal void OnClick(BarCommandLinkEventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        #endregion

        #region Links

        /// <summary>Shows the current state on every link that has an item on screen.</summary>
        internal void RefreshLinks()
        {
            foreach (BarCommandLink link in Links)
                link.RefreshItem();
        }

        #endregion
    }
}
