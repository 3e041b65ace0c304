namespace OLMFileExporter
{
    /// <summary>One row of the tasks grid; Incr -11 asks for the grid's columns.</summary>
    public class TasksClass
    {
        public int Incr;
        public string SenderName = string.Empty;
        public string Subject = string.Empty;
        public string Body = string.Empty;
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;
    }
}
