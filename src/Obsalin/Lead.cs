using System;

namespace Obsalin
{
    public class LeadTarget
    {
        public string Url { get; set; }
    }

    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Time is shown in the current culture's default date format.
        /// </summary>
        public override string ToString() => Time + " " + Message;
    }
}
