using System.Diagnostics;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
	/// <summary>
	/// Determines the Fallback status of a specific <see cref="NctsMovement" />
	/// </summary>
	public class DetermineNctsFallbackStatusActivity
		: Activity
	{
        #region Static Properties

		public static readonly DependencyProperty NctsDeclarationSummaryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<DetermineNctsFallbackStatusActivity>(x => x.NctsDeclarationSummary),
			                              typeof(BusinessObjectSummary),
			                              typeof(DetermineNctsFallbackStatusActivity));

		public static readonly DependencyProperty NctsMovementSummaryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<DetermineNctsFallbackStatusActivity>(x => x.NctsMovementSummary),
			                              typeof(BusinessObjectSummary),
			                              typeof(DetermineNctsFallbackStatusActivity));

		#endregion

        #region Properties

        /// <summary>
        /// Gets or sets the related NCTS declaration summary.
        /// </summary>
        /// <value>The NCTS declaration summary.</value>
		public BusinessObjectSummary NctsDeclarationSummary
		{
			get
			{
				return (BusinessObjectSummary)GetValue(NctsDeclarationSummaryProperty);
			}
			set
			{
				SetValue(NctsDeclarationSummaryProperty, value);
			}
		}

        /// <summary>
        /// Gets or sets the related NCTS movement summary.
        /// </summary>
        /// <value>The NCTS movement summary.</value>
		public BusinessObjectSummary NctsMovementSummary
		{
			get
			{
				return (BusinessObjectSummary)GetValue(NctsMovementSummaryProperty);
			}
			set
			{
				SetValue(NctsMovementSummaryProperty, value);
			}
		}

        public NctsFallBackEnum NctsFallBackEnum
        {
            get
            {
                return nctsFallBackEnum;
            }
            private set
            {
                nctsFallBackEnum = value;
            }
        }

        public bool IsMovementInFallback
        {
            get
            {
                return NctsFallBackEnum == NctsFallBackEnum.Manual
					|| NctsFallBackEnum == NctsFallBackEnum.Electronic;
            }
        }

		#endregion

		#region Instance Data Members

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private NctsFallBackEnum nctsFallBackEnum;

		#endregion

		#region Constructors

		public DetermineNctsFallbackStatusActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Instance Methods

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// Validate the summaries
			if (NctsMovementSummary == null)
				Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

			// Get the active BusinessObject.
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			NctsMovement movement;

			if (NctsMovementSummary == null)
			{
				var declaration = NctsDeclarationSummary.GetBusinessObject(persistenceManager) as NctsDeclaration;
				Check.ValidBusinessObject<NctsDeclaration>(declaration);
				movement = declaration.NctsMovement;
			}
			else
			{
				movement = NctsMovementSummary.GetBusinessObject(persistenceManager) as NctsMovement;
			}

			Check.ValidBusinessObject<NctsMovement>(movement);

            NctsFallBackEnum = movement.NctsFallBack.IsNullEntity ? NctsFallBackEnum.None : DirectDataAccessFactory.GetEnum<NctsFallBackEnum>(movement.NctsFallBack.NctsFallBackID);

			// Return.
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region Windows Workflow Designer generated code

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "DetermineNctsFallbackStatusActivity";
		}

		#endregion
	}
}
