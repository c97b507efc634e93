/*
 * Presenter of the deletion-request dialog. It owns the view object the view binds to, gives the
 * view a command for its Request Deletion button, and builds the dialog result from the view
 * object. That command only forwards to AcceptCommand, so the hosting code must set AcceptCommand
 * before the button is pressed and can then read GetDialogOutput.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    public class RequestDeletionDialogPresenter : IRequestDeletionDialogPresenter
    {
        private readonly IRequestDeletionDialogView m_View;
        private readonly RequestDeletionViewObject m_ViewObject;
        public object View => m_View;
        public IRegionManager RegionManager { get; set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RequestDeletionCommand { get; private set; }

        public RequestDeletionDialogPresenter( IRequestDeletionDialogView view , IDelegateCommandFactory delegateCommandFactory )
        {
            m_View = view;
            // Commands are created before the view receives the presenter, so
            // RequestDeletionCommand already exists when the view's button calls it.
            CreateCommands( delegateCommandFactory );

            m_ViewObject = new RequestDeletionViewObject();
            m_View.SetBindingSource( m_ViewObject );
            m_View.SetPresenter( this );
        }

        private void CreateCommands( IDelegateCommandFactory delegateCommandFactory )
        {
            RequestDeletionCommand =
                delegateCommandFactory.CreateDelegateCommand<object>( RequestDeletionCommandHandler );
        }

        private void RequestDeletionCommandHandler( object eventArgs )
        {
            AcceptCommand.Execute( null );
        }

        public object GetDialogOutput()
        {
            // Only an explicit Yes (true) returns the superseding reference. No (false) and no
            // selection (null) both fall through to the reason branch.
            if ( m_ViewObject.IsDeclarationSuperseded == true )
            {
                return new DeletionRequestReasonArgs( m_ViewObject.SupersedingMovementReferenceNumber, null );
            }
            return new DeletionRequestReasonArgs( null , m_ViewObject.ReasonForDeletion );
        }
    }
}
