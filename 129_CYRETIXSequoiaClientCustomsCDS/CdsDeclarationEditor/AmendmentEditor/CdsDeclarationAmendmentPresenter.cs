/*
 * Owns the amendment view object and wires the dialog to it, setting itself as presenter before
 * the binding source so the OK button can be bound. Pressing OK runs AcceptChangesCommand, which
 * checks for a non-blank reason and then runs AcceptCommand. AcceptCommand and CancelCommand are
 * assigned from outside this class. After acceptance, GetDialogOutput hands back the reason as
 * cleaned text.
 */
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AmendmentEditor
{
	// ReSharper disable once InconsistentNaming
	public class CdsDeclarationAmendmentPresenter : ICdsDeclarationAmendmentPresenter
	{
		private readonly CdsDeclarationAmendmentViewObject m_ViewObject = new CdsDeclarationAmendmentViewObject();
		private readonly ICdsDeclarationAmendmentDialog m_Dialog;
		private readonly IMessageBoxService m_MessageBoxService;

		public object View => m_Dialog;

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; private set; }

        /// <summary>
        /// AcceptCommand must be assigned before OK is pressed, because the accept handler calls it
        /// directly.
        /// </summary>
        public CdsDeclarationAmendmentPresenter(IDelegateCommandFactory commandFactory, ICdsDeclarationAmendmentDialog dialog, IRegionManager regionManager, IMessageBoxService messageBoxService)
		{
			RegionManager = regionManager;
			m_Dialog = dialog;
			m_MessageBoxService = messageBoxService;

			CreateCommands(commandFactory);

			m_Dialog.SetPresenter(this);	
			m_Dialog.SetBindingSource(m_ViewObject);
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
		}

        private void AcceptChangesCommandHandler(object obj)
		{
			if (!ValidateModalDialogBox()) return;
			AcceptCommand.Execute(null);
		}

		/// <summary>
		/// A null reason or one made only of whitespace fails. For example, "  " trims to empty, so
		/// the alert is shown and false is returned.
		/// </summary>
		private bool ValidateModalDialogBox()
		{
			if (!string.IsNullOrEmpty(m_ViewObject.ReasonForAmendment?.Trim()))
			{
				return true;
			}
			m_MessageBoxService.Alert("Reason for Amendment", "Amendment reason missing", "You cannot amend an accepted declaration without providing a reason.");
			return false;
		}

		/// <summary>
		/// A null reason becomes "". For "It's\r\n\r\nfine ", the apostrophe becomes \', Trim
		/// removes the trailing space, and each run of CR/LF characters becomes one space, giving
		/// "It\'s fine".
		/// </summary>
		public object GetDialogOutput()
		{
			// Put it in single line and escape ' for the Javascript
			return Regex.Replace((m_ViewObject.ReasonForAmendment ?? "").Replace("'", "\\'").Trim(), @"[\r\n]+", " ");
		}
    }
}
