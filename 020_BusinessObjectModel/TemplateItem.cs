/*
 * Plain data holder for one item of a Template, with two nullable decimal amounts and a reference
 * back to its parent Template. Every property is a public auto-property set by the constructor and
 * can be changed freely afterwards.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class TemplateItem
    {
        #region Properties

        public string CustomsProcedureCode { get; set; }

        public string CommodityCode { get; set; }

        public string Description { get; set; }

        public string OriginCountry { get; set; }

        public string Preference { get; set; }

        public decimal? ItemPrice { get; set; }

        public decimal? StatisticalValue { get; set; }

        public Template ParentTemplate { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Copies the eight arguments into the properties without checks; null strings, null
        /// amounts and a null parentTemplate are all stored as given.
        /// </summary>
        public TemplateItem(string customsProcedureCode, string commodityCode, string description, string originCountry, string preference, decimal? itemPrice, decimal? statisticalValue, Template parentTemplate)
        {
            CustomsProcedureCode = customsProcedureCode;
            CommodityCode = commodityCode;
            Description = description;
            OriginCountry = originCountry; 
            Preference = preference; 
            ItemPrice = itemPrice; 
            StatisticalValue = statisticalValue; 
            ParentTemplate = parentTemplate; 
        }

        #endregion
    }
}
