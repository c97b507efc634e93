using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Defines the required behaviour of a node to be displayed in a navigation folder
    /// </summary>
    public interface INavigationFolderNode
    {
        #region Properties

		/// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The ID.</value>
		Guid Id { get; }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
		string Caption { get; }

        /// <summary>
        /// Gets the URI of the referenced Sequoia view.
        /// </summary>
        /// <value>The view URI.</value>
		string ViewUri { get; }

        /// <summary>
        /// Gets the icon URI.
        /// </summary>
        /// <value>The icon URI.</value>
		string IconUri { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is user editable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is user editable; otherwise, <c>false</c>.
        /// </value>
		bool IsUserEditable { get; }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
		string Parameters { get; }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>The position.</value>
		int Position { get; }
		
        /// <summary>
        /// Gets the identifier of the parent folder.
        /// </summary>
        /// <value>The ID of the parent folder, or null if this folder is
        ///  at the root level</value>
		Guid? ParentID { get; }

        /// <summary>
        /// Gets a list of sub-folders contained within this folder.
        /// </summary>
        /// <returns></returns>
		IEnumerable<INavigationFolderNode> GetSubFolders();
		
        /// <summary>
        /// Gets the module URI.
        /// </summary>
        /// <value>The module URI.</value>
        string ModuleUri { get; }

        /// <summary>
        /// Gets the security level required to view this folder.
        /// </summary>
        /// <value>The security level.</value>
        int SecurityLevel { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }


        /// <summary>
        /// Is the user allowed to create new subfolders under this folder?  May
        /// be a system rule.
        /// </summary>
        /// <value><c>true</c> if this instance is sub folder allowed; otherwise, <c>false</c>.</value>
        bool IsSubFolderAllowed { get; }

        #endregion


    }
}
