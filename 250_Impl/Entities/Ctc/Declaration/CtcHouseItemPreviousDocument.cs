using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
    public class CtcHouseItemPreviousDocument: ICtcHouseItemPreviousDocument
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Entity references a parent, used in complex entity structures
        /// It is automatically set by the Unity frammework
        /// </summary>
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }

        public int? GoodsItemNumber { get; set; }
        public string TypeOfPackages { get; set; }
        public int? NumberOfPackages { get; set; }
        public string MeasurementUnitAndQualifier { get; set; }
        public decimal? Quantity { get; set; }

        public string ComplementOfInformation { get; set; }
    }
}
