namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Dokument
    /// </summary>
    public interface I_Document
    {
    }
}
