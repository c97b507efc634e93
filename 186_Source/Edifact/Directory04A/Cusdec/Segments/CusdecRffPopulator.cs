/*
 * Copies reference values from a declaration header or item onto CUSDEC RFF segments: UCRs, the
 * two deferment account prefixes and numbers, container numbers, quota order number, dangerous
 * goods code and goods description. Each method only writes to the segment or message passed in.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
	internal static class CusdecRffPopulator
	{
		internal static void PopulateCusdecHeaderRffSegmentFromDeclaration( ICusdec04AMessage message, Declaration declaration )
		{
			// The UCRs are copied as stored, while the part number is trimmed and set only when
			// non-empty, so an empty part number leaves the existing value untouched.
			message.RffReferences.DeclarationUcr = declaration.SadHeader.DeclarationUcr;

			if ( !string.IsNullOrEmpty( declaration.SadHeader.DeclartionUcrPartNumber ) )
				message.RffReferences.DeclarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber.Trim();

			message.RffReferences.MasterUcr = declaration.SadHeader.MasterUcr;
		}

		internal static void PopulateCusdecDeletionRffSegmentFromDeclaration( CusdecRffHeaderReferencesSegments segment, Declaration declaration )
		{
			segment.DeclarationUcr = declaration.SadHeader.DeclarationUcr;
			if ( !string.IsNullOrEmpty( declaration.SadHeader.DeclartionUcrPartNumber ) )
				segment.DeclarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber.Trim();
		}

		internal static void PopulateFirstDanRffSegmentFromDeclaration( CusdecRffDefermentSegment segment, Declaration declaration )
		{
			segment.Prefix = declaration.SadHeader.FirstDanPrefix.Value;
			// An unset deferment number becomes an empty string rather than null, and a set one is
			// trimmed.
			segment.Number = string.IsNullOrEmpty( declaration.SadHeader.FirstDefermentNumber ) ? string.Empty : declaration.SadHeader.FirstDefermentNumber.Trim();
		}

		internal static void PopulateSecondDanRffSegmentFromDeclaration( CusdecRffDefermentSegment segment, Declaration declaration )
		{
			segment.Prefix = declaration.SadHeader.SecondDanPrefix.Value;
			segment.Number = string.IsNullOrEmpty( declaration.SadHeader.SecondDefermentNumber ) ? string.Empty : declaration.SadHeader.SecondDefermentNumber.Trim();
		}

		internal static void PopulateContainersRffSegmentFromDeclaration< T >( T segment, DeclarationItem declarationItem )
			where T : CusdecCstItemBaseSegment
		{
			// One RFF container entry is added per container, in collection order, and an item
			// with no containers adds none.
			foreach ( var container in declarationItem.Containers )
				segment.AddRffContainerNumber( container.Number );
		}

		internal static void PopulateQuotaRffSegmentFromDeclaration( CusdecRffQuotaCodeSegment segment, DeclarationItem declarationItem )
		{
			segment.Number = declarationItem.QuotaOrderNumber;
		}

		internal static void PopulateDangerousGoodsRffSegmentFromDeclaration( CusdecRffDangerousGoodsCodeSegment segment, DeclarationItem declarationItem )
		{
			segment.Code = declarationItem.UNDangerousGoods;
		}

		internal static void PopulateItemDescriptionRffSegmentFromDeclaration( CusdecRffGoodsDescriptionSegment segment, DeclarationItem declarationItem )
		{
			// Each platform line break becomes a full stop and a space, so the lines Red boxes and
			// Blue lids become Red boxes. Blue lids.
			segment.Text = declarationItem.GoodsDescription.Replace(Environment.NewLine, ". ");
		}
	}
}
