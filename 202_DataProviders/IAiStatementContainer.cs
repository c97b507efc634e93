/*
 * Contract for objects that own AI statements: create one, list them read-only, or delete several
 * by id.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;

namespace  CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    public interface IAiStatementContainer {
        AIStatement AddNewAiStatement();
        ReadOnlyEntityList<AIStatement> AiStatements { get; }
        void DeleteAiStatements(IList<Guid> aiStatementsIdsDelete);
    }
}
