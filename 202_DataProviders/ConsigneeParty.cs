using System;
using System.Data;
using System.Xml.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel.Design.Serialization;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    ///   Represents a single Consignee party, which might be relate to s single SadHeader or a single Item.
    /// </summary>
    /// <remarks>
    ///   That is, a ConsigneeParty entity can relate to only one other entity, and that relationship is not known at
    ///   construction time, rather it is set at a later stage.
    /// </remarks>
    /// 
    [Serializable]
    public sealed class ConsigneeParty : ConsigneePartyDataRow, IDataProviderDeclarationParty, IPartyInfo
    {
        #region Constructors

        private ConsigneeParty() : this(null) {}

        public ConsigneeParty(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion

        #region Factory Methods

        internal static ConsigneeParty Create(SadHeader headerToRelateTo)
        {
            DeclarationPartyCreator declarationPartyCreator = new DeclarationPartyCreator();
            return declarationPartyCreator.CreateHeaderParty<ConsigneeParty>(headerToRelateTo);
        }

        internal static ConsigneeParty Create(Item itemToRelateTo)
        {
            DeclarationPartyCreator declarationPartyCreator = new DeclarationPartyCreator();
            return declarationPartyCreator.CreateItemParty<ConsigneeParty>(itemToRelateTo);
        }

        #endregion

        #region DeclarationDataProvider Methods

        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            if (!ItemParty.IsNullEntity)
            {
                // This consigneeParty is currently related to an item so that relationship must be removed
                ItemParty.Item = PersistenceManager.GetNullEntity<Item>();
                ItemParty.ConsigneeParty = PersistenceManager.GetNullEntity<ConsigneeParty>();
            }

            if (SadHeaderParty.IsNullEntity)
            {
                // DeclarationParty party requires a new SadHeaderParty to be created
                DeclarationBusinessObjectBase.Create<SadHeaderParty>(PersistenceManager).ConsigneeParty = this;
            }

            // This property must be set last as it triggers immediate validation (thus the above must be in place)
            SadHeaderParty.SadHeader = sadHeader;
        }

        internal void RelateToItem(Item item)
        {
            if (!SadHeaderParty.IsNullEntity)
            {
                // This consigneeParty is currently related to a sadHeader so that relationship must be removed
                SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.ConsigneeParty = PersistenceManager.GetNullEntity<ConsigneeParty>();
            }

            if (ItemParty.IsNullEntity)
            {
                // DeclarationParty party requires a new ItemParty to be created
                DeclarationBusinessObjectBase.Create<ItemParty>(PersistenceManager).ConsigneeParty = this;
            }

            // This property must be set last as it triggers immediate validation (thus the above must be in place)
            ItemParty.Item = item;
        }

        #endregion

        #region Overrides

        public override void Delete()
        {
            if (!ItemParty.IsNullEntity)
            {
                ItemParty.Delete();
            }

            if (!SadHeaderParty.IsNullEntity)
            {
                SadHeaderParty.Delete();
            }
            
            base.Delete();
        }

        #endregion
    }
}
