/*
 * Toggles the system.diagnostics element of a WCF configuration file held as lines, by commenting
 * it out, uncommenting it, or inserting one. The constructor throws FileNotFoundException for a
 * missing file, then scans the lines once to set IsDiagnosticsEnabled and to record whether such a
 * line exists. Setting the property changes only memory. Save picks append, enable or disable from
 * the recorded state, writes the whole file, and rereads the lines so that later saves see the new
 * text.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;


#endregion

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
	public class DiagnosticsFileManager : IWcfConfigurationFileManager, INotifyPropertyChanged
	{
		#region Events

		public event PropertyChangedEventHandler PropertyChanged;
		
		#endregion
		
		#region Data

		private bool m_IsDiagnosticsEnabled;
		/// <summary>
		/// Null when no line contains &lt;system.diagnostics, and true once such a line is found,
		/// commented or not. It becomes false after DisableDiagnostics comments the line out, and
		/// Save checks only HasValue to choose between appending and toggling.
		/// </summary>
		private bool? m_OrginalDiagnosticsValue;
		private readonly FileWrapper m_FileWrapper;
		private readonly string m_FileName;
		private string[] m_Lines;
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Properties

		public bool IsDiagnosticsEnabled
		{
			get
			{
				return m_IsDiagnosticsEnabled;
			}
			set
			{
				m_IsDiagnosticsEnabled = value;
				// Raised on every set, even when the value is unchanged, so the wrapping manager
				// and the binding see each assignment.
				RaisePropertyChanged(this.GetMemberName(x => x.IsDiagnosticsEnabled));
			}
		}
		
		#endregion

		#region Construction
		
		public DiagnosticsFileManager(string fileName)
		{
			m_FileName = fileName;
			m_FileWrapper = new FileWrapper(m_FileName);
			if (!m_FileWrapper.Exists)
				throw new FileNotFoundException("Wcf configuration file not found", m_FileName);
		
			m_Lines = m_FileWrapper.ReadAllLines();
			SetDiagnosticsCheckBox();
		}
		
		#endregion
		
		#region Methods

		private void SetDiagnosticsCheckBox()
		{
			m_IsDiagnosticsEnabled = DetermineDiagnosticsEnabled();
		}
		
		private bool DetermineDiagnosticsEnabled()
		{
			var diagnosticsExist = false;
			m_OrginalDiagnosticsValue = null;
			foreach (var line in m_Lines)
			{
				if (line.Contains("<system.diagnostics"))
				{
					// A line counts as enabled unless an opening comment marker comes before the
					// element and a closing one comes after it on that same line; only the first
					// matching line is examined.
					if (!Regex.IsMatch(line, @"^[\s\S]*?<!--[\s\S]*?<system.diagnostics[\s\S]*?-->[\s\S\n]*?$"))
						diagnosticsExist = true;

					m_OrginalDiagnosticsValue = true;
					break;
				}
			}
			return diagnosticsExist;
		}
		
		public bool Save()
		{
			try
			{
				if (!m_OrginalDiagnosticsValue.HasValue)
				{
					// When there is no element and diagnostics are off, the file is left
					// untouched.
					if (!IsDiagnosticsEnabled)
						return true;

					AppendDiagnostics();
					return true;
				}

				if (IsDiagnosticsEnabled)
					EnableDiagnostics();
				else
					DisableDiagnostics();

				return true;
			}
			catch (Exception ex)
			{
				// Any failure, including a missing </configSections> during append, ends here, and
				// the caller gets false.
				Logger.ErrorFormat("Unable to save changes to wcf configuration file {0}", ex, m_FileName);
				return false;
			}
		}
		
		private void EnableDiagnostics()
		{
			string commentedDiagnosticsLine = string.Empty;
			foreach (string m_Line in m_Lines)
			{
				if (m_Line.Contains("<system.diagnostics"))
				{
					commentedDiagnosticsLine = m_Line;
					break;
				}
			}
			// Strips every comment marker from the found line; for example, ' <!--
			// <system.diagnostics configSource="a" />-->' becomes '   <system.diagnostics
			// configSource="a" />', keeping the space DisableDiagnostics added.
			var enabledDiagnosticsLine = commentedDiagnosticsLine.Replace("<!--", string.Empty);
			enabledDiagnosticsLine = enabledDiagnosticsLine.Replace("-->", string.Empty);

			// Every line equal to the found text is replaced, so identical duplicate lines change
			// together.
			var adjustedLines = m_Lines
				.Select(configLine => configLine.Equals(commentedDiagnosticsLine) ? enabledDiagnosticsLine : configLine)
				.ToArray();

			m_FileWrapper.WriteAllLines(adjustedLines);
			m_Lines = m_FileWrapper.ReadAllLines();
			m_OrginalDiagnosticsValue = true;
		}
		
		private void DisableDiagnostics()
		{
			string enabledDiagnosticsLine = string.Empty;
			foreach (string line in m_Lines)
			{
				if (line.Contains("<system.diagnostics"))
				{
					enabledDiagnosticsLine = line;
					break;
				}
			}
			// Nothing is written when no element exists or when it is already commented out on its
			// line.
			if (string.IsNullOrEmpty(enabledDiagnosticsLine) ||
			    Regex.IsMatch(enabledDiagnosticsLine, @"^[\s\S]*?<!--[\s\S]*?<system.diagnostics[\s\S]*?-->[\s\S\n]*?$"))
				return;

			var commentedDiagnosticsLine = " <!--" + enabledDiagnosticsLine + "-->";
			
			var adjustedLines = m_Lines
				.Select(configLine => configLine.Equals(enabledDiagnosticsLine) ? commentedDiagnosticsLine : configLine)
				.ToArray();

			m_FileWrapper.WriteAllLines(adjustedLines);
			m_Lines = m_FileWrapper.ReadAllLines();
			m_OrginalDiagnosticsValue = false;
		}
		
		private void AppendDiagnostics()
		{
			var originalConfiguration = new StringBuilder();
			var inserted = false;
			foreach (string line in m_Lines)
			{
				if (line.Contains("</configSections>"))
				{
					inserted = true;
					originalConfiguration.Append(line + "\r\n\r\n");
					// Points at the wrapper's file name with exe.config replaced, so
					// Service.exe.config gives configSource="Service.diagnostics.cfg"; the element
					// is inserted after a blank line following every line that contains
					// </configSections>.
					string diagnosticsConfigFileName = string.Format("  <system.diagnostics configSource=\"{0}\" />", m_FileWrapper.FileName.Replace("exe.config", "diagnostics.cfg"));
					originalConfiguration.Append(diagnosticsConfigFileName + "\r\n");
				}
				else
				{
					originalConfiguration.Append(line + "\r\n");
				}
			}

			if (!inserted)
				throw new InvalidOperationException("configSections element not found in wcf configuration file");

			m_FileWrapper.WriteAllText(originalConfiguration.ToString());
			m_Lines = m_FileWrapper.ReadAllLines();

			m_OrginalDiagnosticsValue = true;
		}
		
		private void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
