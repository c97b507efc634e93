using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.Filtering;

namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    public interface INavigationFolderEditorView
    {
        /// <summary>
        /// When implemented by a class, the presenter for this view.
        /// </summary>
        INavigationFolderEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Gets the caption of the folder.
        /// </summary>
        /// <value>The caption.</value>
        string FolderCaption { get; }

        /// <summary>
        /// Gets the filter string.
        /// </summary>
        /// <value>The filter string.</value>
        string FilterString { get; }

        /// <summary>
        /// When implemented by a class, sets the ValidationType used for determining if a  savable entity is valid.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        Type ValidationType { set; get; }

        /// <summary>
        /// Gets the filter columns.
        /// </summary>
        /// <value>The filter columns.</value>
        FilterColumnCollection FilterColumns { get; }

        /// <summary>
        /// When implemented by a class, binds this view to an entity.
        /// </summary>
        /// <param name="node">The navigation folder node.</param>
        /// <param name="filterClause">The filter clause.</param>
        void BindToEntity(INavigationFolderNode node, string filterClause);

        /// <summary>
        /// Sets the filter fields.
        /// </summary>
        /// <param name="columns">The columns.</param>
        void SetFilterFields(FilterColumnCollection columns);

        /// <summary>
        /// Gets a value indicating whether [read only].
        /// </summary>
        /// <value><c>true</c> if [read only]; otherwise, <c>false</c>.</value>
        bool ReadOnly { get; }

        /// <summary>
        /// Gets the security level.
        /// </summary>
        /// <value>The security level.</value>
        int SecurityLevel { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Sets the folder view option.
        /// </summary>
        /// <param name="navigationFolderViewOptions">Valid view options</param>
        void SetFolderViewOptions(NavigationFolderViewOption[] navigationFolderViewOptions);
    }
}
