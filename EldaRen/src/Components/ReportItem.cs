/*
 * ReportItem records a position in a document file (path, line number, character index) together
 * with a description, and ReportItemCollection keeps such items in order on top of CollectionBase.
 * Items are held by reference, so building or extending one collection from another shares the
 * same ReportItem objects rather than copying them.
 */
using System.Collections.Generic;
using System.Collections;


namespace EldaRen.Components
{
    /// <summary>
    /// ReportItem Class
    /// </summary>
    public class ReportItem
    {
        private string m_documentFileNamePath;
        private string m_description;
        private int m_lineNumber;
        private int m_charIndex;

        /// <summary>
        /// Parameterless constructor leaves the path and description null and the line number and
        /// character index at zero.
        /// </summary>
        public ReportItem()
        {
        }

        /// <summary>
        /// Stores the values exactly as given, with no range or null checks.
        /// </summary>
        public ReportItem(string fileNamePath, string description, int lineNumber, int charIndex)
        {
            m_documentFileNamePath = fileNamePath;
            m_description = description;
            m_lineNumber = lineNumber;
            m_charIndex = charIndex;
        }

        public string DocumentFileNamePath
        {
            get
            {
                return m_documentFileNamePath;
            }
            set
            {
                m_documentFileNamePath = value;
            }
        }

        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        public int LineNumber
        {
            get
            {
                return m_lineNumber;
            }
            set
            {
                m_lineNumber = value;
            }
        }

        public int CharacterIndex
        {
            get
            {
                return m_charIndex;
            }
            set
            {
                m_charIndex = value;
            }
        }
    }


    /// <summary>
    /// ReportItemCollection Class
    /// </summary>
    public class ReportItemCollection : CollectionBase
    {

        /// <summary>
        /// Internal, so code outside this assembly receives collections but cannot create them.
        /// </summary>
        internal ReportItemCollection()
        {
        }

        /// <summary>
        /// Copies references in enumeration order, so both collections then point at the same
        /// items; a null argument throws when the foreach starts.
        /// </summary>
        internal ReportItemCollection(ReportItemCollection aReportItemCollection)
        {
            foreach (ReportItem item in aReportItemCollection)
            {
                this.List.Add(item);
            }
        }

        /// <summary>
        /// Returns the index at which the item was stored.
        /// </summary>
        public int Add(ReportItem aReportItem)
        {
            // List.Add returns the new position, so the first item added to an empty collection
            // yields 0 and the next yields 1.
            return this.List.Add(aReportItem);
        }

        /// <summary>
        /// Appends every item of the given collection in order.
        /// </summary>
        public void Add(ReportItemCollection aReportItemCollection)
        {
            foreach (ReportItem item in aReportItemCollection)
            {
                this.List.Add(item);
            }
        }

        public ReportItem this[int index]
        {
            get
            {
                // The cast is safe because the typed Add overloads and this setter only insert
                // ReportItem values; an index outside 0 to Count - 1 throws.
                return (ReportItem)List[index];
            }

            set
            {
                // Replaces the item at an existing position and does not grow the list.
                List[index] = value;
            }
        }
    }
}
