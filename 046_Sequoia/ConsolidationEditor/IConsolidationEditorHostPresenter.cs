/*
 * Presenter contract for the window that hosts a consolidation editor. It exposes the toolbar
 * commands the view binds to, opens a given consolidation and receives the window's lifecycle
 * callbacks. Several command properties have setters, so an owner can assign them after
 * construction, while the rest are read-only.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationEditorHostPresenter
    {
        Control View { get; }
        ICommand NewConsolidationCommand { get; }
        ICommand SaveConsolidationCommand { get; }
        ICommand DeleteConsolidationCommand { get; }
        ICommand FinaliseConsolidationCommand { get; }
        ICommand PrintAdsCommand { get; }
        ICommand ShowAccountAlertsCommand { get; }
        ICommand OpenDeliveryNoteSelectorCommand { get; set; }
        ICommand OpenWaybillCommand { get; }
        ICommand OpenBarcodeLabelCommand { get; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; }
        ICommand PrintManifestCommand { get; }
        ICommand CreateManifestPdfCommand { get; }
        ICommand OpenOceanExportDocumentationCommand { get; }
        ICommand OpenJobCostingEditorCommand { get; set; }
        ICommand FinaliseErrorsCommand { get; set; }

        Guid ConsolidationId { get; }

        void OpenConsolidation(Consolidation consolidation);

        /// <summary>
        /// HostClosing takes cancel by reference, so the presenter can change it to veto the window
        /// closing. HostClosed is the notification once the close has gone ahead.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        void RefetchAndRefresh();
        bool IsLinkedToShipment(Guid shipmentId);
        void OnConsolidationSaved();
    }
}
