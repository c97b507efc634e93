/*
 * Holds the driver editor's values as plain properties. Each property carries an attribute naming
 * the entity interface and property it maps to, so the mapping between this object and the
 * entities is declared here rather than coded by hand.
 */
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;

namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    using CYRETIX.Sequoia.Client.Interface.Binding;
    using CYRETIX.Sequoia.Client.Infrastructure.EntityConverter;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

    public class DriverEditorViewObject : AutomaticNotificationBase
    {
        /// <summary>
        /// The view property name differs from the entity property it maps to, DriverType.
        /// </summary>
        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "DriverType")]
        public string IdentificationType { get; set; }
        
        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "Name")]
        public string Name { get; set; }

        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "DriverId")]
        public string DriverId { get; set; }

        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "ContactNumber")]
        public string ContactNumber { get; set; }

        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "DefaultVehicle")]
        public string DefaultVehicle { get; set; }

        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "EmailAddress")]
        public string EmailAddress { get; set; }

        [SequoiaEntityPropertyMapper(typeof(IDriverDefinition), "TransportCompany")]
        public string TransportCompany { get; set; }

        /// <summary>
        /// This is the one property mapped to IPhoto rather than IDriverDefinition, and it carries
        /// the image bytes.
        /// </summary>
        [SequoiaEntityPropertyMapper(typeof(IPhoto), "ImageBytes")]
        public byte[] Photo { get; set; }
    }
}
