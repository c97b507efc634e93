/*
 * View contract for the shipment editor host window, combining the base view, asynchronous data,
 * closing and closed notification, and view info interfaces. Its presenter drives it by setting
 * the caption, the detail control, enabled and read-only states, and which toolbar options appear.
 * Some of those options are chosen by shipment type or document type. The task methods host extra
 * controls keyed by caption.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public interface IShipmentEditorHostView : ISequoiaView, 
                                               IBaseAsynchronousDataView,
                                               INotifyWindowClosing, INotifyWindowClosed,
                                               IViewInfoProvider
    {
        IShipmentEditorHostPresenter Presenter { get; set; }
        void SetFormCaption(string formCaption);
        bool Validate();
        void AddShipmentDetailControl(Control shipmentDetailControl);
        void AdjustPanelSize(ShipmentType shipmentType);
        
        void SetFinaliseButtonCaption(string caption);        
        void SetControlsFinalised(bool finalised);
        void SetHouseEnabled(bool enabled);
        void SetMasterEnabled(bool enabled);
        void SetMucrReadOnly(bool readOnly);
        void ToggleConsolidationHyperLink(bool show);
        void ToggleFinaliseErrorsButton(bool isEnabled);
        void ShowFhlOption(bool show);
        void ShowShipmentManifestOptions(bool show);
        void ShowConsignmentSecurityDeclarationOption(bool show);
        void ShowPrintAdsOption(bool show);
        /// <summary>
        /// Flag enums let one call show several buttons. For example, House | MasterHouse gives 6.
        /// </summary>
        void ShowWaybillButton(WaybillButtonType buttonType);
        void ShowBarcodeLabelButton(BarcodeLabelButtonType buttonType);
        /// <summary>
        /// The parameter is a nullable document type, so callers can pass null when there is no
        /// type.
        /// </summary>
        void ShowOceanDocumentationEditorButton(OceanDocumentType? buttonType);
        void AddTask(object controlToHost, string caption, Image icon);
        /// <summary>
        /// Selects a task by the same caption string that was given to AddTask.
        /// </summary>
        void ActivateTask(string taskCaption);
        void ShowHouseBillOfLadingLabelButton(ShipmentType shipmentType);
        void ShowJobCostingEditorOption(bool show);
        void ShowFinaliseButton(bool show);
        void ShowCreateIcsDeclarationOption(bool show);
    }
}
