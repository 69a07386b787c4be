// Stand-in for Actipro UIStudio Bar: the commands of a BarManager, looked up by "Category.Name".
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The commands registered in a <see cref="BarManager"/>. A removed command disappears from every bar.
    /// </summary>
    public class BarCommandCollection : IEnumerable
    {
        #region Fields

        private readonly List<BarCommand> _commands = new List<BarCommand>();
        private readonly BarManager _owner;

        #endregion

        #region Constructor

        internal BarCommandCollection(BarManager owner)
        {
            _owner = owner;
        }

        #endregion

        #region Members

        /// <summary>Gets the command with the full name "Category.Name", or null.</summary>
        public BarCommand this[string fullName]
        {
            get { return _commands.Find(delegate(BarCommand c) { return c.FullName == fullName; }); }
        }

        /// <summary>Registers commands.</summary>
        public void AddRange(BarCommand[] commands)
        {
            foreach (BarCommand command in commands)
            {
                command.Removed = false;
                _commands.Add(command);
            }
        }

        /// <summary>Unregisters a command; its links are taken off the bars.</summary>
        public void Remove(BarCommand command)
        {
            if (command == null || !_commands.Remove(command))
                return;
            command.Removed = true;
            _owner.RebuildBars();
        }

        /// <summary>Enumerates the registered commands.</summary>
        public IEnumerator GetEnumerator()
        {
            return _commands.ToArray().GetEnumerator();
        }

        #endregion
    }
}
