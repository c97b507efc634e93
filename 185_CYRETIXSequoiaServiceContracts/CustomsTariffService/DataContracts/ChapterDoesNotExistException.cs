/*
 * Exception built only from a caller-supplied message; the Serializable attribute lets binary
 * serialization handle it.
 */
using System;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [Serializable]
    public class ChapterDoesNotExistException : Exception
    {
        public ChapterDoesNotExistException(string message)
            : base(message)
        {
        }

    }
}
