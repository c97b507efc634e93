/*
 * Declaration settings: whether item favourites are used, and an optional CfspStartDate.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;

    public interface IDeclarationConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        bool UseItemFavourites { get; set; }

        DateTime? CfspStartDate { get; set; }
    }
}
