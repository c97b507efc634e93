/*
 * Settings entity holding a flag for item favourites and an optional start date; with no
 * constructor, the flag starts false and the date starts null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationConfiguration : IDeclarationConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public bool UseItemFavourites { get; set; }
        public DateTime? CfspStartDate { get; set; }
    }
}
