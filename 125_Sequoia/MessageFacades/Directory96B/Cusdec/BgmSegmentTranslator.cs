using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    internal static class BgmSegmentTranslator
    {
        /// <summary>
        /// Translates the document beginning of message (BGM) segment details onto the provided NCTS declaration
        /// </summary>
        /// <param name="nctsDeclaration">NCTS declaration to update with the BGM details</param>
        /// <param name="beginningOfMessage">BGM segment to retrieve the details from</param>
        internal static void TranslateDeclarationDetails(NctsDeclaration nctsDeclaration, Cusdec96BBgmSegment beginningOfMessage)
        {
            var persistenceManager = nctsDeclaration.PersistenceManager;

            var query = NctsDeclarationTypeQueries.GetNctsDeclarationTypeByCode(beginningOfMessage.TypeOfDeclaration);
            var typeList = persistenceManager.GetEntities<NctsDeclarationType>(query);

            if (typeList.Count != 1) throw new System.InvalidOperationException("Unable to determine declaration type to use for new Ncts Declaration");

            nctsDeclaration.NctsDeclarationType = typeList[0];
        }
    }
}
