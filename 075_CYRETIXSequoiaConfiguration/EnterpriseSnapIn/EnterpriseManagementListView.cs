/*
 * List view for the enterprise snap-in that extends the framework's MmcListView with extra address
 * and contact columns.
 */
using System;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    [Serializable()]
    class EnterpriseManagementListView : CYRETIX.Sequoia.MmcFramework.MmcListView
    {
        /// <summary>
        /// Appends nine columns in a fixed order, address fields first and then TIN, Telephone and
        /// Fax. The second argument of each is the column width.
        /// </summary>
        protected override void AddAdditionalColumns()
        {
            Columns.Add(new MmcListViewColumn("Address1", 150));
            Columns.Add(new MmcListViewColumn("Address2", 150));
            Columns.Add(new MmcListViewColumn("Town", 150));
            Columns.Add(new MmcListViewColumn("State", 80));
            Columns.Add(new MmcListViewColumn("Post Code", 80));
            Columns.Add(new MmcListViewColumn("Country", 120));

            Columns.Add(new MmcListViewColumn("TIN", 150));
            Columns.Add(new MmcListViewColumn("Telephone", 150));
            Columns.Add(new MmcListViewColumn("Fax", 150));
        }
    }
}
