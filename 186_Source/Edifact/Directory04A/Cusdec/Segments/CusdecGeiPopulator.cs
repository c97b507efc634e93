using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates GEI segments for a Cusdec message.
    /// </summary>
    internal static class CusdecGeiPopulator
    {
        #region Header Level
        /// <summary>
        /// Method to populate a header processing instructions segment (GEI) from a Declaration entity instance.
        /// </summary>
        /// <param name="message">EDIFACT Header message object.</param>
        /// <param name="declaration">The source declaration object.</param>
        /// <remarks>
        /// The proposed syntax, The "COO" and "PRG" qualifiers (AGR, INW, ISD, INP and INA) are not to be 
        /// conveyed, as the information is already contained in GEI+1 in AGR, INW, ISD, INP and INA messages. 
        /// Inclusion of the "COO" and "PRG" qualifiers would be described in messages XFA, XFG, XTA, XTC, XTSUM 
        /// and XTINV. The codes "ACC" and "PRG" are not to be used in CSR messages. 
        /// </remarks>
        internal static void PopulateProcessingInstructionsFromDeclaration(ICusdec04AMessage message, Declaration declaration)
        {
            foreach (FecFailure fecFailure in declaration.SadHeader.FecFailures)
            {
                message.AddProcessingInstruction(fecFailure.FecInstruction.Code);
            }
            if (declaration.DeclarationType == DeclarationTypeDataRow.ISD(declaration.PersistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ISW(declaration.PersistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ESD(declaration.PersistenceManager))
            {
                return;
            }
            message.AddProcessingInstruction("ACC"); // ACC - Accounting message
            if (declaration.DeclarationType.IsExport)
            {
                message.AddProcessingInstruction("PRG"); // PRG - Payer of accounting data for the Guarantor
            }
        }
        #endregion
        #region Item Level
        /// <summary>
        /// Method to populate a CUSDEC item level processing instructions segment (GEI) from a DeclarationItem entity instance.
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declarationItem">The source declaration item object.</param>
        internal static void PopulateProcessingInstructionsFromDeclaration<TSegmentType>(TSegmentType segment,
            DeclarationItem declarationItem)
            where TSegmentType : CusdecCstItemBaseSegment
        {
            // Add FEC failures to item level.
            foreach (FecFailure fecFailure in declarationItem.FecFailures)
            {
                segment.AddGeiProcessingInstruction(fecFailure.FecInstruction.Code);
            }
        }
        #endregion
        #region Global Payroll
        /// <summary>
        /// Method to populate a CUSDEC processing instructions segment (GEI) from a Declaration entity instance.
        /// US 8170 - GP Enhancements
        /// Populates the Freight Apportionment Method Code 'PF' if one exists for the declaration.
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateFreightApportionmentCodeFromDeclaration(CusdecGeiFreightApportionmentSegment segment,
            Declaration declaration)
        {
            segment.Code = declaration.SadHeader.ValueBuildup.FreightApportionmentCode;
        }

        /// <summary>
        /// Method to populate a CUSDEC item level processing instructions segment (GEI) from a DeclarationItem entity instance.
        /// US 8170 - GP Enhancements
        /// Populates the Valuation Method Code 'VM'
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declarationItem">The source declaration item object.</param>
        internal static void PopulateValuationMethodCodeFromDeclaration(CusdecGeiValuationMethodSegment segment,
            DeclarationItem declarationItem)
        {
            segment.Code = declarationItem.ValuationMethod.Code;
        }

        /// <summary>
        /// Method to populate a CUSDEC item level processing instructions segment (GEI) from a DeclarationItem entity instance.
        /// US 8170 - GP Enhancements
        /// Populates the Valuation Method and adjustment code 'MA' and percentage
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declarationItem">The source declaration item object.</param>
        internal static void PopulateValuationMethodAdjustmentFromDeclaration(CusdecGeiValuationAdjustmentSegment segment,
            DeclarationItem declarationItem)
        {
            if (string.IsNullOrEmpty(declarationItem.ValuationAdjustment.Code))
            {
                return;
            }
            segment.Code = declarationItem.ValuationAdjustment.Code;
            if (declarationItem.ValuationAdjustmentPercent.HasValue)
            {
                segment.Percentage = string.Format("{0:f2}", declarationItem.ValuationAdjustmentPercent.Value);
            }
            else if (!segment.Code.Equals("M", System.StringComparison.InvariantCultureIgnoreCase))
            {
                segment.Percentage = "0.00";
            }
        }
        #endregion
    }
}
