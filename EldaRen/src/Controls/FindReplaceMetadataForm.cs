using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace EldaRen.Controls
{
	/// <summary>
	/// The modeless Find and Replace Metadata window. It hosts one ctlFindReplace, which does the
	/// searching in the grid of the selected document window, and forwards DockForm's calls to it.
	/// </summary>
	public partial class FindReplaceMetadataForm : Form
	{
		#region Fields

		private ctlFindReplace _ctlFindReplace;

		#endregion

		#region Constructors

		/// <param name="gridView">The metadata grid view of the selected document window.</param>
		public FindReplaceMetadataForm(GridView gridView)
		{
			InitializeComponent();
			CreateFindReplaceControl(gridView);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The grid view searched. A different view starts the search again from its first row.
		/// </summary>
		public GridView CurrentGridView
		{
			get { return _ctlFindReplace.SearchGridView; }
			set
			{
				// A window without a grid view leaves the search on the previous one.
				if (value == null || value == _ctlFindReplace.SearchGridView)
					return;

				_ctlFindReplace.SearchGridView = value;
				// The column list is reloaded for the new view before the position is reset:
				// NewSearch records the view name that UpdateView compares against.
				_ctlFindReplace.UpdateView();
				_ctlFindReplace.NewSearch();
			}
		}

		/// <summary>
		/// The captions of the open document windows; they decide which "Look in" choices exist
		/// and whether the buttons are enabled.
		/// </summary>
		public List<string> DocumentWindows
		{
			set
			{
				_ctlFindReplace.DocumentWindows = value;
				_ctlFindReplace.UpdateView();
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Refreshes the column and document lists after the selected document changed.
		/// </summary>
		public void UpdateView()
		{
			_ctlFindReplace.UpdateView();
		}

		/// <summary>
		/// Called by the grid each time a cell editor opens. Acts only on the editor a Find or
		/// Replace of this form opened (ctlFindReplace sets CustomFindReplaceEditor for it), so an
		/// editor the user opens by hand is left alone.
		/// </summary>
		public void FindReplace()
		{
			if (!_ctlFindReplace.CustomFindReplaceEditor)
				return;
			_ctlFindReplace.CustomFindReplaceEditor = false;

			GridView gridView = _ctlFindReplace.SearchGridView;
			if (gridView == null || gridView.GridControl == null || !(gridView.GridControl.FocusedView.ActiveEditor is TextEdit))
				return;

			_ctlFindReplace.FindReplace();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The control needs the grid view in its constructor, so it is created here rather than
		/// in InitializeComponent.
		/// </summary>
		private void CreateFindReplaceControl(GridView gridView)
		{
			SuspendLayout();
			_ctlFindReplace = new ctlFindReplace(gridView);
			_ctlFindReplace.Dock = DockStyle.Fill;
			_ctlFindReplace.Name = "ctlFindReplace";
			_ctlFindReplace.TabIndex = 0;
			Controls.Add(_ctlFindReplace);
			ResumeLayout(false);
		}

		#endregion

		#region Event Handlers

		private void FindReplaceMetadataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by the user only hides the window: DockForm keeps the instance and keeps
			// talking to it until it replaces or disposes it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		#endregion
	}
}
