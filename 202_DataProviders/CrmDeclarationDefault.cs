using System;
using System.Data;
using System.Data.SqlTypes;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;




// *** USING YOUR OWN PARTIAL CLASSES ***
//
// If this project utilizes customized partial classes, 
// then the partial classes that were generated for your
// project might be overwritten (overridden) when new code is generated. 
//
// To ensure that customized partial classes will NEVER be overwritten,  
// it is HIGHLY RECOMMENDED that all customized partial classes are
// written to files that are under a separate directory - distinct & different  
// from the directory where this Entity wrapper file will be generated to. 
//
// For example, suppose this file was generated to directory "Entities".  
// One would then create and build all customized partial classes in  
// some other directory such as "CustomEntities".  
//
// All customizations should be appropriately named with extension of "partial" class name.
//
// E.g.  If this project has an Entity called Employee, then one would 
// implement a file called EmployeeCustomized.cs.


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
   /// <summary>
   /// Entity 'CrmDeclarationDefault' generated parent EntityRow.   
   /// All properties of this class are strongly typed mapped to a column in this entity's underlying database table.	
   /// </summary>
   
   [System.Serializable]
   public sealed class CrmDeclarationDefault : CrmDeclarationDefaultDataRow
   {
      private CrmDeclarationDefault() : this((DataRowBuilder)null) {}
      
      /// <summary>
      /// Constructs a new instance of <see cref="CrmDeclarationDefault"/> class.
      /// If creating instance manually via a language <c>new</c> expression
      /// then you must also set all <c>NOT NULL and NO DEFAULT</c> columns. 
      /// </summary>
      public CrmDeclarationDefault(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
   }

   
}
