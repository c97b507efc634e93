using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates CST Type Segments for a Cusdec message.
    /// </summary>
    internal static class CusdecCstPopulator
    {
        #region Header Level Customs Type Segments

        /// <summary>
        /// Method to populate the Customs Type (CST) segment from a declaration.
        /// </summary>
        /// <param name="cstSegment">Cst segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateCustomsTypeSegmentFromDeclaration(CusdecCstCustomsTypeSegment cstSegment,
            Declaration declaration)
        {
            cstSegment.DeclarationType = declaration.SadHeader.SubDivision.SubDivision;
            cstSegment.DeclarantRepresentation = declaration.SadHeader.Representation.Value;
        }

        /// <summary>
        /// Method to populate the Customs Type (CST) segment from a declaration.
        /// </summary>
        /// <param name="cstSegment">Cst segment instance to populate.</param>
        /// <param name="declaration">Declaration instance to populate from.</param>
        internal static void PopulateDeletionCustomsTypeSegmentFromDeclaration(CusdecCstCustomsTypeSegment cstSegment,
            Declaration declaration)
        {
            cstSegment.DeclarationType = declaration.SadHeader.SubDivision.SubDivision;
        }

        #endregion

        #region Item Level Customs Type Segments
        
        /// <summary>
        /// Method to populate the Customs Type (CST) segment from a declaration item.
        /// </summary>
        /// <param name="cstSegment">Cst segment instance to populate.</param>
        /// <param name="declarationItem">Declaration item instance to populate from.</param>
        internal static void PopulateCstItemSegmentFromDeclaration<TSegmentType>(TSegmentType cstSegment,
            DeclarationItem declarationItem)
            where TSegmentType : CusdecCstItemBaseSegment
        {
            if (declarationItem.CustomsProcedureCode != null && !string.IsNullOrEmpty(declarationItem.CustomsProcedureCode.Trim()))
            {
                cstSegment.Cpc = declarationItem.CustomsProcedureCode.Trim();
            }
            cstSegment.CommodityCode = declarationItem.TaricCommodityCode;
            cstSegment.Preference = declarationItem.PreferenceCode.Code;

            #region Tariff Measure Conditions

            if (!string.IsNullOrEmpty(declarationItem.FirstAdditionalCode) && (declarationItem.FirstAdditionalCode.Trim().Length == 4))
            {
                cstSegment.EcSupplement1 = declarationItem.FirstAdditionalCode;
            }
            if (!string.IsNullOrEmpty(declarationItem.SecondAdditonalCode) && (declarationItem.SecondAdditonalCode.Trim().Length == 4))
            {
                cstSegment.EcSupplement2 = declarationItem.SecondAdditonalCode;
            }

            #endregion
        }

        #endregion
    }
}
