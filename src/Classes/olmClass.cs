using Aspose.Email.Storage.Olm;

namespace OLMFileExporter
{
    /// <summary>A folder of the opened OLM file and its path from the top.</summary>
    public class olmClass
    {
        public OlmFolder folder;
        public string path;
    }
}
