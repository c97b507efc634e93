/*
 * Declares a client-side proxy that fetches report data for a set of declarations identified by
 * Guid.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public interface IClientDeclarationServiceProxy
    {
        IList<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds);
    }
}
