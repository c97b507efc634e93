#pragma warning disable 1591

namespace CYRETIX.Sequoia.Gateways.Ncts.NctsWeb {
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public class PollingRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lastRetrievedField;
        
        private string maxResponsesField;
        

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=0)]
        public string lastRetrieved {
            get {
                return this.lastRetrievedField;
            }
            set {
                this.lastRetrievedField = value;
                this.RaisePropertyChanged("lastRetrieved");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=1)]
        public string maxResponses {
            get {
                return this.maxResponsesField;
            }
            set {
                this.maxResponsesField = value;
                this.RaisePropertyChanged("maxResponses");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.quasalix.gov.uk/ncts")]
    public class GetByTransactionIdResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private MessageHeader headerField;
        
        private ResponseMessage[] messagesField;
        

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MessageHeader header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("messages", Order=1)]
        public ResponseMessage[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
                this.RaisePropertyChanged("messages");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace CYRETIX.Sequoia.Gateways.Ncts.NctsWeb {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class nctsPortClient : System.ServiceModel.ClientBase<CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort>, CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort {
        
        public nctsPortClient() {
        }
        
        public nctsPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public nctsPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public nctsPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public nctsPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesByTransactionIdResponse CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort.getMessagesByTransactionId(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesByTransactionIdRequest request) {
            return base.Channel.getMessagesByTransactionId(request);
        }
        
        public CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.GetByTransactionIdResponse getMessagesByTransactionId(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.GetByTransactionIdRequest getMessagesByTransactionId1) {
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesByTransactionIdRequest inValue = new CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesByTransactionIdRequest();
            inValue.getMessagesByTransactionId = getMessagesByTransactionId1;
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesByTransactionIdResponse retVal = ((CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort)(this)).getMessagesByTransactionId(inValue);
            return retVal.getMessagesByTransactionIdResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesResponse CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort.getMessages(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesRequest request) {
            return base.Channel.getMessages(request);
        }
        
        public CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.PollingResponse getMessages(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.PollingRequest getMessages1) {
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesRequest inValue = new CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesRequest();
            inValue.getMessages = getMessages1;
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getMessagesResponse retVal = ((CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort)(this)).getMessages(inValue);
            return retVal.getMessagesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.submitDocumentResponse CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort.submitDocument(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.submitDocumentRequest request) {
            return base.Channel.submitDocument(request);
        }
        
        public CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.SubmissionResponse submitDocument(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.SubmissionRequest submitDocument1) {
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.submitDocumentRequest inValue = new CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.submitDocumentRequest();
            inValue.submitDocument = submitDocument1;
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.submitDocumentResponse retVal = ((CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort)(this)).submitDocument(inValue);
            return retVal.submitDocumentResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getTransactionStatusResponse CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort.getTransactionStatus(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getTransactionStatusRequest request) {
            return base.Channel.getTransactionStatus(request);
        }
        
        public CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.TransactionStatusResponse getTransactionStatus(CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.TransactionStatusRequest getTransactionStatus1) {
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getTransactionStatusRequest inValue = new CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getTransactionStatusRequest();
            inValue.getTransactionStatus = getTransactionStatus1;
            CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.getTransactionStatusResponse retVal = ((CYRETIX.Sequoia.Gateways.Ncts.NctsWeb.nctsPort)(this)).getTransactionStatus(inValue);
            return retVal.getTransactionStatusResponse1;
        }
    }
}
#pragma warning restore 1591
