/*
 * Serializable party reduced to a single name.
 */
using System;

namespace CYRETIX.Archiving.SequoiaDataProvider.Models
{
    [Serializable]
    public class SerilaisableCdsDeclarationParty
    {
        public string Name { get; set; }
    }
}
