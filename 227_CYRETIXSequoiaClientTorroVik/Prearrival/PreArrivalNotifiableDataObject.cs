/*
 * Wraps an agent inventory record for data binding and exposes its shed as an editable text
 * property. Setting ShedCode resolves a Shed from the text: empty text clears it to the null
 * entity, seven characters are read as a shed code plus a port code, and anything else is matched
 * on shed code alone, falling back to a lookup dialog. The resolved shed is written straight onto
 * the record; a failed match throws InvalidPropertyValueException, and a successful one raises
 * PropertyChanged for ShedCode. The DevExpress error-info members report no error for any
 * property.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.DXErrorProvider;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
	public class PreArrivalNotifiableDataObject : INotifyPropertyChanged, IDXDataErrorInfo
	{
		#region Properties

		protected IPersistenceController PersistenceController { get; set; }
		protected ILookupDialogService LookupDialogService { get; set; }
		public AgentInventory AgentInventoryRecord { get; set; }
		/// <summary>
		/// When true, ValidateShedInput accepts any text without touching the shed, so setting
		/// ShedCode only raises the change notification.
		/// </summary>
		public bool DoNotValidate { get; set; }
		public string ShedCode
		{
			get
			{
                // A null shed displays as empty text; otherwise the converter formats the shed for
                // display.
                return (AgentInventoryRecord.Shed.IsBusinessObjectNull()) ? string.Empty
                    : AgentPrearrivalShedDataConverter.ShedDisplayFormat(AgentInventoryRecord.Shed);
			}
			set
			{
				// The value itself is never stored: validation assigns the resolved shed to the
				// record as a side effect.
				if (!ValidateShedInput(value))
				{
					throw new InvalidPropertyValueException(Resources.AgentPrearrivalShedCodeIsNotRecognised);
				}
				RaisePropertyChangedNotification(this.GetMemberName(x => x.ShedCode));
			}
		}
		#endregion

		public PreArrivalNotifiableDataObject(AgentInventory agentInventoryRecord, IPersistenceController persistenceController, ILookupDialogService lookupDialogService)
		{
			AgentInventoryRecord = agentInventoryRecord;
			PersistenceController = persistenceController;
			LookupDialogService = lookupDialogService;
		}

        public bool ValidateShedInput(string text)
        {
            if (DoNotValidate)
            {
                return true;
            }
            // Trimming makes whitespace-only input count as empty, which clears the shed.
            string textToTest = text.Trim();
            // if no shed entry is given for air then just set it to null
            if (string.IsNullOrEmpty(textToTest))
            {
                AgentInventoryRecord.Shed = PersistenceController.GetNullEntity<Shed>();
                return true;
            }
            // split the shed code and port code out of the string to do the lookup
            if (textToTest.Length == 7)
            {
                // do lookup with shed and port
                return LookupDetailFromShedAndPortCode(textToTest);
            }
            // Input of any length other than seven, such as "ABC" or "ABCD", takes the code-only
            // path.
            return LookupIncompleteShedAndPortCode(textToTest);
        }

        private bool LookupDetailFromShedAndPortCode(string textToTest)
        {
            // For input like "ABC/XYZ", characters 0–2 are the shed code and 4–6 the port code,
            // and character 3 is ignored. If the current shed already matches both, no query runs.
            if (!AgentInventoryRecord.Shed.IsBusinessObjectNull() && AgentInventoryRecord.Shed.Code == textToTest.Substring(0, 3)
                && AgentInventoryRecord.Shed.UnLocation.IataPortCode == textToTest.Substring(4, 3))
            {
                return true;
            }
            // Otherwise exactly one shed must match both code and port; zero or several matches
            // return false, which makes the setter throw. No dialog is offered on this path.
            if (SetSingleShedFromCodeAndPort(textToTest.Substring(0, 3), textToTest.Substring(4, 3)))
            {
                return true;
            }
            return false;
        }

        private bool LookupIncompleteShedAndPortCode(string textToTest)
        {
            // Only the first three characters are used as the shed code, so "ABCD" is looked up as
            // "ABC".
            string shedCode = textToTest.Length > 3 ? textToTest.Substring(0, 3) : textToTest;
            if (SetSingleShedFromCode(shedCode))
            {
                return true;
            }
            // When the code alone matches zero or several sheds, the dialog opens pre-filtered
            // with that code; cancelling returns false and leaves the shed unchanged.
            Shed foundShed = PromptUserToChooseShed(shedCode);
            bool setShed = !foundShed.IsBusinessObjectNull();
            if (setShed)
            {
                AgentInventoryRecord.Shed = foundShed;
            }
            return setShed;
        }

        private bool SetSingleShedFromCode(string code)
        {
            var shedQuery = PersistenceController.FetchEntities<Shed>(ShedQueries.GetShedByCode(code));
            // Assigns the shed only when the code matches exactly one; ambiguous or unknown codes
            // return false without changing the record.
            if (shedQuery.Count != 1)
            {
                return false;
            }
            AgentInventoryRecord.Shed = shedQuery[0];
            return true;
        }

        private bool SetSingleShedFromCodeAndPort(string code, string port)
        {
            var shedQuery = PersistenceController.FetchEntities<Shed>(ShedQueries.GetShedByCodeAndIataPort(code, port));
            if (shedQuery.Count != 1)
            {
                return false;
            }
            AgentInventoryRecord.Shed = shedQuery[0];
            return true;
        }

        /// <summary>
        /// The dialog lists all UK sheds regardless of port, filterable by shed code and name.
        /// </summary>
        public Shed PromptUserToChooseShed(string defaultFilter)
		{

			Shed foundShed = LookupDialogService.Lookup<Shed>(null, new
												   {
                                                       Title = Resources.ShedLookupCaption,
													   Description = Resources.ShedLookupDescription,
                                                       PersistenceController = PersistenceController,
                                                       RdbQuery = ShedQueries.GetAllUkSheds(),
													   LookupText = defaultFilter,
                                                       FilterColumns = new[] { EntityPropertyDescriptors.Shed.Code.Name, EntityPropertyDescriptors.Shed.Name_.Name }
												   }.ConvertToDictionary());

            return foundShed;
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		internal void RaisePropertyChangedNotification(string propName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propName));
			}
		}

		#endregion

		/// <summary>
		/// Reports no error; invalid shed input surfaces through the exception thrown by the
		/// ShedCode setter instead.
		/// </summary>
		void IDXDataErrorInfo.GetError(ErrorInfo info)
		{
			info.ErrorText = string.Empty;
			info.ErrorType = ErrorType.None;
		}

		void IDXDataErrorInfo.GetPropertyError(string propertyName, ErrorInfo info)
		{
			info.ErrorText = string.Empty;
			info.ErrorType = ErrorType.None;
		}
	}
}
