/*
 * Carries an optional item value and a list of code-and-text statements. The constructor starts
 * the list empty, so it is never null unless a caller assigns null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
   internal class DeclarationItemMetaData
   {
      #region Public Properties
      public List<AiStatementMetaData> AiStatements { get; set; }
      #endregion

      #region Internal Properties

      internal decimal? ItemValue { get; set; }
                
      #endregion

      #region Constructor

      public DeclarationItemMetaData()
      {
         this.AiStatements = new List<AiStatementMetaData>();
      }

      #endregion
   }
}
