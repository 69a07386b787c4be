/*
 * Forwards calls to an ordered list of FactoryInterface objects and either gathers their results
 * or picks one of them. Refresh and UpdateFactories call every factory in list order, and
 * ReportMalformedTags merges each factory's report into one collection. SetActiveDocument takes
 * the first factory that returns a document, while the search and replace methods ask only the
 * first factory in the list. The factory and view lists are the shared state: the constructor
 * creates them empty and settable properties expose them.
 */
using System;
using System.Collections;
using ActiproSoftware.UIStudio.Dock;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Meta;
using ActiproSoftware.Products.SyntaxEditor;

namespace EldaRen.Components
{
    public class FactoryController
    {

        #region Public Methods
      
        public FactoryController()
        {
            // Both lists start empty, so every loop below does nothing until factories are
            // supplied through the Factories property.
            m_factoryCollection = new ArrayList();
            m_viewCollection = new ArrayList();
        }
        public void Refresh()
        {
            RefreshFactories();
        }

        public void UpdateFactories()
        {
            foreach (FactoryInterface factory in m_factoryCollection)
            {
                factory.Update();
            }
        }

        private void RefreshFactories()
        {
            foreach (FactoryInterface factory in m_factoryCollection)
            {
                factory.Refresh();
            }
        }
        public ReportItemCollection ReportMalformedTags()
        {
            ReportItemCollection itemCollection = new ReportItemCollection();
            foreach (FactoryInterface factory in m_factoryCollection)
            {
                // Each factory's report is passed to Add on one shared collection, so entries
                // follow factory order; with no factories an empty collection is returned.
                itemCollection.Add(factory.ReportMalformedTags());
                
            }
            return itemCollection;
        }
        #endregion

        #region Public Read/Write Properties
        public ArrayList Views
        {
            get { return m_viewCollection; }
            set { m_viewCollection = value; }
        }
        public ArrayList Factories
        {
            get { return m_factoryCollection; }
            set { m_factoryCollection = value; }
        }
        #endregion

        #region Public Methods

        public object SetActiveDocument(string fileNamePath)
        {
            object document = null;
            foreach (FactoryInterface factory in m_factoryCollection)
            {

                // The assignment inside the test keeps the result, and the loop stops at the first
                // factory that returns non-null. Earlier factories therefore win, and null comes
                // back when none matches or the list is empty.
                if ( (document = factory.SetActiveDocumentAs(fileNamePath)) != null )
                {
                    break;
                }
            }
            return document;
        }
        #endregion

        #region Searching and Replacing

        public ReportItemCollection FindAll(FindReplaceQuery aQuery)
        {
            // Only the first factory is used; with an empty list the index throws
            // ArgumentOutOfRangeException.
            return ((FactoryInterface)m_factoryCollection[0]).FindAll(aQuery);
        }
        public ReportItemCollection ReplaceAll(FindReplaceQuery aQuery)
        {
            return ((FactoryInterface)m_factoryCollection[0]).ReplaceAll(aQuery);
        }
        /// <summary>
        /// Returns true if found
        /// </summary>
        public bool FindNext(FindReplaceQuery aQuery)
        {
            foreach (FactoryInterface factory in m_factoryCollection)
            {
                
                // The return inside the loop means only the first factory is asked, so the false
                // below is reached only when the list is empty.
                return factory.FindNext(aQuery);
            }
            return false;
        }
        public FindReplaceResult Replace(FindReplaceQuery aQuery)
        {
            foreach (FactoryInterface factory in m_factoryCollection)
            {
                return factory.Replace(aQuery);
            }
            // This is reached only when there are no factories, and it returns a default result
            // rather than null.
            return new FindReplaceResult();
        }
        #endregion

        #region Private Members

        /// <summary>
        /// The order of this list decides which factory answers SetActiveDocument and the search
        /// calls.
        /// </summary>
        private ArrayList m_factoryCollection;
        private ArrayList m_viewCollection;

        #endregion
    }
}
