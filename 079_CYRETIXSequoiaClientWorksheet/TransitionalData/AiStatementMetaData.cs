/*
 * Holds a code and its text as a plain settable pair.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
   internal class AiStatementMetaData
   {
      #region Public Properties

      public string Code { get; set; }
      public string Text { get; set; }

      #endregion
   }
}
