// Written for the build: the NCTS web service contract and its message wrappers, the part of the service reference
// (svcutil output) that did not come with the first commit; Web_References/NctsWeb/Reference.cs and
// Mock/NctsPortClient.Generated.cs hold the rest. The service itself is HMRC's NCTS, outside this product: the client
// endpoint in the exe.config points at this machine.
namespace CYRETIX.Sequoia.Gateways.Ncts.NctsWeb
{
    using System.ServiceModel;

    /// <summary>
    /// WCF contract for the four web service operations. ConfigurationName must match the contract
    /// named in the client endpoint configuration. The namespace constant below places the
    /// operations and every body member in the service's XML namespace.
    /// </summary>
    [ServiceContract(Namespace = NctsNamespace.Value, ConfigurationName = "NctsWeb.nctsPort")]
    public interface nctsPort
    {
        /// <summary>
        /// An empty Action sends no specific SOAP action, and ReplyAction "*" accepts a reply with
        /// any action. XmlSerializerFormat sends the messages and faults through XmlSerializer
        /// rather than the data contract serializer.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getMessagesByTransactionIdResponse getMessagesByTransactionId(getMessagesByTransactionIdRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getMessagesResponse getMessages(getMessagesRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        submitDocumentResponse submitDocument(submitDocumentRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getTransactionStatusResponse getTransactionStatus(getTransactionStatusRequest request);
    }

    internal static class NctsNamespace
    {
        /// <summary>
        /// Changing this value changes the namespace of every request and response element on the
        /// wire.
        /// </summary>
        internal const string Value = "http://webservices.quasalix.gov.uk/ncts";
    }

    /// <summary>
    /// IsWrapped false puts the single body member directly inside the SOAP body with no wrapper
    /// element, so the member's element is the whole payload.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class getMessagesByTransactionIdRequest
    {
        [MessageBodyMember(Namespace = NctsNamespace.Value, Order = 0)]
        public GetByTransactionIdRequest getMessagesByTransactionId;
    }

    [MessageContract(IsWrapped = false)]
    public class getMessagesByTransactionIdResponse
    {
        /// <summary>
        /// Name sets the XML element to getMessagesByTransactionIdResponse while the C# member
        /// carries a trailing 1, because a member cannot share its enclosing class's name. The same
        /// holds for the other response classes.
        /// </summary>
        [MessageBodyMember(Name = "getMessagesByTransactionIdResponse", Namespace = NctsNamespace.Value, Order = 0)]
        public GetByTransactionIdResponse getMessagesByTransactionIdResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class getMessagesRequest
    {
        /// <summary>
        /// Request members take their field names as element names, so this element is named after
        /// the operation, getMessages.
        /// </summary>
        [MessageBodyMember(Namespace = NctsNamespace.Value, Order = 0)]
        public PollingRequest getMessages;
    }

    [MessageContract(IsWrapped = false)]
    public class getMessagesResponse
    {
        [MessageBodyMember(Name = "getMessagesResponse", Namespace = NctsNamespace.Value, Order = 0)]
        public PollingResponse getMessagesResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class submitDocumentRequest
    {
        [MessageBodyMember(Namespace = NctsNamespace.Value, Order = 0)]
        public SubmissionRequest submitDocument;
    }

    [MessageContract(IsWrapped = false)]
    public class submitDocumentResponse
    {
        [MessageBodyMember(Name = "submitDocumentResponse", Namespace = NctsNamespace.Value, Order = 0)]
        public SubmissionResponse submitDocumentResponse1;
    }

    [MessageContract(IsWrapped = false)]
    public class getTransactionStatusRequest
    {
        [MessageBodyMember(Namespace = NctsNamespace.Value, Order = 0)]
        public TransactionStatusRequest getTransactionStatus;
    }

    [MessageContract(IsWrapped = false)]
    public class getTransactionStatusResponse
    {
        [MessageBodyMember(Name = "getTransactionStatusResponse", Namespace = NctsNamespace.Value, Order = 0)]
        public TransactionStatusResponse getTransactionStatusResponse1;
    }
}
