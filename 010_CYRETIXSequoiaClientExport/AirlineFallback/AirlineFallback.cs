// Written for the build: the air export fallback dialog that ExportModule registers for AirlineFallbackEnabledPresenter
// (menu "action://ccsuk/fallback/staus"): its contracts, the view object the presenter reads and sets, and the view, a tick box
// "Airline export fallback enabled" bound to the view object with OK (the presenter's AcceptChangesCommand, which stores the
// changed flag through IExportMessageProcessingServiceClient) and Cancel.
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.AirlineFallback
{
    /// <summary>
    /// Presenter contract of the fallback dialog: it owns the view object whose flag the view's
    /// tick box edits, and the command that the OK button runs.
    /// </summary>
    public interface IAirlineFallbackEnabledPresenter : IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        AirlineFallbackEnabledViewObject ViewObject { get; }
        ICommand AcceptChangesCommand { get; }

        void ShowDialog();
    }

    public interface IAirlineFallbackEnabledView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// The view is built without a presenter, and until this is called the tick box is unbound
        /// and neither button does anything, so it must run before the dialog is used.
        /// </summary>
        void SetPresenter(IAirlineFallbackEnabledPresenter presenter);
    }

    public class AirlineFallbackEnabledViewObject : INotifyPropertyChanged
    {
        private bool m_IsAirlineFallbackEnabled;

        public bool IsAirlineFallbackEnabled
        {
            get { return m_IsAirlineFallbackEnabled; }
            set
            {
                // Returns before raising PropertyChanged when the value is unchanged, so setting
                // the same flag again, for example from the bound tick box, sends no notification.
                if (m_IsAirlineFallbackEnabled == value) return;
                m_IsAirlineFallbackEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAirlineFallbackEnabled)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class AirlineFallbackEnabledView : BaseAsynchronousDataView, IAirlineFallbackEnabledView
    {
        private readonly CheckEdit chkFallbackEnabled = new CheckEdit();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public AirlineFallbackEnabledView(IUnityContainer unityContainer) : base(unityContainer)
        {
            chkFallbackEnabled.Text = Properties.Resources.AirExportFallbackCaption;
            // The layout is in fixed pixels. The tick box spans x 12 to 312, OK spans 156 to 231
            // and Cancel spans 237 to 312, so the buttons line up with the tick box's right edge
            // inside the 324-wide view.
            chkFallbackEnabled.SetBounds(12, 12, 300, 20);
            btnOk.Text = "OK";
            btnOk.SetBounds(156, 44, 75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(237, 44, 75, 23);
            Controls.AddRange(new Control[] { chkFallbackEnabled, btnOk, btnCancel });
            Size = new System.Drawing.Size(324, 78);
            Text = Properties.Resources.AirlineFallbackMenuCaption;
        }

        public void SetPresenter(IAirlineFallbackEnabledPresenter presenter)
        {
            // With formatting off and OnPropertyChanged, each tick is written straight into the
            // view object, so AcceptChangesCommand reads the current state. The view object's
            // PropertyChanged pushes the presenter's changes back to the box.
            chkFallbackEnabled.DataBindings.Add("Checked", presenter.ViewObject, nameof(AirlineFallbackEnabledViewObject.IsAirlineFallbackEnabled),
                false, DataSourceUpdateMode.OnPropertyChanged);
            SimpleButtonClickCommandBinder.Bind(presenter.AcceptChangesCommand, btnOk);
            // Cancel is wired by hand rather than through a command binder. The null-conditional
            // skips the call when the presenter has no CancelCommand.
            btnCancel.Click += (sender, e) => presenter.CancelCommand?.Execute(null);
        }
    }
}
