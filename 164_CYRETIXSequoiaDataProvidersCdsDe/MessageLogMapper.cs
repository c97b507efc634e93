/*
 * Converts CDS message log records between the contract interfaces (ICdsMessageData and its
 * request and notification parts) and the PetaPoco persistence objects, in both directions. On the
 * write path MapMessageLogToNewPoco gives the log and each child row a new GuidComb identifier,
 * copies the request as it stands, and turns the notification graph into Serializable* objects
 * stored as one JSON string on the notification poco. On the read path MapPocoToData copies the
 * poco fields back and GetNotificationMessageData deserialises that JSON and rebuilds
 * interface-typed objects. ValueInjecter's InjectFrom copies only properties whose names and types
 * match, so nested members whose types differ between the two forms are copied by hand on each
 * side. A field added to a Serializable type has to be handled on both paths to survive a round
 * trip.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Newtonsoft.Json;
using Omu.ValueInjecter;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    internal class MessageLogMapper
    {
        /// <summary>
        /// One logger for the whole class, created once from the declaring type found by reflection
        /// and shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds a new poco graph for insertion, so each call produces new identifiers even for
        /// the same input. The log id is assigned first because the request and notification
        /// children take it as their CdsMessageLogId. A null Request or Notification leaves that
        /// child unset.
        /// </summary>
        internal CdsMessageLogPoco MapMessageLogToNewPoco(ICdsMessageData messageData)
        {
            CdsMessageLogPoco messageLogPoco = new CdsMessageLogPoco();
            messageLogPoco.CdsMessageLogId = GuidComb.NewComb();
            messageLogPoco.CdsDeclarationId = messageData.CdsDeclarationId;
            // The contract's MessageLogId goes into the poco's MessageId; MapPocoToData reverses
            // this pairing.
            messageLogPoco.MessageId = messageData.MessageLogId;
            messageLogPoco.MessageAction = messageData.MessageAction;
            messageLogPoco.MessageType = messageData.MessageType;
            messageLogPoco.CreatedOn = messageData.CreatedOn;
            messageLogPoco.HeliosMessageId = messageData.HeliosMessageId;

            if (messageData.Request != null)
            {
                // The child gets the parent id assigned above, which links the two rows.
                messageLogPoco.Request = CreateNewRequest(messageData.Request, messageLogPoco.CdsMessageLogId);
            }

            if (messageData.Notification != null)
            {
                messageLogPoco.Notification = CreateNewNotificationPoco(messageData.Notification, messageLogPoco.CdsMessageLogId);
            }

            return messageLogPoco;
        }

        /// <summary>
        /// Copies the request field by field with its own new id; RequestMessage is stored in
        /// RequestMetaData, and MapPocoToData reads it back from there.
        /// </summary>
        private CdsRequestMessagePoco CreateNewRequest(ICdsMessageRequestData messageDataRequest, Guid cdsMessageLogId)
        {
            CdsRequestMessagePoco poco = new CdsRequestMessagePoco
                {
                    CdsRequestMessageId = GuidComb.NewComb(),
                    CdsMessageLogId = cdsMessageLogId,
                    SubmittedOn = messageDataRequest.SubmittedOn,
                    SubmittedBy = messageDataRequest.SubmittedBy,
                    RequestMetaData = messageDataRequest.RequestMessage
                };
            return poco;
        }                

        /// <summary>
        /// The notification is not split into columns: the whole object graph goes into the single
        /// NotificationMesssage string, and GetDeserialisedMessageNotification reads it back.
        /// </summary>
        private CdsNotificationMessagePoco CreateNewNotificationPoco(ICdsMessageNotificationData messageDataNotification, Guid cdsMessageLogId)
        {
            CdsNotificationMessagePoco poco = new CdsNotificationMessagePoco
                {
                    CdsMessageLogId = cdsMessageLogId,
                    CdsMessageNotificationId = GuidComb.NewComb(),
                    NotificationMesssage = GetSerialisedNotificationMessage(messageDataNotification)
                };
            return poco;            
        }

        /// <summary>
        /// Builds a serialisable copy of the notification and returns it as compact JSON.
        /// InjectFrom copies the flat fields, and each nested part is converted only when it is
        /// non-null. A null part stays null on the copy and is left out of the JSON.
        /// </summary>
        private string GetSerialisedNotificationMessage(ICdsMessageNotificationData messageDataNotification)
        {
            SerializableCdsNotificationMessageData serializableCdsNotificationMessageData = new SerializableCdsNotificationMessageData();

            // Flat fields are copied first; the nested members set below then overwrite whatever
            // the injection left on them.
            serializableCdsNotificationMessageData.InjectFrom(messageDataNotification);

            if (messageDataNotification.BankDetails != null)
            {
                GetSerializableBankDetails(messageDataNotification, serializableCdsNotificationMessageData);
            }

            if (messageDataNotification.TaxDetails != null)
            {
                GetSerializableTaxDetailsData(messageDataNotification.TaxDetails, serializableCdsNotificationMessageData);
            }

            if (messageDataNotification.AdditionalInformation != null)
            {
                GetAdditionalInformation(messageDataNotification, serializableCdsNotificationMessageData);
            }

            if (messageDataNotification.Errors != null)
            {
                // Errors can nest through their Results lists, so GetSerializedNotificationErrors
                // converts the whole tree recursively.
                serializableCdsNotificationMessageData.Errors = GetSerializedNotificationErrors(messageDataNotification.Errors);
            }

            // Null members are omitted and DateTime values are written as UTC.
            // GetDeserialisedMessageNotification reads with UTC handling as well, so dates come
            // back as UTC. With ReferenceLoopHandling.Serialize, Json.NET does not check for
            // reference loops, so the graph passed in is expected to be acyclic.
            return JsonConvert.SerializeObject(serializableCdsNotificationMessageData, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, ReferenceLoopHandling = ReferenceLoopHandling.Serialize, DateTimeZoneHandling = DateTimeZoneHandling.Utc });
        }

        /// <summary>
        /// Replaces AdditionalInformation on the target with a new list, one converted item per
        /// source item in the same order. An empty source gives an empty list, which is written as
        /// an empty JSON array and not left out.
        /// </summary>
        private void GetAdditionalInformation(ICdsMessageNotificationData messageDataNotification, SerializableCdsNotificationMessageData serializableCdsNotificationMessageData)
        {
            List<SerializableCdsNotificationMessageAdditionalInformationData> informationDatas = new List<SerializableCdsNotificationMessageAdditionalInformationData>();

            foreach (ICdsNotificationMessageAdditionalInformationData cdsNotificationMessageAdditionalInformationData in messageDataNotification.AdditionalInformation)
            {
                SerializableCdsNotificationMessageAdditionalInformationData notificationMessageAdditionalInformationData = new SerializableCdsNotificationMessageAdditionalInformationData();
                notificationMessageAdditionalInformationData.InjectFrom(cdsNotificationMessageAdditionalInformationData);
                // An item with no result keeps the injected value; otherwise the result and every
                // nested Result below it are converted by
                // GetSerializableAdditionalInformationResult.
                if (cdsNotificationMessageAdditionalInformationData.AdditionalInformationResult != null)
                {
                    notificationMessageAdditionalInformationData.AdditionalInformationResult = GetSerializableAdditionalInformationResult(cdsNotificationMessageAdditionalInformationData.AdditionalInformationResult);
                }

                informationDatas.Add(notificationMessageAdditionalInformationData);
            }

            serializableCdsNotificationMessageData.AdditionalInformation = informationDatas;
        }

        /// <summary>
        /// A tax status has only flat fields here, so a single injection copies it before it is
        /// attached to the tax details.
        /// </summary>
        private static void GetSerializableTaxStatusData(ICdsTaxStatusData taxStatusData,
                                                 SerializableCdsTaxDetailsData serializableTaxDetailsData)
        {
            SerializableCdsTaxStatusData serializableTaxStatusData = new SerializableCdsTaxStatusData();

            serializableTaxStatusData.InjectFrom(taxStatusData);

            serializableTaxDetailsData.TaxStatus = serializableTaxStatusData;
        }

        private static void GetSerializableItemLevelTaxData(IList<ICdsItemLevelTaxData> itemLevelTaxDataDetails,
                                                    SerializableCdsTaxDetailsData serializableTaxDetailsData)
        {
            serializableTaxDetailsData.ItemLevelTax = new List<SerializableCdsItemLevelTaxData>();
            foreach (ICdsItemLevelTaxData cdsItemLevelTaxData in itemLevelTaxDataDetails)
            {
                SerializableCdsItemLevelTaxData itemLevelTax = new SerializableCdsItemLevelTaxData();
                itemLevelTax.DutyVat = new List<SerializableCdsMessageDutyVatData>();
                itemLevelTax.ItemNumber = cdsItemLevelTaxData.ItemNumber;
                foreach (ICdsMessageDutyVatData cdsMessageDutyVatData in cdsItemLevelTaxData.DutyVat)
                {
                    SerializableCdsMessageDutyVatData dutyVatData = new SerializableCdsMessageDutyVatData();
                    dutyVatData.InjectFrom(cdsMessageDutyVatData);
                    itemLevelTax.DutyVat.Add(dutyVatData);
                }

                serializableTaxDetailsData.ItemLevelTax.Add(itemLevelTax);
            }
        }

        /// <summary>
        /// The parameter holds tax details despite its name. Each header entry is injected flat,
        /// then ObligationReferences is assigned directly, which puts the same value on the copy.
        /// </summary>
        private static void GetSerializableHeaderLevelTaxData(IList<ICdsHeaderLevelTaxData> headerLevelTaxDataDetails,
                                                      SerializableCdsTaxDetailsData serializableTaxStatusData)
        {
            serializableTaxStatusData.HeaderLevelTax = new List<SerializableCdsHeaderLevelTaxData>();
            foreach (ICdsHeaderLevelTaxData cdsHeaderLevelTaxData in headerLevelTaxDataDetails)
            {
                SerializableCdsHeaderLevelTaxData headerLevelTax = new SerializableCdsHeaderLevelTaxData();
                headerLevelTax.InjectFrom(cdsHeaderLevelTaxData);

                headerLevelTax.ObligationReferences = cdsHeaderLevelTaxData.ObligationReferences;

                serializableTaxStatusData.HeaderLevelTax.Add(headerLevelTax);

            }
        }

        /// <summary>
        /// Builds the serialisable tax details and sets each part only when the source has it.
        /// Missing parts stay null and are omitted from the JSON. Deferment details are copied
        /// field by field into a new object and are not injected.
        /// </summary>
        private static void GetSerializableTaxDetailsData(ICdsTaxDetailsData taxDetailsData, SerializableCdsNotificationMessageData serializableCdsNotificationMessageData)
        {
            SerializableCdsTaxDetailsData serializableTaxDetailsData  =  new SerializableCdsTaxDetailsData();
            if (taxDetailsData.DefermentDetails != null)
            {
                serializableTaxDetailsData.DefermentDetails = new SerializableCdsDefermentDetails
                    {
                        FirstDeferment = taxDetailsData.DefermentDetails.FirstDeferment,
                        SecondDeferment = taxDetailsData.DefermentDetails.SecondDeferment
                    };
            }
            if (taxDetailsData.HeaderLevelTax != null)
            {
                GetSerializableHeaderLevelTaxData(taxDetailsData.HeaderLevelTax, serializableTaxDetailsData);
            }
            if (taxDetailsData.ItemLevelTax != null)
            {
                GetSerializableItemLevelTaxData(taxDetailsData.ItemLevelTax, serializableTaxDetailsData);
            }
            if (taxDetailsData.TaxStatus != null)
            {
                GetSerializableTaxStatusData(taxDetailsData.TaxStatus, serializableTaxDetailsData);
            }

            // IsPva is nullable; when it has no value the new object keeps its default and nothing
            // is assigned.
            if (taxDetailsData.IsPva.HasValue)
            {
                serializableTaxDetailsData.IsPva = taxDetailsData.IsPva;
            }
 

            // Attached only after all parts are filled in, so the notification never holds a
            // half-built tax details object.
            serializableCdsNotificationMessageData.TaxDetails = serializableTaxDetailsData;
        }

        /// <summary>
        /// Bank details have only flat fields, so one injection copies them.
        /// </summary>
        private static void GetSerializableBankDetails(ICdsMessageNotificationData messageDataNotification, SerializableCdsNotificationMessageData serializableCdsNotificationMessageData)
        {
            SerializableCdsBankDetailsData bankDetailsData = new SerializableCdsBankDetailsData();
            bankDetailsData.InjectFrom(messageDataNotification.BankDetails);
            serializableCdsNotificationMessageData.BankDetails = bankDetailsData;
        }

        /// <summary>
        /// Converts an error node and, recursively, every node in its Results list, keeping the
        /// tree shape. For example, an error with two child results, one of which has its own
        /// child, produces three nested serialisable objects. The recursion is as deep as the tree.
        /// </summary>
        private SerializableCdsNotificationMessageErrorsData GetSerializedNotificationErrors(ICdsNotificationMessageErrorsData errorsData)
        {
            SerializableCdsNotificationMessageErrorsData notificationMessageErrorsData = new SerializableCdsNotificationMessageErrorsData();
            notificationMessageErrorsData.InjectFrom(errorsData);

            if (errorsData.AdditionalInformationGroups != null)
            {
                notificationMessageErrorsData.AdditionalInformationGroups = GetSerializableAdditionalInfoGroups(errorsData);
            }


            if (errorsData.Results != null)
            {
                notificationMessageErrorsData.Results = new List<SerializableCdsNotificationMessageErrorsData>();
                foreach (ICdsNotificationMessageErrorsData messageErrorsData in errorsData.Results)
                {
                    notificationMessageErrorsData.Results.Add(GetSerializedNotificationErrors(messageErrorsData));
                }
            }


            return notificationMessageErrorsData;
        }

        /// <summary>
        /// One serialisable group per source group, in order. The source's Results becomes the
        /// group's AdditionalInformation, and the read path maps it back the other way. A group
        /// with null Results still adds an entry with AdditionalInformation null, so the group
        /// count and positions are kept.
        /// </summary>
        private IList<SerializableNotificationAdditionalInformationGroupData> GetSerializableAdditionalInfoGroups(ICdsNotificationMessageErrorsData errorsData)
        {
            IList<SerializableNotificationAdditionalInformationGroupData> serializableGroupDatas = new List<SerializableNotificationAdditionalInformationGroupData>();

            foreach (ICdsNotificationMessageAdditionalInformationGroupData additionalInformationGroupData in errorsData.AdditionalInformationGroups)
            {
                SerializableNotificationAdditionalInformationGroupData information = new SerializableNotificationAdditionalInformationGroupData();
                if (additionalInformationGroupData.Results != null)
                {
                    information.AdditionalInformation = GetSerializableAdditionalInformationData(additionalInformationGroupData.Results);  
                }
                

                serializableGroupDatas.Add(information);
            }

            return serializableGroupDatas;
            
        }        

        /// <summary>
        /// The list is enumerated without a null check; the only caller checks it first. Each
        /// item's result is passed on even when null, because
        /// GetSerializableAdditionalInformationResult returns null for null.
        /// </summary>
        private IList<SerializableCdsNotificationMessageAdditionalInformationData> GetSerializableAdditionalInformationData(IList<ICdsNotificationMessageAdditionalInformationData> cdsNotificationMessageAdditionalInformationData)
        {
            IList<SerializableCdsNotificationMessageAdditionalInformationData> informationData = new List<SerializableCdsNotificationMessageAdditionalInformationData>();

            foreach (ICdsNotificationMessageAdditionalInformationData data in cdsNotificationMessageAdditionalInformationData)
            {
                SerializableCdsNotificationMessageAdditionalInformationData additionalInformationData = new SerializableCdsNotificationMessageAdditionalInformationData();
                additionalInformationData.InjectFrom(data);
                additionalInformationData.AdditionalInformationResult = GetSerializableAdditionalInformationResult(data.AdditionalInformationResult);
                informationData.Add(additionalInformationData);
            }
            return informationData;
        }

        /// <summary>
        /// Follows the chain of nested Result objects. For example, a result A whose Result is B,
        /// whose Result is null, gives a serialisable A linked to a serialisable B. Null input
        /// returns null, so callers need not check.
        /// </summary>
        private SerializableCdsMessageNotificationAdditionalInformationResultData GetSerializableAdditionalInformationResult(ICdsMessageNotificationAdditionalInformationResultData additionalInformationResultData)
        {
            if (additionalInformationResultData == null)
            {
                return null;
            }
            SerializableCdsMessageNotificationAdditionalInformationResultData serializableResult = new SerializableCdsMessageNotificationAdditionalInformationResultData();
            
            serializableResult.InjectFrom(additionalInformationResultData);
            // A non-null nested Result is converted by recursion, one call per level of the chain.
            if (additionalInformationResultData.Result != null)
            {
                serializableResult.Result = GetSerializableAdditionalInformationResult(additionalInformationResultData.Result);
            }
            return serializableResult;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not catch general exceptions globally")]
        internal ICdsMessageData MapPocoToData(CdsMessageLogPoco messageLogPoco)
        {
            Logger.Debug(x => x.Message(string.Format("Mapping MessageLog object with MessageID [{0}]", messageLogPoco.MessageId)));
            ICdsMessageData messageData = new CdsMessageData();

            // Fields with matching names come across through injection. The two ids are then set
            // explicitly; MessageId feeds MessageLogId because the names differ.
            messageData.InjectFrom(messageLogPoco);
            messageData.CdsMessageLogId = messageLogPoco.CdsMessageLogId;            
            messageData.MessageLogId = messageLogPoco.MessageId;

            if (messageLogPoco.Request != null)
            {
                Logger.Debug(x => x.Message("Mapping request object"));
                ICdsMessageRequestData cdsRequestMessageData = new CdsMessageRequestData();             
                // RequestMetaData has no field of the same name on the contract side, so it is
                // copied by hand into RequestMessage below.
                cdsRequestMessageData.InjectFrom(messageLogPoco.Request);
                cdsRequestMessageData.RequestMessage = messageLogPoco.Request.RequestMetaData;
                messageData.Request = cdsRequestMessageData;       
            }

            if (messageLogPoco.Notification != null)
            {
               messageData.Notification = GetNotificationMessage(messageLogPoco);
            }

            Logger.Debug(x => x.Message(string.Format("Finished mapping MessageID [{0}]", messageLogPoco.MessageId)));

            return messageData;
        }

        /// <summary>
        /// Logs, then passes the poco's notification to GetNotificationMessageData.
        /// </summary>
        private ICdsMessageNotificationData GetNotificationMessage(CdsMessageLogPoco messageLogPoco)
        {
            Logger.Debug(x => x.Message("Mapping notification object"));
            return GetNotificationMessageData(messageLogPoco.Notification);
        }

        /// <summary>
        /// Deserialises the stored JSON, injects the flat fields, and rebuilds each nested part
        /// that is present, mirroring GetSerialisedNotificationMessage. Parts absent from the JSON
        /// stay null on the result.
        /// </summary>
        public ICdsMessageNotificationData GetNotificationMessageData(CdsNotificationMessagePoco NotificationPoco)
        {
            SerializableCdsNotificationMessageData deserialisedMessageNotification = GetDeserialisedMessageNotification(NotificationPoco);
            ICdsMessageNotificationData messageNotification = new CdsMessageNotificationData();
            messageNotification.InjectFrom(deserialisedMessageNotification);
            if (deserialisedMessageNotification.Errors != null)
            {

                // The error tree is rebuilt recursively to the same depth it had when written.
                messageNotification.Errors = GetNotificationMessageErrorData(deserialisedMessageNotification.Errors);
            }
            if (deserialisedMessageNotification.BankDetails != null)
            {
                ICdsBankDetailsData cdsBankDetailsData = new CdsBankDetailsData();
                cdsBankDetailsData.InjectFrom(deserialisedMessageNotification.BankDetails);
                messageNotification.BankDetails = cdsBankDetailsData;
            }
            if (deserialisedMessageNotification.TaxDetails != null)
            {
                ICdsTaxDetailsData cdsTaxDetailsData = new TaxDetailsData();

                // Deferment details are copied field by field into a new contract object, as on
                // the write path.
                if (deserialisedMessageNotification.TaxDetails.DefermentDetails != null)
                {
                    cdsTaxDetailsData.DefermentDetails = new DefermentDetailsData
                        {
                            FirstDeferment = deserialisedMessageNotification.TaxDetails.DefermentDetails.FirstDeferment,
                            SecondDeferment = deserialisedMessageNotification.TaxDetails.DefermentDetails.SecondDeferment
                        };
                }

                if (deserialisedMessageNotification.TaxDetails.HeaderLevelTax != null)
                {
                    cdsTaxDetailsData.HeaderLevelTax = new List<ICdsHeaderLevelTaxData>();
                    foreach (SerializableCdsHeaderLevelTaxData cdsHeaderLevelTaxData in
                        deserialisedMessageNotification.TaxDetails.HeaderLevelTax)
                    {
                        ICdsHeaderLevelTaxData headerLevelTaxData = new CdsHeaderLevelTaxData();
                        headerLevelTaxData.InjectFrom(cdsHeaderLevelTaxData);
                        headerLevelTaxData.ObligationReferences = cdsHeaderLevelTaxData.ObligationReferences;

                        cdsTaxDetailsData.HeaderLevelTax.Add(headerLevelTaxData);
                    }
                }
                if (deserialisedMessageNotification.TaxDetails.ItemLevelTax != null)
                {
                    cdsTaxDetailsData.ItemLevelTax = new List<ICdsItemLevelTaxData>();
                    foreach (SerializableCdsItemLevelTaxData cdsItemLevelTaxData in deserialisedMessageNotification.TaxDetails.ItemLevelTax)
                    {
                        ICdsItemLevelTaxData itemLevelTaxData = new CdsItemLevelTaxData();
                        itemLevelTaxData.ItemNumber = cdsItemLevelTaxData.ItemNumber;
                        itemLevelTaxData.DutyVat = new List<ICdsMessageDutyVatData>();
                        // DutyVat is enumerated without a null check. JSON written by
                        // GetSerializableItemLevelTaxData always contains it for every item.
                        foreach (SerializableCdsMessageDutyVatData cdsMessageDutyVatData in cdsItemLevelTaxData.DutyVat)
                        {
                            ICdsMessageDutyVatData dutyVatData = new CdsMessageDutyVatData();
                            dutyVatData.InjectFrom(cdsMessageDutyVatData);
                            itemLevelTaxData.DutyVat.Add(dutyVatData);
                        }
                        cdsTaxDetailsData.ItemLevelTax.Add(itemLevelTaxData);
                    }
                }
                if (deserialisedMessageNotification.TaxDetails.TaxStatus != null)
                {
                    ICdsTaxStatusData taxStatus = new CdsTaxStatus();
                    taxStatus.InjectFrom(deserialisedMessageNotification.TaxDetails.TaxStatus);
                    cdsTaxDetailsData.TaxStatus = taxStatus;
                }

                // IsPva is copied only when present, so a missing value leaves the new object's
                // default in place.
                if (deserialisedMessageNotification.TaxDetails.IsPva.HasValue)
                {
                    cdsTaxDetailsData.IsPva = deserialisedMessageNotification.TaxDetails.IsPva;
                }

                messageNotification.TaxDetails = cdsTaxDetailsData;
            }

            if (deserialisedMessageNotification.AdditionalInformation != null)
            {
                messageNotification.AdditionalInformation = new List<ICdsNotificationMessageAdditionalInformationData>();
                foreach (SerializableCdsNotificationMessageAdditionalInformationData additionalInformationData in deserialisedMessageNotification.AdditionalInformation)
                {
                    ICdsNotificationMessageAdditionalInformationData notificationMessageAdditionalInformationData = new CdsNotificationMessageAdditionalInformationData();
                    notificationMessageAdditionalInformationData.InjectFrom(additionalInformationData);
                    // Every top-level additional information item gets an empty result object
                    // first and keeps it when the JSON has none, so callers never see a null
                    // AdditionalInformationResult at this level. Items inside error groups are
                    // built by GetNotificationAdditionalInformation and can still have a null
                    // result.
                    notificationMessageAdditionalInformationData.AdditionalInformationResult =
                        new CdsMessageNotificationAdditionalInformationResultData();
                    if (additionalInformationData.AdditionalInformationResult != null)
                    {
                        notificationMessageAdditionalInformationData.AdditionalInformationResult =
                            GetAdditionalInformationResultData(additionalInformationData.AdditionalInformationResult);
                        
                    }
                    messageNotification.AdditionalInformation.Add(notificationMessageAdditionalInformationData);
                }
            }

            return messageNotification;
        }

        /// <summary>
        /// Reverse of GetSerializedNotificationErrors: injects the flat fields, then rebuilds
        /// groups and child Results recursively, keeping the tree shape.
        /// </summary>
        private ICdsNotificationMessageErrorsData GetNotificationMessageErrorData(SerializableCdsNotificationMessageErrorsData notificationErrorData)
        {
            ICdsNotificationMessageErrorsData notificationErrors = new CdsNotificationMessageErrorsData();
            notificationErrors.InjectFrom(notificationErrorData);

            if (notificationErrorData.AdditionalInformationGroups != null)
            {
                notificationErrors.AdditionalInformationGroups = GetAdditionalInfoGroupsData(notificationErrorData.AdditionalInformationGroups);
            }

            if (notificationErrorData.Results != null)
            {
                notificationErrors.Results = new List<ICdsNotificationMessageErrorsData>();
                foreach(SerializableCdsNotificationMessageErrorsData errorsData in notificationErrorData.Results)
                {
                    notificationErrors.Results.Add(GetNotificationMessageErrorData(errorsData)); 
                }
                
            }

            return notificationErrors;
        }

        /// <summary>
        /// One contract group per serialisable group, in order; AdditionalInformation goes back
        /// into Results. A group without it is still added, with Results left unset.
        /// </summary>
        private IList<ICdsNotificationMessageAdditionalInformationGroupData> GetAdditionalInfoGroupsData(IList<SerializableNotificationAdditionalInformationGroupData> serializableGroupsData)
        {
            IList<ICdsNotificationMessageAdditionalInformationGroupData> informationGroupDatas = new List<ICdsNotificationMessageAdditionalInformationGroupData>();

            foreach (SerializableNotificationAdditionalInformationGroupData serializableGroupData in serializableGroupsData)
            {
                ICdsNotificationMessageAdditionalInformationGroupData additionalInformationGroup = new CdsNotificationMessageAdditionalInformationGroupData();
                if (serializableGroupData.AdditionalInformation != null)
                {
                    additionalInformationGroup.Results = GetNotificationAdditionalInformation(serializableGroupData.AdditionalInformation);       
                }
                
                informationGroupDatas.Add(additionalInformationGroup);
            }

            return informationGroupDatas;
            
        }

        /// <summary>
        /// Returns an empty list and not null when given null, although the only caller already
        /// checks for null. A null result on an item is left as whatever the injection produced.
        /// </summary>
        private IList<ICdsNotificationMessageAdditionalInformationData> GetNotificationAdditionalInformation(IList<SerializableCdsNotificationMessageAdditionalInformationData> additionalInformationDataList)
        {
            IList<ICdsNotificationMessageAdditionalInformationData> cdsNotificationMessageAdditionalInformationDataList =
                new List<ICdsNotificationMessageAdditionalInformationData>();
            if (additionalInformationDataList == null)
            {
                return cdsNotificationMessageAdditionalInformationDataList;
            }

            foreach (SerializableCdsNotificationMessageAdditionalInformationData data in additionalInformationDataList)
            {
                ICdsNotificationMessageAdditionalInformationData cdsNotificationMessageAdditionalInformationData = new CdsNotificationMessageAdditionalInformationData();
                cdsNotificationMessageAdditionalInformationData.InjectFrom(data);
                if (data.AdditionalInformationResult != null)
                {
                    cdsNotificationMessageAdditionalInformationData.AdditionalInformationResult = GetAdditionalInformationResultData(data.AdditionalInformationResult);
                }
                cdsNotificationMessageAdditionalInformationDataList.Add(cdsNotificationMessageAdditionalInformationData);
            }
            return cdsNotificationMessageAdditionalInformationDataList;
        }

        /// <summary>
        /// Rebuilds the nested Result chain one level per recursive call. The argument must not be
        /// null; both callers check it first.
        /// </summary>
        private ICdsMessageNotificationAdditionalInformationResultData GetAdditionalInformationResultData(
            SerializableCdsMessageNotificationAdditionalInformationResultData additionalInformationResult)
        {
            ICdsMessageNotificationAdditionalInformationResultData resultData = new CdsMessageNotificationAdditionalInformationResultData();
            resultData.InjectFrom(additionalInformationResult);
            if (additionalInformationResult.Result != null)
            {
                resultData.Result = GetAdditionalInformationResultData(additionalInformationResult.Result);
            }
            return resultData;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not catch general exceptions globally")]
        private SerializableCdsNotificationMessageData GetDeserialisedMessageNotification(CdsNotificationMessagePoco notification)
        {
            Logger.Debug(x => x.Message("Deserialising Message Notification"));
            SerializableCdsNotificationMessageData serializableData;

            serializableData = JsonConvert.DeserializeObject<SerializableCdsNotificationMessageData>(notification.NotificationMesssage, new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Utc });

            Logger.Debug(x => x.Message("Successfully Deserialised Message Notification"));
            return serializableData;
        }
    }
}
