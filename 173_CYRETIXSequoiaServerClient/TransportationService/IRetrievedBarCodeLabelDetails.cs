namespace CYRETIX.Sequoia.Server.Client.TransportationService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

    /// <summary>
    /// Represents the details of a retrieved barcode label.
    /// </summary>
    public interface IRetrievedBarCodeLabelDetails
    {
        /// <summary>
        /// Gets or sets the barcode label.
        /// </summary>
        IBarcodeLabel BarcodeLabel { get; set; }

        /// <summary>
        /// Gets or sets the barcode image.
        /// </summary>
        byte[] BarcodeImage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether print to thermal printer.
        /// </summary>
        bool PrintToThermalPrinter { get; set; }
    }
}
