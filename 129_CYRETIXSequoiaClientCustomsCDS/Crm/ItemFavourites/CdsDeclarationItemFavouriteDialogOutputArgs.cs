/*
 * Holds a declaration item favourite together with an IsDirty flag, both plain settable properties
 * with no logic.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    public class CdsDeclarationItemFavouriteDialogOutputArgs
    {
        public ICdsDeclarationItemFavourite CdsDeclarationItemFavourite { get; set; }
        public bool IsDirty { get; set; }
    }
}
