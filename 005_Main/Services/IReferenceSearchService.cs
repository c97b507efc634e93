/*
 * Takes search text and returns a bool, with search providers registered separately.
 */
namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IReferenceSearchService
    {
        bool Search(string searchText);

        void RegisterSearchProvider(IReferenceSearchProvider provider);
    }
}
