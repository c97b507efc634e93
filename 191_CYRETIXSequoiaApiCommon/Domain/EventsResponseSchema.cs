namespace CYRETIX.Sequoia.Api.Common.Domain {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/EventsResponse")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="events", Namespace="cyretix.org.uk/Sequoia/EventsResponse", IsNullable=false)]
    public partial class EventsResponse {
        
        private List<EventsEvent> eventsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("event", Order=0)]
        public List<EventsEvent> Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
            }
        }

        public EventsResponse()
        {
            this.Events = new List<EventsEvent>();
        }

        public void AddEvent(string eventName, string content)
        {
            this.Events.Add(new EventsEvent { eventName = eventName, content = content});
        }
    }
    
    public partial class EventsEvent {
        
        private string eventNameField;
        
        private string contentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string eventName {
            get {
                return this.eventNameField;
            }
            set {
                this.eventNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
}
