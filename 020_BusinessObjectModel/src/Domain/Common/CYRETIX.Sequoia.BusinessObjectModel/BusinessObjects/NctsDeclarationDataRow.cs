namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Represents a documented database entity which extends the DataRow class
	/// allowing it to be made strongly typed. This particular class is abstract
	/// and is intended to provide a set of core database columns and relations. Any
	/// generated code within this file is subject to re-generation and any
	/// developer changes may be lost. </summary>
	/// <remarks>
	/// To extend, consider creating a custom class which inherits from
	/// NctsDeclarationDataRow. </remarks>
	[Serializable]
	public abstract partial class NctsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Gets or sets the associated table NctsDeclarationStatus value</summary>
		public virtual NctsDeclarationStatus NctsDeclarationStatus {
			get {
				NctsDeclarationStatus result;
                if (GetInterceptor("NctsDeclarationStatus", GetNctsDeclarationStatusImpl, out result)) return result;
                return GetNctsDeclarationStatusImpl();
            }
			set {
                if (!SetInterceptor("NctsDeclarationStatus", value, SetNctsDeclarationStatusImpl))
                    SetNctsDeclarationStatusImpl(value);
            }
        }
		private NctsDeclarationStatus GetNctsDeclarationStatusImpl() {
			return GetParent<NctsDeclarationStatus>(EntityRelations.NctsDeclarationStatus_NctsDeclaration, DomainRelationQueryStrategy.DefaultQueryStrategy);
		}
		private void SetNctsDeclarationStatusImpl(NctsDeclarationStatus value) {
			SetParent(EntityRelations.NctsDeclarationStatus_NctsDeclaration, value);
		}

	}
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
