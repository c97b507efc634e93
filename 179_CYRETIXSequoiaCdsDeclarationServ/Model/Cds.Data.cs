using System.Collections.Generic;
using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsTaxDetailsDataExtensions
    {
        public static ICdsTaxDetails ToDomain(this ICdsTaxDetailsData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxDetails>();
            // InjectFrom copies only properties whose names and types match, so nested members
            // with different data and domain types are set by the lines below.
            domain.InjectFrom(data);

            // A null source list gives an empty list; two header-tax records, for example, give a
            // two-element list of converted entities in the same order.
            domain.HeaderLevelTax = data.HeaderLevelTax?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsHeaderLevelTax>();
            domain.ItemLevelTax = data.ItemLevelTax?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsItemLevelTax>();
            // A null tax status still gives an empty provider-created entity, and deferment
            // details are handled the same way on the next line.
            domain.TaxStatus = data.TaxStatus != null ? data.TaxStatus.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxStatus>();
            domain.DefermentDetails = data.DefermentDetails != null ? data.DefermentDetails.ToDomain(domainEntitiesProvider) : domainEntitiesProvider.CreateSequoiaEntity<ICdsDefermentDetails>();

            return domain;
        }

        internal static ICdsHeaderLevelTax ToDomain(this ICdsHeaderLevelTaxData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsHeaderLevelTax>();
            domain.InjectFrom(data);

            // ObligationReferences is assigned straight from the data object rather than
            // converted.
            domain.ObligationReferences = data.ObligationReferences;
            return domain;
        }

        internal static ICdsItemLevelTax ToDomain(this ICdsItemLevelTaxData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsItemLevelTax>();
            domain.InjectFrom(data);

            // The source property is DutyVat but the target is TaxDetails, so the name-based copy
            // cannot fill it; a null source gives an empty list.
            domain.TaxDetails = data.DutyVat?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsMessageDutyVat>();
            return domain;
        }

        /// <summary>
        /// The leaf conversions rely on InjectFrom alone, so only properties with matching names
        /// and types are carried over.
        /// </summary>
        internal static ICdsMessageDutyVat ToDomain(this ICdsMessageDutyVatData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageDutyVat>();
            domain.InjectFrom(data);
            return domain;
        }

        internal static ICdsTaxStatus ToDomain(this ICdsTaxStatusData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxStatus>();
            domain.InjectFrom(data);
            return domain;
        }

        internal static ICdsDefermentDetails ToDomain(this ICdsDefermentDetailsData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDefermentDetails>();
            domain.InjectFrom(data);
            return domain;
        }

        internal static ICdsBankDetails ToDomain(this ICdsBankDetailsData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsBankDetails>();
            domain.InjectFrom(data);
            return domain;
        }
    }
}
