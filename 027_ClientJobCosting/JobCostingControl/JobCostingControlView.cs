// Written for the build: the job costing control editor's view (IJobCostingControlView), registered by JobCostingModule and
// driven by JobCostingControlPresenter; its designer file is not in the source. It shows the current invoicing period and a
// Save button.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingControl
{
    /// <summary>
    /// One date editor and a Save button. The presenter attaches through SetPresenter and later
    /// pushes its view object through SetViewObject, which rebinds both controls.
    /// </summary>
    public class JobCostingControlView : BaseAsynchronousDataView, IJobCostingControlView
    {
        private readonly DateEdit dteCurrentInvoicingPeriod = new DateEdit();
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save" };
        private IJobCostingControlPresenter m_Presenter;

        public JobCostingControlView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            var fields = new FieldTable();
            fields.Add("Current Invoicing Period", dteCurrentInvoicingPeriod);
            fields.Add(string.Empty, btnSave);
            Controls.Add(fields);
        }

        public void SetPresenter(IJobCostingControlPresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
        }

        public void SetViewObject(JobCostingControlViewObject viewObject)
        {
            // Unbinding first stops a repeated SetViewObject, as after a retried fetch, from
            // attaching Save twice. SetPresenter must have run already, because m_Presenter.Save
            // is dereferenced.
            SimpleButtonClickCommandBinder.Unbind(btnSave);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.Save, btnSave);
            // Old bindings are cleared for the same reason; "d" shows the period as a short date.
            dteCurrentInvoicingPeriod.DataBindings.Clear();
            dteCurrentInvoicingPeriod.Bind(viewObject, x => x.CurrentInvoicingPeriod, new UiBindingOptions { FormatString = "d" });
        }

        public void SetReadOnlyView()
        {
            // Only editing and the button are turned off; the data bindings stay in place.
            dteCurrentInvoicingPeriod.Properties.ReadOnly = true;
            btnSave.Enabled = false;
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Job Costing Control");
            // Asks the host for a fixed 400 by 150 window with no minimise or maximise box.
            viewInfo.Add("info://requestedSize", new Size(400, 150));
            viewInfo.Add("info://viewTypeName", "JobCostingControl");
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // Before SetPresenter this does nothing, so cancel keeps the value the host passed.
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        /// <summary>
        /// Routes the interface's Validate to the inherited control validation, whose result gates
        /// the presenter's DoSave.
        /// </summary>
        bool IJobCostingControlView.Validate()
        {
            return base.Validate();
        }
    }
}
