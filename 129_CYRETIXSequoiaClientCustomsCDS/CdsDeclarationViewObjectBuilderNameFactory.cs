/*
 * Maps declaration type ids to view-object builder name strings through a fixed table that the
 * constructor fills. Lookups read that table and never change it after construction. Several type
 * ids can share one builder name, so the mapping is many-to-one.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public class CdsDeclarationViewObjectBuilderNameFactory : ICdsDeclarationViewObjectBuilderNameFactory
    {
        /// <summary>
        /// Keys are declaration type ids and values are builder names. The table is filled once in
        /// the constructor and only read afterwards.
        /// </summary>
        private readonly IDictionary<Guid, string> m_DeclarationViewObjectBuilders = new Dictionary<Guid, string>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so every id listed here must
        /// be distinct or construction fails.
        /// </summary>
        public CdsDeclarationViewObjectBuilderNameFactory()
        {
            
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"), "builder://viewObject//import/fullDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"), "builder://viewObject//import/supplementaryDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D"), "builder://viewObject//import/simplifiedDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"), "builder://viewObject//import/c21Declaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"), "builder://viewObject//import/eidrDeclaration");

            // These four distinct type ids all resolve to the same export fullDeclaration builder
            // name.
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65"), "builder://viewObject//export/fullDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"), "builder://viewObject//export/fullDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4"), "builder://viewObject//export/fullDeclaration");
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"), "builder://viewObject//export/fullDeclaration");
            
            // This is a second id that resolves to the import supplementaryDeclaration builder
            // name.
            this.m_DeclarationViewObjectBuilders.Add(Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"), "builder://viewObject//import/supplementaryDeclaration");
        }

        /// <summary>
        /// This uses the dictionary indexer, so an id that is not in the table throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public string GetDeclarationViewObjectBuilderNameByType(Guid declarationTypeId)
        {
            return this.m_DeclarationViewObjectBuilders[declarationTypeId];
        }
    }
}
