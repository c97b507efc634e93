// Written for the build: the contracts of the CDS worksheet module's views, presenters and lookup managers, which the module
// registers in its container (CdsWorksheetModule.RegisterViewsAndServices) and the classes beside them implement and call.
// Members are those the implementing classes hold and their callers use.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;
using CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor
{
    /// <summary>
    /// Every command the editor offers is a read-only property, so the view can bind to them but
    /// cannot replace them.
    /// </summary>
    public interface ICdsWorksheetEditorPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsWorksheetEditorView View { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand GenerateReportCommand { get; }
        ICommand UpdateFromProductCatalogueCommand { get; }
        ICommand ChangeCustomerCommand { get; }
        ICommand LookupDeliveryTerms { get; }
        ICommand LookupUnLocode { get; }
        ICommand LookupSupplier { get; }
        ICommand LookupCommodityCode { get; }
        ICommand LookupProcedureCode { get; }

        /// <summary>
        /// The worksheet to open is named by an entity identifier, not by a loaded entity.
        /// </summary>
        void Open(IEntityIdentifier worksheetHeaderIdentifier);
        /// <summary>
        /// The flag is passed by reference so the presenter's answer reaches the caller that is
        /// closing the host.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }

    /// <summary>
    /// The view is also an asynchronous data view and a window that reports closing and closed, the
    /// events matching the presenter's HostClosing and HostClosed.
    /// </summary>
    public interface ICdsWorksheetEditorView : IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, IBaseAsynchronousDataView
    {
        void SetPresenter(ICdsWorksheetEditorPresenter presenter);
        void SetBindingSource(CdsWorksheetViewObject viewObject);
        bool Validate();
        /// <summary>
        /// Takes a plain object, unlike the other grid setters, which take
        /// IExpandableListControllerView.
        /// </summary>
        void SetGridControl(object gridView);
        void SetTaxlinesGridControl(IExpandableListControllerView taxlinesView);
        void SetPackagesGridControl(IExpandableListControllerView packagesView);
        void SetDocumentsCertificatesAuthorisationsGridControl(IExpandableListControllerView gridView);
        void SetCustomerDefinedValuesGridControl(IExpandableListControllerView customerDefinedValuesView);
        void SetAdditionalInformationGridControl(IExpandableListControllerView additionalInformationView);
        void SetPreviousDocumentsGridControl(IExpandableListControllerView previousDocumentsView);
        void SetAdditionsAndDeductionsGridControl(IExpandableListControllerView additionsDeductionsView);
        void SetCommodityAdditionalCodesGridControl(IExpandableListControllerView commodityAdditionalCodesView);
        void SetAdditionalProcedureCodesGridControl(IExpandableListControllerView additionalProcedureCodesView);
        void SetFiscalReferencesGridControl(IExpandableListControllerView fiscalReferencesView);
        void SetSupplyChainActorsGridControl(IExpandableListControllerView supplyChainActorsView);
        void SetContainersGridControl(IExpandableListControllerView containersView);
        /// <summary>
        /// The worksheet type is set by calling one of two methods; neither takes a value.
        /// </summary>
        void SetWorksheetToImportType();
        void SetWorksheetToExportType();
        /// <summary>
        /// The three party slots take plain objects, filled with controls built elsewhere.
        /// </summary>
        void SetParty1Control(object control);
        void SetParty2Control(object control);
        void SetParty3Control(object control);
    }

    public interface ICdsWorksheetRowLookupManager
    {
        ICommand WorksheetRowLookupCommand { get; }
        /// <summary>
        /// The manager gets the worksheet view object through this call rather than through its
        /// constructor, so it has no worksheet until this runs.
        /// </summary>
        void SetupManager(CdsWorksheetViewObject cdsWorksheetViewObject);
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl
{
    public interface ICdsWorksheetPartyPresenter
    {
        ICommand ClearDetailsCommand { get; }
        ICdsWorksheetPartyControl View { get; }
        /// <summary>
        /// This is the one command here with a setter, so it can be assigned after the presenter is
        /// built. ICdsWorksheetPartyLookupManager exposes a settable property of the same name and
        /// type.
        /// </summary>
        ICommand LookupAccountCommand { get; set; }
        ICommand CountryLookupCommand { get; }
        ICommand InternalLookupAccountCommand { get; }

        void SetBindingSource(CdsWorksheetPartyViewObject viewObject);
        void SetPartyCaption(string caption);
    }

    /// <summary>
    /// The control and its presenter point at each other: the presenter's View is read-only, while
    /// the control's Presenter can be set.
    /// </summary>
    public interface ICdsWorksheetPartyControl
    {
        ICdsWorksheetPartyPresenter Presenter { get; set; }
        string PartyTypeCaption { get; set; }
        bool ReadOnly { get; set; }

        void SetBindingSource(CdsWorksheetPartyViewObject viewObject);
        void ToggleTabStop(bool shouldTabStop);
        void HostClosed();
        bool Validate();
    }

    public interface ICdsWorksheetPartyPresenterFactory
    {
        /// <summary>
        /// Takes the same two inputs that the presenter's SetBindingSource and SetPartyCaption
        /// take.
        /// </summary>
        ICdsWorksheetPartyPresenter CreateCdsWorksheetPartyPresenter(CdsWorksheetPartyViewObject partyViewObject, string caption);
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.LookupManagement
{
    public interface ICdsWorksheetPartyLookupManager
    {
        ICommand LookupAccountCommand { get; set; }
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection
{
    public interface ICreateImportDataPresenter
    {
        ICommand CreateTransitionalDataCommand { get; }
        void HostClosed();
    }

    public interface ICdsWorksheetRowSelectionView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// The view talks to its presenter through ICreateImportDataPresenter, which
        /// ICdsWorksheetRowSelectionForItemPresenter extends.
        /// </summary>
        void SetPresenter(ICreateImportDataPresenter worksheetOrganisationalPresenter);
        void SetDialogSettings(string caption, string title, string description);
        void SetHeaderListView(Control controlToSet);
        void SetRowListView(Control controlToSet);
        bool Validate();
    }

    public interface ICdsWorksheetRowSelectionPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Sets up selection over several worksheet headers, with settings for the dialog.
        /// </summary>
        void SetupPresenter(IList<IEntityIdentifier> worksheetHeaderIdentifiers, CdsWorksheetRowSelectionPresenterSettings settings);
    }

    public interface ICdsWorksheetRowSelectionForItemPresenter : ICreateImportDataPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// The single-item form: one worksheet header and the declaration item to be updated from
        /// the chosen row.
        /// </summary>
        void SetupPresenter(IEntityIdentifier worksheetHeaderIdentifier, ICdsDeclarationItem itemToUpdate);
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData
{
    public interface ICdsTransitionalDataPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets the chosen transition rows together with the internal declaration type id they are
        /// for.
        /// </summary>
        void SetupPresenter(IList<CdsWorksheetTransitionRowInformation> cdsWorksheetTransitionRows, Guid cdsInternalDeclarationTypeId);
        void HostClosed();
    }

    public interface ICdsTransitionalDataView
    {
        void SetPresenter(ICdsTransitionalDataPresenter presenter);
        void SetRowListView(Control controlToSet);
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Controllers
{
    public interface IFinaliseWorksheetController
    {
        /// <summary>
        /// Keyed by the worksheet reference text; one call switches the state either way.
        /// </summary>
        void ToggleWorksheetFinalisation(string worksheetReference);
    }
}

namespace CYRETIX.Sequoia.Client.CdsWorksheet.TransitionalData
{
    /// <summary>The buttons of the transitional data dialog's "remove row" prompt (CdsTransitionalDataPresenter).</summary>
    public enum CustomDialogResults
    {
        /// <summary>
        /// Numbering starts at 1, so default(CustomDialogResults), which is 0, is neither button.
        /// </summary>
        Remove = 1,
        Cancel = 2
    }
}
