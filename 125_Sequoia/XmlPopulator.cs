/*
 * Helpers that add one new element with attributes to a parent XML container, normalising each
 * value so that no attribute is built from null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    internal static class XmlPopulator
    {
        #region Methods

        /// <summary>
        /// Null or empty becomes an empty string, since XAttribute rejects a null value.
        /// </summary>
        internal static void PopulateElement(XContainer parent, string elementName, string attributeName, string value)
        {
            var valueToUse = string.IsNullOrEmpty(value) ? string.Empty : value;

            parent.Add(new XElement(elementName, new XAttribute(attributeName, valueToUse)));
        }

        internal static void PopulateElement(XContainer parent, string elementName, string attributeName, string value, int? itemNumber)
        {
            var sb = new StringBuilder();
            // The prefix is added only for a positive item number: item 2 with "Bad code" gives
            // "Item 2 - Bad code", while null or 0 gives just "Bad code". A null value appends
            // nothing.
            if (itemNumber != null && itemNumber > 0)
            {
                sb.Append(string.Format("Item {0} - ", itemNumber));
            }
            sb.Append(value);
            parent.Add(new XElement(elementName, new XAttribute(attributeName, sb.ToString())));
        }

        internal static void PopulateElement(XContainer parent, string elementName, Dictionary<string, string> attributeValues)
        {
            var element = new XElement(elementName);

            // Attributes are added in the dictionary's enumeration order, one per entry, and a
            // null entry value becomes an empty string.
            foreach(var keyvaluepair in attributeValues)
            {
                var valueToUse = string.IsNullOrEmpty(keyvaluepair.Value) ? string.Empty : keyvaluepair.Value;

                element.Add(new XAttribute(keyvaluepair.Key, valueToUse));
            }

            parent.Add(element);
        }
        #endregion

    }
}
