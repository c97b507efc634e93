/*
 * An item-level previous document. It repeats the ICtcPreviousDocument fields and adds a goods
 * item number, package type and count, a measurement unit and qualifier, and a decimal quantity.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
	public interface ICtcHouseItemPreviousDocument : ISequoiaEntity, IUniqueIdentifier
	{
		int? SequenceNumber { get; set; }
		string Type { get; set; }
		string ReferenceNumber { get; set; }
		int? GoodsItemNumber { get; set; }
		string TypeOfPackages { get; set; }
		int? NumberOfPackages { get; set; }
		string MeasurementUnitAndQualifier { get; set; }
		decimal? Quantity { get; set; }
		string ComplementOfInformation { get; set; }
	}
}
