/*
 * Holds one item favourite (commodity code, goods description, preference, customs procedure and
 * origin and destination countries) and converts it to and from a Template whose Xml carries a
 * single DeclarationItem. CreateNewTemplate builds a new import or export favourite template from
 * the current properties. GetViewObject and GetListOfObjects read stored templates back into
 * objects and drop any whose Xml is empty or cannot be read. Template is the shared link:
 * CreateNewTemplate or GetViewObject sets it, and UpdateTemplateXml needs it set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using FensaFen.Persistence;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class CrmItemFavourite
    {
        public Template Template { get; private set; }
        public string CommodityCode { get; set; }
        public string Description { get; set; }
        public string UnpunctuatedDescription { get; set; }
        public PreferenceCode PreferenceCode { get; set; }
        /// <summary>
        /// Reads PreferenceCode.Code directly, so PreferenceCode must not be null; the two country
        /// code properties below have the same rule for their countries.
        /// </summary>
        public string Preference
        {
            get
            {
                return this.PreferenceCode.Code;
            }
        }
        public string CustomsProcedureCode { get; set; }
        public Country OriginCountry { get; set; }
        public string OriginCountryCode
        {
            get
            {
                return this.OriginCountry.IsoCode;
            }
        }
        public Country DestinationCountry { get; set; }
        public string DestinationCountryCode
        {
            get
            {
                return this.DestinationCountry.IsoCode;
            }
        }
        public Account AssociatedAccount { get; set; }

        #region Validation Methods

        /// <summary>
        /// Runs both presence checks and returns every failure, commodity code first; an empty list
        /// means the favourite passed.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();

            this.ValidateCommodityCode(results);
            this.ValidateGoodsDescription(results);

            return results;
        }

        private void ValidateGoodsDescription(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(this.Description))
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.MandatoryTemplateGoodsDescriptionErrorMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MissingGoodsDescription"
                });
            }
        }

        private void ValidateCommodityCode(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(this.CommodityCode))
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = Resources.MandatoryTemplateCommodityCodeErrorMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "MissingCommodityCode"
                });
            }
        }

        #endregion

        #region Template Methods

        /// <summary>
        /// The Template, Xml, Name and AssociatedAccount are all set from the current properties,
        /// so CommodityCode and Description must be set before this call, because the name building
        /// trims and cleans them.
        /// </summary>
        public Template CreateNewTemplate(Account accountToAssociate, bool isImport)
        {
            PersistenceManager pManager = accountToAssociate.PersistenceManager;
            // The template type is the only place the import/export choice is stored apart from
            // the code truncation below.
            var templateType = isImport ? TemplateTypeDataRow.ImportFavourite(pManager) : TemplateTypeDataRow.ExportFavourite(pManager);
            this.Template = Template.Create(templateType, accountToAssociate);
            // Export favourites keep only the first 8 characters of the commodity code, e.g.
            // "8471300000" becomes "84713000". This runs before the Xml is built, so the stored
            // Xml holds the shortened code too.
            if (!isImport && CommodityCode != null && CommodityCode.Length > 8)
            {
                CommodityCode = CommodityCode.Substring(0, 8);
            }
            this.Template.Xml = this.GetXmlFromProperties();
            // The name joins the short code, commodity code, then preference, procedure and
            // country codes where present, then the cleaned description. Padding to 200 and
            // cutting at 200 caps the length at 200 characters, and the final Trim removes any
            // padding added to shorter names.
            this.Template.Name = string.Format("{0}{1}{2}{3}{4}{5}{6}",
                accountToAssociate.ShortCode.Trim(),
                this.CommodityCode.Trim(),
                BusinessObjectFunctions.IsBusinessObjectNull(PreferenceCode) ? string.Empty : Preference.Trim(),
                string.IsNullOrEmpty(CustomsProcedureCode) ? string.Empty : CustomsProcedureCode.Trim(),
                BusinessObjectFunctions.IsBusinessObjectNull(this.OriginCountry) ? string.Empty : this.OriginCountryCode.Trim(),
                BusinessObjectFunctions.IsBusinessObjectNull(this.DestinationCountry) ? string.Empty : this.DestinationCountryCode.Trim(),
                GetUnpunctuatedDescriptionFromDescription(this.Description).Trim()
                ).PadRight(200).Substring(0, 200).Trim();
            this.Template.Description = "Auto generated Item Favourite";
            this.Template.NumberOfItems = 1;
            this.AssociatedAccount = accountToAssociate;
            return this.Template;
        }

        /// <summary>
        /// Rebuilds only the Xml from the current properties; Template must already be set by
        /// CreateNewTemplate or GetViewObject.
        /// </summary>
        public Template UpdateTemplateXml()
        {
            this.Template.Xml = this.GetXmlFromProperties();
            return this.Template;
        }

        /// <summary>
        /// Optional elements are passed as null when absent, and XElement skips null content, so
        /// they are left out of the Xml. Preference and countries are stored by their IDs, not
        /// their codes.
        /// </summary>
        private string GetXmlFromProperties()
        {
            try
            {
                return new XElement("DeclarationItems",
                        new XElement("DeclarationItem",
                        new XElement("TaricCommodityCode", this.CommodityCode),
                        new XElement("GoodsDescription", this.Description),
                        !BusinessObjectFunctions.IsBusinessObjectNull(this.PreferenceCode) ? new XElement("PreferenceCode", this.PreferenceCode.PreferenceCodeID) : null,
                        !string.IsNullOrEmpty(this.CustomsProcedureCode) ? new XElement("CustomsProcedureCode", this.CustomsProcedureCode) : null,
                        !BusinessObjectFunctions.IsBusinessObjectNull(this.OriginCountry) ? new XElement("OriginCountry", this.OriginCountry.CountryID) : null,
                        !BusinessObjectFunctions.IsBusinessObjectNull(this.DestinationCountry) ? new XElement("DestinationCountry", this.DestinationCountry.CountryID) : null
                        )).ToString();
            }
            catch
            {
                // Any failure while building gives an empty string, and GetViewObject returns null
                // for a template whose Xml is empty.
                return string.Empty;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Templates that GetViewObject cannot read are skipped, so the result may have fewer
        /// entries than the input.
        /// </summary>
        public static IEnumerable<CrmItemFavourite> GetListOfObjects(IEnumerable<Template> templates)
        {
            var list = new List<CrmItemFavourite>();
            foreach (Template template in templates)
            {
                var newViewObject = CrmItemFavourite.GetViewObject(template);
                if (newViewObject != null)
                {
                    list.Add(newViewObject);
                }
            }

            return list;
        }

        public static CrmItemFavourite GetViewObject(Template template)
        {
            PersistenceManager pManager = template.PersistenceManager;
            // Empty Xml gives null, so the caller receives no object rather than an exception.
            if (string.IsNullOrEmpty(template.Xml)) return null;
            try
            {
                // Only the first DeclarationItem is used, and a document with none yields null
                // through FirstOrDefault.
                CrmItemFavourite cri = (from item in XDocument.Parse(template.Xml).Descendants("DeclarationItem")
                                        let commodityCode = item.Elements().Where(d => d.Name == "TaricCommodityCode").FirstOrDefault()
                                        let description = item.Elements().Where(d => d.Name == "GoodsDescription").FirstOrDefault()
                                        let preference = item.Elements().Where(d => d.Name == "PreferenceCode").FirstOrDefault()
                                        let customsProcedureCode = item.Elements().Where(d => d.Name == "CustomsProcedureCode").FirstOrDefault()
                                        let originCountry = item.Elements().Where(d => d.Name == "OriginCountry").FirstOrDefault()
                                        let destinationCountry = item.Elements().Where(d => d.Name == "DestinationCountry").FirstOrDefault()
                                        select new CrmItemFavourite
                                        {
                                            // A missing element becomes an empty string or a null
                                            // entity, and the description is upper-cased. Stored
                                            // IDs must parse as Guids, otherwise the catch below
                                            // returns null.
                                            CommodityCode = commodityCode == null ? string.Empty : commodityCode.Value,
                                            Description = description == null ? string.Empty : description.Value.ToUpper(),
                                            UnpunctuatedDescription = GetUnpunctuatedDescriptionFromDescription(description.Value),
                                            PreferenceCode = preference == null ? pManager.GetNullEntity<PreferenceCode>() : GetPreferenceCodeFromId(new Guid(preference.Value), pManager),
                                            CustomsProcedureCode = customsProcedureCode == null ? string.Empty : customsProcedureCode.Value,
                                            OriginCountry = originCountry == null ? pManager.GetNullEntity<Country>() : GetCountryCodeFromId(new Guid(originCountry.Value), pManager),
                                            DestinationCountry = destinationCountry == null ? pManager.GetNullEntity<Country>() : GetCountryCodeFromId(new Guid(destinationCountry.Value), pManager)
                                        }).FirstOrDefault();
                if (cri != null)
                {
                    // Linking the parsed object back to its template lets UpdateTemplateXml write
                    // changes into that same template.
                    cri.Template = template;
                }
                return cri;
            }
            catch
            {
                // Any parse or lookup failure makes this template count as unreadable rather than
                // stopping the caller.
                return null;
            }
        }

        /// <summary>
        /// An empty Guid or an ID with no stored row both give the null entity instead of null, so
        /// IsBusinessObjectNull checks in the Xml and name building work on the result.
        /// </summary>
        private static Country GetCountryCodeFromId(Guid guid, PersistenceManager pManager)
        {
            if (guid == Guid.Empty)
            {
                return pManager.GetNullEntity<Country>();
            }
            // Looks up by a single primary key; when more than one row comes back, the first is
            // used.
            IList<Country> listOfCountries = pManager.GetEntities<Country>(new PrimaryKeyList(new[] { new PrimaryKey(typeof(Country), guid) }));
            if (listOfCountries.Count == 0)
            {
                return pManager.GetNullEntity<Country>();
            }
            return listOfCountries[0];
        }

        /// <summary>
        /// Same rules as the country lookup: an empty Guid or no matching row gives the null
        /// entity.
        /// </summary>
        private static PreferenceCode GetPreferenceCodeFromId(Guid preference, PersistenceManager pManager)
        {
            if (preference == Guid.Empty)
            {
                return pManager.GetNullEntity<PreferenceCode>();
            }
            IList<PreferenceCode> listOfPreferenceCode = pManager.GetEntities<PreferenceCode>(new PrimaryKeyList(new[] { new PrimaryKey(typeof(PreferenceCode), preference) }));
            if (listOfPreferenceCode.Count == 0)
            {
                return pManager.GetNullEntity<PreferenceCode>();
            }
            return listOfPreferenceCode[0];
        }

        private static string GetUnpunctuatedDescriptionFromDescription(string description)
        {
            // Line breaks become spaces first so words on separate lines stay apart. Everything
            // but letters, digits and spaces is then removed, and the result is upper-cased, e.g.
            // "Steel\r\nbolts, M8" becomes "STEEL  BOLTS M8", with two spaces because \r and \n
            // each become one.
            return Regex.Replace(Regex.Replace(description, @"[\r\n]", " ").Trim(), @"[^A-Za-z0-9 ]+", "").Trim().ToUpper();
        }

        #endregion
    }
}
