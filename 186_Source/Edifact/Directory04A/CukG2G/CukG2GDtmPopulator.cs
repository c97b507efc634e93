/*
 * Copies the entry time of a declaration's last accepted response into the segment's entry date,
 * leaving the segment untouched when the declaration is of type OLE.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.CukG2G
{
	internal static class CukG2GDtmPopulator
	{
		internal static void PopulateSegmentFromDeclaration( CukG2GDtmSegment segment, Declaration declaration )
		{
			if ( declaration.DeclarationType == DeclarationTypeDataRow.OLE( declaration.PersistenceManager ) )
				return;

			var acceptanceResponse = declaration.SadHeader.GetLastAcceptedResponse();
			// Each early return leaves DateOfEntry unset rather than writing a default.
			if ( BusinessObjectFunctions.IsBusinessObjectNull( acceptanceResponse ) )
				return;

			if ( !acceptanceResponse.EntryTime.HasValue )
				return;

			segment.DateOfEntry = acceptanceResponse.EntryTime.Value;
		}
	}
}
