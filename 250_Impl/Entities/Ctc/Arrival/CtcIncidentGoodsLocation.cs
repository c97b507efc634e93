using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Arrival
{
    public class CtcIncidentGoodsLocation: ICtcIncidentGoodsLocation
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string IdentificationQualifier { get; set; }
        public string UNLocode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Eori { get; set; }
        public string Name { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostCode { get; set; }
        public string AddressCity { get; set; }
        public string Country { get; set; }
    }
}
