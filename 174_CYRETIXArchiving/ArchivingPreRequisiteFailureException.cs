/*
 * Exception carrying just a message string, handed unchanged to the base Exception.
 */
using System;

namespace CYRETIX.Archiving.ServiceInterface
{
    public class ArchivingPreRequisiteFailureException : Exception
    {
        public ArchivingPreRequisiteFailureException(String error) : base(error)
        {
        }
    }
}
