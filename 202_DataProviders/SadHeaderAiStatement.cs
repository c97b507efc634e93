namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	using System;

	// This file was generated from the template 'UserPartialType.cs.xslt'.

	/// <summary>
	/// The SadHeaderAiStatement type implements business logic for the SadHeaderAiStatement data row type.
	/// </summary>
	[Serializable]
	public sealed class SadHeaderAiStatement : SadHeaderAiStatementDataRow { 
		#region Constructors

		/// <summary>Construct an initialized SadHeaderAiStatement instance.</summary>
		/// <remarks><para>This default parameterless constructor is used by
		/// DevForce infrastructure and is not available for general use.</para></remarks>
		private SadHeaderAiStatement() : this(null) { }
		
		/// <summary>Construct an initialized SadHeaderAiStatement instance.</summary>
		/// <remarks><para>This constructor should not be called by client code.</para>
		/// <para>It is called by the RDB infrastructure when initializing an entity
		/// from the data returned for the entity resulting from a query or Fetch operation.</para></remarks>
		/// <param name="pRowBuilder">Internal RDB parameter that is always supplied by the RDB infrastructure.</param>
		public SadHeaderAiStatement(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion Constructors
	} // END class  SadHeaderAiStatement
}
