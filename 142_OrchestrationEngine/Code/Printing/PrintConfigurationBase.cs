using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
	/// <summary>
	/// This class represents a set of methods used to configure the printing of a business object
	/// </summary>
	public abstract class PrintConfigurationBase : IPrintConfiguration
	{
		#region Static Fileds
		[NonSerialized] 
		private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion

		#region Private fields
		private string author;
		private string printClientName;
		private string userRole;
		private string badgeCode;
		private string reference;
		private RoleBase role;
		#endregion

		#region Public properties

		/// <summary>
		/// Defines who printed the associated business object
		/// </summary>
		public string Author
		{
			get { return author; }
			set { author = value; }
		}

		/// <summary>
		/// Defines the print client used for print export
		/// </summary>
		public string PrintClientName
		{
			get { return printClientName; }
			set { printClientName = value; }
		}		

		/// <summary>
		/// Defines the user role the business object was created for
		/// </summary>
		public string UserRole
		{
			get { return userRole; }
			set { userRole = value; }
		}

		/// <summary>
		/// Defines the Post B&C badge code configured for the user
		/// </summary>
		public string BadgeCode
		{
			get { return badgeCode; }
			set { badgeCode = value; }
		}

		/// <summary>
		/// This property defines the generic reference description for this business object
		/// </summary>
		public string Reference
		{
			get { return reference; }
			set { reference = value; }
		}

		/// <summary>
		/// This property defines the role associated with this print job
		/// </summary>
		protected RoleBase Role
		{
			get { return role; }
			set { role = value; }
		}
		#endregion

		#region Public methods		
		/// <summary>
		/// Configures the business object for printing
		/// </summary>
        public abstract void GetPrintConfiguration(object businessObject);
		#endregion

		#region Protected methods

		/// <summary>
		/// This method gets the most appropriate role for a user when the requested role is unknown at compile time
		/// </summary>
		/// <param name="user">The user to examine roles for</param>
		protected void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
		{
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

		    TRole role = user.RolesOfType<TRole>().FirstOrDefault();
		    if (BusinessObjectFunctions.IsBusinessObjectNull(role))
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
		        PrintClientName = ".";
		        UserRole = "Unknown Role";
		        Author = "Unknown";
            }
            else
            {
                Role = role;
                PrintClientName = ((IRole) role).PrintClientName;
                UserRole = ((IRole) role).RoleName;
                Author = user.UserName;
                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
		    }
		}
		#endregion
	}
}
