/*
 * Plain data classes that XmlSerializer reads the processor configuration into and writes back out
 * from. The configuration root holds the processor list. An input reader and each output writer
 * carry a free-text custom configuration element, a behaviour list and three XML attributes, and
 * both behaviour lists share one behaviour class. Members without an XML attribute map to child
 * elements named after the property, so renaming a property renames the element the file must
 * contain.
 */
namespace CYRETIX.Sequoia.EP.AzureAd {
    using System.Xml.Serialization;

    // The remaining types of the EP processor configuration schema (CYRETIX.Sequoia.EP.Processor.Config.xml), in the
    // form xsd.exe gives them: root <configuration>, <processors>/<processor>, the input reader, output writers and behaviours.

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class configuration {
        /// <summary>
        /// Serialized as a &lt;processors&gt; wrapper with one &lt;processor&gt; child per entry;
        /// with IsNullable=false a null entry gets no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("processor", IsNullable=false)]
        public configurationProcessor[] processors { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class configurationProcessorInputReaders {
        /// <summary>
        /// A single child element rather than a list, so the readers section maps to one
        /// &lt;inputReader&gt;.
        /// </summary>
        public configurationProcessorInputReadersInputReader inputReader { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class configurationProcessorInputReadersInputReader {
        /// <summary>
        /// Read from the text of a &lt;customReaderConfiguration&gt; child element and kept as a
        /// plain string.
        /// </summary>
        public string customReaderConfiguration { get; set; }

        /// <summary>
        /// An &lt;inputReaderbehaviours&gt; wrapper whose &lt;inputReaderbehaviour&gt; items each
        /// map to configurationBehaviour.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("inputReaderbehaviour", IsNullable=false)]
        public configurationBehaviour[] inputReaderbehaviours { get; set; }

        /// <summary>
        /// name, description and identifier are attributes of &lt;inputReader&gt;, not child
        /// elements; an attribute missing from the file leaves its property null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifier { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class configurationProcessorOutputWriter {
        public string customWriterConfiguration { get; set; }

        /// <summary>
        /// Same wrapper-and-item shape as the reader's list, with &lt;outputWriterbehaviour&gt;
        /// items of the shared behaviour class.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("outputWriterbehaviour", IsNullable=false)]
        public configurationBehaviour[] outputWriterbehaviours { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifier { get; set; }
    }

    /// <summary>
    /// The item type of both behaviour arrays; it declares no XmlType, so its XML type name comes
    /// from the class name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class configurationBehaviour {
        public string customBehaviourConfiguration { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string identifier { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class pop3EmailReaderConfigurationScopes {
        /// <summary>
        /// XmlElement on an array writes repeated &lt;scope&gt; elements directly under the parent
        /// with no wrapper, so two scopes become two sibling &lt;scope&gt; elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("scope")]
        public string[] scope { get; set; }
    }
}
