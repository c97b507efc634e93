namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
    using CYRETIX.Sequoia.Common.Query;

    /// <summary>
    /// Check that the movement is not going direct because of the badge.
    /// </summary>
    public class DirectGatewayWithInventoryRule : OnDemandValidationRuleBase<ICdsDeclaration>
    {
        /// <summary>
        /// The valid export declaration types for which we don't want to 
        /// check the badge gateway.
        /// </summary>
        private static readonly Guid[] m_ExportDeclarationTypes = 
                                    {   Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"), 
                                        Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"), 
                                        Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"),
                                        Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")
                                    };

        /// <summary>
        /// The sequoia entity lookup service
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.DirectGatewayWithInventoryRuleErrorMessage;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectGatewayWithInventoryRule"/> class.
        /// </summary>
        /// <param name="sequoiaEntityLookupService">The sequoia entity lookup service.</param>
        public DirectGatewayWithInventoryRule(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_LookupService = sequoiaEntityLookupService;
        }

        /// <summary>
        /// Performs the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Validation context</param>
        /// <returns></returns>
        public override bool DoValidation(ICdsDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.InternalDeclarationType != null
                && m_ExportDeclarationTypes.Contains(objectToValidate.InternalDeclarationType.Id))
            {
                //  This declaration type doesn't require validation as it is always itn or standard decl
                return true;
            }

            if (!string.IsNullOrEmpty(objectToValidate.BadgeCode))
            {
                var badgeRole = objectToValidate.BadgeCode.Length >= 3 ?
                                                                        objectToValidate.BadgeCode.Substring(0, 3) :
                                                                        string.Empty;

                var badgeLocation = objectToValidate.BadgeCode.Length == 6 ?
                                                                        objectToValidate.BadgeCode.Substring(3, 3) :
                                                                        string.Empty;

                var badgeGateway = GetBadgeGateway(badgeRole, badgeLocation);

                if (badgeGateway.Contains("CDS"))
                {
                    return
                        !(
                            objectToValidate.PreviousDocuments.Any(
                                x =>
                                "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase)
                                &&
                                "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)));
                }
            }

            return true;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted query literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the badge gateway.
        /// </summary>
        /// <param name="badgeRole">The badge role.</param>
        /// <param name="badgeLocation">The badge location.</param>
        /// <returns>The badge default gateway</returns>
        private string GetBadgeGateway(string badgeRole, string badgeLocation)
        {
            if (string.IsNullOrEmpty(badgeRole))
            {
                return string.Empty;
            }

            var badgeLookups
                = m_LookupService.Lookup(typeof(IBadgeLookup),
                    new SequoiaQuery(string.Format("[Role] = '{0}'", EscapeQueryValue(badgeRole)))).Cast<IBadgeLookup>().ToList();

            if (!badgeLookups.Any())
            {
                return string.Empty;
            }

            if (badgeLookups.Count == 1)
            {
                return badgeLookups[0].DefaultGateway ?? string.Empty;
            }

            return GetBadgeFilteredByBadgeLocation(badgeRole, badgeLocation);
        }

        /// <summary>
        /// Gets the badge gateway by Badge Location and Badge Role.
        /// </summary>
        /// <param name="badgeRole">The badge role.</param>
        /// <param name="badgeLocation">The badge location.</param>
        /// <returns></returns>
        private string GetBadgeFilteredByBadgeLocation(string badgeRole, string badgeLocation)
        {
            if (string.IsNullOrEmpty(badgeLocation))
            {
                return string.Empty;
            }

            var unLocationByIataPortCode = m_LookupService.GetSingleLookup<IUnLocationLookup>(
                string.Format("IataPortCode = '{0}'", EscapeQueryValue(badgeLocation)));

            if (unLocationByIataPortCode == null
                || string.IsNullOrEmpty(unLocationByIataPortCode.Code)
                || (unLocationByIataPortCode.Code
                    .StartsWith("GB", StringComparison.InvariantCultureIgnoreCase) == false))
            {
                unLocationByIataPortCode = m_LookupService.GetSingleLookup<IUnLocationLookup>(
                                string.Format("ChiefCode = '{0}'", EscapeQueryValue(badgeLocation)));
            }

            if (unLocationByIataPortCode != null)
            {
                var badgeLookup = m_LookupService.GetSingleLookup<IBadgeLookup>(
                                string.Format("Role = '{0}' and UnLocationId = '{1}'", EscapeQueryValue(badgeRole), unLocationByIataPortCode.Id));

                if (badgeLookup != null)
                {
                    return badgeLookup.DefaultGateway ?? string.Empty;
                }
            }

            return string.Empty;
        }
    }
}
