namespace OLMFileExporter
{
    /// <summary>One row of the notes grid; Incr -11 asks for the grid's columns.</summary>
    public class NotesClass
    {
        public int Incr;
        public string Subject = string.Empty;
        public string Body = string.Empty;
        public string CreationDate = string.Empty;
    }
}
