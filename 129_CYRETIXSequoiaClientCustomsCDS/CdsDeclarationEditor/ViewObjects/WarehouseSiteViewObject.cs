using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents a view object that contains the Warehouse Sites
	/// It acts as a Proxy as it should instance multiple Warehouse Site Entities
	/// </summary>
	public class WarehouseSiteViewObject
	{
		public IWarehouseSiteLookup WrappedEntity { get; }

		public string WarehouseSiteDisplayValue => this.WrappedEntity.ShortCode;

		public Guid WarehouseSiteId => this.WrappedEntity.Id;

		public WarehouseSiteViewObject(IWarehouseSiteLookup warehouseSiteToWrap)
		{
			this.WrappedEntity = warehouseSiteToWrap;
		}

		public override string ToString()
		{
			return this.WarehouseSiteDisplayValue;
		}
	}
}
