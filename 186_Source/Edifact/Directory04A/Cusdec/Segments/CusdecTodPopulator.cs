/*
 * Copies method-of-payment codes into CUSDEC TOD entries, from the declaration header or from a
 * single item.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
	internal static class CusdecTodPopulator
	{
		internal static void PopulateTodSegmentFromDeclaration( CusdecTodTransportChargeMethodOfPaymentSegment segment, Declaration declaration )
		{
			segment.MethodOfPayment = declaration.SadHeader.MethodOfPayment.Code;
		}

		internal static void PopulateTodSegmentFromDeclarationItem( CusdecCstItemSegment segment, DeclarationItem declarationItem )
		{
			// An item TOD entry is added only for a non-empty code, so items without one get none.
			if ( !string.IsNullOrEmpty( declarationItem.MethodOfPayment.Code ) )
				segment.AddMethodOfPayment().MethodOfPayment = declarationItem.MethodOfPayment.Code;
		}
	}
}
