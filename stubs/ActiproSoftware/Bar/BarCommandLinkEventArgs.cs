// Stand-in for Actipro UIStudio Bar: BarCommandLinkEventArgs, data of CommandClick, CommandPopup and BarCommand.Click.
using System;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The command and link of a click or popup; one object travels from BarCommand.Click to CommandClick.
    /// </summary>
    public class BarCommandLinkEventArgs : EventArgs
    {
        #region Fields

        private readonly BarCommand _command;
        private readonly BarCommandLink _commandLink;

        #endregion

        #region Constructor

        internal BarCommandLinkEventArgs(BarCommand command, BarCommandLink commandLink)
        {
            _command = command;
            _commandLink = commandLink;
        }

        #endregion

        #region Properties

        /// <summary>Gets the command clicked or opened.</summary>
        public BarCommand Command
        {
            get { return _command; }
        }

        /// <summary>Gets the link clicked or opened (null for a keyboard shortcut).</summary>
        public BarCommandLink CommandLink
        {
            get { return _commandLink; }
        }

        /// <summary>Gets or sets whether a handler already dealt with the click.</summary>
        public bool Handled { get; set; }

        #endregion
    }
}
