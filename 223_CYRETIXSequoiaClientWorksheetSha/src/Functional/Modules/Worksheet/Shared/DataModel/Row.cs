namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    #region Namespace Imports

    using System.Runtime.CompilerServices;

    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
    using CYRETIX.Sequoia.Common.AopPatterns.Attributes;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.AopPatterns.Common.Message;

    using FensaFen.EntityModel.Validation;

    using Microsoft.Practices.Unity;

    #endregion

    #region Namespace Imports

    using FensaFen;

    #endregion


    #region Using Imports

    using CYRETIX.Common;
    using CYRETIX.Common.Shared;

    #endregion

    [PostBuildMessage(BehaviourType.Add, 1)]
    public partial class Row : ILookupUnboundEntity
    {
    }
}
