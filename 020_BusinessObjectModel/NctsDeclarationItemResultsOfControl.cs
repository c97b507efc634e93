/*
 * Sealed concrete item/results-of-control row; it adds only constructors and takes all behaviour
 * from its generated base row.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;

    [Serializable]
    public sealed class NctsDeclarationItemResultsOfControl : NctsDeclarationItemResultsOfControlDataRow
    {
        private NctsDeclarationItemResultsOfControl()
            : this((System.Data.DataRowBuilder)null) {}

        public NctsDeclarationItemResultsOfControl(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}
    }
}
