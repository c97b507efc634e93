using System;
using CYRETIX.Common;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface describing the functionality of a controller that wishes to register items on the status bar.
    /// </summary>
    /// <remarks>
    /// The IStatusBarItemController is responsible for the lifetime of the BarItems it creates. 
    /// Once it's no longer required note that a call will be made to the Dispose method where the controller
    /// should tear down and dispose all barItems. 
    /// For this reason it is advisable to create a bar item in the constructor and then style it up
    /// in the ConfigureStatusBarItem.
    /// </remarks>
    public interface IStatusBarItemController
    {
        #region Events

        event Action<object, EventArgs<object>> StatusChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Called by the calling application once the status bar item has been registered - at which point
        /// the controller must return a BarItem which will be added to the status bar.
        /// </summary>
        /// <returns>
        /// A bar item to add to the status bar.
        /// </returns>
        BarItem ConfigureStatusBarItem();

        /// <summary>
        /// Tears down this instance.
        /// </summary>
        void Dispose();



        #endregion
    }
}
