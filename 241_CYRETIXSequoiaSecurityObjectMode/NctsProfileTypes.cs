/*
 * Declares an internal contract through which a modification timestamp can be written but not
 * read.
 */
using System;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;
using FensaFen.Persistence;
namespace CYRETIX.Sequoia.SecurityObjectModel
{
    internal interface IModifiedByNameAndTimeStamp
    {
        DateTime ModifiedOn { set; }
    }
}
