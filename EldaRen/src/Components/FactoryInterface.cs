using System;

namespace EldaRen.Components
{
	/// <summary>
	/// Interface used to communicate with HtmlFactory and XmlFactory. The goal is to create the same GUI for HTML and XML Docs.
	/// </summary>
	public interface FactoryInterface
	{
		void Refresh();
		void Update();
		void UpdateTreeViewOnly();
		/// <summary>
		/// Returns the malformed tags as report items.
		/// </summary>
		ReportItemCollection ReportMalformedTags();
		/// If this factory supports the selected source, a factory instance to use with that source is returned; otherwise 
		/// the null reference is returned.
		object SetActiveDocumentAs(String fileNamePath);
		object GetDocument(String fileNamePath);
		bool FindNext(FindReplaceQuery aQuery);
		FindReplaceResult Replace(FindReplaceQuery aQuery);
		ReportItemCollection ReplaceAll(FindReplaceQuery aQuery);
		/// <summary>
		/// FindAll and ReplaceAll return every hit as report items, while FindNext only reports
		/// whether a match was found.
		/// </summary>
		ReportItemCollection FindAll(FindReplaceQuery aQuery);
	}
}
