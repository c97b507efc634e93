/*
 * XML serialization: object to XML, and XML back to an object by generic or runtime type,
 * optionally with attribute overrides. It also strips namespaces from XML text.
 */
using System;
using System.Xml.Serialization;


namespace CYRETIX.Common.Xml
{
    public interface IXmlSerialization
    {
        string SerializeObjectToXml(object objectToSerialize);
        TObject DeserializeFromXml<TObject>(string xml);
        object DeserializeFromXml(string xml, Type type);
        TObject DeserializeFromXml<TObject>(string xml, XmlAttributeOverrides attributeOverrides);
        string RemoveAllNamespaces(string xmlDocument);
    }

}
