namespace EldaRen.Controls
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;


	public class ctlFindReplace : System.Windows.Forms.UserControl
	{
		private DevExpress.XtraGrid.Views.Grid.GridView mainGrid;
		public string lastGridViewName;
		
		public enum QueryType
		{
			Find,
			Replace,
			ReplaceAll,
		}

		public enum MatchType
		{
			WholeWord,
			PartialWord,
			Regex
		}		

		private List<DevExpress.XtraGrid.Columns.GridColumn> selectedGridColumns = new List<DevExpress.XtraGrid.Columns.GridColumn>();

		public QueryType currentQueryType;
		public MatchType currentMatchType;
		public StringComparison currentStringComparison;
		public List<int> cellMatches = new List<int>();
		public bool CustomFindReplaceEditor = false;
		public string currentCellValue = null;
		public string searchString = null;
		public string replaceString = null;
		public int StartPosition = 0;
		private bool lastSearchCompleted = false;

		public bool containsMoreMatches = false;
		public int lastMatchIndex = 0;
		public int lastRowPos = 0;		
		public int lastGridColumn = 0;
		public bool matchFound = false;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtReplace;
		private System.Windows.Forms.Button btnReplaceAll;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.TextBox txtTerm;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.ListBox listboxColumnNames;
		private System.Windows.Forms.Label lblColumnName;
		private System.Windows.Forms.Label lblLookIn;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkRegex;
		private System.Windows.Forms.CheckBox chkMatchWholeWord;
		private System.Windows.Forms.CheckBox chkMatchCase;
		private System.Windows.Forms.ComboBox comboBoxLookIn;
		private ListBox ListBoxLastUsed;

		private List<string> _documentWindows = new List<string>();
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Class constructor that accepts a specified GridView
		/// </summary>
		/// <param name="grid"></param>
		public ctlFindReplace(DevExpress.XtraGrid.Views.Grid.GridView grid)
		{			
			InitializeComponent();
			txtTerm.Focus();
			mainGrid = grid;
			UpdateView();
		}

		/// <summary>
		/// Calls the separate LoadColumnNames and LoadDocumentWindows functions.
		/// </summary>
		public void UpdateView()
		{
			LoadColumnNames();
			LoadDocumentWindows();
			UpdateFormButtons();
		}

		/// <summary>
		/// Populates the comboBoxLookIn with the appropriate selections.
		/// </summary>
		public void LoadDocumentWindows()
		{
			comboBoxLookIn.Items.Clear();
			btnFind.Enabled = true;
			btnReplace.Enabled = true;
			btnReplaceAll.Enabled = true;			

			if(_documentWindows.Count == 1)
			{				
				comboBoxLookIn.Items.Add("Current Document");	
			}
			if(_documentWindows.Count > 1)
			{
				comboBoxLookIn.Items.Add("Current Document");
				comboBoxLookIn.Items.Add("All Open Documents");
			}
			if(_documentWindows.Count == 0)
			{
				 comboBoxLookIn.Items.Add("No Documents Open");
				btnFind.Enabled = false;
				btnReplace.Enabled = false;
				btnReplaceAll.Enabled = false;
			}
			if(comboBoxLookIn.SelectedItem == null) 
				comboBoxLookIn.SelectedIndex = 0;
			
		}

		/// <summary>
		/// Populates the listboxColumnNames with the column names from the current GridView
		/// </summary>
		private void LoadColumnNames() 
		{
			// if the grid's name has changed, update the column names
			if (mainGrid.Name != lastGridViewName)
			{				
				lastGridViewName = mainGrid.Name;
				int selectedItemCnt = listboxColumnNames.SelectedItems.Count;
				listboxColumnNames.Items.Clear();
				// manually populate listboxColumnNames in code since this is the only grid that we plan to use it for
				if (mainGrid.Name == "gridViewHTML")					
				{
					listboxColumnNames.Items.Add("content");
					listboxColumnNames.Items.Add("name");
					listboxColumnNames.SetSelected(0, true);					
				}
				if (mainGrid.Name == "gridViewRDF")
				{
					listboxColumnNames.Items.Add("Value");
					listboxColumnNames.Items.Add("Name");
				}
				// keep both columns selected if more than one was selected before
				if (selectedItemCnt > 1)
				{
					listboxColumnNames.SetSelected(0, true);
					listboxColumnNames.SetSelected(1, true);
				}
				else
				{
					listboxColumnNames.SetSelected(0, true);
					listboxColumnNames.SetSelected(1, false);
				}
				selectedGridColumns.Clear();
				foreach (string columnName in listboxColumnNames.SelectedItems)
				{					
					this.selectedGridColumns.Add(mainGrid.Columns[columnName]);
				}

		   }
		}

		/// <summary>
		/// Generic find function that performs the specified QueryType on the mainGrid's data
		/// </summary>
		/// <param name="queryType"></param>
		private void Find(QueryType queryType, bool promptWarnings)
		{
			// set some default values for the generic Find FormButtons
			this.currentQueryType = queryType;
			// This flag is only set true once the last selected column has been scanned to the
			// end. The button handlers read it to start over from the top.
			this.lastSearchCompleted = false;
			this.currentMatchType = chkMatchWholeWord.Checked ? MatchType.WholeWord : MatchType.PartialWord;
			// When Match case is unchecked, the search uses OrdinalIgnoreCase. The same choice is
			// mapped onto RegexOptions and onto the ignoreCase flag of the replace helpers.
			this.currentStringComparison = chkMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			this.CustomFindReplaceEditor = true;

			this.searchString = txtTerm.Text;
			this.replaceString = txtReplace.Text;
			// validation checks that will display MessageBox informing user of error
			if (!(listboxColumnNames.SelectedItems.Count > 0))
			{
				MessageBox.Show("You must select at least one Column.");
				listboxColumnNames.Focus();
			}
			else if (this.searchString == "" || this.searchString == null) 
			{
				MessageBox.Show("You must enter a value in the Find field.");
				txtTerm.Focus();
			}
			else 
			{
				// if queryType is a ReplaceAll, confirm before continueing
				if (promptWarnings && (queryType == QueryType.ReplaceAll && MessageBox.Show("Are you sure you want to 'Replace All'?", "Replace All Confirmation", MessageBoxButtons.YesNo)== DialogResult.No))
					return;
				// begin search on selected rows
				mainGrid.BeginSelection();
				// locate matches in each of the searchGridColumns
				for (int i = lastGridColumn; i <= (this.selectedGridColumns.Count - 1); i++)
				{
					string currentCellText = null;
					GridColumn column = mainGrid.Columns[this.selectedGridColumns[i].ColumnHandle];
					// begin iteration over grid rows using lastRowPos as the last row position
					for (int rowHandle = lastRowPos; rowHandle < mainGrid.RowCount; rowHandle++)
					{
						currentCellText = null;		
						if(mainGrid.GetRowCellValue(rowHandle, column) != null)
							currentCellText = mainGrid.GetRowCellValue(rowHandle, column).ToString();
						if (currentCellText == null)
						{
							currentCellText = "";
						}
						// The focused row and column are moved on every row, so the editor that is
						// opened later belongs to the cell that was just scanned.
						mainGrid.FocusedRowHandle = rowHandle;
						mainGrid.FocusedColumn = column;
						this.currentCellValue = currentCellText;
						// used to track our position in grid columns
						this.lastGridColumn = i;
						// since there are still more matches in the grid cell,
						// handle highlighting the match and opening the gridEditor.
						if (this.containsMoreMatches && this.currentQueryType != QueryType.ReplaceAll)
						{
							this.lastMatchIndex += 1;
							this.lastRowPos = rowHandle;
							// Each click on a cell that has several hits moves to the next stored
							// hit offset. The row position stays on this row until the last offset
							// has been shown.
							this.StartPosition = this.cellMatches[this.lastMatchIndex];
							this.CustomFindReplaceEditor = true;
							// On the last stored hit the row position moves past this cell and the
							// match index goes back to zero, so the next Find scans the following
							// row afresh.
							if (this.lastMatchIndex == (this.cellMatches.Count - 1))
							{
								this.containsMoreMatches = false;
								this.lastRowPos += 1;
								this.lastMatchIndex = 0;
								// Hiding and then showing the editor again makes it reopen at the
								// new StartPosition, which is where the hit gets highlighted.
								mainGrid.HideEditor();
								mainGrid.ShowEditor();
								mainGrid.EndSelection();
								return;
							}
							else if (this.lastMatchIndex < (this.cellMatches.Count - 1))
							{
								this.containsMoreMatches = true;
								mainGrid.HideEditor();
								mainGrid.ShowEditor();
								mainGrid.EndSelection();

								return;
							}
							else
							{
								this.containsMoreMatches = false;
								this.lastMatchIndex = 0;
								mainGrid.EndSelection();
								return;
							}
						}
						// find the matches in the cells by index
						int pos = 0;
						int matchIndex = 0;
						this.cellMatches.Clear();
						// The scan stops when the text runs out or no further hit exists. With
						// empty cell text the loop does not run at all, so the cell counts as
						// having no matches.
						while (pos < currentCellText.Length && matchIndex > -1)
						{
							switch (this.currentMatchType)
							{
								// this is the match type chosen by default; will return all matches
								case MatchType.PartialWord:
									matchIndex = currentCellText.IndexOf(this.searchString, pos, this.currentStringComparison);
									if (matchIndex != -1)
									{
										this.cellMatches.Add(matchIndex);
										// The next search starts one character after the last hit,
										// so overlapping hits are counted too.
										pos = matchIndex + 1;
									}
									break;

								case MatchType.Regex:
									// In this case neither pos nor matchIndex changes, so the loop
									// condition never becomes false.
									break;

								case MatchType.WholeWord:
									// this block takes all possible matches and matches whole-words against
									// the specified regular expression. usually returns less results than the
									// partial match case
									matchIndex = currentCellText.IndexOf(this.searchString, pos, this.currentStringComparison);
									if (matchIndex != -1)
									{
										RegexOptions options = RegexOptions.None;
										switch (currentStringComparison)
										{
											case StringComparison.OrdinalIgnoreCase:
												options = RegexOptions.IgnoreCase;
												break;

											case StringComparison.Ordinal:
												options = RegexOptions.None;
												break;
										}
										// IndexOf only confirms that the text occurs somewhere.
										// The word-bounded regex then collects every whole-word
										// hit in one pass, and pos jumps to the end to leave the
										// loop.
										Regex regex = new Regex(@"\b" + Regex.Escape(this.searchString) + @"\b", options);
										MatchCollection regexMatches = regex.Matches(currentCellText);
										if (regexMatches.Count > 0)
										{
											foreach (Match m in regexMatches)
											{
												this.cellMatches.Add(m.Index);
											}
											pos = currentCellText.Length;
										}
										else
										{
											pos = currentCellText.Length;
										}
									}
									break;
							}
						}
						

						// if greater than 1 match, setup the columnCell for multiple matches; defer to
						// processing each match to the standard for loop that will 'launch' multiple times
						// based on the 'containsMoreMatches' value as determined here..
						if (this.cellMatches.Count == 1)
						{
							this.matchFound = true;
							this.containsMoreMatches = false;
							// With a single hit the row is finished, so the next Find starts on
							// the row below.
							this.lastRowPos = rowHandle + 1;
							this.StartPosition = this.cellMatches[0];
							this.CustomFindReplaceEditor = true;
							if (this.currentQueryType != QueryType.ReplaceAll)
							{
								mainGrid.HideEditor();
								mainGrid.ShowEditor();
								mainGrid.EndSelection();
								return;
							}

							bool ignoreCase = true;
							if (currentStringComparison == StringComparison.Ordinal)
								ignoreCase = false;

							// Replace All rewrites the cell from its display text and replaces
							// every hit regardless of word boundaries. The offsets in cellMatches
							// are not used here.
							currentCellText = mainGrid.GetRowCellDisplayText(rowHandle, column);
							currentCellText = ctlFindReplace.ReplaceStringInstance(
								currentCellText, this.searchString, 
								this.replaceString, -1, ignoreCase);
							mainGrid.SetRowCellValue(rowHandle, column, currentCellText);
						}
						else if (this.cellMatches.Count > 1)
						{
							this.matchFound = true;
							this.containsMoreMatches = true;
							// With several hits the row position stays on this row. The
							// containsMoreMatches branch above then walks through the remaining
							// offsets on later clicks.
							this.lastRowPos = rowHandle;
							this.StartPosition = this.cellMatches[0];
							this.CustomFindReplaceEditor = true;
							if (this.currentQueryType != QueryType.ReplaceAll)
							{								
								mainGrid.HideEditor();
								mainGrid.ShowEditor();
								mainGrid.EndSelection();
								return;
							}

							bool ignoreCase = true;
							if (currentStringComparison == StringComparison.Ordinal)
								ignoreCase = false;

							currentCellText = mainGrid.GetRowCellDisplayText(rowHandle, column);
							currentCellText = ctlFindReplace.ReplaceStringInstance(
								currentCellText, this.searchString,
								this.replaceString, -1, ignoreCase);
							mainGrid.SetRowCellValue(rowHandle, column, currentCellText);
						}
						else if (this.cellMatches.Count == 0)
						{
							this.lastRowPos += 1;
						}
					}
					// Once the rows of a column are used up, the row position goes back to zero.
					// The search then either ends, if this is the last selected column, or goes on
					// to the next one.
					if (this.lastRowPos >= mainGrid.RowCount)
					{
						this.lastRowPos = 0;
						if (column != null)
						{
							// Columns are compared by handle, so the end of the search is detected
							// only on the last entry of selectedGridColumns.
							if (this.selectedGridColumns[this.selectedGridColumns.Count - 1].ColumnHandle == column.ColumnHandle)
							{
								mainGrid.EndSelection();
								this.lastSearchCompleted = true;
								if (this.matchFound)
								{
									MessageBox.Show("No more occurences found in the specified columns.");
									this.matchFound = false;
								}
								else
								{
									MessageBox.Show("The following text was not found: "  + this.searchString);
									this.matchFound = false;
								}
								break;
							}
							else
							{
								// if there are more grid columns to iterate over,
								// move on to the next grid column
								this.lastGridColumn += 1;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Event handler for btnFind Button Click event.
		/// Performs a generic find on open forms.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFind_Click(System.Object sender, System.EventArgs e)
		{
			bool newSelection = false;
			this.selectedGridColumns.Clear();
			foreach (string columnName in this.listboxColumnNames.SelectedItems)
			{
				this.selectedGridColumns.Add(mainGrid.Columns[columnName]);
				// ListBoxLastUsed holds the columns used by the previous search. Picking a column
				// that is not in it restarts the scan from the first row.
				if (!this.ListBoxLastUsed.Items.Contains(columnName))
				{
					newSelection = true;
				}
			}
			if (newSelection || lastSearchCompleted)
				NewSearch();
			this.Find(ctlFindReplace.QueryType.Find, true);
		}

		/// <summary>
		/// Event handler for btnReplace Button Click event.  
		/// Performs a generic replace on open forms.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReplace_Click(System.Object sender, System.EventArgs e)
		{
			bool newSelection = false;
			this.selectedGridColumns.Clear();
			foreach (string columnName in this.listboxColumnNames.SelectedItems)
			{
				this.selectedGridColumns.Add(mainGrid.Columns[columnName]);
				if (!this.ListBoxLastUsed.Items.Contains(columnName))
				{
					newSelection = true;
				}
			}
			if (newSelection || lastSearchCompleted)
				NewSearch();
			// If the last action was a Find that landed on a hit and its editor is still open, the
			// editor is changed in place rather than searching again.
			if(this.matchFound && this.currentQueryType == QueryType.Find && mainGrid.ActiveEditor != null)
			{
				this.currentQueryType = QueryType.Replace;
				this.FindReplace();
			}
			else
			{
				this.Find(ctlFindReplace.QueryType.Replace, true);
			}
			
		}

		/// <summary>
		/// Event handler for btnReplaceAll Button Click event.
		/// Performs a generic replaceAll on open forms.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnReplaceAll_Click(System.Object sender, System.EventArgs e)
		{
			bool newSelection = false;
			this.selectedGridColumns.Clear();
			foreach (string columnName in this.listboxColumnNames.SelectedItems)
			{
				this.selectedGridColumns.Add(mainGrid.Columns[columnName]);
				if (!this.ListBoxLastUsed.Items.Contains(columnName))
				{
					newSelection = true;
				}
			}
			if (newSelection || lastSearchCompleted)
				NewSearch();
			if(this.matchFound && this.currentQueryType == QueryType.Find)
			{
				this.currentQueryType = QueryType.ReplaceAll;
				// The pass starts again from the first row and column, so the rows before the
				// hit are replaced too; the pass also replaces the hit open in the editor.
				NewSearch();
				this.Find(ctlFindReplace.QueryType.ReplaceAll, true);
			}
			else
			{
				// The button stays disabled during the pass so it cannot be clicked again while
				// the grid is being rewritten.
				btnReplaceAll.Enabled = false;
				this.Find(ctlFindReplace.QueryType.ReplaceAll, true);
				btnReplaceAll.Enabled = true;
			}

		}

		/// <summary>
		/// Resets the row, column, and matchIndex values, the lastGridViewName,
		/// and all other values used to track the position of the form.  Also
		/// resets the ListBoxLastUsed values.
		/// </summary>
		public void NewSearch()
		{
			lastRowPos = 0;
			lastGridColumn = 0;
			lastMatchIndex = 0;
			containsMoreMatches = false;
			lastGridViewName = mainGrid.Name;
			this.ListBoxLastUsed.Items.Clear();
			foreach (string columnName in this.listboxColumnNames.SelectedItems)
			{
				ListBoxLastUsed.Items.Add(columnName);
			}
		}

		/// <summary>
		/// When the text in the txtTerm textbox changes, the form buttons need to
		/// be updated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtTerm_TextChanged(object sender, EventArgs e)
		{
			UpdateFormButtons();
			// Changing the Find text makes the old resume position meaningless, so the scan is
			// reset.
			if (this.txtTerm.Text != this.searchString)
				NewSearch();
		}

		#region Properties

		/// <summary>
		/// Property to set or return the main Grid control on open forms.
		/// </summary>
		public DevExpress.XtraGrid.Views.Grid.GridView SearchGridView
		{
			get { return mainGrid; }
			set { mainGrid = value; }
		}

		/// <summary>
		/// Sets the list of document windows currently open.
		/// </summary>
		public List<string> DocumentWindows
		{
			set { this._documentWindows = value; }
		}

		#endregion

		#region Find / Replace functions

		/// <summary>
		/// FindReplace function handles replacing text in the
		/// currentColumn based on occurence of a specified value.
		/// </summary>
		public void FindReplace()
		{
			// This expects a text editor to be open on the focused cell, which is opened by the
			// ShowEditor calls in Find.
			TextEdit textEdit = mainGrid.GridControl.FocusedView.ActiveEditor as TextEdit;
			string editorText = null;
			// The replacement is read as typed now, not as it stood at the Find.
			this.replaceString = txtReplace.Text;
			if (this.searchString == null)
			{
				this.searchString = "";
			}
			switch(this.currentQueryType)
			{
				case QueryType.Find:
					textEdit.SelectionStart = StartPosition;
					textEdit.SelectionLength = this.searchString.Length;
					textEdit.Select(StartPosition, this.searchString.Length);
					break;
				case QueryType.Replace:
					textEdit.SelectionStart = StartPosition;
					textEdit.SelectionLength = this.searchString.Length;
					editorText = textEdit.Text;
					// This replaces every occurrence in the editor text, not only the selected hit
					// at StartPosition.
					textEdit.Text = ReplaceString(editorText, this.searchString, this.replaceString, this.currentStringComparison);
					break;
				case QueryType.ReplaceAll:
					editorText = textEdit.Text;
					bool ignoreCase = true;
					if (currentStringComparison == StringComparison.Ordinal)
						ignoreCase = false;
					textEdit.Text = ReplaceStringInstance(editorText, this.searchString, this.replaceString, -1, ignoreCase);
					break;
			}
		}


		/// <summary>
		/// Replaces all occurences of a specified string.
		/// </summary>
		/// <param name="str">The input string</param>
		/// <param name="oldValue">The string to replace</param>
		/// <param name="newValue">The string to replace with</param>
		/// <param name="comparison">String Comparison</param>
		/// <returns>Updated string</returns>
		static string ReplaceString(string str, string oldValue, string newValue, 
			StringComparison comparison)
		{
			StringBuilder sb = new StringBuilder();

			int previousIndex = 0;
			int index = str.IndexOf(oldValue, comparison);
			while (index != -1)
			{
				sb.Append(str.Substring(previousIndex, index - previousIndex));
				sb.Append(newValue);
				// The search continues after the replaced text, so hits never overlap.
				index += oldValue.Length;

				previousIndex = index;
				index = str.IndexOf(oldValue, index, comparison);
			}
			sb.Append(str.Substring(previousIndex));

			return sb.ToString();
		}

		/// <summary>
		/// Replace all occurences of a specified string
		/// </summary>
		/// <param name="OrigString"></param>
		/// <param name="FindString"></param>
		/// <param name="ReplaceString"></param>
		/// <param name="CaseInsensitive"></param>
		/// <returns></returns>
		public static string ReplaceAllString(string OrigString, string FindString, string ReplaceString, bool CaseInsensitive)
		{
			int at = 0;
			while (true)
			{
				if (CaseInsensitive)
					at = OrigString.IndexOf(FindString, at, OrigString.Length - at, StringComparison.
						 OrdinalIgnoreCase);
				else
					at = OrigString.IndexOf(FindString, at);

				if (at == -1)
					return OrigString;

				OrigString = OrigString.Substring(0, at) + ReplaceString + OrigString.Substring(at +
					 FindString.Length);

				// Skipping past the inserted text stops a replacement that contains the search
				// string from being matched again.
				at += ReplaceString.Length;
			}

		}

		/// <summary>
		/// Allows instance based replacement
		/// </summary>
		/// <param name="OrigString"></param>
		/// <param name="FindString"></param>
		/// <param name="ReplaceWith"></param>
		/// <param name="Instance"></param>
		/// <param name="CaseInsensitive"></param>
		/// <returns></returns>
		public static string ReplaceStringInstance(string OrigString, string FindString, string ReplaceWith, int Instance, bool CaseInsensitive)
		{
			// Passing -1 means replace every occurrence. A positive value n replaces only the n-th
			// occurrence, counted from 1.
			if (Instance == -1)
				return ReplaceAllString(OrigString, FindString, ReplaceWith, CaseInsensitive);

			int at = 0;
			for (int i = 0; i < Instance; i++)
			{
				if (CaseInsensitive)
					at = OrigString.IndexOf(FindString, at, OrigString.Length - at, StringComparison.
						 OrdinalIgnoreCase);
				else
					at = OrigString.IndexOf(FindString, at);

				if (at == -1)
					return OrigString;

				// After each earlier occurrence the search skips past it, so the loop ends with
				// 'at' pointing at the requested occurrence.
				if (i < Instance - 1)
					at += FindString.Length;


			}

			return OrigString.Substring(0, at) + ReplaceWith + OrigString.Substring(at +
				 FindString.Length);

		}

		#endregion

		/// <summary>
		/// Event handler for txtTerm Leave event. Used to update the Form Buttons based on user input.		
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtTerm_Leave(object sender, EventArgs e)
		{
			this.UpdateFormButtons();
		}

		private void UpdateFormButtons()
		{
			this.btnFind.Enabled = txtTerm.Text.Length > 0;
			this.btnReplace.Enabled = txtTerm.Text.Length > 0;
			this.btnReplaceAll.Enabled = txtTerm.Text.Length > 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtReplace = new System.Windows.Forms.TextBox();
			this.btnReplaceAll = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.txtTerm = new System.Windows.Forms.TextBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.listboxColumnNames = new System.Windows.Forms.ListBox();
			this.lblColumnName = new System.Windows.Forms.Label();
			this.lblLookIn = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkRegex = new System.Windows.Forms.CheckBox();
			this.chkMatchWholeWord = new System.Windows.Forms.CheckBox();
			this.chkMatchCase = new System.Windows.Forms.CheckBox();
			this.comboBoxLookIn = new System.Windows.Forms.ComboBox();
			this.ListBoxLastUsed = new System.Windows.Forms.ListBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 172);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "&Replace:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Fi&nd:";
			// 
			// txtReplace
			// 
			this.txtReplace.Location = new System.Drawing.Point(10, 192);
			this.txtReplace.Multiline = true;
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(410, 57);
			this.txtReplace.TabIndex = 4;
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.Location = new System.Drawing.Point(331, 306);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(89, 23);
			this.btnReplaceAll.TabIndex = 9;
			this.btnReplaceAll.Text = "Replace All";
			this.btnReplaceAll.UseVisualStyleBackColor = true;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(331, 271);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(89, 23);
			this.btnReplace.TabIndex = 8;
			this.btnReplace.Text = "Replace";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// txtTerm
			// 
			this.txtTerm.Location = new System.Drawing.Point(10, 110);
			this.txtTerm.Multiline = true;
			this.txtTerm.Name = "txtTerm";
			this.txtTerm.Size = new System.Drawing.Size(410, 57);
			this.txtTerm.TabIndex = 3;
			this.txtTerm.TextChanged += new System.EventHandler(this.txtTerm_TextChanged);
			this.txtTerm.Leave += new System.EventHandler(this.txtTerm_Leave);
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(225, 271);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(89, 23);
			this.btnFind.TabIndex = 7;
			this.btnFind.Text = "Find Next";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// listboxColumnNames
			// 
			this.listboxColumnNames.AllowDrop = true;
			this.listboxColumnNames.FormattingEnabled = true;
			this.listboxColumnNames.Location = new System.Drawing.Point(10, 30);
			this.listboxColumnNames.Name = "listboxColumnNames";
			this.listboxColumnNames.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listboxColumnNames.Size = new System.Drawing.Size(410, 56);
			this.listboxColumnNames.TabIndex = 1;
			// 
			// lblColumnName
			// 
			this.lblColumnName.AutoSize = true;
			this.lblColumnName.Location = new System.Drawing.Point(8, 10);
			this.lblColumnName.Name = "lblColumnName";
			this.lblColumnName.Size = new System.Drawing.Size(45, 13);
			this.lblColumnName.TabIndex = 23;
			this.lblColumnName.Text = "&Column:";
			// 
			// lblLookIn
			// 
			this.lblLookIn.AutoSize = true;
			this.lblLookIn.Location = new System.Drawing.Point(251, 301);
			this.lblLookIn.Name = "lblLookIn";
			this.lblLookIn.Size = new System.Drawing.Size(45, 13);
			this.lblLookIn.TabIndex = 25;
			this.lblLookIn.Text = "&Look in:";
			this.lblLookIn.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkRegex);
			this.groupBox1.Controls.Add(this.chkMatchWholeWord);
			this.groupBox1.Controls.Add(this.chkMatchCase);
			this.groupBox1.Location = new System.Drawing.Point(11, 256);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 73);
			this.groupBox1.TabIndex = 26;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Find options";
			// 
			// chkRegex
			// 
			this.chkRegex.AutoSize = true;
			this.chkRegex.Location = new System.Drawing.Point(8, 67);
			this.chkRegex.Name = "chkRegex";
			this.chkRegex.Size = new System.Drawing.Size(184, 17);
			this.chkRegex.TabIndex = 24;
			this.chkRegex.Text = "Use Regular Expressions (Regex)";
			this.chkRegex.UseVisualStyleBackColor = true;
			this.chkRegex.Visible = false;
			// 
			// chkMatchWholeWord
			// 
			this.chkMatchWholeWord.AutoSize = true;
			this.chkMatchWholeWord.Location = new System.Drawing.Point(8, 44);
			this.chkMatchWholeWord.Name = "chkMatchWholeWord";
			this.chkMatchWholeWord.Size = new System.Drawing.Size(113, 17);
			this.chkMatchWholeWord.TabIndex = 6;
			this.chkMatchWholeWord.Text = "Match whole word";
			this.chkMatchWholeWord.UseVisualStyleBackColor = true;
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.AutoSize = true;
			this.chkMatchCase.Location = new System.Drawing.Point(8, 21);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Size = new System.Drawing.Size(82, 17);
			this.chkMatchCase.TabIndex = 5;
			this.chkMatchCase.Text = "Match case";
			this.chkMatchCase.UseVisualStyleBackColor = true;
			// 
			// comboBoxLookIn
			// 
			this.comboBoxLookIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLookIn.FormattingEnabled = true;
			this.comboBoxLookIn.Location = new System.Drawing.Point(254, 319);
			this.comboBoxLookIn.Name = "comboBoxLookIn";
			this.comboBoxLookIn.Size = new System.Drawing.Size(166, 21);
			this.comboBoxLookIn.TabIndex = 2;
			this.comboBoxLookIn.Visible = false;
			// 
			// ListBoxLastUsed
			// 
			this.ListBoxLastUsed.AllowDrop = true;
			this.ListBoxLastUsed.FormattingEnabled = true;
			this.ListBoxLastUsed.Location = new System.Drawing.Point(182, 7);
			this.ListBoxLastUsed.Name = "ListBoxLastUsed";
			this.ListBoxLastUsed.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ListBoxLastUsed.Size = new System.Drawing.Size(62, 17);
			this.ListBoxLastUsed.TabIndex = 29;
			this.ListBoxLastUsed.Visible = false;
			// 
			// ctlFindReplace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ListBoxLastUsed);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblColumnName);
			this.Controls.Add(this.listboxColumnNames);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.txtTerm);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.comboBoxLookIn);
			this.Controls.Add(this.lblLookIn);
			this.Name = "ctlFindReplace";
			this.Size = new System.Drawing.Size(435, 357);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
