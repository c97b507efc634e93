/*
 * Supplies the image for an unbound grid column over external removal rows. A row whose StateID
 * equals either of two fixed state GUIDs gets the bullet_error resource. Every other state, and
 * row data that isn't an IExternalRemovalDataListItem, gets a 1×1 blank bitmap.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters
{
    public class ExternalRemovalDataStateIconDataConverter : IGridDataConverter
    {
        private readonly Image m_NoImage = new Bitmap(1, 1);
        /// <summary>
        /// Parsed once for the type; a row is flagged only when its StateID equals one of these two
        /// values exactly.
        /// </summary>
        private static readonly Guid m_DeclarationGenerationError = Guid.Parse("256F4718-488E-437E-A80F-C0D2CF02384D");
        private static readonly Guid m_ProblemPostingDeclaration = Guid.Parse("54389F2E-7215-4A66-A3AC-EFA6215EC26C");

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Object; }
        }

        public object Convert(object rowData)
        {
            var removalData = rowData as IExternalRemovalDataListItem;

            if (removalData == null)
            {
                return m_NoImage;
            }

            if (removalData.StateID != m_DeclarationGenerationError && removalData.StateID != m_ProblemPostingDeclaration)
            {
                return m_NoImage;
            }

            return Resources.bullet_error;
        }
    }
}
