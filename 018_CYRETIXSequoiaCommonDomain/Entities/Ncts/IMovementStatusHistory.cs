/*
 * Defines one movement status history entry: the movement id, status text, details and a required
 * event time.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
	public partial interface IMovementStatusHistory : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties
		Guid NctsMovementId { get; set; }
		string Status { get; set; }
		string Details { get; set; }
		DateTime EventTime { get; set; }
		#endregion
    }
}
