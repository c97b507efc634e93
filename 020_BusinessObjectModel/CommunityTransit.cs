/*
 * Sealed typed data row whose text form joins its Code and Description, for example "A1 - Bulk".
 */
using System;
using System.ComponentModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Representation of a row of the 'Shipment.CommunityTransit' table.
		/// </summary>
		[System.Serializable()]
		
		public sealed class CommunityTransit : CommunityTransitDataRow {
		
		private CommunityTransit() : this((System.Data.DataRowBuilder)null) {
		}
		
		public CommunityTransit(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder){
		}
		
		public override string ToString()
		{
		    // If either value is null or empty the result is an empty string, so no half label
		    // such as "A1 - " appears.
		    if (string.IsNullOrEmpty(Code) || string.IsNullOrEmpty(Description))
		    {
		        return string.Empty;
		    }
		
		    return string.Format("{0} - {1}", Code, Description);
		}
		}
}
