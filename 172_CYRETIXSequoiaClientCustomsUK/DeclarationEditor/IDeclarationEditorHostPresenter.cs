using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    /// <summary>
    /// Defines the behaviour of a declaration editor host presenter
    /// </summary>
    public interface IDeclarationEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Commands the presenter to manage configuring a view for the managing the supplied declaration type.
        /// </summary>
        /// <param name="declarationType">A declaration type entity</param>
        /// <param name="objectsToCreateFrom">List of objects to create declaration from</param>
        /// <returns>A valid declaration instance that has not been saved or null if a new declaration is not required.</returns>
        BusinessObjectSummary NewDeclaration(string declarationType, IEnumerable<object> objectsToCreateFrom);
        
        /// <summary>
        /// Opens an existing declaration entity for edit
        /// </summary>
        /// <param name="declaration">An existing declaration entity</param>
        bool OpenDeclaration(Declaration declaration);

        /// <summary>
        /// Gets/sets the view managed by this presenter
        /// </summary>
        IDeclarationEditorHostView View { get; set; }

        /// <summary>
        /// Gets the command associated with the action for saving changes to a declaration
        /// </summary>
        ICommand SaveCommand { get; }
        /// <summary>
        /// Gets the command associated with the action for sending a declaration
        /// </summary>
        ICommand SendCommand { get; }

        /// <summary>
        /// Gets the command associated with the action for deleting a declaration
        /// </summary>
        ICommand DeleteCommand { get; }
        
        /// <summary>
        /// Gets the command associated with copying a declaration
        /// </summary>
        ICommand CopyDeclarationCommand { get; }
        
        /// <summary>
        /// Gets the command associated with copying a template
        /// </summary>
        ICommand CopyTemplateCommand { get; }
        /// <summary>
        /// Gets the command associated with the action for unlocking a locked declaration
        /// </summary>
        ICommand UnlockDeclarationCommand { get; }

        /// <summary>
        /// Gets the command associated with the action for displaying the declaration
        /// errors form
        /// </summary>
        ICommand ChiefErrorsCommand { get; }
        /// <summary>
        /// Gets the command associated with the action for viewing the fec
        /// </summary>
        ICommand FecCommand { get; }
        /// <summary>
        /// Gets the command associated with the action for printing declarations
        /// </summary>
        ICommand PrintCommand { get; }

        /// <summary>
        /// Gets the command associated with the action for displaying any
        /// pending alerts relating to a declaration.
        /// </summary>
        ICommand ShowAlertsCommand { get; }

        /// <summary>
        /// Triggers offline prediction document updating from a microsoft worksheet
        /// </summary>
        ICommand ImportItemsFromWorksheetCommand { get; }

        /// <summary>
        /// Triggers the display form that displays the offline prediction document used to populate the spreadsheet.
        /// </summary>
        ICommand ViewTransitionalDataCommand { get; }

        /// <summary>
        /// Triggers the calculation of revenue.
        /// </summary>
        ICommand CalculateRevenueCommand { get; }

        /// <summary>
        /// Triggers the listing of removals.
        /// </summary>
        ICommand GetListOfRemovalsCommand { get; }

        /// <summary>
        /// Triggers the opening of the Edi message viewer.
        /// </summary>
        ICommand OpenDeclarationEdiMessageViewerCommand { get; }

        /// <summary>
        /// Triggers the conversion of the OISD into an ISD.
        /// </summary>
        ICommand ConvertOisdToIsdCommand { get; }

        /// <summary>
        /// Raised when the sequoia application shell is closing
        /// </summary>
        /// <param name="cancel">Set to true to have the host cancel the application close request</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Notifies the view as to whether the host is closing
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Commands the presenter to manage configuring a view for the managing the supplied copied
        /// declaration
        /// </summary>
        /// <param name="declarationToCopy">A declaration to copy</param>
        /// <returns>A valid declaration instance that has not been saved or null if a copy request has not been confirmed.</returns>
        BusinessObjectSummary CreateFromDeclaration(Declaration declarationToCopy);

        /// <summary>
        /// Notifies the presenter that the declaration editor host has been shown, and
        /// that it can now perform any time-sensitive operations, such as asynchronous calls.
        /// </summary>
        void FormShown();
    }
}
