/*
 * Fault detail listing the reasons one or more worksheets could not be deleted.
 */
namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataContract]
	public class UnableToDeleteWorksheetsFault
	{
		[DataMember]
		public IList<string> Reasons { get; set; }
	}
}
