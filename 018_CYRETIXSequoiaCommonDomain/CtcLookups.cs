/*
 * Two lookup contracts, each an ISequoiaEntity with a code, a description and ValidFrom. They are
 * declared outside any namespace, so they are visible globally.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;

public interface ICtcSupplyChainActorRoleLookup : ISequoiaEntity
{
    string Code { get; set; }

    string Description { get; set; }

    DateTime ValidFrom { get; set; }
}


public interface ICtcUnDangerousGoodsCodeLookup : ISequoiaEntity
{
    string Code { get; set; }

    string Description { get; set; }

    DateTime ValidFrom { get; set; }
}
