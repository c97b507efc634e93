using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.DeclarationBuilder
{
	/// <summary>
	/// Container class for declaration build information
	/// </summary>
	public class DeclarationBuilderInformation : IDeclarationBuilderInformation
	{

		/// <summary>
		/// Unique identifier 
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Return the parent entity
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Data used to populate a stock removal declaration
		/// </summary>
		public IStockRemovalDeclarationBuilderData StockRemovalData { get; set; }

		/// <summary>
		/// Badge to associate to declaration builder request
		/// </summary>
		public IBadgeLookup Badge
		{
			get;
			set;
		}

		/// <summary>
		/// Type of declaration to build
		/// </summary>
		public IDeclarationTypeLookup DeclarationType
		{
			get;
			set;
		}

		/// <summary>
		/// Job header associated to a declaration
		/// </summary>
		public IJobHeader JobHeader
		{
			get;
			set;
		}
		/// <summary>
		/// Agent Inventory associated to a declaration
		/// </summary>
		public IAgentInventory AgentInventory
		{
			get;
			set;
		}

		/// <summary>
		/// Information pre-populated by algorithm
		/// </summary>
		public IGbDeclaration PreBuiltDeclaration
		{
			get;
			set;
		}
	}
}
