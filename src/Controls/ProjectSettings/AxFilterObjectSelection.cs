using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;
using Janus.Windows.EditControls;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
	//custom control with common types and other types
	public partial class AxFilterObjectSelection : UserControl
	{
		/// <summary>
		/// Guards against re-entry: setting Checked in code raises CheckedChanged again, so bulk
		/// and aggregate updates run with this set and clear it afterwards.
		/// </summary>
		private bool m_dontUpdate;
		/// <summary>
		/// Common and other types count rows separately, each starting at row 1 below the header
		/// row, so one row can hold a common type on the left and an other type on the right.
		/// </summary>
		private int m_commonRows;
		private int m_otherRows;
		private List<SqlObjectCollectionWrapper> m_objectList;
		/// <summary>
		/// Holds every checkbox of each row, including the check all and uncheck all boxes, which
		/// GetCheckBox finds by type.
		/// </summary>
		private List<CheckBoxIntern> m_allCheckBoxes = new List<CheckBoxIntern>();
		private WizardViewModel m_model;
		private Panel m_fillPanel = new Panel();

		/// <summary>
		/// Construktor
		/// </summary>
		public AxFilterObjectSelection()
		{
			InitializeComponent();
			ApplyUILanguage();
		}

		/// <summary>
		/// Adapts the object names to the chosen language setting
		/// </summary>
		private void ApplyUILanguage()
		{
			gbxCommon.Text = Properties.GuiStrings.Common;
			gbxCommonFilter.Text = Properties.GuiStrings.Filter;
			gbxOther.Text = Properties.GuiStrings.Other;
			gbxOtherFilter.Text = Properties.GuiStrings.Filter;
		}

		/// <summary>
		/// Initialize the control by the object selection
		/// </summary>
		/// <param name="model">WizardViewModel</param>
		/// <param name="objectList">List of SqlObjectCollectionWrappers</param>
		public void ControlInitialize(WizardViewModel model, List<SqlObjectCollectionWrapper> objectList)
		{
			m_objectList = objectList;
			m_model = model;
			SqlVersion maxSqlVersion = m_model.Project.MaxCompatibilityLevel;
			int col = 0;
			int row = 1;

			Graphics graphics = CreateGraphics();
			//the list is custom sorted during the viewmodel construction
			//first the commmon types then alphabetic sorting
			foreach (SqlObjectCollectionWrapper wrapper in m_objectList)
			{
				//add to table if the version of the database support this object type
				if (SqlObjectTypeUtility.GetVersionForType(wrapper.ObjectType, maxSqlVersion) <= maxSqlVersion)
				{
					// Other types use columns 3-5 and common types use columns 0-2 (picture,
					// checkbox, filter checkbox).
					if (!SqlObjectTypeUtility.IsCommonObjectType(wrapper.ObjectType))
					{
						row = m_otherRows + 1;
						m_otherRows++;
						col = 3;
					}
					else
					{
						row = m_commonRows + 1;
						m_commonRows++;
						col = 0;
					}

					// RowCount must exceed the row index; the designer starts with 2 rows, so row
					// 1 already exists.
					if (tlpMain.RowCount < (row+1))
					{
						tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
						tlpMain.RowCount = tlpMain.RowStyles.Count;
					}

					//add checkboxes for general and filter
					CreateCheckBoxRow(graphics, col, row, Images.Instance[wrapper.Image], wrapper.Name, wrapper, CheckBoxType.SingleCheck,
						CheckBoxType.SingleCheckFilter,
						new Binding("Checked", wrapper, "Checked", true, DataSourceUpdateMode.OnPropertyChanged),
						new Binding("Checked", wrapper, "UseFilter", true, DataSourceUpdateMode.OnPropertyChanged));
				}
			}

			//space
			tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tlpMain.RowCount = tlpMain.RowStyles.Count;

			tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tlpMain.RowCount = tlpMain.RowStyles.Count;

			UIGroupBox gbx = new UIGroupBox();
			tlpMain.SetColumnSpan(gbx, 6);
			gbx.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			gbx.Location = new Point(0, 0);
			gbx.Name = "gbxCheckAll";
			gbx.Size = new Size(30, 20);
			gbx.Dock = DockStyle.Fill;
			// Goes in the second of the two rows just added; the first stays empty as spacing.
			tlpMain.Controls.Add(gbx, 0, tlpMain.RowCount - 1);

			tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			tlpMain.RowCount = tlpMain.RowStyles.Count;
			
			//common
			CreateCheckBoxRow(graphics, 0, tlpMain.RowCount - 2, "Check all", CheckBoxType.CheckCommon, CheckBoxType.CheckCommonFilter, null, null);
			// RowCount-2 and RowCount-1 are the two rows added just above.
			CreateCheckBoxRow(graphics, 0, tlpMain.RowCount - 1, "Uncheck all", CheckBoxType.UncheckCommon, CheckBoxType.UncheckCommonFilter, null, null);

			//other types
			if ((int)model.Project.MaxCompatibilityLevel > 80 || model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
			{
				CreateCheckBoxRow(graphics, 3, tlpMain.RowCount - 2, "Check all", CheckBoxType.CheckOther, CheckBoxType.CheckOtherFilter, null, null);
				CreateCheckBoxRow(graphics, 3, tlpMain.RowCount - 1, "Uncheck all", CheckBoxType.UncheckOther, CheckBoxType.UncheckOtherFilter, null, null);
			}
			else
			{
				gbxOther.Visible = false;
				gbxOtherFilter.Visible = false;
			}

			// A final 1 pixel row holds the fill panel below the check all rows.
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute,1));
			tlpMain.RowCount = tlpMain.RowStyles.Count;
			tlpMain.SetColumnSpan(m_fillPanel, 6);
			m_fillPanel.Dock = DockStyle.Fill;
			m_fillPanel.Location = new Point(0,0);
			tlpMain.Controls.Add(m_fillPanel, 0, tlpMain.RowCount - 1);

			graphics.Dispose();

			// Aggregates are computed first, so the startup check below only raises CheckedChanged
			// when some common row is still unchecked.
			UpdateCheckState();

			//basic common files checked at the startup
			this.GetCheckBox(CheckBoxType.CheckCommon).Checked = true;

			//other types checked at the startup, if supported (SQL2005 and later)
			if ((int)model.Project.MaxCompatibilityLevel > 80 || model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
			{
				GetCheckBox(CheckBoxType.CheckOther).Checked = true;
			}
		}

		/// <summary>
		/// Updates the check all/uncheck all buttons
		/// </summary>
		public void UpdateCheckState()
		{
			if (m_dontUpdate)
			{
				return;
			}

			m_dontUpdate = true;
			foreach (CheckBoxType type in Enum.GetValues(typeof(CheckBoxType)))
			{
				// Only the aggregate boxes are recomputed; single rows are never changed here.
				if (type != CheckBoxType.SingleCheck && type != CheckBoxType.SingleCheckFilter)
				{
					UpdateCheckState(type);
				}
			}
			m_dontUpdate = false;
		}
		
		/// <summary>
		/// Handles the checked state changes of all checkboxes
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		public void ObjectCheckCheckedChanged(object sender, EventArgs e)
		{
			CheckBoxIntern checkbox = sender as CheckBoxIntern;

			if (checkbox == null)
			{
				return;
			}

			//single check
			if (checkbox.CheckboxType == CheckBoxType.SingleCheck || checkbox.CheckboxType == CheckBoxType.SingleCheckFilter)
			{
				if (checkbox.CheckboxType == CheckBoxType.SingleCheck)
				{
					//the filter checkbox
					CheckBoxIntern boxIntern = GetCheckBox(CheckBoxType.SingleCheckFilter, checkbox.WrappingObject.ObjectType);
					// This runs before the guard, so the filter box follows its main box during
					// bulk updates too.
					boxIntern.Enabled = checkbox.Checked;
				}
			}

			if (m_dontUpdate)
			{
				return;
			}

			m_dontUpdate = true;

			// A single row change only refreshes the aggregate boxes, with the guard set so their
			// changes don't start a bulk update.
			if (checkbox.CheckboxType == CheckBoxType.SingleCheck || checkbox.CheckboxType == CheckBoxType.SingleCheckFilter)
			{
				m_dontUpdate = false;
				UpdateCheckState();
				return;
			}

			int col = 1;
			int rows = m_commonRows;
			// The bulk value comes from the box type, not its new state, so clearing a check all
			// box still checks every row and the refresh below checks it again.
			bool check = checkbox.CheckboxType == CheckBoxType.CheckCommon || checkbox.CheckboxType == CheckBoxType.CheckCommonFilter || checkbox.CheckboxType == CheckBoxType.CheckOther || checkbox.CheckboxType == CheckBoxType.CheckOtherFilter;
			switch (checkbox.CheckboxType)
			{
				case CheckBoxType.UncheckCommonFilter:
				case CheckBoxType.CheckCommonFilter:
					col = 2;
					break;

				case CheckBoxType.UncheckOther:
				case CheckBoxType.CheckOther:
					rows = m_otherRows;
					col = 4;
					break;

				case CheckBoxType.UncheckOtherFilter:
				case CheckBoxType.CheckOtherFilter:
					rows = m_otherRows;
					col = 5;
					break;
			}

			// Covers only that section's own row count, so the check all rows further down are
			// never touched.
			for (int i = 1; i <= rows; i++)
			{
				Control control = tlpMain.GetControlFromPosition(col, i);
				CheckBoxIntern intern = control as CheckBoxIntern;
				if (intern != null)
				{
					intern.Checked = check;
				}
			}

			// Cleared before the refresh, because UpdateCheckState returns at once while the guard
			// is set.
			m_dontUpdate = false;

			UpdateCheckState();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
			    components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Private members

		/// <summary>
		/// Types possible for the checkboxes
		/// </summary>
		private enum CheckBoxType
		{
			CheckCommon,
			UncheckCommon,
			CheckCommonFilter,
			UncheckCommonFilter,
			CheckOther,
			UncheckOther,
			CheckOtherFilter,
			UncheckOtherFilter,
			SingleCheck,
			SingleCheckFilter,
		}

		/// <summary>
		/// Sets the row
		/// </summary>
		/// <param name="graphics">Graphics</param>
		/// <param name="col">Column</param>
		/// <param name="row">Row</param>
		/// <param name="text1">Text shown</param>
		/// <param name="tag1">Tag of general checkbox</param>
		/// <param name="tag2">Tag of filter checkbox</param>
		/// <param name="binding1">The databind for general check</param>
		/// <param name="binding2">The databind for filter checkbox</param>
		private void CreateCheckBoxRow(Graphics graphics, int col, int row, string text1, CheckBoxType tag1, CheckBoxType tag2, Binding binding1, Binding binding2)
		{
			CreateCheckBoxRow(graphics, col, row, null, text1, null, tag1, tag2, binding1, binding2);
		}

		/// <summary>
		/// Sets the row for a checkbox layout, with image and databinding, for a project
		/// </summary>
		/// <param name="graphics">Graphics object for measurements</param>
		/// <param name="col">Column</param>
		/// <param name="row">Row</param>
		/// <param name="img">Image icon</param>
		/// <param name="text1">Text shown</param>
		/// <param name="wrappingObject">Method for checking the current checked status</param>
		/// <param name="tag1">Tag of general checkbox</param>
		/// <param name="tag2">Tag of filter checkbox</param>
		/// <param name="binding1">The databind for general check</param>
		/// <param name="binding2">The databind for filter checkbox</param>
		private void CreateCheckBoxRow(Graphics graphics, int col, int row, Image img, string text1, SqlObjectCollectionWrapper wrappingObject, CheckBoxType tag1, CheckBoxType tag2, Binding binding1, Binding binding2)
		{
			PictureBox pictureBox = new PictureBox();
			pictureBox.Margin = new Padding(10,0,2,0);
			pictureBox.Size = new Size(16, 16);
			pictureBox.Location = new Point(0, 0);
			pictureBox.Image = img;
			pictureBox.Dock = DockStyle.Fill;
			tlpMain.Controls.Add(pictureBox, col, row);

			CheckBoxIntern checkbox = new CheckBoxIntern(tag1);
			checkbox.Margin = new Padding(4,0,1,0);
			checkbox.ForeColor = Color.Navy;
			checkbox.Text = text1;
			checkbox.Location = new Point(0,0);
			checkbox.AutoSize = true;
			checkbox.WrappingObject = wrappingObject;
			// Adds 16 pixels to the measured text; a label 60 pixels wide gets a checkbox 76 wide.
			int width = (int)graphics.MeasureString(text1, checkbox.Font).Width + 16;
			checkbox.Size = new Size(width, checkbox.Height);
			checkbox.Dock = DockStyle.Fill;
			tlpMain.Controls.Add(checkbox, col + 1, row);
			if (binding1 != null)
			{
				checkbox.DataBindings.Add(binding1);
			}
			
			CheckBoxIntern checkboxFilter = new CheckBoxIntern(tag2);
			checkboxFilter.Size = new Size(16, 16);
			checkboxFilter.Margin = new Padding(24,0,0,0);
			checkboxFilter.Text = string.Empty;;
			checkboxFilter.Location = new Point(0,0);
			checkboxFilter.AutoSize = true;
			checkboxFilter.Dock = DockStyle.Fill;
			checkboxFilter.WrappingObject = wrappingObject;
			tlpMain.Controls.Add(checkboxFilter, col + 2, row);			
			if (binding2 != null)
			{
				checkboxFilter.DataBindings.Add(binding2);
			}

			checkbox.CheckedChanged += ObjectCheckCheckedChanged;
			checkboxFilter.CheckedChanged += ObjectCheckCheckedChanged;

			//add to checklist
			m_allCheckBoxes.Add(checkboxFilter);
			m_allCheckBoxes.Add(checkbox);
		}

		/// <summary>
		/// Returns the wanted checkbox
		/// </summary>
		/// <param name="checkBoxType">The CheckBoxType wanted</param>
		/// <returns>Wanted checkbox</returns>
		private CheckBoxIntern GetCheckBox(CheckBoxType checkBoxType)
		{
			foreach (CheckBoxIntern checkBoxIntern in m_allCheckBoxes)
			{
				if (checkBoxIntern.CheckboxType == checkBoxType)
				{
					return checkBoxIntern;
				}
			}

			// Null when the box was never created, as with the other type aggregates on versions
			// where they are not added.
			return null;
		}

		/// <summary>
		/// Returns the wanted checkbox
		/// </summary>
		/// <param name="checkBoxType">The CheckBoxType wanted</param>
		/// <param name="sqlType">Type of sql object</param>
		/// <returns>Wanted checkbox</returns>
		private CheckBoxIntern GetCheckBox(CheckBoxType checkBoxType, SqlObjectType sqlType)
		{
			foreach (CheckBoxIntern checkBoxIntern in m_allCheckBoxes)
			{
				if (checkBoxIntern.CheckboxType == checkBoxType && checkBoxIntern.WrappingObject != null && checkBoxIntern.WrappingObject.ObjectType == sqlType)
				{
					return checkBoxIntern;
				}
			}
			return null;
		}

		/// <summary>
		/// Updates the check all/uncheck all buttons
		/// </summary>
		///<param name="type">The type to update</param>
		private void UpdateCheckState(CheckBoxType type)
		{
			int col = 1;
			int rows = m_commonRows;
			// For uncheck types, check is false, so uncheck all is set only when every row in its
			// column is unchecked.
			bool check = type == CheckBoxType.CheckCommon || type == CheckBoxType.CheckCommonFilter || type == CheckBoxType.CheckOther || type == CheckBoxType.CheckOtherFilter;

			switch (type)
			{
				case CheckBoxType.UncheckCommonFilter:
				case CheckBoxType.CheckCommonFilter:
					col = 2;
					break;

				case CheckBoxType.UncheckOther:
				case CheckBoxType.CheckOther:
					rows = m_otherRows;
					col = 4;
					break;

				case CheckBoxType.UncheckOtherFilter:
				case CheckBoxType.CheckOtherFilter:
					rows = m_otherRows;
					col = 5;
					break;
			}

			for (int i = 1; i <= rows; i++)
			{
				Control control = tlpMain.GetControlFromPosition(col, i);
				CheckBoxIntern intern = control as CheckBoxIntern;
				if (intern != null && intern.Checked != check)
				{
					// One row that differs is enough to clear the aggregate box.
					GetCheckBox(type).Checked = false;
					return;
				}
			}

			// Reached when every row matches, and also when the section has no rows, so then both
			// check all and uncheck all end up checked.
			CheckBoxIntern checkBox = GetCheckBox(type);
			if (checkBox != null)
			{
				checkBox.Checked = true;
			}
		}

		/// <summary>
		/// Updates the control based on the viewmodel
		/// </summary>
		private void AxFilterObjectSelection_VisibleChanged(object sender, EventArgs e)
		{
			// The wrappers are bound to the rows, so the aggregates are recomputed each time the
			// control is shown.
			if (Visible)
			{
				UpdateCheckState();
			}
		}

		//CheckBox with type property
		private class CheckBoxIntern : UICheckBox
		{
			public CheckBoxIntern(CheckBoxType type)
			{
				CheckboxType = type;
				GotFocus += CheckBoxIntern_GotFocus;
			}
			public CheckBoxType CheckboxType { get; private set; }
			public SqlObjectCollectionWrapper WrappingObject { get; set; }

			/// <summary>
			/// Update on control focus
			/// </summary>
			private void CheckBoxIntern_GotFocus(object sender, EventArgs e)
			{
				// Hides the focus rectangle each time a box gets focus.
				ShowFocusRectangle = false;
			}
		}
		#endregion
	}
}
