using System;
using System.Data;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class BadgeFunctions : BadgeFunctionsDataRow
    {
        // No public default constructor so the object cannot be created without a parameter.
        private BadgeFunctions()
            : this(null)
        {
        }

        public BadgeFunctions(DataRowBuilder pRowBuilder) :
            base(pRowBuilder)
        {
        }
    }
}
