/*
 * Gathers what belongs to one CPC code lookup: its measures, its AI statements and the methods of
 * payment excluded for it. None of the three lists is created here, so each is null until a caller
 * assigns it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class CpcDetail : ICpcDetail
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public ICpcCodeLookup CpcCode { get; set; }
        public IList<ICpcMeasure> CpcMeasures { get; set; }
        public IList<ICpcAiStatement> CpcAiStatements { get; set; }
        public IList<IExcludedMethodOfPayment> ExcludedMethodOfPayments { get; set; }
    }
}
