using System;
using PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.VolumetricsLoggingDataProvider.Domain
{
    [TableName("[System].[Volumetrics]")]
    [PrimaryKey("VolumetricsID", autoIncrement = false)]
    public class VolumetricsPoco : IVolumetricsEvent
    {
        /// <summary>
        /// Gets or sets the ID of this Volumetrics event.
        /// </summary>
        [Column("VolumetricsID")]
        public Guid VolumetricsId { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the content of the event.
        /// </summary>
        public string Volumetric { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("VolumetricsID [{0}], CreatedOn [{1}], Volumetric [{2}]", VolumetricsId, CreatedOn, Volumetric);
        }
    }
}
