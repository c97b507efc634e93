using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ITariffBrowserRow : ISequoiaEntity
    {
        /// <summary>
        /// Used to display the item's number/text in the tree view.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Used to sort tariff browser items into the correct order.
        /// </summary>
        int DisplayOrder { get; set; }

        /// <summary>
        /// Used to enable indentation of items within the tree view.
        /// </summary>
        int DisplayLevel { get; set; }

        /// <summary>
        /// This value is used to retrieve an item's details, for example, when the 
        /// user clicks on an item in the tree view.
        /// </summary>
        int Chapter { get; set; }

        /// <summary>
        /// This value is used to retrieve an item's details, for example, when the 
        /// user clicks on an item in the tree view.
        /// </summary>
        int ChapterSubHeading { get; set; }

        /// <summary>
        /// This value is used to retrieve an item's details, for example, when the 
        /// user clicks on an item in the tree view.
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Used to display the list of countries that an item does not apply to.
        /// </summary>
        string SpecificProvisions { get; set; }

        /// <summary>
        /// Used to display the list of quantity units that an item is measured in.
        /// </summary>
        IList<string> Units { get; set; }

        /// <summary>
        /// Used to display the item's 'Full (CN) Rate' duty information.
        /// </summary>
        string FullRate { get; set; }

        /// <summary>
        /// Used to display the item's 'VAT' value added tax information.
        /// </summary>
        string ValueAddedTax { get; set; }

        /// <summary>
        /// Used to display the item's 'Preferential Rates' duty information.
        /// </summary>
        string PreferentialRates { get; set; }

        /// <summary>
        /// Used to determine whether or not the item has any footnotes.
        /// </summary>
        int FootNoteCount { get; set; }
    }
}
