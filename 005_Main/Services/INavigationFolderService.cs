using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Footprints of the callback methods for navigation tree asynchronous
    /// call
    /// </summary>
    public delegate void NavigationTreeReceivedSuccessfulDelegate(IEnumerable<INavigationFolderNode> treeNodes, Guid marker);

    /// <summary>
    /// Footprints of the callback methods for navigation tree asynchronous
    /// call
    /// </summary>
    public delegate void NavigationTreeReceivedFailedDelegate(Exception error, Guid marker);

    /// <summary>
    /// Defines the functionality to request a navigation folder structure.
    /// </summary>
    public interface INavigationFolderService
    {
        #region Methods
        /// <summary>
		/// Request the navigation tree.  The results will be returned via a
		/// callback method. 
        /// </summary>
        /// <param name="treeUri">The tree URI.</param>
        /// <param name="syncId">The sync id.</param>
        /// <param name="successCallback">The success callback.</param>
        /// <param name="failCallback">The fail callback.</param>
		void GetNavigationTreeAsync(string treeUri, Guid syncId, NavigationTreeReceivedSuccessfulDelegate successCallback, NavigationTreeReceivedFailedDelegate failCallback);
		#endregion

    }
}
