using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class BarcodeLabelConfiguration : IBarcodeLabelConfiguration
    {
        #region Implementation Of IBarcodeLabelConfiguration

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public byte[] Image { get; set; }

        /// <summary>
        /// Gets or sets the default house barcode label type.
        /// </summary>
        /// <value>The default house barcode label type.</value>
        public BarcodeLabelType DefaultHouseBarcodeLabelType { get; set; }

        /// <summary>
        /// Determines whether this configuration should be printed to the thermal printer
        /// </summary>
        /// <value><c>true</c> if [print to thermal printer]; otherwise, <c>false</c>.</value>
        public bool PrintToThermalPrinter { get; set; }

        #endregion

        #region Implementation Of ISequoiaEntity

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
