/*
 * Models a logged declaration message, and the parsed notification that may come back, as a tree
 * of serializable data objects. CdsMessageData ties a request and a notification to a declaration.
 * The notification carries bank details, additional information and errors. It also has tax
 * details split into header-level and item-level duty and VAT lines. Errors nest through their own
 * Results lists. Nothing is initialised, so every child object and list is null until assigned.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsMessageData : ICdsMessageData
    {
        /// <summary>
        /// This record has two log keys, a Guid and an int, plus an optional HeliosMessageId, and
        /// they are set independently.
        /// </summary>
        public Guid CdsMessageLogId { get; set; }
        public Guid CdsDeclarationId { get; set; }
        public int MessageLogId { get; set; }
        public string MessageType { get; set; }
        public string MessageAction { get; set; }
        public DateTime CreatedOn { get; set; }
        public ICdsMessageRequestData Request { get; set; }
        public ICdsMessageNotificationData Notification { get; set; }
        public Guid? HeliosMessageId { get; set; }
    }

    [Serializable]
    internal class CdsMessageRequestData : ICdsMessageRequestData
    {
        public string SubmittedBy { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string RequestMessage { get; set; }
    }

    [Serializable]
    internal class CdsMessageNotificationData : ICdsMessageNotificationData
    {
        public string Gateway { get; set; }
        public string Direction { get; set; }
        /// <summary>
        /// MessageLogIdentifier is a Guid, while CdsMessageData.MessageLogId is an int; the two are
        /// separate fields.
        /// </summary>
        public Guid MessageLogIdentifier { get; set; }
        public bool MessageAcknowledged { get; set; }
        public string NotificationType { get; set; }
        public string NotificationDescription { get; set; }
        public string LocalReferenceNumber { get; set; }
        public ICdsBankDetailsData BankDetails { get; set; }
        public ICdsTaxDetailsData TaxDetails { get; set; }
        public IList<ICdsNotificationMessageAdditionalInformationData> AdditionalInformation { get; set; }
        public ICdsNotificationMessageErrorsData Errors { get; set; }
        /// <summary>
        /// DutyVat is a concrete List here but an IList on CdsItemLevelTaxData; both hold
        /// ICdsMessageDutyVatData.
        /// </summary>
        public List<ICdsMessageDutyVatData> DutyVat { get; set; }
        public DateTime ActionDateUtc { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string CorrelationIdentifier { get; set; }
        public string MessageStatus { get; set; }
        public int DeclarationStatusCode { get; set; }
    }

    /// <summary>
    /// Unlike the other classes in this file, this type is public. It wraps a list of
    /// additional-information entries and is used inside error data.
    /// </summary>
    [Serializable]
    public class CdsNotificationMessageAdditionalInformationGroupData : ICdsNotificationMessageAdditionalInformationGroupData
    {
        public IList<ICdsNotificationMessageAdditionalInformationData> Results { get; set; }
    }

    [Serializable]
    internal class CdsNotificationMessageErrorsData : ICdsNotificationMessageErrorsData
    {
        /// <summary>
        /// Errors form a tree. Results holds further objects of the same error contract, so walking
        /// them needs recursion or a stack. Each error may also have its own additional-information
        /// groups.
        /// </summary>
        public IList<ICdsNotificationMessageAdditionalInformationGroupData> AdditionalInformationGroups { get; set; }
        public IList<ICdsNotificationMessageErrorsData> Results { get; set; }
        public int Item { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
    }

    [Serializable]
    internal class CdsBankDetailsData : ICdsBankDetailsData
    {
        public string AccountNumber { get; set; }
        public string Identifier { get; set; }
    }


    [Serializable]
    internal class TaxDetailsData : ICdsTaxDetailsData
    {
        public IList<ICdsHeaderLevelTaxData> HeaderLevelTax { get; set; }
        public IList<ICdsItemLevelTaxData> ItemLevelTax { get; set; }
        public ICdsTaxStatusData TaxStatus { get; set; }
        public ICdsDefermentDetailsData DefermentDetails { get; set; }
        /// <summary>
        /// Nullable, so an unset flag stays distinct from false.
        /// </summary>
        public bool? IsPva { get; set; }
    }

    [Serializable]
    internal class DefermentDetailsData : ICdsDefermentDetailsData
    {
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
    }

    [Serializable]
    internal class CdsHeaderLevelTaxData : ICdsHeaderLevelTaxData
    {
        /// <summary>
        /// These amounts are non-nullable decimals that read 0 when unset. No relation between the
        /// assessed and paid amounts is enforced.
        /// </summary>
        public decimal PaymentTaxAssessedAmount { get; set; }
        public decimal PaymentAmount { get; set; }
        public DateTime PaymentDueDate { get; set; }
        public string PaymentReference { get; set; }
        public IList<string> ObligationReferences { get; set; }
    }

    [Serializable]
    internal class CdsItemLevelTaxData : ICdsItemLevelTaxData
    {
        public int ItemNumber { get; set; }
        public IList<ICdsMessageDutyVatData> DutyVat { get; set; }
    }

    [Serializable]
    internal class CdsMessageDutyVatData : ICdsMessageDutyVatData
    {
        /// <summary>
        /// Each duty or VAT line keeps its base, deduction, rate and amounts as given; no amount is
        /// computed from TaxRate here.
        /// </summary>
        public decimal AdValoremTaxBaseAmount { get; set; }
        public decimal DeductAmount { get; set; }
        public string Preference { get; set; }
        public decimal TaxRate { get; set; }
        public string TypeCode { get; set; }
        public decimal PaymentTaxAssessedAmount { get; set; }
        public decimal PaymentAmount { get; set; }
    }

    [Serializable]
    internal class CdsTaxStatus : ICdsTaxStatusData
    {
        /// <summary>
        /// The tax status code is a string here, while the notification's DeclarationStatusCode is
        /// an int.
        /// </summary>
        public string TaxStatusCode { get; set; }
        public string TaxStatusDescription { get; set; }
    }
    
    [Serializable]
    internal class CdsNotificationMessageAdditionalInformationData : ICdsNotificationMessageAdditionalInformationData
    {
        public string StatementCode { get; set; }
        public string StatementDescription { get; set; }
        /// <summary>
        /// LimitDateTime is non-nullable, so an entry without a limit reads as the DateTime
        /// default.
        /// </summary>
        public DateTime LimitDateTime { get; set; }
        public string StatementTypeCode { get; set; }
        public ICdsMessageNotificationAdditionalInformationResultData AdditionalInformationResult { get; set; }
    }

    [Serializable]
    internal class CdsMessageNotificationAdditionalInformationResultData : ICdsMessageNotificationAdditionalInformationResultData
    {
        public string Code { get; set; }
        public int Item { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Result points to another result of the same contract, forming a chain that ends where
        /// Result is null.
        /// </summary>
        public ICdsMessageNotificationAdditionalInformationResultData Result { get; set; }
    }
}
