/*
 * Wraps a DateTime fixed at construction and exposes it read-only, along with its Year, Month and
 * Day taken from that same value.
 */
using System;

namespace CYRETIX.Sequoia.Common
{
    public class TestableDate
    {
        private DateTime m_DateTime;
        public int Year
        {
            get { return m_DateTime.Year; }
        }
        public int Month
        {
            get { return m_DateTime.Month; }
        }
        public int Day
        {
            get { return m_DateTime.Day; }
        }
        public DateTime DateTime
        {
            get { return m_DateTime; }
        }
        
        public TestableDate(DateTime date)
        {
            m_DateTime = date;
        }     
    }
}
