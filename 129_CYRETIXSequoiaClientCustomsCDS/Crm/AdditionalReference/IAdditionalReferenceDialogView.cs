/*
 * Declares the view contract for the additional-reference dialog. It binds a view object, takes
 * its presenter and reports validity.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    public interface IAdditionalReferenceDialogView
    {
        void SetBindingSource(AdditionalReferenceViewObject viewObject);
        void SetPresenter(IAdditionalReferenceDialogPresenter presenter);
        bool Validate();
    }
}
