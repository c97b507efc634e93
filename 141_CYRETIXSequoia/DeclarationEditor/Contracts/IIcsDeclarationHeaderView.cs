/*
 * Declares the header page view. It receives its presenter and declaration view object, then has
 * five party controls and three expandable list grids placed into it.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    /// <summary>
    /// Defines the interface required for the <see cref="IIcsDeclarationHeaderView"/>.
    /// </summary>
    public interface IIcsDeclarationHeaderView
    {
        void SetPresenter(IIcsDeclarationHeaderPresenter presenter);

        void SetBindingSource(IcsDeclarationViewObject viewObject);

        /// <summary>
        /// Party controls are passed as object, so this contract names no concrete control type;
        /// only the grids are typed, as IExpandableListControllerView.
        /// </summary>
        void SetConsignorControl(object control);

        void SetConsigneeControl(object control);

        void SetDeclarantControl(object control);

        void SetCarrierControl(object control);

        void SetRepresentativeControl(object control);

        void SetRoutingCountriesGrid(IExpandableListControllerView control);

        void SetSupportingDocumentsGrid(IExpandableListControllerView control);

        void SetAdditionalSupplyChainActorsGrid(IExpandableListControllerView control);

        void HostClosed();

        bool Validate();

        void ConfigureViewForIcsDeclarationTemplate();
    }
}
