/*
 * Holds one supporting document reference for unloading remarks: an optional sequence number, a
 * document type, a reference number and extra information. It has no lists and no constructor, so
 * a new instance has Guid.Empty as Id and null in every other property.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.UnloadingRemarks
{
    public class CtcUnloadingRemarksSupportingDocument : ICtcUnloadingRemarksSupportingDocument
    {
        #region ICtcUnloadingRemarksSupportingDocument Members

        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public string ComplementOfInformation { get; set; }

        #endregion
    }
}
