namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;

    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    [Serializable]
    public sealed class NctsDeclarationExternalReference : NctsDeclarationExternalReferenceDataRow
	{
		//=============================================================
		//	
		//	PRIVATE CONSTRUCTOR REGION
		//	
		//=============================================================
		//	
		//	- NctsDeclarationExternalReference()
		//	
		//=============================================================
		#region Private Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDeclarationExternalReference"/> class.
        /// </summary>
        private NctsDeclarationExternalReference()
            : this(null)
        {
        }
		#endregion

        //=============================================================
        //	
        //	PUBLIC CONSTRUCTOR REGION
        //	
        //=============================================================
        //	
        //	+ NctsDeclarationExternalReference(DataRowBuilder)
        //	
        //=============================================================
		#region Public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDeclarationExternalReference"/> class.
		/// </summary>
        /// <param name="pRowBuilder">
		//		The DataRowBuilder with which to construct the underlying DataRow
		/// </param>

        public NctsDeclarationExternalReference(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

		#endregion
	}

}
