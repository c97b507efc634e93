using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Server.Client.CrmService
{
    /// <summary>
    /// Context data relating to the save of the DeclarationItemFavourite.
    /// </summary>
    public class SaveCdsDeclarationItemFavouriteContext
    {
        /// <summary>
        /// Declaration item favourite.
        /// </summary>
        public ICdsDeclarationItemFavourite ItemFavourite { get; set; }

        /// <summary>
        /// Save context.
        /// </summary>
        public SaveContextEnum SaveContext { get; set; }
    }
}
