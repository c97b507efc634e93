using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
	/// <summary>
    /// Defines the behaviour of a view that visualises and allows editing of the crm declaration 
    /// default data for a specific account
    /// </summary>
    public interface IAccountSpecificDeclarationDefaultEditorView : IBaseAsynchronousDataView
    {
        /// <summary>
        /// Gets or sets the presenter for this view
        /// </summary>
        IAccountSpecificDeclarationDefaultEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Updates the editor control binding context to the specified value
        /// </summary>
        /// <param name="source">The model object to display</param>
        void SetBindingSource(BindingSource source);

        /// <summary>
        /// Sets the list to factor into data edit validation
        /// </summary>
        /// <param name="listBuilder">The list builder to use</param>
        void ApplyListBuilder(IListBuilder listBuilder);

        /// <summary>
        /// Sets the list providing the available trader addon list types
        /// </summary>
        /// <param name="representationListBindingSource">binding source for type list</param>
        void SetRepresentationList(BindingSource representationListBindingSource);

        /// <summary>
        /// Specifies whether or not the control that enables the default deferment method should be enabled.
        /// </summary>
        /// <param name="enabled">A value indicating if the control should be enabled or not.</param>
        void UpdateDefermentControlEnabled(bool enabled);

        /// <summary>
        /// CFSP - To be able to perform static lookups during validation, need to load a list of
        /// all valid sites. These must already have been populated as part of the CYRETIX MasterAce system.
        /// </summary>
        /// <param name="sites"></param>
        void SetWarehouseSitesList(IList<string> sites);

        /// <summary>
        /// CFSP - Whether or not the user requires the ability to select any site listed as CLD or ILS  by the customs authority
        /// </summary>
        /// <param name="enable"></param>
        void EnableWarehouseSites(bool enable);

        /// <summary>
        /// CFSP - Whether or not the user has authorisation to submit CFSP declartions
        /// </summary>
        /// <param name="enable"></param>
        void EnableDefaultWarehouse(bool enable);

        /// <summary>
        /// Validates the view
        /// </summary>
        /// <returns>true if the data is valid, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// Informs the presenter the view has closed
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Sets the list converter for the view
        /// </summary>
        /// <param name="listConverter"></param>
        void ApplyBadgeListConverter(ListConverter listConverter);

        /// <summary>
        /// Sets the source of the branch reference data for the view
        /// </summary>
        /// <param name="controlToSet"></param>
        void SetBranchReferenceGrid(Control controlToSet);

        /// <summary>
        /// Disables the CFSP controls on the view
        /// </summary>
        void DisableCfspControls();
    }
}
