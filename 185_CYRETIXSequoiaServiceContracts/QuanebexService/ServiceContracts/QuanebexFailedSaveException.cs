/*
 * Exception that carries a list of error messages, set through its settable property rather than a
 * constructor.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts
{
    using System;

    public class QuanebexFailedSaveException : Exception
    {
        public IList<string> ErrorMessages { get; set; }
    }
}
