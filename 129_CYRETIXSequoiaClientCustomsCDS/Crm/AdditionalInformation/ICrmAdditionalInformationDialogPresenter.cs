namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using Common.Domain.Entities.Crm;
    using CDS.CdsDeclarationEditor.ViewObjects;

    using Composite.WinForms.Events;

    using Interface.Services;

    public interface ICrmAdditionalInformationDialogPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets or sets a reference to the AcceptChangesCommand
        /// </summary>
        ICommand AcceptChangesCommand { get; set; }
        
        /// <summary>
        /// Gets or sets a reference to the CancelChangesCommand
        /// </summary>
        ICommand CancelChangesCommand { get; set; }
        
        /// <summary>
        /// Gets a reference to the LookupStatementCodeCommand.
        /// </summary>
        ICommand LookupAiStatementCodeCommand { get; }

        /// <summary>
        /// Gets a reference to the LookupProcedureCodeCommand.
        /// </summary>
        ICommand LookupProcedureCodeCommand { get; }

        /// <summary>
        /// Gets a reference to the LookupAdditionalProcedureCodesCommand.
        /// </summary>
        ICommand LookupAdditionalProcedureCodesCommand { get; }

        void HostClosing(ref bool cancel);
        
        void HostClosed();

        void Open(ICrmCdsAdditionalInformation additionalInformation);

        void Create();
    }
}
