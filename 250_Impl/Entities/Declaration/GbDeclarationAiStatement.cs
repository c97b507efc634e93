using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationAiStatement</c> implements an additional statement required to fully describe a 
    /// Goods Item or UK Declaration, or to make a declaration effective. 
    /// More than one statement may be included within a message, allowing multiple statements per declaration.
    /// </summary>
    public class GbDeclarationAiStatement : IGbDeclarationAiStatement
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the code for the additional statement being made
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public IAiStatementCodeLookup Code { get; set; }

        /// <summary>
        /// Gets or sets the text for the additional statement being made.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }
    }
}
