/*
 * Hosts the template search box and a panel that holds the grid supplied by the presenter.
 * Pressing Enter in the box, or clicking its first button, runs the presenter's SearchCommand with
 * the box text; the other button clears the text.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
	public partial class CdsDeclarationTraderDressRehearsalCreationFromTemplateView : UserControl, ICdsDeclarationTraderDressRehearsalCreationFromTemplateView
	{
		private ICdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter m_Presenter;
		public ICdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter Presenter
		{
			get
			{ return m_Presenter; }
			set
			{
				m_Presenter = value;
				// The event handlers are attached only here, so the search box does nothing until
				// a presenter is assigned.
				OnPresenterSet();
			}
		}

		/// <summary>
		/// The host matches pages by this caption, so it also serves as the page's identifier.
		/// </summary>
		public override string Text
		{
			get
			{ return Resources.CdsDeclarationTraderDressRehearsalCreationFromTemplateViewCaption; }
		}

		public CdsDeclarationTraderDressRehearsalCreationFromTemplateView()
		{
			InitializeComponent();
		}

		public void SetListControl(Control control)
		{
			SuspendLayout();
			// Clearing first means a later call replaces the grid instead of adding a second one.
			pnlTemplateList.Controls.Clear();
			pnlTemplateList.Controls.Add(control);
			control.Dock = DockStyle.Fill;
			ResumeLayout();
		}

		private void OnPresenterSet()
		{
			beSearch.ButtonClick += OnBeSearchButtonClick;
			beSearch.KeyPress += OnBeSearchKeyPress;
		}

		private void OnBeSearchKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter (character 13) triggers a search.
			if (e.KeyChar != Convert.ToChar(13))
			{
				return;
			}

			Presenter.SearchCommand.Execute(beSearch.Text);
		}

		private void OnBeSearchButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 0)
			{
				Presenter.SearchCommand.Execute(beSearch.Text);
				return;
			}

			beSearch.Text = string.Empty;
		}
	}
}
