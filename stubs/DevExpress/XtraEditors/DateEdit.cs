// Stand-in for DevExpress.XtraEditors DateEdit: a date cell editor, a text box with a calendar drop-down.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Date editor: the text holds the date in the editor's format ("yyyy-MM-dd" in the metadata
    /// grid), the button drops a month calendar. An empty or unreadable text is DateTime.MinValue.
    /// </summary>
    public class DateEdit : TextEdit
    {
        #region Fields
        /// <summary>
        /// .NET date format of the text; null means the culture's short date.
        /// </summary>
        internal string _format;
        #endregion

        #region Properties
        public DateTime DateTime
        {
            get
            {
                DateTime date;
                return TryParse(Text, out date) ? date : DateTime.MinValue;
            }
            set { Text = value == DateTime.MinValue ? string.Empty : value.ToString(Format, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The text, normalised to the format when it reads as a date; null when empty.
        /// </summary>
        internal override object EditValue
        {
            get
            {
                DateTime date;
                if (TryParse(Text, out date))
                {
                    return date.ToString(Format, CultureInfo.CurrentCulture);
                }
                return Text.Length == 0 ? null : Text;
            }
            set
            {
                if (value is DateTime)
                {
                    DateTime = (DateTime)value;
                    return;
                }
                string text = value == null ? string.Empty : Convert.ToString(value);
                DateTime date;
                Text = TryParse(text, out date) ? date.ToString(Format, CultureInfo.CurrentCulture) : text;
            }
        }

        private string Format => string.IsNullOrEmpty(_format) ? "d" : _format;
        #endregion

        #region Private
        private bool TryParse(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text, Format, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }
        #endregion

        #region Internal
        /// <summary>
        /// Drops a month calendar; picking a day sets the date and closes it.
        /// </summary>
        internal void DropCalendar()
        {
            DateEdit dateEdit = this;
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            DateTime current = dateEdit.DateTime;
            calendar.SetDate(current == DateTime.MinValue ? DateTime.Today : current);
            ToolStripDropDown dropDown = DxPopup.Show(dateEdit, calendar, null);
            calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
            {
                dateEdit.DateTime = e.Start;
                dropDown.Close();
            };
        }
        #endregion
    }
}
