/*
 * Entity row for one container of a transhipment; the internal Create factory makes a new one in
 * the parent's persistence manager and sets its parent link.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;
	
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Rdb;
	using FensaFen.Util;
	
	/// <summary>
	/// NctsTranshipmentContainer object ...
	/// </summary>
	[global::System.Serializable()]
	public sealed class NctsTranshipmentContainer : NctsTranshipmentContainerDataRow {
        #region Constructor(s)

		private NctsTranshipmentContainer() : this(null) {}

        /// <exclude/>
		public NctsTranshipmentContainer(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// Called from NctsTranshipment.AddContainer once its 99-container check passes.
        /// </summary>
        internal static NctsTranshipmentContainer Create(NctsTranshipment parentTranshipment)
        {
            var entity = Create<NctsTranshipmentContainer>(parentTranshipment.PersistenceManager);
            entity.NctsTranshipment = parentTranshipment;
            return entity;
        }

        #endregion
    }
}
