using System;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.MmcFramework
{
    [Serializable()]
    public abstract class MmcListView : Microsoft.ManagementConsole.MmcListView
    {
        #region Constructors
        protected MmcListView()
        {
        }
        #endregion

        #region Base_Class_Methods
        /// <seealso cref="Microsoft.ManagementConsole.MmcListView.OnInitialize">See MSDN Documentation- Microsoft.ManagementConsole.MmcListView Class</seealso>
        protected override void OnInitialize(AsyncStatus status)
        {
            // Always call the base class version to keep the basic functionality in the base class
            base.OnInitialize(status);

            // Set up the first column, with a set width
            this.Columns[0].SetWidth(300);

            // Invoke AddAdditionalColumns that implements the functionality specific to this class
            AddAdditionalColumns();
        }
        #endregion

        /// <summary>
        /// This method will be overridden by specific implementations of this class to add additional columns
        /// to the standard set that views themselves. For example you may wish to create views that display 1,2 or
        /// more columns of data.
        /// </summary>
        protected abstract void AddAdditionalColumns();
    }
}
