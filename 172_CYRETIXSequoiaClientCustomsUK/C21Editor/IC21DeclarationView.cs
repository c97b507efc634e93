/*
 * Declares the C21 declaration view that a presenter drives. It takes child controls built
 * elsewhere into named slots and binds to the sources it is given. It marks chosen fields
 * read-only, drops controls that do not apply to imports or exports, and reports validation
 * through a notification manager. It also extends the shared asynchronous data view contract.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
    public interface IC21DeclarationView : ISequoiaView, IBaseAsynchronousDataView
    {
        IC21DeclarationPresenter Presenter { get; set; }

        /// <summary>
        /// Write-only property: the view receives a DefermentControlManager but exposes no getter
        /// for it.
        /// </summary>
        DefermentControlManager EnableDefermentControlSmarts { set; }

        void SetAiStatementControl(Control controlToDisplay);
        void SetDocumentControl(Control controlToDisplay);
        void ApplyListBuilder(IListBuilder listBuilder);
        /// <summary>
        /// Takes a separate declaration binding source next to the main one, along with the
        /// persistence controller.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource, BindingSource declarationBindingSource, IPersistenceController persistenceController);
        /// <summary>
        /// Sets read-only state for the view's controls as a whole, while the Set...ReadOnly
        /// methods below each target a single field.
        /// </summary>
        void SetReadOnlyStatusOnControls(bool locked);
        /// <summary>
        /// Imports and exports each have their own removal method, so a caller picks the one that
        /// matches the declaration direction.
        /// </summary>
        void RemoveUnusedControlsForImports();
        void RemoveUnusedControlsForExports();
        bool Validate();
        void SetTaxLinesControl(Control control);
        void SetPreviousDocumentsControl(Control control);
        void SetPackagesControl(Control control);
        void SetContainersControl(Control control);
        void SetSealsControl(Control control);
        void SetRoutingControl(Control control);
        void SetConsignorPartyControl(Control control);
        void SetConsigneePartyControl(Control control);
        void SetDeclarantPartyControl(Control control);
        void SetPremisesSupervisingOfficeControl(Control control);
        void SetDeclarantBadgeControlReadOnly();
        void SetTotalPackagesControlReadOnly();
        void SetMasterUcrControlReadOnly();
        void SetGoodsLocationPortControlReadOnly();

        /// <summary>
        /// Get-only, so callers use the view's own manager for validation messages and cannot
        /// replace it.
        /// </summary>
        INotificationManager ValidationNotification { get; }

        void ApplyBadgeListConverter(ListConverter listConverter);
        void SetBadgeSelectable(bool enabled);
        void ApplyPredictiveTextToCpcCode(IPredictiveTextProvider cpcCodePredictiveTextProvider);
        void SetDeclarationUcrControlReadOnly();
    }
}
