/*
 * Defines a two-method contract for starting and stopping a processor.
 */
namespace CYRETIX.Sequoia.CrmService.ItemFavouritesCreation
{
    public interface IItemFavouritesAutoCreationProcessor
    {
        void Start();

        void Stop();
    }
}
