using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using CYRETIX.Sequoia.Toolbox.WarehouseUpdate.Properties;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="SequoiaDB")]
	public class DeclarationDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
        public DeclarationDataContext()
            : base(Settings.Default.SequoiaDBConnectionString, mappingSource)
		{
		}
		
        public DeclarationDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
        public DeclarationDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
        public DeclarationDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
        public DeclarationDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Declaration> Declarations
		{
			get
			{
				return this.GetTable<Declaration>();
			}
		}
	}
}
#pragma warning restore 1591
