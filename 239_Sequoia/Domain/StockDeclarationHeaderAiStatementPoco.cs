/*
 * Maps one statement row of the StockDeclarationHeaderAiStatement table, a code and text pair.
 * Code and Text map by property name.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Domain
{
    [TableName("[CustomsWarehouse].[StockDeclarationHeaderAiStatement]")]
    [PrimaryKey("StockDeclarationHeaderAiStatementID", autoIncrement = false)]
    public class StockDeclarationHeaderAiStatementPoco
    {
        [Column("StockDeclarationHeaderAiStatementID")]
        public Guid StockDeclarationHeaderAiStatementId { get; set; }

        /// <summary>
        /// StockDeclarationId links the statement to its declaration. One declaration can have
        /// several statement rows, each with its own key.
        /// </summary>
        [Column("StockDeclarationID")]
        public Guid StockDeclarationId { get; set; }

        public string Code { get; set; }

        public string Text { get; set; }
    }
}
