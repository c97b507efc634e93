/*
 * Flattens a consignment security declaration into string and flag properties for a report. The
 * static factory creates an empty instance and runs one populate pass that reads each declaration
 * field once. Optional lookups such as origin, destination, exemption and received-from agent
 * become empty strings when absent. List fields are joined into single strings: screening codes go
 * on separate lines, free-text screening methods are comma separated, and other regulated agents
 * are spread across three line-broken columns. The main agent and the other agents go through one
 * shared formatter, so all of them appear in the same country/category/identity/expiry shape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsignmentSecurityDeclaration
{
    /// <summary>
    /// Report row for a single declaration; its properties are filled by the populate pass, so an
    /// instance from the default constructor stays empty.
    /// </summary>
    [Serializable]
    public class ConsignmentSecurityDeclarationDataSource
    {
        public string Reference { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public string RegulatedEntityCategoryAndIdentifier { get; set; }
        public string ContentsOfConsignment { get; set; }
        public bool Consolidation { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string TransferTransitPoints { get; set; }
        public string SecrityStatus { get; set; }
        public string ReceivedFromCodes { get; set; }
        public string ScreeningMethodCodes { get; set; }
        public string GroundsForExemptionCodes { get; set; }
        public string OtherScreeningMethods { get; set; }
        public string IssuedBy { get; set; }
        public string IssuedOnDate { get; set; }
        public string IssuedOnTime { get; set; }
        public string OtherRegulatedEntities1 { get; set; }
        public string OtherRegulatedEntities2 { get; set; }
        public string OtherRegulatedEntities3 { get; set; }
        public string AdditionalSecurityInformation { get; set; }
        public Bitmap HeaderImage { get; set; }

        /// <summary>
        /// This is the way to fill an instance from a declaration; csd must not be null, because
        /// the populate pass dereferences it straight away.
        /// </summary>
        public static ConsignmentSecurityDeclarationDataSource CreateFromConsignmentSecurityDeclaration(
            IConsignmentSecurityDeclaration csd)
        {
            ConsignmentSecurityDeclarationDataSource dataSource = new ConsignmentSecurityDeclarationDataSource();
            dataSource.PopulateFromConsignmentSecurityDeclaration(csd);
            return dataSource;
        }

        private void PopulateFromConsignmentSecurityDeclaration(IConsignmentSecurityDeclaration csd)
        {
            UniqueConsignmentReference = csd.UniqueConsignmentIdentifier;
            RegulatedEntityCategoryAndIdentifier = BuildRegulatedEntityIdentifier(csd.RegulatedAgent);
            ContentsOfConsignment = csd.ContentsOfConsignment;
            Consolidation = csd.IsConsolidation;
            // Ports are reported by IATA code, and a missing port gives an empty string so the
            // report shows a blank.
            Origin = csd.Origin != null ? csd.Origin.IataPortCode : string.Empty;
            Destination = csd.Destination != null ? csd.Destination.IataPortCode : string.Empty;
            TransferTransitPoints = PopulateTransferPoints(csd.FirstTransferPoint, csd.SecondTransferPoint);
            SecrityStatus = csd.SecurityStatus.Code;
            ScreeningMethodCodes = PopulateScreeningMethods(csd.ScreeningMethods);
            GroundsForExemptionCodes = csd.ExemptionCode != null ? csd.ExemptionCode.Code : string.Empty;
            // Only the regulated entity category code of the agent the goods came from is shown,
            // not its full identifier.
            ReceivedFromCodes = csd.ReceivedFromRegulatedAgent != null
                ? csd.ReceivedFromRegulatedAgent.RegulatedEntityCategory.Code
                : string.Empty;
            // Reads the same screening list as the codes above, but keeps only the free-text
            // entries.
            OtherScreeningMethods = PopulateOtherScreeningMethods(csd.ScreeningMethods);
            IssuedBy = csd.IssuedBy;
            AdditionalSecurityInformation = csd.AdditionalSecurityInformation;
            // Unlike the lookup fields above, the issued-on fields are left at their default null,
            // not set to empty, when the declaration has no issue time.
            FormatIssuedOnDateTime(csd);
            PopulateOtherRegulatedEntities(csd.OtherRegulatedAgents);
        }

        /// <summary>
        /// Splits one timestamp into two report fields. The ddMMMyy pattern gives a two-digit day,
        /// the abbreviated month name and a two-digit year, and the t pattern gives the short time;
        /// both follow the current culture. With no value, both fields stay null.
        /// </summary>
        private void FormatIssuedOnDateTime(IConsignmentSecurityDeclaration csd)
        {
            if (!csd.IssuedOn.HasValue)
            {
                return;
            }
            var issuedOn = csd.IssuedOn.Value;
            IssuedOnDate = issuedOn.ToString("ddMMMyy");
            IssuedOnTime = issuedOn.ToString("t");
        }

        /// <summary>
        /// Spreads agents over three text blocks, each entry followed by a line break. Indices 0–2
        /// go to the first block, 3–5 to the second, and every index from 6 up to the third, so
        /// eight agents give 3, 3 and 2 lines. A null or empty list leaves all three properties
        /// null, not empty.
        /// </summary>
        private void PopulateOtherRegulatedEntities(IList<IRegulatedAgent> otherRegulatedAgents)
        {
            if (otherRegulatedAgents == null || !otherRegulatedAgents.Any())
            {
                return;
            }
            var otherRegulatedEntities =
                otherRegulatedAgents.Select(BuildRegulatedEntityIdentifier).ToArray();
            StringBuilder otherRegulatedEntityInfo1 = new StringBuilder();
            StringBuilder otherRegulatedEntityInfo2 = new StringBuilder();
            StringBuilder otherRegulatedEntityInfo3 = new StringBuilder();
            for (var i = 0; i < otherRegulatedEntities.Count(); i++)
            {
                if(i > 2)
                {
                    if(i > 5)
                    {
                        otherRegulatedEntityInfo3.Append(otherRegulatedEntities[i]);
                        otherRegulatedEntityInfo3.AppendLine();
                    }
                    else
                    {
                        otherRegulatedEntityInfo2.Append(otherRegulatedEntities[i]);
                        otherRegulatedEntityInfo2.AppendLine();
                    }
                }
                else
                {
                    otherRegulatedEntityInfo1.Append(otherRegulatedEntities[i]);
                    otherRegulatedEntityInfo1.AppendLine();
                }
            }
            OtherRegulatedEntities1 = otherRegulatedEntityInfo1.ToString();
            OtherRegulatedEntities2 = otherRegulatedEntityInfo2.ToString();
            OtherRegulatedEntities3 = otherRegulatedEntityInfo3.ToString();
        }

        /// <summary>
        /// Joins the free-text methods with a comma and space, skipping entries whose text is null
        /// or empty, so texts a, empty, b give "a, b". A null list, an empty list, or a list with
        /// no text all return an empty string.
        /// </summary>
        private string PopulateOtherScreeningMethods(IList<IScreeningMethod> screeningMethods)
        {
            if (screeningMethods == null || screeningMethods.All(x => string.IsNullOrEmpty(x.OtherScreeningMethod)))
            {
                return string.Empty;
            }
            var otherMethods = screeningMethods.Where(x => !string.IsNullOrEmpty(x.OtherScreeningMethod))
                .Select(x => x.OtherScreeningMethod).ToList();
            StringBuilder methods = new StringBuilder();
            for (var i = 0; i < otherMethods.Count(); i++)
            {
                if(i > 0)
                {
                    methods.Append(", ");
                }
                methods.Append(otherMethods[i]);
            }
            return methods.ToString();
        }

        /// <summary>
        /// Puts each method's lookup code on its own line, adding the break before every entry
        /// after the first so no trailing newline is left; methods X and Y give X, a newline, then
        /// Y.
        /// </summary>
        private string PopulateScreeningMethods(IList<IScreeningMethod> screeningMethods)
        {
            if (screeningMethods == null || !screeningMethods.Any())
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            for (var i = 0; i < screeningMethods.Count(); i++)
            {
                if(i > 0)
                {
                    sb.AppendLine();
                }
                sb.Append(screeningMethods[i].ScreeningMethodLookup.Code);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the first port code, followed by a comma and the second when present. A second
        /// point without a first is not shown, because a null first point returns empty at once.
        /// </summary>
        private string PopulateTransferPoints(IUnLocationLookup firstTransferPoint, IUnLocationLookup secondTransferPoint)
        {
            if (firstTransferPoint == null)
            {
                return string.Empty;
            }
            StringBuilder pointsSb = new StringBuilder();
            pointsSb.Append(firstTransferPoint.IataPortCode);
            if (secondTransferPoint != null)
            {
                pointsSb.Append(string.Format(", {0}", secondTransferPoint.IataPortCode));
            }
            return pointsSb.ToString();

        }

        /// <summary>
        /// Formats an agent as country/category code/identity/expiry, where the expiry is a
        /// two-digit month followed by a two-digit year, so month 3 gives 03 and then the year's
        /// last two digits. A null agent gives an empty string, which is how a missing main agent
        /// reaches the report.
        /// </summary>
        private string BuildRegulatedEntityIdentifier(IRegulatedAgent regulatedAgent)
        {
            if (regulatedAgent == null)
            {
                return string.Empty;
            }
            return string.Format("{0}/{1}/{2}/{3}{4}",
                                 regulatedAgent.Country,
                                 regulatedAgent.RegulatedEntityCategory.Code,
                                 regulatedAgent.Identity,
                                 regulatedAgent.ExpiryDate.Month.ToString("00"),
                                 regulatedAgent.ExpiryDate.ToString("yy"));
        }
    }
}
