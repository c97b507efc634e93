/*
 * An exception type that carries no message, inner exception or extra data of its own.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class UnableToUpdateTotalNumberOfPackagesException : Exception
    {
        public UnableToUpdateTotalNumberOfPackagesException()
        {
        }
    }
}
