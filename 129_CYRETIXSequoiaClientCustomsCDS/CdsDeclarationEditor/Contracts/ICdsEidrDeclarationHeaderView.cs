/*
 * EIDR header view contract that extends the common header view and receives its controls from
 * outside. Goods location, procedure code and procedure additional code controls arrive as object.
 * Packages, containers, previous documents, document and authorisation references, authorisation
 * holders and additional information arrive as IExpandableListControllerView instances.
 * SetPresenter links it to the EIDR header presenter, and Teardown is a cleanup hook the base
 * header view does not declare.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsEidrDeclarationHeaderView : ICdsDeclarationHeaderView, IValidatableView
    {
        void SetPresenter(ICdsEidrDeclarationHeaderPresenter presenter);
        void SetGoodsLocationControl(object goodsLocationControl);
        void SetProcedureCodeControl(object control);
        void SetProcedureAdditionalCodeControl(object control);
        void SetPackagesListControl(IExpandableListControllerView packagesListView);
        void SetContainerListControl(IExpandableListControllerView containerListView);
        void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentListView);
        void SetDocumentCertificateAuthorisationReferenceListControl(IExpandableListControllerView documentCertificateAuthorisationReferenceListView);
        void SetAuthorisationHolderGrid(IExpandableListControllerView authorisationHoldersView);
        void SetAdditionalInformationListControl(IExpandableListControllerView additionInformationView);
        void Teardown();
    }
}
