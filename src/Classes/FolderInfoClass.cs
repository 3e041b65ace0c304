namespace OLMFileExporter
{
    public class FolderInfoClass
    {
    }
}
