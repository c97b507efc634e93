/*
 * Carries the result of amending an ICS declaration back to the caller: the declaration's
 * identifier, a status description and audit fields whose nullable dates may be absent.
 */
using System;

using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
    public class AmendIcsDeclarationResult
    {
        public IEntityIdentifier IcsDeclarationIdentifier { get; set;}
        
        public string StatusDescription { get; set;}
        
        public string CreatedBy { get; set;}
        
        public DateTime? CreatedOn { get; set;}
        
        public string ModifiedBy { get; set;}
        
        public DateTime? ModifiedOn { get; set;}        
    }
}
