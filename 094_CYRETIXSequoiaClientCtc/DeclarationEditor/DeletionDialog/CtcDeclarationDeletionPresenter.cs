/*
 * Presents a modal dialog that asks for a reason before a declaration is deleted. The dialog
 * receives the presenter before its binding source, because binding wires its OK button to
 * AcceptChangesCommand. Accepting validates the reason and only then runs AcceptCommand, which the
 * host assigns. GetDialogOutput returns the reason flattened to a single line with single quotes
 * escaped.
 */
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeletionDialog
{
	public class CtcDeclarationDeletionPresenter : ICtcDeclarationDeletionPresenter, IModalDialogPresenter
	{
		private readonly ICtcDeclarationDeletionDialog m_Dialog;
		private readonly CtcDeclarationDeletionViewObject m_ViewObject = new CtcDeclarationDeletionViewObject();
		private readonly IMessageBoxService m_MessageBoxService;

		public object View
		{
			get { return m_Dialog; }
		}

		public IRegionManager RegionManager { get; set; }

		public ICommand AcceptCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public ICommand AcceptChangesCommand { get; private set; }

		public CtcDeclarationDeletionPresenter(IDelegateCommandFactory commandFactory, ICtcDeclarationDeletionDialog dialog, 
												IRegionManager regionManager, IMessageBoxService messageBoxService)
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
			// A null, empty or whitespace-only reason shows an alert and keeps the dialog open.
			if (ValidateModalDialogBox() == false)
				return;

			// AcceptCommand is never set in this class, so it must be assigned before OK is
			// clicked.
			AcceptCommand.Execute(null);
		}

		private bool ValidateModalDialogBox()
		{
			if (!string.IsNullOrEmpty(m_ViewObject.ReasonForCancellation?.Trim()))
				return true;

			m_MessageBoxService.Alert("Reason for deletion",
				"Reason for deletion is mandatory",
				"You cannot delete a transit declaration without providing a reason.");

			return false;
		}

		public object GetDialogOutput()
		{
			// A null reason becomes empty. For example, "It's\r\n wrong " becomes "It\'s\r\n wrong
			// " after escaping and "It\'s\r\n wrong" after trimming, and the regex then turns each
			// run of CR/LF into one space, giving "It\'s  wrong".
			var replacedQuotes = (m_ViewObject.ReasonForCancellation ?? string.Empty).Replace("'", @"\'").Trim();
			return Regex.Replace(replacedQuotes, @"[\r\n]+", " ");
		}
	}
}
