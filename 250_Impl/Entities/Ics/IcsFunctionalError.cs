/*
 * Describes one functional error as five independent strings: a technical message, a description,
 * a validation code, a pointer and a formatted message.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsFunctionalError: Domain.Entities.Ics.IIcsFunctionalError
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsFunctionalError

        public string TechnicalErrorMessage { get; set; }

        public string Description { get; set; }

        public string ValidationCode { get; set; }

        public string Pointer { get; set; }

        /// <summary>
        /// FriendlyFormattedError is stored, not built from the other fields, so whoever fills it
        /// keeps it consistent with them.
        /// </summary>
        public string FriendlyFormattedError { get; set; }

        #endregion
    }
}
