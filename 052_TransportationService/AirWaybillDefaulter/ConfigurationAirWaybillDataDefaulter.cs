/*
 * Fills default values on an air waybill header from enterprise-wide and site-level air waybill
 * configuration, plus the requesting user's name. DefaultData is the entry point. For a header
 * that already has an Id, it only refreshes the FWB applicability flags. For a new header, it maps
 * the enterprise configuration first, then looks up the user and maps the configuration for that
 * user's site. The user looked up there is kept in m_UserInformation so
 * MapSiteConfigurationDetails can read the signer's name, so it must be set before that call.
 * SanitiseString shapes free text into upper-case letters, digits, spaces, hyphens and dots within
 * a length limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter
{
    /// <summary>
    /// Implementation of IAirWaybillDataDefaulter which will
    /// set the default values from various configuration settings
    /// </summary>
    public class ConfigurationAirWaybillDataDefaulter : IAirWaybillDataDefaulter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ITransportationConfigurationServiceClient m_TransportationConfigurationServiceClient;

        private readonly IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// Set by DefaultData on each new-header call and read by MapSiteConfigurationDetails. It
        /// can still hold the previous call's value until the next new header reaches the user
        /// lookup.
        /// </summary>
        private IUserInformation m_UserInformation;

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority
        {
            get { return 1; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationAirWaybillDataDefaulter" /> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        public ConfigurationAirWaybillDataDefaulter(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TransportationConfigurationServiceClient = serviceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        /// <summary>
        /// Defaults the data.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="associatedEntities">The associated entities.</param>
        public void DefaultData(IAirWaybillHeader header, Guid userId, IList<ISequoiaEntity> associatedEntities)
        {
            // A saved header (non-empty Id) keeps its existing values. Only the FWB applicability
            // flags are re-applied, and nothing is added to associatedEntities.
            if (header.Id != Guid.Empty)
            {
                SetFwbInformationFromEnterpriseConfiguration(header);
                return;
            }

            var enterpriseAirWaybillConfiguration = m_TransportationConfigurationServiceClient.GetEnterpriseAirWaybillConfiguration();
            if (enterpriseAirWaybillConfiguration != null)
            {
                MapEnterpriseConfigurationDetails(enterpriseAirWaybillConfiguration, header);

                // The configuration is placed in the shared list so later processing of the same
                // call can find it. ConsolidationAirWaybillDataDefaulter.SetSci reads an
                // IEnterpriseAirWaybillConfiguration from this list. The list must therefore be
                // non-null and writable.
                associatedEntities.Add(enterpriseAirWaybillConfiguration);
            }

            m_UserInformation = m_UserServiceClient.GetUserInformationById(userId);

            // Without user information there is no site to look up, so the site defaults are
            // skipped. The enterprise defaults applied above still stand.
            if (m_UserInformation == null)
            {
                return;
            }

            var siteAirWaybillConfiguration = m_TransportationConfigurationServiceClient.GetSiteAirWaybillConfiguration(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(m_UserInformation.SiteId));
            if (siteAirWaybillConfiguration != null)
            {
                MapSiteConfigurationDetails(siteAirWaybillConfiguration, header);
            }
        }

        /// <summary>
        /// Maps the site configuration details.
        /// </summary>
        /// <param name="siteAirWaybillConfiguration">The site air waybill configuration.</param>
        /// <param name="header">The header.</param>
        private void MapSiteConfigurationDetails(ISiteAirWaybillConfiguration siteAirWaybillConfiguration, IAirWaybillHeader header)
        {
            // The agent detail combines up to three configured lines, separated by line breaks.
            // Place is copied unsanitised here, unlike the FWB fields below.
            header.IssuingCarrierAgentDetail = BuildIssuingCarrierDetails(siteAirWaybillConfiguration);
            header.SignatureDetails.Place = siteAirWaybillConfiguration.Place;
            if (m_UserInformation != null)
            {
                // The signer's name is trimmed, upper-cased and limited to 35 characters.
                header.SignatureDetails.SignedBy = SanitiseString(m_UserInformation.FullName, 35);
            }

            if (header.AirWaybillType == Common.Domain.Enum.AirWaybillType.Fwb)
            {
                header.IssuingCarrierAgentFwbName = SanitiseString(siteAirWaybillConfiguration.IssuingCarrierDetails1, 35);
                // The FWB place falls back to the second carrier-details line when Place is null
                // or empty, and is capped at 17 characters. For example, an empty Place with
                // IssuingCarrierDetails2 "north hub" gives "NORTH HUB".
                header.IssuingCarrierAgentPlaceFwbName = SanitiseString(string.IsNullOrEmpty(siteAirWaybillConfiguration.Place) ? siteAirWaybillConfiguration.IssuingCarrierDetails2 : siteAirWaybillConfiguration.Place, 17);
            }
        }

        /// <summary>
        /// Sanitises the string.
        /// </summary>
        /// <param name="stringToSanitise">The string to sanitise.</param>
        /// <param name="maxLength">Maximum length of the string.</param>
        /// <returns></returns>
        private string SanitiseString(string stringToSanitise, int maxLength)
        {
            // Null or empty input becomes an empty string, so callers never assign null to the
            // header from here.
            if (string.IsNullOrEmpty(stringToSanitise))
            {
                return string.Empty;
            }

            var firstStageResult = stringToSanitise.Trim().ToUpper();

            // Text already made only of A–Z, 0–9, space, hyphen and dot is only truncated. For
            // example, " abc-1 " with maxLength 3 becomes "ABC-1" and then "ABC".
            if (RegexLibrary.TestValid(@"^[A-Z0-9 \-\.]*$", firstStageResult))
            {
                if (firstStageResult.Length > maxLength)
                {
                    return firstStageResult.Substring(0, maxLength);
                }

                return firstStageResult;
            }

            // Other text is passed through SanitiseWithRegularExpression with the pattern of
            // disallowed characters. The result is trimmed again and then cut to maxLength in the
            // same way.
            var badRegEx = firstStageResult.SanitiseWithRegularExpression("[^A-Z0-9 \\-\\.]", true).Trim();
            if (badRegEx.Length > maxLength)
            {
                return badRegEx.Substring(0, maxLength);
            }

            return badRegEx;
        }

        /// <summary>
        /// Builds the issuing carrier details.
        /// </summary>
        /// <param name="siteAirWaybillConfiguration">The site air waybill configuration.</param>
        /// <returns></returns>
        private static string BuildIssuingCarrierDetails(ISiteAirWaybillConfiguration siteAirWaybillConfiguration)
        {
            var details = new StringBuilder();

            // The first line is always appended. The second and third lines each get a preceding
            // line break only when they are non-empty, so blank lines never appear. For example,
            // lines "A", "" and "C" give "A", a line break, then "C".
            details.Append(siteAirWaybillConfiguration.IssuingCarrierDetails1);

            if (!string.IsNullOrEmpty(siteAirWaybillConfiguration.IssuingCarrierDetails2))
            {
                details.AppendLine();
                details.Append(siteAirWaybillConfiguration.IssuingCarrierDetails2);
            }

            if (!string.IsNullOrEmpty(siteAirWaybillConfiguration.IssuingCarrierDetails3))
            {
                details.AppendLine();
                details.Append(siteAirWaybillConfiguration.IssuingCarrierDetails3);
            }

            return details.ToString();
        }

        /// <summary>
        /// Maps the enterprise configuration details.
        /// </summary>
        /// <param name="enterpriseAirWaybillConfiguration">The enterprise air waybill configuration.</param>
        /// <param name="header">The header.</param>
        private void MapEnterpriseConfigurationDetails(IEnterpriseAirWaybillConfiguration enterpriseAirWaybillConfiguration, IAirWaybillHeader header)
        {
            // Joins the two configured codes with a slash. For example, IataCode "1234567" and
            // Cass "8901" give "1234567/8901".
            header.AgentIataCode = string.Format("{0}/{1}", enterpriseAirWaybillConfiguration.IataCode, enterpriseAirWaybillConfiguration.Cass);
            header.Routing.Currency = enterpriseAirWaybillConfiguration.DefaultCurrency;

            // Both indicators are true when the configured value is null or equals "P" in any
            // case. Any other value gives false.
            header.Routing.WeightValuationIndicator = enterpriseAirWaybillConfiguration.WeightValuationIndicator == null || enterpriseAirWaybillConfiguration.WeightValuationIndicator.Equals("P", StringComparison.InvariantCultureIgnoreCase);
            header.Routing.OtherChargesIndicator = enterpriseAirWaybillConfiguration.OtherChargesIndicator == null || enterpriseAirWaybillConfiguration.OtherChargesIndicator.Equals("P", StringComparison.InvariantCultureIgnoreCase);
            header.Routing.NoValueDeclared = enterpriseAirWaybillConfiguration.NoDefaultValueForCarriage;
            header.Routing.NoCustomsValue = enterpriseAirWaybillConfiguration.NoDefaultValueForCustoms;
            header.Routing.NoInsuranceValue = enterpriseAirWaybillConfiguration.NoDefaultValueForInsurance;

            header.SignatureDetails.CompanyName = enterpriseAirWaybillConfiguration.Signature;

            // The integers 0, 1 and 2 select the accounting, handling and rating sections
            // respectively. SetFwbInformation compares them against the configuration's per-item
            // defaults.
            if (header.AirWaybillType == Common.Domain.Enum.AirWaybillType.Fwb)
            {
                SetFwbInformation(header.AccountingInformation.FwbDataApplicable, enterpriseAirWaybillConfiguration, 0);

                SetFwbInformation(header.HandlingInformation.FwbDataApplicable, enterpriseAirWaybillConfiguration, 1);

                SetFwbInformation(header.RatingDetail.FwbDataApplicable, enterpriseAirWaybillConfiguration, 2);
            }
        }

        /// <summary>
        /// Sets the FWB information from enterprise configuration.
        /// </summary>
        /// <param name="header">The header.</param>
        private void SetFwbInformationFromEnterpriseConfiguration(IAirWaybillHeader header)
        {
            // Only FWB headers carry these flags. Other types, or a missing enterprise
            // configuration, leave the header untouched.
            if (header.AirWaybillType != Common.Domain.Enum.AirWaybillType.Fwb)
            {
                return;
            }

            var enterpriseAirWaybillConfiguration = m_TransportationConfigurationServiceClient.GetEnterpriseAirWaybillConfiguration();
            if (enterpriseAirWaybillConfiguration == null)
            {
                return;
            }

            SetFwbInformation(header.AccountingInformation.FwbDataApplicable, enterpriseAirWaybillConfiguration, 0);

            SetFwbInformation(header.HandlingInformation.FwbDataApplicable, enterpriseAirWaybillConfiguration, 1);

            SetFwbInformation(header.RatingDetail.FwbDataApplicable, enterpriseAirWaybillConfiguration, 2);
        }

        /// <summary>
        /// Sets the FWB information.
        /// </summary>
        /// <param name="fwbData">The FWB data.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="identifier">The identifier.</param>
        private void SetFwbInformation(IFwbDataApplicable fwbData, IEnterpriseAirWaybillConfiguration defaultValue, int identifier)
        {
            // Each configuration default holds the section number where its flag belongs. A flag
            // is only ever set to true here, never cleared, so flags already set on the header
            // survive. For example, AlsoNotifyDefault = 1 sets AlsoNotifyDataApplicable only on
            // the handling section's FWB data.
            if (defaultValue.AccountingInformationDefault == identifier)
            {
                fwbData.AccountingInformationApplicable = true;
            }

            if (defaultValue.AlsoNotifyDefault == identifier)
            {
                fwbData.AlsoNotifyDataApplicable = true;
            }

            if (defaultValue.OtherServiceInfoDefault == identifier)
            {
                fwbData.OtherServiceInformationApplicable = true;
            }

            if (defaultValue.SpecialServiceRequestDefault == identifier)
            {
                fwbData.SpecialServiceRequestApplicable = true;
            }
        }
    }
}
