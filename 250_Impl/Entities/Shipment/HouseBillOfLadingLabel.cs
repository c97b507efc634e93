using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	/// <summary>
	/// Represents a house bill of lading label.
	/// </summary>
	public class HouseBillOfLadingLabel : IHouseBillOfLadingLabel
	{
		/// <summary>
		/// Gets or sets the id of the label.
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or sets the parent sequoia entity.
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Gets or sets the label image.
		/// </summary>
		public byte[] LabelImage { get; set; }

		/// <summary>
		/// Gets or sets the master bill of lading number.
		/// </summary>
		public string MasterBillOfLadingNumber { get; set; }

		/// <summary>
		/// Gets or sets the house bill of lading number.
		/// </summary>
		public string HouseBillOfLadingNumber { get; set; }

		/// <summary>
		/// Gets or sets the destination for the label.
		/// </summary>
		public string Destination { get; set; }

		/// <summary>
		/// Gets or sets the origin for the label.
		/// </summary>
		public string Origin { get; set; }

		/// <summary>
		/// Gets or sets the number of pieces.
		/// </summary>
		public int? TotalNumberOfPieces { get; set; }

		/// <summary>
		/// Gets or sets the weight for the label.
		/// </summary>
		public decimal? TotalWeight { get; set; }

		/// <summary>
		/// Gets or sets the consignee for the label.
		/// </summary>
		public string Consignee { get; set; }

		/// <summary>
		/// Gets or sets the number of copies to print.
		/// </summary>
		public int NumberOfCopies { get; set; }

		/// <summary>
		/// Gets or sets the number of labels to print.
		/// </summary>
		public int NumberOfLabels { get; set; }

        /// <summary>
        /// Gets or sets the start position on the label paper for thermal printers.
        /// </summary>
        /// <remarks>*This only applies to thermal printers rather than laser printers*.</remarks>
        public int StartPosition { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether to print to thermal printer.
		/// </summary>
		public bool PrintToThermalPrinter { get; set; }
	}
}
