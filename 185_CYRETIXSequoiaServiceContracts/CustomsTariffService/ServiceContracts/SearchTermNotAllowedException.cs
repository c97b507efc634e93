/*
 * Exception exposing the rejected search term through a privately settable property.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts
{
    public class SearchTermNotAllowedException : Exception
    {
        public string InvalidSearchTerm { get; private set; }
    }
}
