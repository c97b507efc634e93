/*
 * Decides whether the current user may create a consolidation of a given type, as an
 * IAuthorisationProvider. The decision depends on both the consolidation type and the user's
 * access rights from UserInfoService. Air export needs the "EA" role type, while ocean export,
 * road export and road import need "EO". Any other input is refused.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Unity;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Core.AuthorisationProviders
{
    class CreateConsolidationAuthorisationProvider : IAuthorisationProvider
    {
        #region Construction

        /// <summary>
        /// Uses the project's resource strings for the not-authorised alert text, then chains to
        /// the three-argument constructor.
        /// </summary>
        public CreateConsolidationAuthorisationProvider()
            : this(Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertCaption,
            Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertMessage,
            Client.Core.Properties.Resources.AuthorisationServiceNotAuthorisedAlertInstruction)
        {
        }

        public CreateConsolidationAuthorisationProvider(string caption, string message, string instruction)
        {
            DialogCaption = caption;
            DialogMessage = message;
            DialogInstruction = instruction;
        }

        #endregion

        public string ActionKey
        {
            get
            {
                return "action://export/exportModule.createConsolidationFromType";
            }
        }

        public Func<string, bool, bool> DefaultAuthorisation { get; set; }

        public IUserInfoService UserInfoService { get; set; }

        public IUnityContainer UnityContainer { get; set; }

        public string DialogCaption { get; set; }

        public string DialogMessage { get; set; }

        public string DialogInstruction { get; set; }

        /// <summary>
        /// Any parameter that is not a ConsolidationType is refused, including null. So is any type
        /// outside the four listed. For example, an ocean export passes only if the user holds the
        /// createConsolidation privilege together with the "EO" role type.
        /// </summary>
        public bool IsAuthorised(object commandParameter)
        {
            var consolidationType = commandParameter as ConsolidationType;
            if (consolidationType != null)
            {
                if (consolidationType == ConsolidationTypeDataRow.AirExport(consolidationType.PersistenceManager))
                {
                    return CheckPermissions("action://export/exportModule/createConsolidation",
                        "EA");
                }
                if (consolidationType == ConsolidationTypeDataRow.OceanExport(consolidationType.PersistenceManager) ||
                    consolidationType == ConsolidationTypeDataRow.RoadExport(consolidationType.PersistenceManager) ||
                    consolidationType == ConsolidationTypeDataRow.RoadImport(consolidationType.PersistenceManager))
                {
                    return CheckPermissions("action://export/exportModule/createConsolidation",
                        "EO");
                }
            }

            return false;
        }

        /// <summary>
        /// Both conditions must hold on the same access right: the privilege key must match, and
        /// that right must carry the given role type key. UserInfoService must be set before this
        /// is called.
        /// </summary>
        private bool CheckPermissions(string permission, string roleKey)
        {
            return UserInfoService.UserAccessRights.Any(x => x.PrivilegeKey == permission && x.AssociatedRoleTypes.Any(y => y.RoleTypeKey == roleKey));            
        }

    }
}
