namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.ComponentModel;
	using FensaFen.Persistence;
	using FensaFen.Util;
  
    /// <summary>
    /// Container is an entity representation
    /// of the entity Container.
    /// </summary>
    /// <remarks>
    /// This class provides member (column/relation) access to the 'Container' table via its 
    /// base class 'ContainerDataRow'.  
    /// You may override or add behavior by modifying the corresponding .cs file.
    /// </remarks>
	[Serializable()]
    public sealed class Container : ContainerDataRow 
	{
		// Private constructor workaround to support creation by the .NET
		// data binding engine (Infragistics grids, etc.).
        #pragma warning disable 1591
        private Container() : this(null) { }
		#pragma warning restore 1591

        /// <summary>
        /// Constructor used when loading and materializing property values
        /// from a database.
        /// </summary>
        /// <param name="pRowBuilder">Used by the table to pass property values to 
        /// new entity instances being loaded from a database</param>
        /// 
        public Container(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		
        internal static Container Create(Item itemToRelateTo)
        {
            Container newContainer = Create<Container>(itemToRelateTo.PersistenceManager);
            newContainer.Item = itemToRelateTo;
            return newContainer;
        }

	}
}
