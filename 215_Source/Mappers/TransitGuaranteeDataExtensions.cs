/*
 * Converts transit guarantees and their amounts in both directions between data-layer records and
 * domain entities. A guarantee carries its amounts as children, and each conversion recurses into
 * them. Injection copies the properties that share names, and the ids are set by hand. When
 * mapping to data, each amount is stamped with its parent guarantee's id.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using Omu.ValueInjecter;


    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    internal static class TransitGuaranteeDataExtensions
    {
        /// <summary>
        /// The entity is created under the record's TransitGuaranteeId, and Id is reassigned after
        /// injection so it cannot be replaced.
        /// </summary>
        internal static ITransitGuarantee ToDomain(this INctsTransitGuaranteeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransitGuarantee>(data.TransitGuaranteeId);
            domain.InjectFrom(data);
            domain.Id = data.TransitGuaranteeId;
            // A null amount list adds nothing. Otherwise each amount record is converted and
            // appended to the domain collection.
            if (data.TransitGuaranteeAmounts != null)
            {
                foreach (var amount in data.TransitGuaranteeAmounts )
                {
                    domain.Amounts.Add(amount.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        internal static ITransitGuaranteeAmount ToDomain(this INctsTransitGuaranteeAmountData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransitGuaranteeAmount>(data.TransitGuaranteeAmountId);
            domain.InjectFrom(data);
            domain.Id = data.TransitGuaranteeAmountId;
            return domain;
        }

        /// <summary>
        /// When domain.Amounts is null, TransitGuaranteeAmounts is left unset. Otherwise a fresh
        /// list is built, so records are never shared with a previous call.
        /// </summary>
        internal static INctsTransitGuaranteeData ToData(this ITransitGuarantee domain)
        {
            INctsTransitGuaranteeData data = new NctsTransitGuaranteeData();
            data.InjectFrom(domain);
            data.TransitGuaranteeId = domain.Id;
            if (domain.Amounts != null)
            {
                data.TransitGuaranteeAmounts = new List<INctsTransitGuaranteeAmountData>();
                foreach (var amount in domain.Amounts)
                {
                    // The guarantee's Id is passed down so every amount record points back to its
                    // parent.
                    data.TransitGuaranteeAmounts.Add(amount.ToData(domain.Id));
                }
            }

            return data;
        }

        /// <summary>
        /// The domain amount does not supply the parent key, so the caller provides it as parentId.
        /// </summary>
        internal static INctsTransitGuaranteeAmountData ToData(this ITransitGuaranteeAmount domain , Guid parentId)
        {
            INctsTransitGuaranteeAmountData data = new NctsTransitGuaranteeAmountData();
            data.InjectFrom(domain);
            data.TransitGuaranteeId = parentId;
            data.TransitGuaranteeAmountId = domain.Id;
            return data;
        }
    }

    /// <summary>
    /// A concrete carrier that ToData fills; it has no behaviour of its own.
    /// </summary>
    class NctsTransitGuaranteeData  : INctsTransitGuaranteeData
    {
        public Guid TransitGuaranteeId
        {
            get; set;
        }

        public string GuaranteeReference
        {
            get; set;
        }

        public DateTime ValidFrom
        {
            get; set;
        }

        public DateTime? ValidTo
        {
            get; set;
        }

        public bool AddGuaranteeToNctsDeclaration
        {
            get; set;
        }

        public IList<INctsTransitGuaranteeAmountData> TransitGuaranteeAmounts
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds one amount row. TransitGuaranteeId is its link to the owning guarantee.
    /// </summary>
    class NctsTransitGuaranteeAmountData: INctsTransitGuaranteeAmountData
    {
        public Guid TransitGuaranteeAmountId
        {
            get; set;
        }

        public Guid TransitGuaranteeId
        {
            get; set;
        }

        public decimal Amount
        {
            get; set;
        }

        public DateTime ValidFrom
        {
            get; set;
        }

        public DateTime? ValidTo
        {
            get; set;
        }
    }
}
