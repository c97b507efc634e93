using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;
using System;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// TextMessageStatus business entity
    /// </summary>
    [Serializable]
    public sealed class TextMessageStatus : TextMessageStatusDataRow
    {

        #region Ctors and fetch related methods

        /// <summary>
        /// <see cref="CYRETIXBusinessObject">See base class</see>
        /// </summary>
        private TextMessageStatus()
            : this((DataRowBuilder)null)
        {
        }
        /// <summary>
        /// Row builder ctor
        /// </summary>
        public TextMessageStatus(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

    }

}
