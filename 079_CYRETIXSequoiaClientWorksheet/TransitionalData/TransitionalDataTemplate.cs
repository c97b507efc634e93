/*
 * Pairs a declaration item with a transitional row as two settable properties, with no behaviour.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData
{
   internal class AutoPopulateTaxLineObject
   {      
      public DeclarationItem Item { get; set; }
      public TransitionalRow FirstRow { get; set; }
   }
}
