/*
 * Signature details for an air waybill, all stored as free text.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class SignatureDetail : ISignatureDetail
    {
        #region ISignatureDetail Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// Date is a string, so it is not parsed or checked as a date here.
        /// </summary>
        public string Date { get; set; }

        public string Place { get; set; }

        public string SignedBy { get; set; }

        public string FreeText { get; set; }

        #endregion
    }
}
