using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]
    public sealed class IcsCode : IcsCodeDataRow
    {
        #region Constructors

        /// <summary>
        /// Private default Constructor required to support deserialization 
        /// </summary>
        private IcsCode()
            : this(null)
        {
        }

        /// <summary>
        /// Standard Constructor 
        /// Intended for programmatic use to create a new BO.
        /// </summary>
        /// <param name="pRowBuilder">Datarow builder object.</param>
        public IcsCode(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion
    }
}
