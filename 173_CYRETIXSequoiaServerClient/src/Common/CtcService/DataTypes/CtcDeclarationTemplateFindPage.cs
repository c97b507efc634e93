using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcDeclarationTemplateFindPage
    {
        public IList<CtcDeclarationTemplateFindResult> Results = new List<CtcDeclarationTemplateFindResult>();
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public Guid? NextPageToken { get; set; }
    }
}
