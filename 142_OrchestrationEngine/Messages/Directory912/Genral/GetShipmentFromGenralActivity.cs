using System;
using System.Linq;
using System.Text;
using System.CodeDom;
using PostSharp.Aspects;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using System.CodeDom.Compiler;
using Microsoft.Practices.Unity;
using System.Workflow.Activities;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Workflow.Runtime.Hosting;
using System.Reflection.Emit;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;

#region Namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
	public class GetShipmentFromGenralActivity
		: Activity
	{
		#region Public Properties
		public IEdiMessage GenralMessage
		{
			get { return (IEdiMessage)GetValue(GenralMessageProperty); }
			set { SetValue(GenralMessageProperty, value); }
		}
		#endregion

		#region Public Dependency Properties
		public static readonly DependencyProperty GenralMessageProperty = DependencyProperty.Register("GenralMessage", typeof(IEdiMessage), typeof(GetShipmentFromGenralActivity));
		#endregion

		private string[] months = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

		#region Constructors
		public GetShipmentFromGenralActivity()
		{
			InitializeComponent();
		}
		#endregion

		#region Private Methods
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Guard.Check.CorrectMessageType<GenralMessage>(GenralMessage);
			var genralMessage = (GenralMessage)GenralMessage; 

			var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
			var service = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();

			Logger.Debug(x=>x.Message("About to process air export fallback message: {0}", genralMessage.MessageText));

			if (!ValidateMessage(genralMessage.MessageText)) return ActivityExecutionStatus.Closed;

			Logger.Debug(x=>x.Message("About to retreive the MUCR"));
			var mucr = ExtractMucrFomMessageContent();
			var shipment = service.GetShipmentByMasterUcr(mucr);
			if (shipment == null) 
			{
				Logger.Debug(x => x.Message("Unable to find shipment with MUCR: {0} Exiting... ", 
				ExtractMucrFomMessageContent()));
				return ActivityExecutionStatus.Closed;
			}

			Logger.Debug(x=>x.Message("Found MUCR {0}", shipment.MasterUcr));
			var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
			Guard.Check.ObjectNotNull(domainEntitiesProvider, "DomainEntitiesProvider");
			var fallbackStatus = domainEntitiesProvider.CreateSequoiaEntity<IShipmentFallbackStatus>();
			fallbackStatus.Parent = domainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(shipment);
			try
			{
				fallbackStatus.Location = ExtractLocationFomMessageContent(m_CleansedMessage);
				fallbackStatus.StatusText = ExtractTextFomMessageContent(m_CleansedMessage);
				fallbackStatus.StatusDate = ExtractDateFomMessageContent(m_CleansedMessage);
			}
			catch (Exception e)
			{
				Logger.Warn(x=>x.Message("Error occured parsing text").Exception(e));
				return ActivityExecutionStatus.Closed;
			}
			

			service.SaveFallbackStatus(fallbackStatus);

			return ActivityExecutionStatus.Closed;
		}

		private string ExtractMucrFomMessageContent()
		{
			var lastIndexOf = m_CleansedMessage.LastIndexOf("MUCR", StringComparison.Ordinal) + 5;
			var substring = m_CleansedMessage.Substring(lastIndexOf, 14).Trim();
			var mucr = substring.Trim();
			return mucr;
		}

		private bool ValidateMessage(string message)
		{
			Logger.Debug(x=>x.Message("Attempting to validate the air export fallback message content..."));
			var indexOf = message.IndexOf("MUCR", StringComparison.Ordinal);
			if (indexOf < 0)
			{
				Logger.Debug(x=>x.Message("Unable to validate the message. The message content should start with MUCR"));
				return false;
			}

			if (message.Substring(5,2) != "A:")
			{
				Logger.Debug(x=>x.Message("Unable to determine if the message has a valild air export MUCR."));
				return false;
			}

			m_CleansedMessage = message;

			return true;
		}

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private string m_CleansedMessage;

		private string ExtractLocationFomMessageContent(string message)
		{
			Logger.Debug(x=>x.Message("About to extrapolate fallback staus loction code from message"));
			Logger.Debug(x=>x.Message("Getting airport code"));
			if (message.Contains("AIRPORT"))
			{
				var airport = message.LastIndexOf("AIRPORT", StringComparison.Ordinal) + 8;
				var arrivalAirport = message.Substring(airport, 3);
				Logger.Debug(x=>x.Message("Got airport code {0}", arrivalAirport));

				Logger.Debug(x=>x.Message("Getting shed code"));
				var departureAirportShed = message.IndexOf("CODE", StringComparison.Ordinal) + 5;
				var departureAirportShedCode = message.Substring(departureAirportShed, 3);
				Logger.Debug(x=>x.Message("Got shed code {0}", departureAirportShedCode));

				Logger.Debug(x=>x.Message("Fallback status location is {0}{1}", arrivalAirport, departureAirportShedCode));
				return GenerateLocation(arrivalAirport, departureAirportShedCode);
			}
			else
			{
				var indexOf = message.TrimEnd().Length - 1;
				var lastIndex = message.LastIndexOf(" ", indexOf, StringComparison.Ordinal) + 1;
				string arrivalAirport;
				string departureAirportShedCode;
				if (lastIndex == 0)
				{
					arrivalAirport = "";
					departureAirportShedCode = "";
					Logger.Debug(x=>x.Message("Airport and Shed code not found"));
				}
				else
				{
					arrivalAirport = message.Substring(lastIndex, 3);
					Logger.Debug(x=>x.Message("Got airport code {0}", arrivalAirport));

					Logger.Debug(x=>x.Message("Getting shed code"));
					var departureAirportShed = lastIndex + 3;
					departureAirportShedCode = message.Substring(departureAirportShed, 3);
					Logger.Debug(x=>x.Message("Got shed code {0}", departureAirportShedCode));
				}

				Logger.Debug(x=>x.Message("Fallback status location is {0}{1}", arrivalAirport, departureAirportShedCode));
				return GenerateLocation(arrivalAirport, departureAirportShedCode);
			}
		}

		private string ExtractTextFomMessageContent(string message)
		{
			string statusText = "";
			Logger.Debug(x => x.Message("About to extrapolate fallback status text from message"));
			if (message.Contains("AIRPORT"))
			{
				var startAtStatusCode = message.LastIndexOf("MUCR", StringComparison.Ordinal) + 19;
				var newLine = message.IndexOf(Environment.NewLine, StringComparison.Ordinal) - startAtStatusCode;
				statusText = message.Substring(startAtStatusCode, newLine);
			}
			else 
			{
				var startAtStatusCode = message.LastIndexOf("MUCR", StringComparison.Ordinal) + 19;
				var nextSpace = message.IndexOf(' ', 28) - startAtStatusCode;
				statusText = message.Substring(startAtStatusCode, nextSpace);
			}
			Logger.Debug(x=>x.Message("Fallback status text is {0}", statusText));

			return statusText;
		}

		private DateTime ExtractDateFomMessageContent(string message)
		{
			Logger.Debug(x=>x.Message("About to extrapolate fallback status date from message"));
			if (message.Contains("AIRPORT"))
			{
				var startStatusDate = message.LastIndexOf("DATE/TIME OF CUSTOMS STATUS", StringComparison.Ordinal) + 28;
				var statusDateText = message.Substring(startStatusDate, 16);
				Logger.Debug(x=>x.Message("Fallback status date is {0}", statusDateText));
				Logger.Debug(x=>x.Message("About to cleanse the date"));
				var cleansedDateTime = CleanseDateTime(statusDateText);
				Logger.Debug(x => x.Message("The cleansed date is {0}", cleansedDateTime));
				return cleansedDateTime;
			} 
			var dayPattern = new Regex(@"\b(?<day>[0-9]{1,2}) (?<month>JAN|FEB|MAR|APR|MAY|JUN|JUL|AUG|SEP|OCT|NOV|DEC) (?<year>[0-9]{1,2})", RegexOptions.IgnoreCase);
			var timePattern = new Regex("(?<hour>[0-9]{1,2}):(?<minutes>[0-9]{1,2})", RegexOptions.IgnoreCase);
			var dayMatches = dayPattern.Match(message);
			var timeMatches = timePattern.Match(message);

			int day;
			if (!int.TryParse(dayMatches.Groups["day"].ToString(), out day))
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of dd MMM yy hh:mm. Seeting to current date time", message));
				return DateTime.Now;
			}
			var monthCollection = months;
			var monthInarray = Array.IndexOf(monthCollection, dayMatches.Groups["month"].Value.ToUpper());

			var month = monthInarray + 1;
			if (month == 0)
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of dd MMM yy hh:mm. Seeting to current date time", message));
				return DateTime.Now;
			}

			int year;
			if (!int.TryParse(dayMatches.Groups["year"].ToString(), out year))
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of dd MMM yy hh:mm. Seeting to current date time", message));
				return DateTime.Now;
			}

			int hour;
			if (!int.TryParse(timeMatches.Groups["hour"].ToString(), out hour))
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of dd MMM yy hh:mm. Seeting to current date time", message));
				return DateTime.Now;
			}

			int minutes;
			if (!int.TryParse(timeMatches.Groups["minutes"].ToString(), out minutes))
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of dd MMM yy hh:mm. Seeting to current date time", message));
				return DateTime.Now;
			}

			var statusDate = new DateTime(CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(year), month, day, hour, minutes, 0);

			Logger.Debug(x => x.Message("The cleansed date is {0}", statusDate));

			return statusDate;
		}

		private string GenerateLocation(string airport, string shed)
		{
			var sb = new StringBuilder();
			sb.Append(airport.Trim());
			sb.Append(shed.Trim());
			var trim = sb.ToString();
			return trim;
		}

		private DateTime CleanseDateTime(string fallbackStatusDate)
		{
			var isDateTime = ValidateDateTime(fallbackStatusDate);
			if (!isDateTime)
			{
				Logger.Debug(x => x.Message("The date and time pattern contained withing the message [{0}] does not aprear to be in the correct format of yyyy-mm-dd:hh:mm. Seeting to current date time", fallbackStatusDate));
				return DateTime.Now;
			}

			var dateTimeArray = fallbackStatusDate.Split(new char[] { '-', ':' });
			if (dateTimeArray.Length < 5) return DateTime.Now;

			var year = dateTimeArray[0];
			var month = dateTimeArray[1];
			var day = dateTimeArray[2];
			var hour = dateTimeArray[3];
			var minute = dateTimeArray[4];
			var second = dateTimeArray.Length > 5 ? dateTimeArray[5] : "0";

			var parsedDateTime = GenerateDateTimeFromGenral(year, month, day, hour, minute, second);

			DateTime statusDateTime;
			var parseResult = DateTime.TryParse(parsedDateTime.ToString(), out statusDateTime);
			if (!parseResult)
			{
				Logger.Debug(x => x.Message("Unable to parse date time from message. Setting fallbck status date to current date."));
				return DateTime.Now;
			}

			return statusDateTime;
		}

		private static bool ValidateDateTime(string fallbackStatusDate)
		{
			var regEx = @"(\d{4})-(\d{2})-(\d{2}):(\d{2}):(\d{2})";
			var isDateTime = Regex.IsMatch(fallbackStatusDate, regEx, RegexOptions.IgnoreCase);

			if (!isDateTime) return false;

			return true;
		}

		private static StringBuilder GenerateDateTimeFromGenral(string year, string month, string day, string hour, string minute, string second)
		{
			var timeBuilder = new StringBuilder();
			timeBuilder.Append(year);
			timeBuilder.Append("-");
			timeBuilder.Append(month);
			timeBuilder.Append("-");
			timeBuilder.Append(day);
			timeBuilder.Append(" ");
			timeBuilder.Append(hour);
			timeBuilder.Append(":");
			timeBuilder.Append(minute);
			timeBuilder.Append(":");
			timeBuilder.Append(second);

			var result = timeBuilder;
			return result;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "GetShipmentFromGenralActivity";
		}
		#endregion
	}// End of Class... 
}// End of NameSpace...

#endregion
