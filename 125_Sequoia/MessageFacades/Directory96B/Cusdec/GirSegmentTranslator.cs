namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

    /// <summary>
    /// Translates GIR segments from a NCTS message into a NCTS declaration item's Sensitive Goods data
    /// </summary>
    internal class GirSegmentTranslator
    {
        /// <summary>
        /// Translates the GIR segment information into an item.
        /// </summary>
        /// <param name="newItem">Item that stores sensitive goods information</param>
        /// <param name="sgiCodes">GIR segments containing the sensitive goods information</param>
        public static void TranslateSensitiveGoods(NctsDeclarationItem newItem, IEnumerable<Cusdec96BGirSegment> sgiCodes)
        {
            foreach (var g in sgiCodes)
            {
                SensitiveGoods newSensitiveProduct = newItem.AddSensitiveGoods();
                if (g.SensitiveGoodsCode != null)
                {
                    int code;
                    if (int.TryParse(g.SensitiveGoodsCode, out code))
                    {
                        newSensitiveProduct.Code = code;
                    }
                    else
                    {
                        newSensitiveProduct.Code = null;
                    }
                }

                newSensitiveProduct.Quantity = Convert.ToDecimal(g.SensitiveQuantity);
            }
        }
    }
}
