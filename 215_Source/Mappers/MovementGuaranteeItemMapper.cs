/*
 * Maps movement guarantee items between the data record and the domain entity in both directions,
 * using name-based injection for most fields. ModifiedOn gets its own step because the record
 * holds a plain DateTime and the domain a nullable one. The private record class is the concrete
 * type that ToData returns.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using System;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal static class MovementGuaranteeItemMapper
    {
        #region From Db to Domain

        internal static IMovementGuaranteeItem ToDomain(this IMovementGuaranteeItemData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IMovementGuaranteeItem>(data.MovementGuaranteeItemId);
            domain.InjectFrom(data);
            // Copied explicitly because injection does not pair a DateTime with a nullable
            // DateTime.
            domain.ModifiedOn = data.ModifiedOn;
            return domain;
        }

        #endregion

        #region From Domain to Data

        internal static IMovementGuaranteeItemData ToData(this IMovementGuaranteeItem movementGuaranteeItem)
        {
            IMovementGuaranteeItemData data = new MovementGuaranteeItemData();
            data.InjectFrom(movementGuaranteeItem);

            // When the domain has no modification time, the record keeps default(DateTime).
            if (movementGuaranteeItem.ModifiedOn != null)
                data.ModifiedOn = movementGuaranteeItem.ModifiedOn.Value;

            return data;
        }


        #endregion

        #region Private class

        /// <summary>
        /// A concrete record kept inside the mapper, so callers see it only through
        /// IMovementGuaranteeItemData.
        /// </summary>
        private class MovementGuaranteeItemData : IMovementGuaranteeItemData
        {
            public Guid MovementGuaranteeItemId { get; set; }

            public Guid MovementGuaranteeId { get; set; }

            public string Reference { get; set; }

            public decimal? NetWeight { get; set; }

            public string DeclarationUcr { get; set; }

            public string DeclarationUcrPartNumber { get; set; }

            public string CommodityCode { get; set; }

            public string Description { get; set; }

            public decimal Value { get; set; }

            public decimal? AdditionalDutyPercentage { get; set; }

            public decimal? PotentialDuty { get; set; }

            public decimal? PotentialVat { get; set; }

            public decimal? PotentialOther { get; set; }

            public string ModifiedByUser { get; set; }

            public DateTime ModifiedOn { get; set; }
        }

        #endregion
    }
}
