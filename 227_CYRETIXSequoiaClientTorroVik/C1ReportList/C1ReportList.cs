// Written for the build: the C1 report list dialog that TorroVikModule registers for IC1ReportPresenter / IC1ReportView and
// TranshipmentRemovalPresenter opens (ShowReportList); no file of the commit declares them. The dialog lists the removal's
// reports in the grid the module registers (RemovalReportGridBuilder); Print (or a double click) closes it with the selected
// report as its output, which the removal presenter then prints.
namespace CYRETIX.Sequoia.Client.TorroVik.C1ReportList
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.TorroVik.Constants;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using DevExpress.XtraEditors;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Presenter for the report picker dialog. The constructor builds PrintCommand and registers
    /// itself with the view. SetRemovalReports must be called before the grid shows anything.
    /// Print, from the button or a double click, only forwards to AcceptCommand, which the hosting
    /// dialog supplies; the host then reads GetDialogOutput.
    /// </summary>
    public class C1ReportPresenter : IC1ReportPresenter
    {
        private readonly IC1ReportView m_View;
        private readonly IGridPresenter<RemovalReport> m_GridPresenter;
        /// <summary>
        /// Kept so GetDialogOutput can fall back to the binding source's Current row when the grid
        /// has no selection.
        /// </summary>
        private BindingSource m_RemovalReports;

        public C1ReportPresenter(IC1ReportView view, IGridPresenter<RemovalReport> gridPresenter, IDelegateCommandFactory delegateCommandFactory)
        {
            m_View = view;
            m_GridPresenter = gridPresenter;
            // Created here rather than in SetRemovalReports, so the view's Print button and the
            // grid's double click share one command instance.
            PrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            m_View.Presenter = this;
        }

        public ICommand PrintCommand { get; private set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public IRegionManager RegionManager { set { } }

        public object View
        {
            get { return m_View; }
        }

        public void SetRemovalReports(BindingSource bindingSource)
        {
            m_RemovalReports = bindingSource;
            // The named grid builder defines the columns, and the binding source then supplies the
            // rows.
            m_GridPresenter.BuildGrid(GridBuilderNames.RemovalReportGridBuilderName);
            m_GridPresenter.DataSource = bindingSource;
            m_GridPresenter.DoubleClickCommand = PrintCommand;
            // The cast to the non-generic IGridPresenter is what exposes the grid control, which
            // the view then hosts in its list panel.
            m_View.SetListView(((IGridPresenter)m_GridPresenter).View);
        }

        /// <summary>
        /// The first selected grid row wins. With no selection it falls back to the binding
        /// source's Current row. It returns null if SetRemovalReports was never called, or if the
        /// list is empty and Current is null.
        /// </summary>
        public object GetDialogOutput()
        {
            RemovalReport selected = m_GridPresenter.SelectedRows.FirstOrDefault();
            if (selected != null)
                return selected;
            return m_RemovalReports == null ? null : m_RemovalReports.Current;
        }

        private void PrintCommandHandler(object args)
        {
            // Nothing happens until the host assigns AcceptCommand; the args from the double click
            // or button pass through unchanged.
            if (AcceptCommand != null)
                AcceptCommand.Execute(args);
        }
    }

    public class C1ReportView : UserControl, IC1ReportView
    {
        private readonly Panel pnlList = new Panel { Dock = DockStyle.Fill, Name = "pnlList" };

        public C1ReportView()
        {
            // RightToLeft places the first-added button (Cancel) at the far right, with Print to
            // its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", Width = 75, Name = "btnCancel" };
            var btnPrint = new SimpleButton { Text = "Print", Width = 75, Name = "btnPrint" };
            // Presenter must be assigned before a click. The presenter's constructor does this.
            // Cancel checks CancelCommand for null because the host sets it, while PrintCommand
            // always exists once the presenter is built.
            btnCancel.Click += (s, e) => { if (Presenter.CancelCommand != null) Presenter.CancelCommand.Execute(null); };
            btnPrint.Click += (s, e) => Presenter.PrintCommand.Execute(null);
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnPrint);
            // The Fill panel is added before the Bottom strip, so WinForms docks the strip first
            // and the panel takes only the remaining space.
            Controls.Add(pnlList);
            Controls.Add(buttons);
            Size = new Size(500, 300);
            Text = Resources.C1ReportCaption;
            Name = "C1ReportView";
        }

        public IC1ReportPresenter Presenter { get; set; }

        public void SetListView(Control controlToShow)
        {
            // Clearing first makes a repeated call replace the hosted grid instead of stacking a
            // second one.
            pnlList.Controls.Clear();
            controlToShow.Dock = DockStyle.Fill;
            pnlList.Controls.Add(controlToShow);
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", Text);
            return viewInfo;
        }
    }
}
