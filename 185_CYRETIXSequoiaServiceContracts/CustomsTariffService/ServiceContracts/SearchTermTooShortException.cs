/*
 * Exception carrying an InvalidSearchTerm that only the class itself can set.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    public class SearchTermTooShortException : Exception
    {
        public string InvalidSearchTerm { get; private set; }
    }
}
