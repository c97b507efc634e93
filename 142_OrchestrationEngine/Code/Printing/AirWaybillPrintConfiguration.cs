/*
 * Fills the print settings for an air waybill header: the reference from the prefix and master
 * number, the badge code from the sender badge role, and the author, print client name and role of
 * the user who last changed or created it. The user comes from a user service client obtained from
 * the injected factory, and the role used is the first one keyed EA. Objects of any other type are
 * ignored.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    /// <summary>
    /// This class provides customization of the default parameters used for print export of the air waybill business object
    /// </summary>
    public class AirWaybillPrintConfiguration : PrintConfigurationBase
    {
        #region Static fields
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion

        #region Private fields

        /// <summary>
        /// Asked for a fresh user service client on every GetPrintConfiguration call; it is kept
        /// for the whole life of the instance.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        #endregion

        #region Ctors

        /// <summary>
        /// Constructs an instance of AirWaybillPrintConfiguration
        /// </summary>
        public AirWaybillPrintConfiguration(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }
        #endregion

        /// <see cref="PrintConfigurationBase.GetPrintConfiguration(object)" /> 
        public override void GetPrintConfiguration(object businessObject)
        {
            var airwayBill = businessObject as IAirWaybillHeader;

            if (airwayBill == null)
            {
                // Nothing is set for a null or non-air-waybill object, so any earlier property
                // values stay as they were.
                return;
            }

            // For example, prefix 123 and master 45678901 give the reference 123-45678901.
            Reference = string.Format("{0}-{1}", airwayBill.AirWaybillPrefix, airwayBill.AirWaybillMaster);

            BadgeCode = airwayBill.SenderBadgeDetails == null ? String.Empty : airwayBill.SenderBadgeDetails.Role;

            // Gets the user who printed the document
            var userServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

            var userId = airwayBill.ModifiedBy ?? airwayBill.CreatedBy;

            var user = userServiceClient.GetUserInformationById(userId);

            if (user == null)
            {
                Logger.Debug(x => x.Message("Unable to identify user with ID [{0}] so using default values", userId));

                PrintClientName = ".";
                UserRole = "Unknown Role";
                // Returning here leaves Author unset, so it keeps whatever value it already had.
                return;
            }

            Author = user.UserName;

            // The type key is matched ignoring case and culture, so ea or Ea also match, and only
            // the first matching role is used.
            var role = user.RoleInformation.FirstOrDefault(x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase));

            if (role == null)
            {
                Logger.Debug(x => x.Message("Unable to identify Export Air role so using default values"));

                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = role.PrintClientName;
                UserRole = role.RoleName;
            }
        }
    }
}
