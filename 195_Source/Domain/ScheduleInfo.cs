using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraScheduler;

namespace CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Domain
{
    /// <summary>
    /// A provider for the schedule from which the service will operate on 
    /// and check for required data updates
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Occurence")]
    public class ScheduleInfo : IScheduleInfo
    {
        private readonly static DateTime m_DefaultLastUpdatedDate = new DateTime(2000, 1, 1);
        private DateTime m_LastUpdatedDate;
        private double m_ScheduleCheckInterval;
        private DateTime? m_NextOccurrenceDateTime;

        private static double ScheduleCheckIntervalDefault
        {
            get { return TimeSpan.FromMinutes(10).TotalMilliseconds; }
        }

        /// <summary>
        /// Gets or sets the occurence type i.e. (D) Daily (W) Weekly (M) Monthly (MW) MonthlyWeekdays
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
        public string OccurenceType { get; set; }

        /// <summary>
        /// Gets or sets the occurs at property i.e. 1200hrs
        /// </summary>
        public string OccursAtTime { get; set; }

        /// <summary>
        /// Gets or sets the recurrence info object
        /// </summary>
        public RecurrenceInfo RecurrenceInfo { get; set; }

        /// <summary>
        /// Gets or sets the next occurrence date time.
        /// </summary>
        /// <value>The next occurrence date time.</value>
        public DateTime? NextOccurrenceDateTime
        {
            get
            {
                if (!m_NextOccurrenceDateTime.HasValue)
                {
                    SetNextOccurrenceDateTime();
                }
                return m_NextOccurrenceDateTime;
            }
            set { m_NextOccurrenceDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the last updated date.
        /// Note*: Most values in .Net have a lower date limit of 1/1/1753 12:00:00 AM. 
        /// Since we are using an (Unspecified) date time offset, we need to add years to the
        /// year in order to get inline with the (Utc) date time offset.
        /// </summary>
        /// <value>The last updated date.</value>
        public DateTime LastUpdatedDate
        {
            get
            {
                if (m_LastUpdatedDate.Year < 2000)
                {
                    m_LastUpdatedDate = m_LastUpdatedDate.AddYears(2000 - m_LastUpdatedDate.Year);
                }
                return m_LastUpdatedDate;
            }
            set
            {
                if (value.Year < 2000)
                {
                    value = value.AddYears(2000 - value.Year);
                }
                m_LastUpdatedDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the check schedule interval.
        /// </summary>
        /// <value>The schedule check interval.</value>
        public double ScheduleCheckInterval
        {
            get { return m_ScheduleCheckInterval; }
            set { m_ScheduleCheckInterval = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScheduleInfo" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811: AvoidUncalledPrivateCode , Serilisation method")]
        public ScheduleInfo()
        {
            m_ScheduleCheckInterval = ScheduleCheckIntervalDefault;
            m_LastUpdatedDate = m_DefaultLastUpdatedDate;
        }

        /// <summary>
        /// Sets the next occurrence date time.
        /// </summary>
        public void SetNextOccurrenceDateTimeAsync(ManualResetEvent manualResetEvent)
        {
            ThreadPool.QueueUserWorkItem(SetNextOccurrenceDateTime, manualResetEvent);
        }

        /// <summary>
        /// Sets the next occurrence date time.
        /// </summary>
        private void SetNextOccurrenceDateTime(Object state)
        {
            try
            {
                SetNextOccurrenceDateTime();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Error setting the next occurrence date time:[{0}]", ex.Message));
            }
            finally
            {
                ((ManualResetEvent)state).Set();
            }
        }

        /// <summary>
        /// Sets the next occurrence date time.
        /// </summary>
        public void SetNextOccurrenceDateTime()
        {
            IEnumerable<int> parts = OccursAtTime.Split(':').Select(part => int.Parse(part));

            var occurrenceCalculator = OccurrenceCalculator.CreateInstance(RecurrenceInfo);
            DateTime nextOccurrenceFrom = occurrenceCalculator.FindNextOccurrenceTimeAfter(DateTime.Now, new Appointment(AppointmentType.Occurrence));

            nextOccurrenceFrom = nextOccurrenceFrom.AddHours(parts.First());

            NextOccurrenceDateTime = nextOccurrenceFrom.AddMinutes(parts.Last());

        }

        /// <summary>
        /// Gets the default schedule info.
        /// </summary>
        public static ScheduleInfo Default
        {
            get
            {
                return new ScheduleInfo
                {
                    OccurenceType = "M",
                    OccursAtTime = GetRandomTime(),
                    RecurrenceInfo = new RecurrenceInfo
                    {
                        Start = new DateTime(1, 1, 1, 0, 0, 0),
                        End = DateTime.MaxValue,
                        AllDay = false,
                        Type = RecurrenceType.Monthly,
                        Range = RecurrenceRange.NoEndDate,
                        Periodicity = 1,
                        WeekDays = WeekDays.Monday,
                        DayNumber = 5,
                        WeekOfMonth = WeekOfMonth.None,
                        Month = 1,
                        OccurrenceCount = 1
                    },
                    LastUpdatedDate = m_DefaultLastUpdatedDate
                };
            }
        }

        private static string GetRandomTime()
        {
            //Use a randome number seed based on the time in order to have a different Hours and Minutes each time
            var random = new Random(int.Parse(DateTime.Now.ToString("mmssfff")));
            return string.Format("0{0}:{1}", random.Next(1, 5), random.Next(1, 59).ToString("0#"));
        }

        /// <summary>
        /// Loads the schedule info from an xml file
        /// </summary>
        /// <param name="file">The file.</param>
        public static ScheduleInfo Load(FileInfo file)
        {
            try
            {
                if (!file.Exists)
                {
                    EnsureConfigFileDirectory(file);
                    var defaultScheduleInfo = Default;
                    Save(file, defaultScheduleInfo);
                    return defaultScheduleInfo;
                }

                Trace.WriteLine(string.Format("Loading ScheduleInfo from:[{0}]", file.FullName));
                var serializer = new XmlSerializer(typeof(ScheduleInfo));
                using (Stream fileStream = file.OpenRead())
                {
                    return (ScheduleInfo)serializer.Deserialize(XmlReader.Create(fileStream));
                }
            }
            catch (Exception)
            {
                Trace.WriteLine(string.Format("Error loading ScheduleInfo from :[{0}]. Using the default ScheduleInfo instead",
                                              file.FullName));
                return Default;
            }
        }

        /// <summary>
        /// Saves the schedule info to an xml file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="scheduleInfo">The schedule info.</param>
        public static void Save(FileInfo file, ScheduleInfo scheduleInfo)
        {
            try
            {
                Trace.WriteLine(string.Format("Saving ScheduleInfo to:[{0}]", file.FullName));
                if (!file.Directory.Exists) EnsureConfigFileDirectory(file);

                if (file.Exists) file.Delete();

                var serializer = new XmlSerializer(typeof(ScheduleInfo));
                using (Stream fileStream = file.OpenWrite())
                    serializer.Serialize(fileStream, scheduleInfo);
            }
            catch (Exception)
            {
                Trace.WriteLine(string.Format("Error saving ScheduleInfo to:[{0}]", file.FullName));
                throw;
            }
        }


        private static void EnsureConfigFileDirectory(FileInfo file)
        {
            if (file.Directory.Exists) return;
            Trace.WriteLine(string.Format("Creating ScheduleInfo folder:[{0}]", file.Directory.FullName));
            file.Directory.Create();
        }

        /// <summary>
        /// Returns a Serialized ScheduleInfo instance
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            var xmlSerializer = new XmlSerializer(typeof(ScheduleInfo));

            using (var xmlStream = new MemoryStream())
            {
                using (var xmlTextWriter = new XmlTextWriter(xmlStream, Encoding.UTF8))
                {
                    xmlSerializer.Serialize(xmlTextWriter, this);
                    xmlStream.Position = 0;
                    using (var xmlStreamReader = new StreamReader(xmlStream))
                    {
                        return xmlStreamReader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a Deserialized ScheduleInfo instance
        /// </summary>
        /// <param name="serializedScheduleInfo"></param>
        public static ScheduleInfo Deserialize(string serializedScheduleInfo)
        {
            if (string.IsNullOrEmpty(serializedScheduleInfo))
                throw new ArgumentNullException("serializedScheduleInfo", "Serialized Schedule Info needs to be provided");

            using (var xml = new XmlTextReader(new StringReader(serializedScheduleInfo)))
            {
                xml.DtdProcessing = DtdProcessing.Prohibit;
                xml.XmlResolver = null;
                var xmlSerializer = new XmlSerializer(typeof(ScheduleInfo));
                if (!xmlSerializer.CanDeserialize(xml)) throw new SerializationException("Specified [serializedScheduleInfo] cannot be deserialised into a ScheduleInfo instance");

                return (ScheduleInfo)xmlSerializer.Deserialize(xml);
            }
        }
    }
}
