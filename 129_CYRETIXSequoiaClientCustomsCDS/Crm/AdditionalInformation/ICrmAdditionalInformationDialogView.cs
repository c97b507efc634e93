/*
 * Declares the view contract for the CRM additional-information dialog. It binds a view object,
 * takes its presenter and reports whether the input is valid.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
   public interface ICrmAdditionalInformationDialogView
    {
       void SetBindingSource(CrmCdsAdditionalInformationViewObject viewObject);
       void SetPresenter(ICrmAdditionalInformationDialogPresenter presenter);
       bool Validate();
    }
}
