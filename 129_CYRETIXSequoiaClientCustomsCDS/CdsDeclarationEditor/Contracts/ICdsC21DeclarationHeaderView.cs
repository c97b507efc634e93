/*
 * C21 header view contract. It extends the general header view with validation and with slots into
 * which the presenter places child controls.
 */
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsC21DeclarationHeaderView : ICdsDeclarationHeaderView, IValidatableView
    {
        void SetPresenter(ICdsC21DeclarationHeaderPresenter presenter);

        /// <summary>
        /// Party, procedure code and goods location controls are passed as plain objects. The
        /// repeating sections below are passed as expandable list views.
        /// </summary>
        void SetExporterControl(object control);
        void SetImporterControl(object control);
        void SetDeclarantControl(object control);
        void SetRepresentativeControl(object control);

        void SetProcedureCodesControl(object control);
        void SetProcedureCodesListControl(object control);

        void SetTaxlineListControl(IExpandableListControllerView listView);
        void SetPreviousDocumentListControl(IExpandableListControllerView listView);
        void SetAdditionalInformationListControl(IExpandableListControllerView listView);
        void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView);
        void SetPackageListControl(IExpandableListControllerView listView);
        void SetAuthorisationHolderListControl(IExpandableListControllerView listView);
        void SetGuaranteeListControl(IExpandableListControllerView listView);
        void SetContainerListControl(IExpandableListControllerView listView);
        void SetGoodsLocationControl(object control);
        /// <summary>
        /// Spelled Teardown here, while the other contracts in this code use TearDown.
        /// </summary>
        void Teardown();

    }
}
