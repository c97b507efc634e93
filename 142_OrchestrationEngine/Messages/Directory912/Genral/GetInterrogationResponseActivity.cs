using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing.Design;
using System.Linq;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using FensaFen.Persistence;
using PostSharp.Aspects;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    public class GetInterrogationResponseActivity : Activity
    {
        #region Dependency properties

        public static DependencyProperty InterrogationMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInterrogationResponseActivity>(x => x.InterrogationMessage), typeof(string), typeof(GetInterrogationResponseActivity));

        public static DependencyProperty TypeOfGenralProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInterrogationResponseActivity>(x => x.TypeOfGenral), typeof(GenralType), typeof(GetInterrogationResponseActivity));

        public static DependencyProperty GatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInterrogationResponseActivity>(x => x.Gateway), typeof(string), typeof(GetInterrogationResponseActivity));

        public static DependencyProperty SenderProperty = DependencyProperty.Register(Utilities.GetMemberName<GetInterrogationResponseActivity>(x => x.Sender), typeof(string), typeof(GetInterrogationResponseActivity));

        #endregion

        #region Properties

        public String InterrogationMessage
        {
            get { return (string)GetValue(InterrogationMessageProperty); }
            set { SetValue(InterrogationMessageProperty, value); }
        }

        public GenralType TypeOfGenral
        {
            get { return (GenralType)GetValue(TypeOfGenralProperty); }
            set { SetValue(TypeOfGenralProperty, value); }
        }

        public string Gateway
        {
            get { return (string)GetValue(GatewayProperty); }
            set { SetValue(GatewayProperty, value); }
        }

        public string Sender
        {
            get { return (string)GetValue(SenderProperty); }
            set { SetValue(SenderProperty, value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] interrogationResponseMessages;
        public string[] InterrogationResponseMessages
        {
            get
            {
                return interrogationResponseMessages;
            }
            private set
            {
                interrogationResponseMessages = value;
            }
        }
        #endregion

        #region Constructor

        public GetInterrogationResponseActivity()
        {
            InitializeComponent();
            InterrogationResponseMessages = new string[]{};
        }

        #endregion

        #region Overrides

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(InterrogationMessage,
                                        this.GetMemberName<GetInterrogationResponseActivity, string>(
                                            x => x.InterrogationMessage));
            Check.PropertyNotNullString(Gateway, this.GetMemberName<GetInterrogationResponseActivity, string>(x => x.Gateway));
            Check.PropertyNotNullString(Sender, this.GetMemberName<GetInterrogationResponseActivity, string>(x => x.Sender));
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            MakeResponse(executionContext, manager);
            return base.Execute(executionContext);
        }


        #endregion

        #region Private

        private void MakeResponse(ActivityExecutionContext executionContext, PersistenceManager manager)
        {
            var codeLookupService = executionContext.GetService<ICodeLookupService>();
            string depBadge = codeLookupService.LookupBadgeCode(Gateway, Sender, CodeType.TypeDtmMessageQualifier, "INTERROGATIONRESPONSE");
            if (!string.IsNullOrEmpty(depBadge) && depBadge.Length > 3)
                depBadge = depBadge.Substring(3, Math.Min(3, depBadge.Length - 3));
            var badgeIdentity = manager.GetEntity<DepRole>(DepRoleQueries.GetDepRoleByBadgeCode(depBadge));
            Check.ValidBusinessObject<DepRole>(badgeIdentity);
            var sendingBadge = badgeIdentity.Settings.SelectMany(setting => setting.DepRoleBadges, (setting, depRoleBadge) => new
            {
                setting,
                depRoleBadge
            }).Where(d => d.depRoleBadge.Badge.Role.Equals(depBadge)).Select(d => d.depRoleBadge.Badge).FirstOrDefault();
            string message = ResponseCreator.GetResponse(TypeOfGenral, InterrogationMessage, sendingBadge);
            if (!string.IsNullOrEmpty(message))
                InterrogationResponseMessages = message.SplitIntoGroups(20);
        }

        /// <summary>
        /// Init Activity
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GetInterrogationResponseActivity";
        }

        #endregion
    }
}
