using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
	/// <summary>
	/// Wrapper object for Ncts Guarantee Types.
	/// </summary>
	public class GuaranteeTypeViewObject
	{	
		/// <summary>
		/// Gets and sets the Ncts Guarantee Type entity.
		/// </summary>
		public NctsGuaranteeType WrappedEntity { get; set; }

		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="guaranteeType">Entity object.</param>
		public GuaranteeTypeViewObject(NctsGuaranteeType guaranteeType)
		{
			WrappedEntity = guaranteeType;
		}

		/// <summary>
		/// Overriden ToString method.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return WrappedEntity.IsNullEntity ? 
				string.Empty : string.Format("{0} - {1}", 
					WrappedEntity.NctsGuaranteeTypeCode, 
					WrappedEntity.Name);
		}

	}

}
