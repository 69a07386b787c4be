using System;
using System.Collections.Generic;
using System.Windows.Forms;
using metalib;
using EldaRen.Controls.MetadataElementEditors;

namespace EldaRen.Controls
{
	/// <summary>
	/// Batch editing of metadata: one editor per element label, so a value entered once goes to
	/// every element that shares the label. After OK, <see cref="ValuesToClear"/> and
	/// <see cref="ValuesToSet"/> say what the caller is to write into the documents.
	/// </summary>
	public partial class EditMetadataForm : Form
	{
		#region Fields

		private readonly List<MasterMetadataEditor> _editors = new List<MasterMetadataEditor>();
		private readonly List<MetadataElement> _valuesToClear = new List<MetadataElement>();
		private readonly Dictionary<MetadataElement, string> _valuesToSet = new Dictionary<MetadataElement, string>();

		#endregion

		#region Constructors

		/// <param name="title">The window title.</param>
		/// <param name="elements">The elements that can be edited, in the order shown.</param>
		public EditMetadataForm(string title, List<MetadataElement> elements)
		{
			InitializeComponent();
			this.Text = title;
			CreateEditors(elements);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The elements whose "Clear" box was ticked. Empty until OK.
		/// </summary>
		public List<MetadataElement> ValuesToClear
		{
			get { return _valuesToClear; }
		}

		/// <summary>
		/// The new value of each element whose editor was changed (and not cleared). Empty until
		/// OK; the caller may remove entries.
		/// </summary>
		public Dictionary<MetadataElement, string> ValuesToSet
		{
			get { return _valuesToSet; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Groups the elements by label, keeping the order of first appearance, and adds one
		/// editor per group. An element without a label is grouped under its name.
		/// </summary>
		private void CreateEditors(List<MetadataElement> elements)
		{
			List<string> labels = new List<string>();
			Dictionary<string, List<MetadataElement>> groups = new Dictionary<string, List<MetadataElement>>();
			foreach (MetadataElement element in elements)
			{
				string label = element.Label ?? element.Name ?? string.Empty;
				List<MetadataElement> group;
				if (!groups.TryGetValue(label, out group))
				{
					group = new List<MetadataElement>();
					groups.Add(label, group);
					labels.Add(label);
				}
				group.Add(element);
			}

			flowLayoutPanelEditors.SuspendLayout();
			try
			{
				foreach (string label in labels)
				{
					MasterMetadataEditor editor = new MasterMetadataEditor(groups[label]);
					_editors.Add(editor);
					flowLayoutPanelEditors.Controls.Add(editor);
				}
			}
			finally
			{
				flowLayoutPanelEditors.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Closes with OK only when every editor's value is valid; otherwise the editors show
		/// their errors and the form stays open.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			bool valid = true;
			foreach (MasterMetadataEditor editor in _editors)
			{
				// Every editor is validated, so all errors show at once.
				if (!editor.ValidateEditor())
				{
					valid = false;
				}
			}
			if (!valid)
			{
				return;
			}

			_valuesToClear.Clear();
			_valuesToSet.Clear();
			foreach (MasterMetadataEditor editor in _editors)
			{
				if (editor.ShouldClearValue)
				{
					_valuesToClear.AddRange(editor.Elements);
				}
				else if (editor.IsValueChanged)
				{
					// Value is read only for a changed editor: an untouched radio group has no
					// value to read.
					string value = editor.Value;
					foreach (MetadataElement element in editor.Elements)
					{
						_valuesToSet[element] = value;
					}
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
