/*
 * Pairs a declaration item view object with a filter string, both set once in the constructor and
 * read-only to callers.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public class CpcProcedureCodeArg
    {
        public CdsDeclarationItemViewObject CurrentItemViewObject { get; private set; }
        public string Filter { get; private set; }

        /// <summary>
        /// Stores both arguments as given with no null checks, so either property can be null.
        /// </summary>
        public CpcProcedureCodeArg(CdsDeclarationItemViewObject viewObject, string filter)
        {
            CurrentItemViewObject = viewObject;
            Filter = filter;
        }
    }
}
