/*
 * An exception type that carries only a message and adds no members of its own.
 */
using System;

namespace CYRETIX.Archiving.MongoArchivesDataProvider
{
    public class MongoDatabaseFailureException : Exception
    {
        public MongoDatabaseFailureException(string message) : base(message)
        {
        }
    }
}
