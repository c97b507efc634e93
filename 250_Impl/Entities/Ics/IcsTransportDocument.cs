/*
 * Holds a transport document as two strings, a document number and a type, plus an Id and parent
 * link.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsTransportDocument: Domain.Entities.Ics.IIcsTransportDocument
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IcsTransportDocument

        public string DocumentNumber { get; set; }

        /// <summary>
        /// Type is a free string; no set of allowed types is enforced here.
        /// </summary>
        public string Type { get; set; }

        #endregion
    }
}
