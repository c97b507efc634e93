/*
 * Checks whether a shipment and a consolidation may be linked, builds consolidation manifest
 * reports and reacts to a saved consolidation. ValidateShipmentToBeLinked and
 * ValidateConsolidationToBeLinked throw when state, type, category or an existing link rules out a
 * link. The two manifest builders load the consolidation, find the calling user and that user's EA
 * role through the user service, and map the consolidation into a report data source. They then
 * pass a report request to SerialiseAndSendReferenceData, which posts it to a message queue.
 * AfterConsolidationSaved calls AllocateAirWaybillInStock when an import consolidation of a listed
 * category carries a long enough master document.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.ConsolidationService.Model;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.ConsolidationService.ConsolidationManifestImpl;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public partial class ConsolidationService : IConsolidationService
    {
        #region Service Level Validation logic
        /// <summary>
        /// Checks run in order and the first failing one throws; a missing shipment raises an
        /// InvalidOperationException rather than a fault.
        /// </summary>
        private void ValidateShipmentToBeLinked(IShipment shipmentToBeLinked, Guid shipmentId, CYRETIX.Sequoia.DataProvider.Contracts.Model.IConsolidationData consolidationData)
        {
            if (shipmentToBeLinked == null)
            {
                throw new InvalidOperationException(string.Format("No Shipment exists matching {0}", shipmentId));
            }
            // Shipments in either of these two state ids cannot be linked.
            if (shipmentToBeLinked.ShipmentState.Id == Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C")
                || shipmentToBeLinked.ShipmentState.Id == Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC")
                )
            {
                throw new FaultException<ShipmentStatusDoesNotAllowLinkingFault>(new ShipmentStatusDoesNotAllowLinkingFault(),
                    new FaultReason("Current Shipment status prevents linking"));
            }
            // A shipment already under this same consolidation passes, so relinking it is allowed;
            // only a parent with a different id is rejected.
            if (shipmentToBeLinked.Parent != null && shipmentToBeLinked.Parent.Id != consolidationData.ConsolidationId)
            {
                throw new FaultException<ShipmentAlreadyLinkedToAnotherConsolidationFault>(new ShipmentAlreadyLinkedToAnotherConsolidationFault(),
                    new FaultReason("Shipment is already linked to a Consolidation"));
            }
            var consolidationTypeLookup = m_LookupService.GetSingleLookup<IConsolidationTypeLookup>("Id = '{0}'", consolidationData.ConsolidationTypeId);
            // Types are matched by comparing the shipment type's Description with the
            // consolidation type lookup's Description, not by id, so both lookups must use the
            // same wording.
            if (shipmentToBeLinked.ShipmentType.Description != consolidationTypeLookup.Description)
            {
                throw new FaultException<ShipmentAndConsolidationTypeMustMatchFault>(new ShipmentAndConsolidationTypeMustMatchFault(),
                    new FaultReason("Shipment type does not match Consolidation type"));
            }
            // The category lookup is loaded once and used by every type-specific rule below. Each
            // rule restricts only one listed consolidation category, and any other category
            // passes.
            var consolidationCategoryLookup = m_LookupService.GetSingleLookup<IConsolidationCategoryLookup>("Id = '{0}'", consolidationData.ConsolidationCategoryId);
            if (consolidationTypeLookup.Id == Guid.Parse("1045B021-1F65-4429-897A-9E4B00E0DD50"))        //Import
            {
                // For this type, a consolidation without a resolvable category is rejected.
                // ThrowCategoryMismatchFault always throws, so the Id checks below are never
                // reached with a null lookup.
                if (consolidationCategoryLookup == null)
                {
                    ThrowCategoryMismatchFault();
                }
                // Each listed consolidation category requires one specific shipment category, so a
                // consolidation in this category linked to a shipment in any other category
                // throws.
                if (consolidationCategoryLookup.Id == Guid.Parse("4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD") //Consolidated Freight
                    && shipmentToBeLinked.ShipmentCategory.Id != Guid.Parse("EC3693BB-28E7-4225-AAD3-9E3F00A616B0") //Consolidated Freight
                    )
                {
                    ThrowCategoryMismatchFault();
                }
                if (consolidationCategoryLookup.Id == Guid.Parse("ECE39476-4D89-4A98-A838-9E4B00E15030")   //General Cargo
                    && shipmentToBeLinked.ShipmentCategory.Id != Guid.Parse("047AA2B3-F022-4308-8DA8-9E3F00A62213") //General Cargo
                    )
                {
                    ThrowCategoryMismatchFault();
                }
            }
            // The two categories checked here both require the same shipment category id.
            if (consolidationTypeLookup.Id == Guid.Parse("7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA"))        //Export
            {
                if (consolidationCategoryLookup.Id == Guid.Parse("437C0D09-71E7-4F4C-AE1E-9E4B00E162E9")
                    && shipmentToBeLinked.ShipmentCategory.Id != Guid.Parse("1DE83673-EC01-4B1B-84B5-9E7600F174EB")
                    )
                {
                    ThrowCategoryMismatchFault();
                }
                if (consolidationCategoryLookup.Id == Guid.Parse("2032544B-057A-44C2-ABC9-9E4B00E172F1")
                    && shipmentToBeLinked.ShipmentCategory.Id != Guid.Parse("1DE83673-EC01-4B1B-84B5-9E7600F174EB")
                    )
                {
                    ThrowCategoryMismatchFault();
                }
            }
            // This rule keys off the type description containing Road, a case-sensitive match. It
            // can apply in addition to the id-based rules above, since the three type checks are
            // separate ifs.
            if (consolidationTypeLookup.Description.Contains("Road"))
            {
                if (consolidationCategoryLookup.Id == Guid.Parse("8C19F218-DB44-463B-ACEA-838844F24EBF")
                    && shipmentToBeLinked.ShipmentCategory.Id != Guid.Parse("C0ECADBA-8CE7-40E5-A895-7681661F4F4A")
                    )
                {
                    ThrowCategoryMismatchFault();
                }
            }
        }

        /// <summary>
        /// Always throws; validation relies on that to stop at the first category mismatch.
        /// </summary>
        private void ThrowCategoryMismatchFault()
        {
            throw new FaultException<ShipmentAndConsolidationCategoryMustMatchFault>(new ShipmentAndConsolidationCategoryMustMatchFault(),
                    new FaultReason("Shipment category is not compatible with the Consolidation"));
        }

        private void ValidateConsolidationToBeLinked(CYRETIX.Sequoia.DataProvider.Contracts.Model.IConsolidationData existingConsolidationData, Guid consolidationId)
        {
            // A missing or soft-deleted consolidation raises an InvalidOperationException, while a
            // locked state raises a linking fault.
            if (existingConsolidationData == null || existingConsolidationData.IsDeleted)
            {
                throw new InvalidOperationException(string.Format("No Consolidation exists matching {0}", consolidationId));
            }
            // These are the same two locked state ids as in ValidateExistingConsolidation;
            // Guid.Parse ignores the case of hex digits, so the lower-case b still matches.
            if (existingConsolidationData.ConsolidationStateId == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4b00E27B61")
                || existingConsolidationData.ConsolidationStateId == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7")
                )
            {
                throw new FaultException<ConsolidationStatusDoesNotAllowLinkingFault>(new ConsolidationStatusDoesNotAllowLinkingFault(),
                    new FaultReason("Current Consolidation status prevents linking"));
            }
        }
        #endregion

        private void GeneratePrintOceanManifest(EntityIdentifierDto consolidationIdentifierDto, bool suppressPrint)
        {
            var consolidationIdentifier = consolidationIdentifierDto.ToDomain(m_DomainEntitiesProvider);
            // The stored row is converted to a DTO, which needs the lookup and CRM clients, and
            // then to a domain object that the manifest mapper takes.
            var consolidation = m_DataProvider.GetConsolidation(consolidationIdentifier.Id).ToDto(m_LookupService, CrmServiceClient, m_DomainEntitiesProvider).ToDomain(m_DomainEntitiesProvider);
            // The credential comes from the current WCF call. Outside a call, or without
            // credential headers, it is null, so GetUserData returns null and the method ends
            // without sending anything.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var userInfo = GetUserData(credential);
            if (userInfo == null)
                return;

            // Without a role keyed EA, the report is skipped silently as well.
            var userRoleInfo = GetRoleData(userInfo);
            if (userRoleInfo == null)
                return;

            var mapper = new ConsolidationOceanManifestMapperImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, credential);
            var oceanConsolidationManifest = mapper.CreateOceanConsolidationManifest(consolidation, userInfo.FullName);
            // The consolidation id is set after mapping, so the report data carries the requested
            // id whatever the mapper filled in.
            oceanConsolidationManifest.ConsolidationId = consolidationIdentifier.Id;

            // The report request names the report, its author, role, print client, site and user,
            // and asks for landscape printing; suppressPrint is passed straight through.
            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            referenceData.Author = userInfo.UserName;
            referenceData.UserRole = userRoleInfo.RoleName;
            referenceData.PrintClientName = userRoleInfo.PrintClientName;
            referenceData.ReportDataSource = oceanConsolidationManifest.ToDto();
            referenceData.ReportName = "OceanConsolidationManifest";
            referenceData.SiteId = userInfo.SiteId;
            referenceData.UserId = credential.UserId;
            referenceData.SuppressPrint = suppressPrint;
            referenceData.PrintLandscape = true;

            SerialiseAndSendReferenceData(referenceData);
        }

        /// <summary>
        /// Same flow as GeneratePrintOceanManifest; only the mapper and the report name differ.
        /// </summary>
        private void GeneratePrintManifest(EntityIdentifierDto consolidationIdentifierDto, bool suppressPrint)
        {
            var consolidationIdentifier = consolidationIdentifierDto.ToDomain(m_DomainEntitiesProvider);
            var consolidation = m_DataProvider.GetConsolidation(consolidationIdentifier.Id).ToDto(m_LookupService, CrmServiceClient, m_DomainEntitiesProvider).ToDomain(m_DomainEntitiesProvider);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var userInfo = GetUserData(credential);
            if (userInfo == null)
                return;

            var userRoleInfo = GetRoleData(userInfo);

            if (userRoleInfo == null)
                return;

            var mapper = new ConsolidationManifestMapperImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, credential);
            var consolidationManifest = mapper.CreateConsolidationManifestReportDataSource(consolidation, userInfo.FullName);
            consolidationManifest.ConsolidationId = consolidationIdentifier.Id;

            var referenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            referenceData.Author = userInfo.UserName;
            referenceData.UserRole = userRoleInfo.RoleName;
            referenceData.PrintClientName = userRoleInfo.PrintClientName;
            referenceData.ReportDataSource = consolidationManifest.ToDto();
            referenceData.ReportName = "ConsolidationManifest";
            referenceData.SiteId = userInfo.SiteId;
            referenceData.UserId = credential.UserId;
            referenceData.SuppressPrint = suppressPrint;
            referenceData.PrintLandscape = true;

            SerialiseAndSendReferenceData(referenceData);
        }

        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            // Serialisation happens outside the try block, so a failure there reaches the caller.
            // A failure in reading the queue name, creating the queue or sending is only logged.
            var messageBody = referenceData.ToDto().BinarySerializeObject();

            try
            {
                // The queue name comes from application settings. An empty value becomes an
                // exception that the catch below logs, so no report is sent and the caller is not
                // told.
                var queueName = Properties.Settings.Default.ReportEngineQueueName;
                if (String.IsNullOrEmpty(queueName))
                    throw new InvalidOperationException("No queue name defined");

                Logger.Debug("About to create posting queue");
                var queue = MessageQueueWrapper<Byte[]>.CreatePostingQueue(queueName);

                Logger.Debug("About to send serialised reference data in message queue");
                queue.Send(messageBody);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// If an operation context has been passed in then get the credential from the request headers
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // A null context means the code is not running inside a WCF operation, so there are no
            // headers to read.
            if (context == null)
            {
                Logger.Debug("Operation Context could not be found.");
                return null;
            }

            var credentials = context.GetCredential(m_DomainEntitiesProvider);

            if (credentials == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }
            return credentials;
        }

        /// <summary>
        /// Using the logged in user id retrieve the user data from the user service
        /// </summary>
        private IUserInformation GetUserData(ICredential credential)
        {
            // A missing credential returns null at once, without calling the user service.
            if (credential == null)
                return null;
            return GetUserData(credential.UserId);
        }

        /// <summary>
        /// Using the logged in user id retrieve the user data from the user service
        /// </summary>
        private IUserInformation GetUserData(Guid userId)
        {

            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", userId));
            // A null result is logged as a warning and returned; the manifest builders treat it as
            // a reason to stop.
            var userInfo = UserServiceClient.GetUserInformationById(userId);

            if (userInfo == null)
            {
                Logger.Warn(x => x.Message("Unable to retrveive user ID"));
            }
            return userInfo;
        }

        /// <summary>
        /// Retrieve the role information of the given user
        /// </summary>
        private IUserRoleInformation GetRoleData(IUserInformation userInfo)
        {
            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));
            // The first role whose RoleTypeKey equals EA, ignoring case, is used; a user with no
            // role list, or with no role under that key, yields null.
            var userRole = userInfo.RoleInformation == null
                ? null
                : userInfo.RoleInformation.FirstOrDefault(x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase));

            if (userRole == null)
            {
                Logger.Error(x => x.Message("Unable to retrveive role"));
                return null;
            }
            return userRole;
        }

        private void AfterConsolidationSaved(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message(String.Format("After consolidation saved has been invoked with ConsolidationID: [{0}]", consolidationIdentifier.Id)));

            // The row is re-read from the data provider so the checks use what was saved.
            // Allocation goes ahead only when a category is set, the type is the import id, the
            // master document has at least 12 characters and the category is one of the two listed
            // ids. Otherwise the method logs and returns.
            var consolidationData = m_DataProvider.GetConsolidation(consolidationIdentifier.Id);

            //Trigger Document Allocation if generating air waybill
            if ((!consolidationData.ConsolidationCategoryId.HasValue)
                || consolidationData.ConsolidationTypeId != Guid.Parse("1045B021-1F65-4429-897A-9E4B00E0DD50") //Import
                || string.IsNullOrEmpty(consolidationData.MasterDocument)
                || consolidationData.MasterDocument.Length < 12
                || !(new[] { Guid.Parse("4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD"), Guid.Parse("ECE39476-4D89-4A98-A838-9E4B00E15030") }).Contains(consolidationData.ConsolidationCategoryId.GetValueOrDefault())) //Consolidated Freight or General Cargo
            {
                Logger.Debug(x => x.Message(String.Format("Nothing to do for ConsolidationID: [{0}]", consolidationIdentifier.Id)));
                return;
            }
            // The first three characters of the master document select the air carrier by its
            // waybill prefix, with single quotes doubled for the filter; for 123-45678901 the
            // prefix is 123.
            var airCarrier = m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'", consolidationData.MasterDocument.Substring(0, 3).Replace("'", "''")));
            
            // An unknown prefix ends the method silently, with no allocation.
            if (airCarrier == null)
            {
                return;
            }

            Logger.Debug(x => x.Message(String.Format("Calling Transportation service to AllocateAirWaybillInStock for Master AirWaybill: [{0}]", consolidationData.MasterDocument)));
            // Substring(4) drops the three-character prefix and the character after it, so
            // 123-45678901 is passed on as 45678901, together with the consolidation identifier
            // and the carrier found.
            TransportationServiceClient.AllocateAirWaybillInStock(consolidationData.MasterDocument.Substring(4), consolidationIdentifier, airCarrier);
        }
    }
}
