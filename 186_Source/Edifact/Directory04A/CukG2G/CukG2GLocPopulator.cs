/*
 * Fills a LOC segment either with the entry processing unit number from the acceptance summary or
 * with two three-character parts of an accepted response's goods location code.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
	internal static class CukG2GLocPopulator
	{
		internal static void PopulateEntryProcessingUnit( CukG2GLocSegment segment, Declaration declaration )
		{
			if ( declaration.DeclarationType == DeclarationTypeDataRow.OLE( declaration.PersistenceManager ) || BusinessObjectFunctions.IsBusinessObjectNull( declaration.SadHeader.AcceptanceSummary ) )
				return;

			segment.MandatoryCodeForMandatoryGroup1 = "22";
			segment.MandatoryTextForMandatoryGroup1 = declaration.SadHeader.AcceptanceSummary.EntryEpuNumber.TrimEnd();
		}

		internal static void PopulateStatusOfEntry( CukG2GLocSegment segment, SadAcceptanceResponse acceptanceResponse )
		{
			// Codes under 8 characters are skipped because the Substring calls below read up to
			// index 7.
			if ( string.IsNullOrEmpty( acceptanceResponse.GoodsLocationCode ) || acceptanceResponse.GoodsLocationCode.Length < 8 )
				return;

			segment.MandatoryCodeForMandatoryGroup1 = "14";
			// For a code ABCDEFGH this takes CDE and the call below takes FGH, so the first two
			// characters and any past the eighth are not sent.
			segment.MandatoryTextForMandatoryGroup1 = acceptanceResponse.GoodsLocationCode.Substring(2,3);
			segment.MandatoryCode1ForOptionalGroup2 = "145";
			segment.MandatoryCode2ForOptionalGroup2 = "3";
			segment.MandatoryTextForOptionalGroup2 = acceptanceResponse.GoodsLocationCode.Substring( 5, 3 );
		}
	}
}
