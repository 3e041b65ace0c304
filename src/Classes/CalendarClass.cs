namespace OLMFileExporter
{
    /// <summary>One row of the calendar grid; Incr -11 asks for the grid's columns.</summary>
    public class CalendarClass
    {
        public int Incr;
        public string SenderName = string.Empty;
        public string Subject = string.Empty;
        public string Body = string.Empty;
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;
        public string Location = string.Empty;
    }
}
