/*
 * A dialog for looking up item templates. Text typed into btnSearch is trimmed and passed to the
 * presenter's LookupTemplateCommand when the user presses Enter or clicks the first editor button;
 * the second button clears the text. The presenter supplies the results control through
 * SetListView, and the Down arrow moves focus into it. Setting Presenter binds OK to
 * AcceptChangesCommand, so the presenter must be set before any search or OK action. GetViewInfo
 * gives the host a caption and a fixed 580×300 window without minimise, maximise or taskbar entry.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Views;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
	public partial class ItemTemplateLookupDialog : UserControl, IItemTemplateLookupDialog, IViewInfoProvider
	{
		#region Fields

		private IItemTemplateLookupPresenter m_Presenter;

		#endregion

		public ItemTemplateLookupDialog()
		{
			InitializeComponent();
		}

		#region IItemTemplateLookupDialog Properties

		public IItemTemplateLookupPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		#endregion

		#region IItemTemplateLookupDialog Members

		public void SetListView(Control control)
		{
			SuspendLayout();
			// Clearing first means the panel only ever holds the latest list control.
			pnlSearchGrid.Controls.Clear();
			pnlSearchGrid.Controls.Add(control);
			control.Dock = DockStyle.Fill;
			// Passing false resumes layout without forcing an immediate layout pass.
			ResumeLayout(false);
		}
		public void SetTitleAndDescription(string title, string description)
		{
			pnlDialogTitleBar.Title = title;
			pnlDialogTitleBar.Description = description;
		}

		#endregion

		#region event handlers

		private void OnSearchControlButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Per the designer, index 0 is the glyph button with the find image and index 1 is the
			// predefined Right button.
			if (e.Button.Index == 0)
			{
				Presenter.LookupTemplateCommand.Execute(btnSearch.Text.Trim());
			}
			else if (e.Button.Index == 1)
			{
				btnSearch.Text = string.Empty;
			}
		}

		private void OnSearchControlKeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
			{
				SetFocusToGrid();
			}
		}

		private void OnPresenterSet()
		{
			SimpleButtonClickCommandBinder.Bind(Presenter.AcceptChangesCommand, btnOk);
		}
		#endregion

		public void SetFocusToGrid()
		{
			if (pnlSearchGrid.Controls.Count > 0)
			{
				pnlSearchGrid.Controls[0].Focus();
			}
		}

		private void OnViewLoad(object sender, EventArgs e)
		{
			btnSearch.Select();
		}

		private void btnSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode != Keys.Return) return;
			Presenter.LookupTemplateCommand.Execute(btnSearch.Text.Trim());
			// Marking the key handled stops the editor from processing Enter further.
			e.Handled = true;
		}

		#region Implementation of IViewInfoProvider

		/// <summary>
		/// Get the <see cref="IViewInfo"/> to use when showing this control.
		/// </summary>
		/// <returns>IViewInfo.</returns>
		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();
			// The caption is read from the title bar at call time, so SetTitleAndDescription must
			// run first for the set title to appear.
			viewInfo.Add("info://caption", pnlDialogTitleBar.Title);
			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showMinimiseBox", false);
			viewInfo.Add("info://showInTaskBar", false);
			viewInfo.Add("info://requestedSize", new System.Drawing.Size(580, 300));
			return viewInfo;
		}

		#endregion
	}
}
