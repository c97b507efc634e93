using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;

namespace CYRETIX.Sequoia.Client.Interface.LookupManagement
{
    // No base type because this class is answering a slightly different question
    public interface ICombinedCountryGroupCountryIsoCodeLookupDialogView
    {
        void SetGridView(object gridToHost);

        void SetPresenter(ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter presenter);
    }
}
