/*
 * Two data classes for airwaybill status tracking. FreightStatusUpdate describes a shipment by
 * prefix, master, origin, destination, pieces and weight, and holds a list of
 * FreightStatusUpdateDetail entries. Each entry records a code with its update time, pieces,
 * weight and description.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class FreightStatusUpdateDetail : IFreightStatusUpdateDetail
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string Code { get; set; }
        public DateTime UpdateTime { get; set; }
        public int Pieces { get; set; }
        public decimal? Weight { get; set; }
        public string Description { get; set; }
    }

    public class FreightStatusUpdate : IFreightStatusUpdate
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ParentEntityType { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public int Pieces { get; set; }
        public decimal? Weight { get; set; }
        /// <summary>
        /// No initializer creates this list, so it is null until a caller assigns one. Calling Add
        /// before then throws a NullReferenceException.
        /// </summary>
        public IList<IFreightStatusUpdateDetail> StatusUpdates { get; set; }
    }
}
