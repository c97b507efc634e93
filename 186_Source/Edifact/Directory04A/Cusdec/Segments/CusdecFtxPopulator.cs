using System;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates FTX segments for a Cusdec message.
    /// </summary>
    internal static class CusdecFtxPopulator
    {
        #region Header Level Ftx
        /// <summary>
        /// Method to populate a header Ai Statements Segment (FTX).
        /// </summary>
        /// <param name="message">EDIFACT message object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateHeaderAiStatementsSegmentFromDeclaration(ICusdec04AMessage message, Declaration declaration)
        {
            foreach (AIStatement aiStatement in declaration.SadHeader.AIStatements)
            {
                CusdecFtxAiStatementSegment segment = message.AddAiStatement(aiStatement.AIStatementCode.Code);

                // Only include the text if there's something to pass.
                if (aiStatement.Text != null && !string.IsNullOrEmpty(aiStatement.Text.Trim()))
                {
                    segment.Text = aiStatement.Text;
                }
            }
        }
        #endregion
        #region CUSDEC Msg Level Ftx
        /// <summary>
        /// Method to populate a reason for amendment segment (FTX) from a declaration.
        /// </summary>
        /// <param name="message">EDIFACT message object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateReasonForAmendmentSegmentFromDeclaration(CusdecMessageBase message,
            Declaration declaration)
        {
            var sb = new StringBuilder();
            foreach (Amendment amendment in declaration.SadHeader.Amendments)
            {
                sb.Append(amendment.Reason);
            }
            if (sb.Length == 0)
                return;
            sb.Replace(Environment.NewLine, ". ");
            message.AddReasonForAmendment(sb.ToString());
        }

        /// <summary>
        /// Method to populate a reason for deletion segment (FTX) from a declaration.
        /// </summary>
        /// <param name="message">CUSDEC XTC message object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateReasonForDeletionSegmentFromDeclaration(CusdecXtcMessage message,
            Declaration declaration)
        {
            var sb = new StringBuilder();
            foreach (Amendment amendment in declaration.SadHeader.Amendments)
            {
                sb.Append(amendment.Reason);
            }
            if (sb.Length == 0)
                return;
            sb.Replace(Environment.NewLine, ". ");
            message.AddReasonForDeletion(sb.ToString());
        }
        #endregion
        #region Item Level
        /// <summary>
        /// Method to populate a CUSDEC Ai Statements Segment (FTX).
        /// </summary>
        /// <param name="segment">EDIFACT segment object.</param>
        /// <param name="declarationItem">The source declaration item object.</param>
        internal static void PopulateItemAiStatementsSegmentFromDeclaration<T>(T segment,
            DeclarationItem declarationItem)
            where T : CusdecCstItemBaseSegment
        {
            foreach (AIStatement aiStatement in declarationItem.AIStatements)
            {
                var ftxSegment = segment.AddFtxAiStatement();
                ftxSegment.Code = aiStatement.AIStatementCode.Code;
                // Only include the text if there's something to pass.
                if (aiStatement.Text != null && !string.IsNullOrEmpty(aiStatement.Text.Trim()))
                {
                    ftxSegment.Text = aiStatement.Text;
                }
            }
        }
        #endregion
    }
}
