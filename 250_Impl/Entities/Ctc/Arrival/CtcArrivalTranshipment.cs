using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Arrival
{
    public class CtcArrivalTranshipment: ICtcArrivalTranshipment
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? ContainerIndicator { get; set; }
        public int? IdentificationType { get; set; }

        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
    }
}
