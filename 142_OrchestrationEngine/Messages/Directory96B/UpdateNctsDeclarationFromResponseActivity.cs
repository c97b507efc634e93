#region

using System.Diagnostics;
using System.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;

#endregion
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
   using System;
   using System.Linq;
   using System.Workflow.Activities;
   using System.Workflow.ComponentModel;

   using CYRETIX.Common;
   using static CYRETIX.Common.Guard;
   using CYRETIX.Sequoia.EdiMessages;

   /// <summary>
   /// A workflow activity that translates a response message onto an existing NCTS declaration and saves it
   /// </summary>
   public class UpdateNctsDeclarationFromResponseActivity : Activity
   {
      #region Static Fields

      [NonSerialized]
      private static readonly ILoggingService Logger =
         new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      #endregion

      public static readonly DependencyProperty GatewayNameProperty =
         DependencyProperty.Register(
            Utilities.GetMemberName((UpdateNctsDeclarationFromResponseActivity x) => x.GatewayName),
            typeof(string), typeof(UpdateNctsDeclarationFromResponseActivity));

      public static readonly DependencyProperty NctsDeclarationSummaryProperty =
         DependencyProperty.Register(
            Utilities.GetMemberName(
               (UpdateNctsDeclarationFromResponseActivity x) => x.NctsDeclarationSummary),
            typeof(BusinessObjectSummary), typeof(UpdateNctsDeclarationFromResponseActivity));

      public static readonly DependencyProperty SourceMessageProperty =
         DependencyProperty.Register(
            Utilities.GetMemberName((UpdateNctsDeclarationFromResponseActivity x) => x.SourceMessage),
            typeof(IEdiMessage), typeof(UpdateNctsDeclarationFromResponseActivity));

      #region Fields

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      BusinessObjectSummary reportResponse;

      #endregion
      #region Constructors

      public UpdateNctsDeclarationFromResponseActivity()
      {
          InitializeComponent();
      }

      #endregion

      #region Public Properties

      public string GatewayName
      {
         get
         {
            return (string)GetValue( GatewayNameProperty );
         }

         set
         {
            SetValue( GatewayNameProperty, value );
         }
      }

      public BusinessObjectSummary NctsDeclarationSummary
      {
         get
         {
            return (BusinessObjectSummary)GetValue( NctsDeclarationSummaryProperty );
         }

         set
         {
            SetValue( NctsDeclarationSummaryProperty, value );
         }
      }

      public IEdiMessage SourceMessage
      {
         get
         {
            return (IEdiMessage)GetValue( SourceMessageProperty );
         }

         set
         {
            SetValue( SourceMessageProperty, value );
         }
      }

      public BusinessObjectSummary ReportResponse
      {
          get { return this.reportResponse; }
          private set { this.reportResponse = value; }
      }

      #endregion

      #region Methods

      protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
      {
          Check.PropertyNotNullString(this.GatewayName, this.GetMemberName(x => x.GatewayName));
          Check.PropertyNotNull(this.NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

          var factory = new PersistenceManagerFactory();
          var manager = factory.CreatePersistenceManager();
          var nctsDeclaration = this.NctsDeclarationSummary.GetBusinessObject(manager) as NctsDeclaration;
          Check.ValidBusinessObject<NctsDeclaration>(nctsDeclaration);

          var translatorFactory = new MessageFacadeFactory();
          var translator = translatorFactory.Get(this.SourceMessage);
          translator.Translate(this.GatewayName, new object[] { nctsDeclaration });

          this.SaveChanges(manager);
          
          return ActivityExecutionStatus.Closed;
      }

      private void SaveChanges(PersistenceManager manager)
      {
          for (int attempts = 0; attempts < 4;)
          {
              try
              {
                  Logger.Debug("Saving changes");
                  manager.SaveChanges();
                  break; // When done we can break loop
              }
              catch (Exception ex)
              {
                  // If we reach a deadlock condition 
                  // wait a second and retry!
                  if (ex.Message.Contains("deadlock") && attempts < 3)
                  {
                      attempts++;
                      Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempts);
                      Thread.Sleep(1000); //allow some time to elapse before attempting again !
                  }
                  else
                  {
                      Logger.Error("Throwing the exception", ex);
                      throw; // If some other exception we're not expecting, throw!
                  }
              }
          }
      }
      [System.CodeDom.Compiler.GeneratedCode("", ""), DebuggerNonUserCode]
      private void InitializeComponent() 
      {
          this.Name = "UpdateNctsDeclarationFromResponseActivity";
      }
      #endregion
   }
}
