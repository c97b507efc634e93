/*
 * Who created a record, as a Guid, and when, as a DateTime; both can be set.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface ICreationDetails
    {
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
    }
}
