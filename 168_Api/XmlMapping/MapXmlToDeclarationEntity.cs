/*
 * Provides shared XML-reading and entity-lookup helpers for declaration mappers. Values are found
 * by element local name anywhere in the document, ignoring namespaces, and the first match in
 * document order wins. Failed lookups, unparsable XML and a missing required integer are recorded
 * as DeclarationMappingError entries in Errors, and a fallback value is returned. A subclass must
 * therefore set Errors and PersistenceManager before calling these helpers and inspect Errors
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
	internal abstract class MapXmlToDeclarationEntity
	{
	
        /// <summary>
        /// Anything other than exactly one result is an error. For example, lookupValue "ABC" gives
        /// code LookUpABCError, and the persistence manager's null entity is returned, so callers
        /// receive an object rather than null.
        /// </summary>
        protected TEntity GetEntityFromString<TEntity>(EntityQuery query, string lookupValue) where TEntity : Entity
        {
            var result = PersistenceManager.GetEntities<TEntity>(query);
            if (result.Count != 1)
            {
                Errors.Add(new DeclarationMappingError("LookUp" + lookupValue + "Error", string.Format(Resources.UnableToFindEntityErrorMessage, query.EntityType, lookupValue)));
                return PersistenceManager.GetNullEntity<TEntity>();
            }
            return result[0];
        }
        protected XDocument ParseXml(string xml)
        {
            XDocument xDocument = null;
            try
            {
                // Prohibiting DTDs and clearing the resolver makes a document with a DOCTYPE fail
                // to load, which is reported as a parse error, and stops external resources from
                // being resolved.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(new StringReader(xml), settings))
                {
                    xDocument = XDocument.Load(reader);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including StringReader rejecting a null xml string, becomes a
                // ParseError entry, and the method then returns null.
                Errors.Add(new DeclarationMappingError("ParseError", string.Format(Resources.FailedToParseXmlErrorMessage, ex.Message)));
            }
            return xDocument;
        }
        protected string GetStringValueFromXml(XDocument xDocument, string parameterName)
        {
            // Value joins the text of all the element's descendants, and null is returned when no
            // element matches.
            return xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
        }
        protected string GetValueFromXmlSubElement(XDocument xDocument, string subElementName, string elementToSearchFor)
        {
            // Searches every subElementName element in document order and returns the first
            // descendant named elementToSearchFor. A match under a later parent is therefore used
            // when earlier parents lack one.
            var xElement = xDocument.Descendants().Where(descendant => descendant.Name.LocalName == subElementName).
                SelectMany(descendant => descendant.Descendants(), (descendant, xElement1) => new { descendant, xElement = xElement1 }).
                Where(a => a.xElement.Name.LocalName == elementToSearchFor).
                Select(a => a.xElement).
                DefaultIfEmpty(null).
                FirstOrDefault();
            return xElement == null ? null : xElement.Value;
        }
        protected double GetDoubleValueFromXml(XDocument xDocument, string parameterName)
        {
            // Invariant culture reads "1.5" as 1.5 on any server. A missing element yields 0
            // through Convert, while empty or non-numeric text throws.
            return Convert.ToDouble(xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault(), CultureInfo.InvariantCulture);
        }
        protected int? GetNullableIntValueFromXml(XDocument xDocument, string parameterName)
        {
            var valueFromXml = xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(valueFromXml))
            {
                return null;
            }
            // Parsed with the current culture; non-numeric text throws rather than being recorded
            // in Errors.
            return Convert.ToInt32(valueFromXml);
        }
        protected int GetIntValueFromXml(XDocument xDocument, string parameterName)
        {
            var valueFromXml = xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(valueFromXml))
            {
                // A missing or empty value is recorded with code LookUp plus the name plus Error,
                // and 0 is returned, so callers must check Errors to tell it apart from a real
                // zero.
                Errors.Add(new DeclarationMappingError("LookUp" + parameterName + "Error", string.Format(Resources.UnableToFindEntityErrorMessage, Resources.MapXmlToDeclarationEntityValueThatWasNotFound, parameterName)));
                return 0;
            }
            return Convert.ToInt32(valueFromXml);
        }
        protected double? GetNullableDoubleValueFromXml(XDocument xDocument, string parameterName)
        {
            var valueFromXml = xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(valueFromXml))
            {
                return null;
            }
            return Convert.ToDouble(valueFromXml, CultureInfo.InvariantCulture);
        }
        protected decimal? GetNullableDecimalValueFromXml(XDocument xDocument, string parameterName)
        {
            var valueFromXml = xDocument.Descendants().Where(element => element.Name.LocalName == parameterName).Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(valueFromXml))
            {
                return null;
            }
            // Invariant culture applies here as well, so "12.50" becomes 12.50 regardless of
            // server settings.
            return Convert.ToDecimal(valueFromXml, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Errors stays null until a subclass assigns it, and every helper that records errors
        /// relies on it being set.
        /// </summary>
        internal IList<DeclarationMappingError> Errors { get; set; }
        protected PersistenceManager PersistenceManager { get; set; }
        internal string[] GetCollectionOfElements(XDocument documentToParse, string elementName)
        {
            // Each match is serialised with its markup and children, for example
            // "<item><a>1</a></item>", so callers can parse each one as its own document. No match
            // gives an empty array.
            return documentToParse.Descendants().Where(element => element.Name.LocalName == elementName).Select(element => element.ToString()).ToArray();
        }
	}
}
