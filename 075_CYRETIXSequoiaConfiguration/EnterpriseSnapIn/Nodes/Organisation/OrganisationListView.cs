/*
 * Result-pane list view for organisations that adds one "Details" column, 250 wide, after whatever
 * columns the base list view provides.
 */
using System;
using Microsoft.ManagementConsole;
using CYRETIX.Sequoia.MmcFramework;
using MmcListView = CYRETIX.Sequoia.MmcFramework.MmcListView;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    [Serializable]
    class OrganisationListView : MmcListView
    {
        protected override void AddAdditionalColumns()
        {
            Columns.Add(new MmcListViewColumn("Details", 250));
        }
    }
}
