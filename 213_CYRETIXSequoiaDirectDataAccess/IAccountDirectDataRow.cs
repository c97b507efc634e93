namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	/// <summary>
	/// Declares a setter for each column of an account row. Every method takes one column value and
	/// returns IAccountDirectDataRow, so calls can be chained before the inherited Insert or
	/// Update.
	/// </summary>
	public interface IAccountDirectDataRow : IDirectDataRow
	{
		IAccountDirectDataRow AccountID(Guid value);
		IAccountDirectDataRow SiteID(Guid value);
		IAccountDirectDataRow CountryID(Guid? value);
		IAccountDirectDataRow ShortCode(string value);
		IAccountDirectDataRow Name(string value);
		IAccountDirectDataRow AccountNumber(string value);
		IAccountDirectDataRow Eori(string value);
		IAccountDirectDataRow MainPhone(string value);
		IAccountDirectDataRow Fax(string value);
		IAccountDirectDataRow Website(string value);
		/// <summary>
		/// IsCustomer, IsProspect and IsSupplier take bool? and so accept null, while IsActive and
		/// IsSingleUse require a value.
		/// </summary>
		IAccountDirectDataRow IsCustomer(bool? value);
		IAccountDirectDataRow IsProspect(bool? value);
		IAccountDirectDataRow IsSupplier(bool? value);
		IAccountDirectDataRow IsActive(bool value);
		IAccountDirectDataRow IsSingleUse(bool value);
		IAccountDirectDataRow Notes(string value);
		IAccountDirectDataRow CreatedBy(Guid value);
		IAccountDirectDataRow CreatedOn(DateTime value);
		IAccountDirectDataRow ModifiedBy(Guid? value);
		IAccountDirectDataRow ModifiedOn(DateTime? value);
		IAccountDirectDataRow UnpunctuatedName(string value);
	}
}
