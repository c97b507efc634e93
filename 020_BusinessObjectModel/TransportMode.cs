using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel.Common;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class TransportMode : TransportModeDataRow
    {

        #region Constructors

        //This private constructor allows us to programmatically create a new TransportMode.
        private TransportMode() : this (null) {}

        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="pRowBuilder">The builder that defines the row's schema.</param>
        public TransportMode(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion

        public override string ToString()
        {
            if (string.IsNullOrEmpty(Code) || string.IsNullOrEmpty(Description))
                return string.Empty;

            return string.Format("{0} - {1}", Code, Description);
        }
    }
}
