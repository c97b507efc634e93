/*
 * View contract for the consolidation editor host window, combining the base view, asynchronous
 * data, closing and closed notification, and view info interfaces. Its presenter drives it through
 * setters for the caption, the embedded detail control, enabled and read-only states, and which
 * toolbar options are visible. It keeps a settable back-reference to that presenter.
 */
using CYRETIX.Sequoia.Client.Core.Enums;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationEditorHostView : ISequoiaView, IBaseAsynchronousDataView,
                                                    INotifyWindowClosing, INotifyWindowClosed, 
                                                    IViewInfoProvider
    {
        void SetFormCaption(string formCaption);
        void AddShipmentDetailControl(Control consolidationDetailControl);
        void SetHouseEnabled(bool enabled);
        void SetMucrReadOnly(bool readOnly);
        void SetControlsFinalised(bool finalised);
        bool Validate();
        IConsolidationEditorHostPresenter Presenter { get; set; }
        void SetFinaliseButtonCaption(string caption);
        /// <summary>
        /// Both parameters are flag enums, so one call can request several buttons at once, for
        /// example Master | House.
        /// </summary>
        void ShowWaybillButton(WaybillButtonType buttonType);
        void ShowBarcodeLabelButton(BarcodeLabelButtonType buttonType);
        void ShowConsignmentSecurityDeclarationOption(bool show);
        void ShowPrintAdsOption(bool show);
        void ShowOceanExportDocumentationOption(bool show);
        void ShowJobCostingEditorOption(bool show);
        void ShowFinaliseEditorOption(bool show);
        void ShowPrintManifestEditorOption(bool show);
        void ShowCreateManifestEditorOption(bool show);
        void ToggleFinaliseErrorsButton(bool isEnabled);
    }
}
