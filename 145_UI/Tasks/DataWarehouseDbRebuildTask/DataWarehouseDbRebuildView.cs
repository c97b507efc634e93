/*
 * User control that shows the expected tables as a checklist, hosts the service control in a
 * panel, and lets the user send table updates through the presenter. The checklist items are the
 * presenter's own ExpectedTableRecord objects, so ticking or unticking one sets ShouldUpdate on
 * the same record that the presenter later sends from. The button passes the ticked records to
 * UpdateTables, so SetPresenter has to be called before it is clicked.
 */
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Server.Installer.Controls;
using CYRETIX.Sequoia.Server.Installer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public partial class DataWarehouseDbRebuildView : UserControl,
        IDataWarehouseDbRebuildView
    {
        private IDataWarehouseDbRebuildPresenter m_Presenter;

        public DataWarehouseDbRebuildView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from scratch, with each item ticked according to its ShouldUpdate.
        /// </summary>
        public void SetListValues(IEnumerable<ExpectedTableRecord> expectedTableRecords)
        {
            this.SafeInvokeAsync(() =>
            {
                checkedListBox1.Items.Clear();
                foreach (var expectedTableRecord in expectedTableRecords)
                {
                    checkedListBox1.Items.Add(expectedTableRecord, expectedTableRecord.ShouldUpdate);
                }
            });
        }

        /// <summary>
        /// Turns the checklist and the button on or off together.
        /// </summary>
        public void IsUserUpdatable(bool isUpdateable)
        {
            this.SafeInvokeAsync(() =>
            {
                checkedListBox1.Enabled = isUpdateable;
                btnDeployData.Enabled = isUpdateable;
            });
        }

        public void SetPresenter(IDataWarehouseDbRebuildPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void HostDataWarehouseServiceControl(Control serviceControl)
        {
            HostServiceControl(pnlDataWareHouseService, serviceControl);
        }

        /// <summary>
        /// Clears whatever the panel held before adding the control, so only one service control is
        /// shown, and docks it to fill the panel.
        /// </summary>
        private void HostServiceControl(Panel panel, Control serviceControl)
        {
            this.SafeInvokeAsync(() =>
                                    {
                                        SuspendLayout();
                                        panel.Controls.Clear();
                                        panel.Controls.Add(serviceControl);
                                        serviceControl.Dock = DockStyle.Fill;
                                        ResumeLayout();
                                    });
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state is read from e.NewValue
        /// rather than from the item.
        /// </summary>
        private void OnCheckedListBox1ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var itemBeingChanged = (ExpectedTableRecord)checkedListBox1.Items[e.Index];
            itemBeingChanged.ShouldUpdate = e.NewValue == CheckState.Checked;
        }

        private void OnBtnDeployDataClick(object sender, EventArgs e)
        {
            // Filters on ShouldUpdate, which the ItemCheck handler keeps in step with the ticks.
            var recordsToUpdate = checkedListBox1.Items
                                    .Cast<ExpectedTableRecord>()
                                    .Where(item => item.ShouldUpdate)
                                    .ToList();

            m_Presenter.UpdateTables(recordsToUpdate);
        }
    }
}
