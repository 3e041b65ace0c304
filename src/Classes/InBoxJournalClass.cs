namespace OLMFileExporter
{
    /// <summary>One row of the mail grid; Incr -11 asks for the grid's columns.</summary>
    public class InBoxJournalClass
    {
        public int Incr;
        public string From = string.Empty;
        public string To = string.Empty;
        public string Subject = string.Empty;
        public string Body = string.Empty;
        public string DDate = string.Empty;
        public string SentDate = string.Empty;
        public string Size = string.Empty;
        public string CC = string.Empty;
        public string BCC = string.Empty;
        public string ATT = string.Empty;
    }
}
