/*
 * Builds an NCTS find result as a domain entity from a data-layer record. It creates the entity
 * under the movement's id and copies shared properties by injection. It then attaches typed
 * identifiers for the movement and for any arrival or declaration. Finally it splits the free-text
 * guarantee detail into an amount and a reference.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    using Omu.ValueInjecter;
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Text.RegularExpressions;

    internal static class NctsFindDataExtensions
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal static INctsFind ToDomain(this INctsFindData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsFind domain = domainEntitiesProvider.CreateSequoiaEntity<INctsFind>(data.MovementId);
            {
                domain.InjectFrom(data);
                // Set after injection so the entity Id is the movement id whatever injection
                // copied.
                domain.Id = data.MovementId;
                domain.MovementIdentifier = domainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(data.MovementId);

                // Arrival and declaration identifiers are set only when their ids exist and are
                // otherwise left unset.
                if (data.ArrivalId.HasValue)
                {
                    domain.ArrivalIdentifier = domainEntitiesProvider.MakeEntityIdentifier<INctsArrival>(data.ArrivalId.Value);
                }

                if (data.DeclarationId.HasValue)
                {
                    domain.DeclarationIdentifier = domainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(data.DeclarationId.Value);
                }

                MapGuaranteeAmountAndReference(data, domain);
            }

            return domain;
        }

        /// <summary>
        /// The detail is expected to start with an optional number followed by a three-letter
        /// currency code. For example, "100.00EUR REF1" matches "100.00EUR", giving amount 100.00
        /// and reference " REF1".
        /// </summary>
        private static void MapGuaranteeAmountAndReference(INctsFindData data, INctsFind domain)
        {
            if (string.IsNullOrEmpty(data.GuaranteeDetail))
                return;

            // The digit class allows any run of digits and dots, so "1.2.3EUR" also matches and
            // then fails to parse.
            var rgx = new Regex(@"^[0-9\.]*[a-zA-Z]{3}");
            var match = rgx.Match(data.GuaranteeDetail);

            // Without a match, for example "AB1", the amount is zero and the whole detail becomes
            // the reference.
            if (string.IsNullOrEmpty(match.Value))
            {
                Logger.Debug(x => x.Message("Unable to dereive Guarantee Amount and Currency from GuaranteeDetail: [{}]", data.GuaranteeDetail));
                domain.GuaranteeAmount = 0.00M;
                domain.GuaranteeReference = data.GuaranteeDetail;
                return;
            }

            Logger.Debug(x => x.Message("Found match for Guarantee Amount and Currency from GuaranteeDetail: [{0}]", match.Value));

            // For "100.00EUR" (length 9) the currency starts at 6, and the currency code is "EUR".
            int currencyCodeStartIndex = match.Length - 3;
            var currencyCode = match.Value.Substring(currencyCodeStartIndex);
            var initialDigitIndex = currencyCode.Substring(currencyCode.Length - 1);

            // The search starts at the currency's last letter, so it finds that letter and
            // amountValue is one less than the match length (8 in the example).
            var amountValue = data.GuaranteeDetail.IndexOf(initialDigitIndex, currencyCodeStartIndex + 2, StringComparison.Ordinal);

            decimal amount;
            // The text before the currency ("100.00") is parsed invariantly. An empty prefix, as
            // in "EURX", parses to nothing and gives zero.
            domain.GuaranteeAmount = decimal.TryParse(data.GuaranteeDetail.Substring(0, amountValue - 2), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : 0.00M;

            // When the match covers the whole detail, Substring yields an empty reference.
            if (data.GuaranteeDetail.Length != amountValue)
            {
                domain.GuaranteeReference = data.GuaranteeDetail.Substring(amountValue + 1);
            }
        }
    }
}
