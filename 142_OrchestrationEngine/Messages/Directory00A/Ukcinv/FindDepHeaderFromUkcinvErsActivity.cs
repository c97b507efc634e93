using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    [ActivityValidator(typeof(FindDepHeaderFromUkcinvErsActivityValidator))]
    public class FindDepHeaderFromUkcinvErsActivity : Activity
    {
        private readonly IList<BusinessObjectSummary> _DepHeaders = new List<BusinessObjectSummary>();

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty GatewayProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<FindDepHeaderFromUkcinvErsActivity>(x => x.Gateway), 
                typeof (string), typeof (FindDepHeaderFromUkcinvErsActivity));

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<FindDepHeaderFromUkcinvErsActivity>(activity => activity.SourceMessage), 
                typeof(IEdiMessage), typeof (FindDepHeaderFromUkcinvErsActivity));

        public string Gateway
        {
            get
            {
                return (string)GetValue(GatewayProperty);
            }
            set
            {
                SetValue(GatewayProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the source message.
        /// </summary>
        /// <value>The source message.</value>
        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage)GetValue(SourceMessageProperty);
            }
            set
            {
                SetValue(SourceMessageProperty, value);
            }
        }

        /// <summary>
        /// The DEP headers corresponding to the declaration header.
        /// </summary>
        public ReadOnlyCollection<BusinessObjectSummary> DepHeaders
        {
            get
            {
                return new ReadOnlyCollection<BusinessObjectSummary>(_DepHeaders);
            }
        }

        public FindDepHeaderFromUkcinvErsActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));
            Guard.Check.CorrectMessageType<UkcinvErsMessage>(SourceMessage);
            Guard.Check.ArgumentNotNullString(Gateway, this.GetMemberName(x => x.Gateway));

            var srvCodeLookup = executionContext.GetService<ICodeLookupService>();
            var badgeCode = srvCodeLookup.LookupBadgeCode(Gateway, SourceMessage.RecipientAddress, CodeType.Dep, "UKCINVERS");
            if (!string.IsNullOrEmpty(badgeCode) && badgeCode.Length > 3)
            {
                badgeCode = badgeCode.Substring(3, Math.Min(3, badgeCode.Length - 3));
            }

            Logger.Debug(x => x.Message("Working with DEP BadgeCode: [{0}]", badgeCode));

            var pm = new PersistenceManagerFactory().CreatePersistenceManager();
            var depRoles = pm.GetEntities<DepRole>(DepRoleQueries.GetDepRoleByBadgeCode(badgeCode));

            #region CHECKS

            if (!depRoles.Any())
                throw new InvalidOperationException(string.Format("Could not locate a single role containing a DEP badge with code {0}", badgeCode));

            #endregion

            var declarationUcr = ((UkcinvErsMessage) SourceMessage).ErsGroupOneSegmentCollection[0].RffDeclarationUcr.Ucr;
            var declDucrPartNo = ((UkcinvErsMessage)SourceMessage).ErsGroupOneSegmentCollection[0].RffDeclarationUcr.PartNumber;
            var declUcrPartNumber = (!string.IsNullOrEmpty(declDucrPartNo) && declDucrPartNo.Length >= 3) ? declDucrPartNo.Substring(0, 3) : null;

            var depHeaders = GetDepHeadersAssociatedToDeclaration(declarationUcr, declUcrPartNumber, depRoles);

            foreach (var depHeader in depHeaders)
                _DepHeaders.Add(BusinessObjectSummary.Create(depHeader));

            return ActivityExecutionStatus.Closed;
        }

        private IList<DepHeader> GetDepHeadersAssociatedToDeclaration(string declarationUcr, string declarationUcrPartNumber, EntityList<DepRole> depRoles)
        {
            var depHeaders = new List<DepHeader>();
            var associatedBadges = new List<Badge>();
            foreach (var role in depRoles)
            {
                var roleBadges = role.Settings.SelectMany(setting => setting.DepRoleBadges, (setting, depRoleBadgeLink) => depRoleBadgeLink.Badge);
                foreach (var roleBadge in roleBadges)
                {
                    if (associatedBadges.All(x => x.BadgeID != roleBadge.BadgeID))
                        associatedBadges.Add(roleBadge);
                }
            }

            Logger.Debug(x => x.Message("Found {0} associated badges", associatedBadges.Count));
            foreach (var badge in associatedBadges)
            {
                var query = string.IsNullOrEmpty(declarationUcrPartNumber)
                                ? DepHeaderQueries.GetDepHeadersByDucrQuery(declarationUcr, badge)
                                : DepHeaderQueries.GetDepHeadersByDucrQuery(declarationUcr, declarationUcrPartNumber, badge);

                depHeaders.AddRange(badge.PersistenceManager.GetEntities<DepHeader>(query));
            }

            Logger.Debug(x => x.Message("Found [{0}] dep headers", depHeaders.Count));
            return depHeaders;
        }

        private class FindDepHeaderFromUkcinvErsActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as FindDepHeaderFromUkcinvErsActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindDepHeaderFromUkcinvErsActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                    CheckGateway(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(FindDepHeaderFromUkcinvErsActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.SourceMessage == null) && (activity.GetBinding(SourceMessageProperty) == null))
                {
                    var propName = activity.GetMemberName(x => x.SourceMessage);
                    errors.Add(
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName));
                }
            }

            private static void CheckGateway(FindDepHeaderFromUkcinvErsActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.Gateway == null) && (activity.GetBinding(GatewayProperty) == null))
                {
                    var propName = activity.GetMemberName(x => x.Gateway);
                    errors.Add(
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName));
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "FindDepHeaderFromUkcinvErsActivity";
        }
        #endregion
    }
}
