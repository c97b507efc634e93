/*
 * Sets the three columns of a row that ties a community handling code string to an ERTS inventory
 * row by a non-nullable Guid.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IQuanebexCommunityHandlingCodeViewDirectDataRow : IDirectDataRow
	{
		IQuanebexCommunityHandlingCodeViewDirectDataRow QuanebexCommunityHandlingCodeID(Guid value);
		IQuanebexCommunityHandlingCodeViewDirectDataRow ErtsInventoryID(Guid value);
		IQuanebexCommunityHandlingCodeViewDirectDataRow CommunityHandlingCode(string value);
	}
}
