/*
 * Fills the CUSDEC transport details from the declaration header, with some fields chosen by
 * declaration type.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
	internal static class CusdecTdtPopulator
	{
		internal static void PopulateCusdecTdtSegmentFromDeclaration( CusdecTdtTransportDetailsSegments segments, Declaration declaration )
		{
			// Inland mode and transport id are copied for every declaration type.
			segments.InlandModeOfTransportCode = declaration.SadHeader.InlandTransportMode.Code;
			segments.TransportId = declaration.SadHeader.TransportIdentification;
			if ( declaration.DeclarationType == DeclarationTypeDataRow.EFD( declaration.PersistenceManager ) )
				segments.InlandTransportIdentity = declaration.SadHeader.TransportIdentityInland;
			// ICR declarations leave transport country and border transport mode unset, while
			// every other type, EFD included, gets both.
			if ( declaration.DeclarationType != DeclarationTypeDataRow.ICR( declaration.PersistenceManager ) )
			{
				segments.TransportCountry = declaration.SadHeader.TransportCountry.ChiefCode;
				segments.TransportModeCode = declaration.SadHeader.BorderTransportMode.Code;
			}
		}
	}
}
