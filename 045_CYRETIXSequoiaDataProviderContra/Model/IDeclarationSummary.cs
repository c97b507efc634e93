/*
 * Declares a short declaration summary with type text, an offline flag, a master UCR and a list of
 * CPC code strings.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    public interface IDeclarationSummary
    {
        Guid DeclarationId { get; set; }

        string DeclarationType { get; set; }

        bool IsOffline { get; set; }

        string MasterUcr { get; set; }
        
        /// <summary>
        /// CPC codes are a list of plain strings, so one declaration can carry several.
        /// </summary>
        IList<string> CpcCodes { get; set; }
    }
}
