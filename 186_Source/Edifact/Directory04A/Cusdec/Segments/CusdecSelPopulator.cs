/*
 * Adds one seal entry to the CUSDEC message for each seal on the declaration header, in collection
 * order, passing only the seal number.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
	internal static class CusdecSelPopulator
	{
		internal static void PopulateSelSegmentFromSealsCollection( ICusdec04AMessage message, Declaration declaration )
		{
			foreach ( var seal in declaration.SadHeader.Seals )
				message.AddSeal( seal.SealNumber );
		}
	}
}
