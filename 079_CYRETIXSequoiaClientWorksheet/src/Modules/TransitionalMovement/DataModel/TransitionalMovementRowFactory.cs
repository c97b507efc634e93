/*
 * Flattens two accompanying documents attached to a transitional worksheet row into plain string
 * properties, so each field reads and writes as a single text column. Getters return an empty
 * string when the document, or an optional object on the way to the value (address, country,
 * operation reference), is null. Setters do nothing while their document is null. Otherwise they
 * wrap the text through basic-type factories or lookups, creating a missing address or operation
 * reference first. Document5 has to exist before any of its fields can be written, and assigning
 * DocumentCode5 is the only property here that creates it.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Domain.Document;
using CYRETIX.Sequoia.BusinessObjectModel.Domain.Geo;
using CYRETIX.Sequoia.BusinessObjectModel.Domain.License;
using CYRETIX.Sequoia.BusinessObjectModel.Domain.Operation;
using CYRETIX.Sequoia.Common.Constants.Document.Worksheet;
using CYRETIX.Sequoia.Common.Constants.License;
using CYRETIX.Sequoia.Common.Constants.Operation;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public partial class TransitionalRow
    {
        #region Visual Fields

        /// <summary>
        /// This is the one property in this part of the row that touches Document4. Reading it
        /// without a Document4 gives an empty string, and writing it then has no effect.
        /// </summary>
        [PublicProperty(PropertyValidation.Length)]
        public string DocumentStatus4
        {
            get
            {
                return (Document4 == null) ? string.Empty : Document4.MovementDisplayStatus;
            }

            set
            {
                if (Document4 != null)
                    Document4.MovementDisplayStatus = value;
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string DocumentCode5
        {
            get
            {
                // The code is read from the document's first worksheet document code reference,
                // not stored on the row itself.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5).RefWorksheetDocumentCode1.Code;
            }

            set
            {
                // This creates Document5 from the given code only when none exists yet. Once a
                // document is present, later assignments leave it unchanged. For example, setting
                // "A" and then "B" keeps the document built from "A". The explicit cast throws
                // InvalidCastException if the factory returns an object of a different non-null
                // type.
                Document5 = (Document5 == null)
                                ? (TransitionalAccompanyingDocument) WorksheetDocumentFactory.Create(value)
                                : Document5;
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string DocumentReference5
        {
            get
            {
                // The reference is unwrapped from its basic license-number type through its Value
                // property.
                return (Document5 == null)
                           ? string.Empty
                           : Document5.DocumentReference.Value;
            }

            set
            {
                // The text is wrapped into a basic license-number object, and that object replaces
                // the previous reference.
                if (Document5 != null)
                    Document5.DocumentReference = BasicLicenseNumberFactory.CreateForBasicType(value);
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string DocumentStatus5
        {
            get
            {
                // The status is passed through as plain text with no wrapping, just as
                // DocumentStatus4 does for Document4.
                return (Document5 == null)
                           ? string.Empty
                           : Document5.MovementDisplayStatus;
            }

            set
            {
                if (Document5 != null)
                    Document5.MovementDisplayStatus = value;

            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string InvoiceNumber
        {
            get
            {
                // A row whose document has no operation reference yet shows an empty invoice
                // number rather than failing.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.OperationReference == null)
                                ? string.Empty
                                : Document5.OperationReference.InvoiceNumber;
            }

            set
            {
                if (Document5 != null)
                {
                    // The operation reference is created lazily, typed with the internal document
                    // identifier type of the worksheet group. It must exist before the assignment
                    // below, which would otherwise dereference null. Once created, it is reused by
                    // every later invoice number write.
                    if (Document5.OperationReference == null)
                        Document5.OperationReference = OperationReferenceFactory.CreateForDocumentReferenceType(
                            ConstantsRepository.GetDocumentIdentifierType(
                                WorksheetDocumentConstants.WORKSHEET_GROUP_CODE,
                                WorksheetDocumentConstants.DOCUMENTIDENTIFIERTYPE_INTERNAL));


                    Document5.OperationReference.InvoiceNumber = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorTid
        {
            // Only Document5 is checked for null here. Whenever a document exists, its consignor
            // trade name, the trade name and Tid are assumed to be present.
            get { return (Document5 == null) ? string.Empty : Document5.ConsignorTradeName.TradeName.Tid.Value; }
            set
            {
                // The text is wrapped into a basic tax identification number object, and that
                // object replaces the previous Tid.
                if (Document5 != null)
                    Document5.ConsignorTradeName.TradeName.Tid = BasicTaxIdentificationNumberFactory.CreateForBasicType(value);
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorName
        {
            // The name is read from Name1 of the consignor trade name, unwrapped through its Value
            // property.
            get { return (Document5 == null) ? string.Empty : Document5.ConsignorTradeName.TradeName.Name1.Value; }
            set
            {
                if (Document5 != null)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        Document5.ConsignorTradeName.TradeName.Name1 = BasicStringFactory.CreateForBasicType(value);
                    }
                    else
                    {
                        Document5.ConsignorTradeName.TradeName.Name1 = BasicStringFactory.CreateForBasicType(value);
                    }
                }
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorStreet
        {
            get
            {
                // The address is optional, so a missing address reads as an empty street instead
                // of throwing.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                                ? string.Empty
                                : Document5.ConsignorTradeName.TradeName.TradeNameAddress.Street;
            }
            set
            {
                if (Document5 != null)
                {
                    // Whichever consignor address field is written first creates the address
                    // object. For example, writing ConsignorStreet and then ConsignorCity creates
                    // the address once, and the city is stored on that same object.
                    if (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsignorTradeName.TradeName.TradeNameAddress =
                            GeoAddressFactory.CreateGeoAddress();
                    }
                    Document5.ConsignorTradeName.TradeName.TradeNameAddress.Street = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorCity
        {
            get
            {
                // Same pattern as the street: an empty string comes back when either the document
                // or its address is absent.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                                ? string.Empty
                                : Document5.ConsignorTradeName.TradeName.TradeNameAddress.City;
            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsignorTradeName.TradeName.TradeNameAddress =
                            GeoAddressFactory.CreateGeoAddress();
                    }
                    Document5.ConsignorTradeName.TradeName.TradeNameAddress.City = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorPostCode
        {
            get
            {
                // The post code is held as plain text on the address, with no lookup or wrapping.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                                ? string.Empty
                                : Document5.ConsignorTradeName.TradeName.TradeNameAddress.PostCode;
            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsignorTradeName.TradeName.TradeNameAddress =
                            GeoAddressFactory.CreateGeoAddress();
                    }
                    Document5.ConsignorTradeName.TradeName.TradeNameAddress.PostCode = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Length)]
        public string ConsignorCountry
        {
            get
            {
                // Three null checks run in turn: document, then address, then country reference.
                // Only the country's code is exposed.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null
                                ? string.Empty
                                : (Document5.ConsignorTradeName.TradeName.TradeNameAddress.RefCountry == null)
                                      ? string.Empty
                                      : Document5.ConsignorTradeName.TradeName.TradeNameAddress.RefCountry.Code);

            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsignorTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsignorTradeName.TradeName.TradeNameAddress =
                            GeoAddressFactory.CreateGeoAddress();
                    }
                    // The text is resolved to a country reference through the worksheet group's
                    // constants, not stored as text. The getter returns that reference's Code, so
                    // a value reads back only in the form the lookup produces. If the lookup
                    // yields null, the getter shows an empty string.
                    Document5.ConsignorTradeName.TradeName.TradeNameAddress.RefCountry =
                        ConstantsRepository.GetGeoCountry(
                            WorksheetDocumentConstants.WORKSHEET_GROUP_CODE,
                            value);
                }
            }
        }

        /// <summary>
        /// Unlike the consignor properties, every consignee property is marked Mandatory as well as
        /// Length. The null handling, however, follows the same pattern.
        /// </summary>
        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneeTid
        {
            // As with ConsignorTid, the consignee trade name chain is dereferenced without checks
            // once Document5 exists.
            get { return (Document5 == null) ? string.Empty : Document5.ConsigneeTradeName.TradeName.Tid.Value; }
            set
            {
                if (Document5 != null)
                    Document5.ConsigneeTradeName.TradeName.Tid = BasicTaxIdentificationNumberFactory.CreateForBasicType(value);
            }
        }

        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneeName
        {
            get { return (Document5 == null) ? string.Empty : Document5.ConsigneeTradeName.TradeName.Name1.Value; }
            set
            {
                // Empty or null text is wrapped like any other value, so it replaces the stored
                // name.
                if (Document5 != null)
                    Document5.ConsigneeTradeName.TradeName.Name1 = BasicStringFactory.CreateForBasicType(value);
            }
        }

        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneeStreet
        {
            // The consignee address is a separate object from the consignor's, so the two sides
            // never share street, city, post code or country.
            get { return (Document5 == null)
                             ? string.Empty
                             : (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                                   ? string.Empty
                                   : Document5.ConsigneeTradeName.TradeName.TradeNameAddress.Street;

            }
            set
            {
                if (Document5 != null)
                {
                    // This lazily creates the consignee address. Any one of the four consignee
                    // address setters may run first, and the others then reuse the object it
                    // created.
                    if (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsigneeTradeName.TradeName.TradeNameAddress = GeoAddressFactory.CreateGeoAddress();
                    }

                    Document5.ConsigneeTradeName.TradeName.TradeNameAddress.Street = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneeCity
        {
            get
            {
                // An empty string comes back while the document or its consignee address is
                // missing.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                                 ? string.Empty
                                 : Document5.ConsigneeTradeName.TradeName.TradeNameAddress.City;

            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsigneeTradeName.TradeName.TradeNameAddress = GeoAddressFactory.CreateGeoAddress();
                    }

                    // The city is written directly onto the address object as plain text.
                    Document5.ConsigneeTradeName.TradeName.TradeNameAddress.City = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneePostCode
        {
            get
            {
                // The same two-step null check as the other consignee address getters applies
                // here.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                                 ? string.Empty
                                 : Document5.ConsigneeTradeName.TradeName.TradeNameAddress.PostCode;
            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                    {
                        // Creation happens here only if no earlier consignee address write has
                        // made the address already.
                        Document5.ConsigneeTradeName.TradeName.TradeNameAddress = GeoAddressFactory.CreateGeoAddress();
                    }
                    Document5.ConsigneeTradeName.TradeName.TradeNameAddress.PostCode = value;
                }
            }
        }

        [PublicProperty(PropertyValidation.Mandatory, PropertyValidation.Length)]
        public string ConsigneeCountry
        {
            get
            {
                // A country code shows only once both the address and its country reference exist.
                return (Document5 == null)
                           ? string.Empty
                           : (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                                 ? string.Empty
                                 : (Document5.ConsigneeTradeName.TradeName.TradeNameAddress.RefCountry == null)
                                      ? string.Empty
                                      : Document5.ConsigneeTradeName.TradeName.TradeNameAddress.RefCountry.Code;

            }
            set
            {
                if (Document5 != null)
                {
                    if (Document5.ConsigneeTradeName.TradeName.TradeNameAddress == null)
                    {
                        Document5.ConsigneeTradeName.TradeName.TradeNameAddress = GeoAddressFactory.CreateGeoAddress();
                    }

                    // The text is looked up as a country in the worksheet group, just as on the
                    // consignor side. The previous reference is replaced even when the lookup
                    // returns nothing for the text.
                    Document5.ConsigneeTradeName.TradeName.TradeNameAddress.RefCountry = ConstantsRepository.GetGeoCountry(
                        WorksheetDocumentConstants.WORKSHEET_GROUP_CODE,
                        value);
                }
            }
        }
        #endregion
    }
}
