/*
 * Carries one declaration error: a message plus a list of extra detail lines. The list is not
 * initialised here, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Error;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Error
{
    public class IcsDeclarationError : IIcsDeclarationError
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ErrorMessage { get; set; }
        public List<string> AdditionalInformation { get; set; }
    }
}
