/*
 * Builds a WinForms editor for a group of metadata elements, showing one input control made from
 * the first element's editor type and an optional Clear check box. Each Create method adds a label
 * and a control to the flow panel, sets ValueExtractor to read that control's current value as a
 * string, and subscribes to its change event so IsValueChanged goes true. Only the text-box path
 * can set ValueValidator, and then only when a minimum length is given. Callers read Value,
 * ValidateEditor and ShouldClearValue after the user edits; all three rely on the delegates and
 * check box set up in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;

#region Using namespaces

using System;
using System.Collections.Generic;
using metalib;

#endregion

namespace EldaRen.Controls.MetadataElementEditors
{
	public partial class MasterMetadataEditor : UserControl
	{
		/// <summary>
		/// Only the first element gets an editor; the others only affect whether the Clear check
		/// box appears. An empty sequence makes FirstElement throw, because Elements[0] has nothing
		/// to index.
		/// </summary>
		public MasterMetadataEditor(IEnumerable<MetadataElement> elements)
		{
			InitializeComponent();
			this.Elements = new List<MetadataElement>(elements);
			CreateEditorControl(this.FirstElement);

			// If any element in the group is mandatory, the Clear check box is not made and
			// CheckBoxClearValue stays null.
			if (Elements.Find(el => el.RecommendationLevel == MetadataElementRecommendationLevel.Mandatory) == null)
			{
				// Создаем checkbox для типа Обязательный только для "не обязательных элементов"
				this.CheckBoxClearValue = new CheckBox()
				{
					Name = "checkBoxClear",
					Text = "Clear",
				};
				flowLayoutPanel.Controls.Add(CheckBoxClearValue);
			}
		}

		/// <summary>
		/// Null exactly when some element is mandatory; ShouldClearValue checks that case before
		/// reading Checked.
		/// </summary>
		private CheckBox CheckBoxClearValue { get; set; }

		private void CreateEditorControl(MetadataElement element)
		{
			// With no Editor the element falls back to a single-line text box.
			var editorType = EditorType.SingleLineTextEditor;
			if (element.Editor != null) editorType = element.Editor.EditorType;
			switch (editorType)
			{
			case EditorType.HyperlinkEditor:
				this.CreateTextBoxEditor(element, false, true);
				break;
			case EditorType.SingleLineTextEditor:
			case EditorType.UnknownEditorType:
				this.CreateTextBoxEditor(element, false, false);
				break;
			case EditorType.DateEditor:
				this.CreateDateEditor(element);
				break;
			// The memo editors get a multiline box, the same as any unlisted editor type.
			case EditorType.GridTextEditor:
			case EditorType.MultyLineTextEditor:
				this.CreateTextBoxEditor(element, true, false);
				break;
			case EditorType.ComboBoxEditor:
				this.CreateComboBoxEditor(element);
				break;
			case EditorType.RadioButtonEditor:
				this.CreateRadioEditor(element);
				break;
			case EditorType.CheckBoxEditor:
				this.CreateCheckBoxEditor(element);
				break;
			default:
				this.CreateTextBoxEditor(element, true, false);
				break;
			}			
		}

		/// <summary>
		/// The label takes a fixed 100-pixel width with 8-pixel margins, as in the other editors,
		/// so labels line up in the flow panel.
		/// </summary>
		private void CreateCheckBoxEditor(MetadataElement element)
		{
			var label = new Label()
			{
				Name = "elementNameLabel",
				Text = element.Label + ":",
				AutoSize = false,
				Margin = new Padding(8),
				Width = 100,
			};
			flowLayoutPanel.Controls.Add(label);
			var checkBox = new CheckBox()
			{
				Name = "checkBoxValue",
			};
			// The value is written as the grid's check editor reads it, "true" or "false".
			this.ValueExtractor = delegate { return checkBox.Checked ? "true" : "false"; };
			// Any toggle counts as a change, even one the user toggles back.
			checkBox.CheckedChanged += delegate { IsValueChanged = true; };
			flowLayoutPanel.Controls.Add(checkBox);
		}

		private void CreateRadioEditor(MetadataElement element)
		{
			GroupBox groupBox = CreateGroupbox();
			groupBox.Text = element.Label;
			
			// With no items the group box shows a notice and the value is empty.
			if (element.ControlledList != null && element.ControlledList.Items.Count > 0)
			{
				FlowLayoutPanel panel = CreateFlowPanel();

				// The list lets the extractor find the checked button later by its text.
				List<RadioButton> buttons = new List<RadioButton>();
				foreach (string name in element.ControlledList.Items)
				{
					RadioButton button = new RadioButton()
					{
						Text = name,
						AutoSize = true,
					};
					buttons.Add(button);
					// Unchecking the old button also raises CheckedChanged, so one choice can set
					// the flag twice; the flag only ever goes to true here.
					button.CheckedChanged += delegate { IsValueChanged = true; };
					panel.Controls.Add(button);
				}

				groupBox.Controls.Add(panel);
				// With no radio button checked yet, as with an empty controlled list, the value is an
				// empty string.
				this.ValueExtractor = delegate { return buttons.Find(b => b.Checked)?.Text ?? ""; };
			}
			else
			{
				Label infoLabel = new Label();
				infoLabel.AutoSize = false;
				infoLabel.Size = new Size(205, 15);
				infoLabel.Location = new Point(6, 16);
				infoLabel.Text = "Controlled List is empty";
				groupBox.Controls.Add(infoLabel);
				this.ValueExtractor = delegate { return ""; };
			}
			flowLayoutPanel.Controls.Add(groupBox);
		}
					
		private void CreateComboBoxEditor(MetadataElement element)
		{
			var label = new Label()
			{
				Name = "elementNameLabel",
				Text = element.Label + ":",
				AutoSize = false,
				Margin = new Padding(8),
				Width = 100,
			};
			flowLayoutPanel.Controls.Add(label);
			var valueComboBox = new ComboBox()
			{
				Name = "comboBoxValue",
			};
			// DropDownList limits input to the listed items, so the value is always a list item or
			// empty.
			valueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			if (element.ControlledList != null)
			{
				// Items are turned into objects so they fit AddRange's object array.
				valueComboBox.Items.AddRange(element.ControlledList.Items.ConvertAll<object>(s => s).ToArray());
			}
			// With nothing selected, SelectedItem is null and the value is an empty string.
			this.ValueExtractor = delegate { return (valueComboBox.SelectedItem ?? "").ToString(); };
			valueComboBox.SelectedValueChanged += delegate { IsValueChanged = true; };
			flowLayoutPanel.Controls.Add(valueComboBox);
		}

		private void CreateDateEditor(MetadataElement element)
		{
			var label = new Label()
			{
				Name = "elementNameLabel",
				Text = element.Label + ":",
				AutoSize = false,
				Margin = new Padding(8),
				Width = 100,
			};
			flowLayoutPanel.Controls.Add(label);
			DateTimePicker picker = new DateTimePicker()
			{
				Name = "textBoxValue",
			};
			// Editor is read without a null check here, unlike the text path, so a Date editor
			// type implies element.Editor is set; the value keeps only the date part, formatted by
			// FormatString when one is given, else as the grid's date editor does (yyyy-MM-dd).
			if (String.IsNullOrEmpty(element.Editor.FormatString))
			{
				this.ValueExtractor = delegate { return picker.Value.Date.ToString("yyyy-MM-dd"); };
			}
			else
			{
				this.ValueExtractor = delegate { return picker.Value.Date.ToString(element.Editor.FormatString); };
			}
			picker.ValueChanged += delegate { IsValueChanged = true; };
			flowLayoutPanel.Controls.Add(picker);
		}

		private void CreateTextBoxEditor(MetadataElement element, bool multiline, bool enableAutoCompleteSystemUrl)
		{
			var label = new Label()
			{
				Name = "elementNameLabel",
				Text = element.Label + ":",
				AutoSize = false,
				Margin = new Padding(8),
				Width = 100,
			};
			flowLayoutPanel.Controls.Add(label);
			var valueTextBox = new TextBox()
			{
				Name = "textBoxValue",
			};
			// MaxLength is enforced by the text box itself, whereas MinLength can only be checked
			// afterwards through ValueValidator.
			if(element.Editor != null && element.Editor.MaxLength.HasValue)
			{
				valueTextBox.MaxLength = element.Editor.MaxLength.Value;
			}
			if(element.Editor != null && element.Editor.MinLength.HasValue)
			{
				// Uses +=, so the validator is chained onto any delegate already in
				// ValueValidator; with several chained, the last one's result is what gets
				// returned.
				this.ValueValidator += delegate
				{
					// For example, with MinLength 3, "ab" (length 2) shows the error icon and
					// fails, and "abc" clears it and passes.
					if (valueTextBox.Text.Length >= element.Editor.MinLength.Value)
					{
						errorProvider.SetError(valueTextBox, null);
						return true;
					}
					else
					{
						errorProvider.SetIconAlignment(valueTextBox, ErrorIconAlignment.MiddleLeft);
						errorProvider.SetError(valueTextBox, "Min length: " + element.Editor.MinLength.Value);
						return false;
					}
				};	
			}
			if (multiline)
			{
				valueTextBox.Multiline = true;
				valueTextBox.AcceptsReturn = true;
				valueTextBox.AcceptsTab = true;
				// Four times the single-line height gives room for roughly four lines of text.
				valueTextBox.Height = valueTextBox.Height * 4;
			}
			this.ValueExtractor = delegate { return valueTextBox.Text; };
			valueTextBox.TextChanged += delegate { IsValueChanged = true; };
			// A controlled list takes priority over URL completion, so a hyperlink element with a
			// list suggests list items rather than system URLs.
			if (element.IsControlledListSet && element.ControlledList != null)
			{
				valueTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
				valueTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
				valueTextBox.AutoCompleteCustomSource.AddRange(element.ControlledList.Items.ToArray());
			}
			else if (enableAutoCompleteSystemUrl)
			{
				valueTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
				valueTextBox.AutoCompleteSource = AutoCompleteSource.AllUrl;				
			}
			flowLayoutPanel.Controls.Add(valueTextBox);
		}

		/// <summary>
		/// Copied from the constructor's sequence into a new list, so it can be indexed and
		/// searched with Find.
		/// </summary>
		public List<MetadataElement> Elements { get; private set; }
		private MetadataElement FirstElement
		{
			get
			{
				return this.Elements[0];
			}
		}

		public string Value
		{
			get
			{
				// Each Create path sets ValueExtractor, so it is present once the constructor has
				// run; the value is read live from the control on each call.
				return ValueExtractor();
			}
		}

		/// <summary>
		/// Public setter lets the owner reset the flag; the editor's own handlers only ever set it
		/// to true.
		/// </summary>
		public Boolean IsValueChanged { get; set; }

		/// <summary>
		/// Passes without checking when nothing was edited or no validator exists, so an untouched
		/// text box below its minimum length still validates.
		/// </summary>
		public bool ValidateEditor()
		{
			if (!IsValueChanged || ValueValidator == null)
			{
				return true;
			}
			else
			{
				return ValueValidator();	
			}			
			
		}
		
		private delegate string ElementValueExtractor();
		private ElementValueExtractor ValueExtractor { get; set; }
		private delegate bool ElementValueValidator();
		/// <summary>
		/// Set only by the text-box editor when the element has a MinLength.
		/// </summary>
		private ElementValueValidator ValueValidator { get; set; }
		
		public bool ShouldClearValue
		{
			get
			{
				// Mandatory groups can never be cleared, and this test also keeps the null
				// CheckBoxClearValue from being read.
				if (Elements.Find(el => el.RecommendationLevel == MetadataElementRecommendationLevel.Mandatory) != null)
				{
					return false;	
				}
				return CheckBoxClearValue.Checked;				
			}
		}

		#region helpers
		/// <summary>
		/// The panel stacks radio buttons top-down and grows with them up to 367 by 79 pixels.
		/// </summary>
		private FlowLayoutPanel CreateFlowPanel()
		{
			System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel();
			
			panel.AutoSize = true;
			panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panel.AutoSize = true;
			panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			panel.Location = new System.Drawing.Point(6, 15);
			panel.MaximumSize = new System.Drawing.Size(367, 79);
			panel.Name = "flowLayoutPanel1";
			panel.Size = new System.Drawing.Size(329, 79);
				
			return panel;
		}


		/// <summary>
		/// AutoSize with GrowAndShrink lets the group box fit the radio panel or the empty-list
		/// label placed inside it.
		/// </summary>
		private GroupBox CreateGroupbox()
		{
			System.Windows.Forms.GroupBox box = new System.Windows.Forms.GroupBox();
			box.AutoSize = true;
			box.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			box.Name = "groupBox1";
			box.Size = new System.Drawing.Size(341, 113);
			box.TabIndex = 17;
			box.TabStop = false;
			box.Text = "Check box group box";
			return box;
		}
		#endregion
	}
}
