/*
 * User control for the manual transit status dialog: it reports its window size and caption to the
 * host, binds the OK button to the presenter's accept-changes command, and binds the details memo
 * and status lookup to the presenter's view object.
 */
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ctc.SetTransitStatus
{
    /// <summary>
    /// <para>View to manual set Ctc TransitStatus.</para>
    /// </summary>
    public partial class SetTransitStatusView : UserControl, IViewInfoProvider, ISetTransitStatusView
    {
        /// <summary>
        /// <para>Constructs an instance of the
        /// <see cref="SetTransitStatusView"/> class.</para>
        /// </summary>
        public SetTransitStatusView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new Size(360, 200));
            viewInfo.Add("info://minimumSize", new Size(360, 200));
            viewInfo.Add("info://caption", "Manual Transit Status");
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ctc/manuallySetMovementStatusDialog/");
            return viewInfo;
        }

        public void SetPresenter(ISetTransitStatusPresenter presenter)
        {
            SimpleButtonClickCommandBinder.Bind(presenter.AcceptChangesCommand, btnCreate);
        }

        public void SetViewObject(SetTransitStatusViewObject viewObject)
        {
            // Details is written back only when the control validates, while SelectedStatus is
            // written on every change, with formatting enabled.
            meDetails.DataBindings.Add("EditValue", viewObject, "Details", false, DataSourceUpdateMode.OnValidation);
            lueStatusToSet.DataBindings.Add("EditValue", viewObject, "SelectedStatus", true, DataSourceUpdateMode.OnPropertyChanged);

            // The full status list is the data source, and its count sets the drop-down height.
            SetupLookupEdit(lueStatusToSet, viewObject.AvailableStatuses, "Description", "Status", viewObject.AvailableStatuses.Count);
        }

        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName,
                                     string columnCaption, int maxRows)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, columnCaption));
            // Drop-down height is capped at seven rows: a list of 3 statuses shows 3 rows, a list
            // of 12 shows 7.
            lookUpEdit.Properties.DropDownRows = maxRows > 7 ? 7 : maxRows;
        }

        bool ISetTransitStatusView.Validate()
        {
            // Forwards to the inherited Validate; the presenter calls this before reading Details
            // so pending memo text is pushed first.
            return Validate();
        }
    }
}
