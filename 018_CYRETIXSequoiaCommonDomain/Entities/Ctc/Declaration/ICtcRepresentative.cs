/*
 * A declaration's representative, linked by an optional account id and described by an
 * identification number, numeric status, contact details, name and short code.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcRepresentative : ISequoiaEntity, IUniqueIdentifier
    {
        Guid? AssociatedAccountId { get; set; }
        string IdentificationNumber { get; set; }
        int? Status { get; set; }
        ICtcContactPerson ContactDetails { get; set; }
        string Name { get; set; }
        string ShortCode { get; set; }
    }
}
