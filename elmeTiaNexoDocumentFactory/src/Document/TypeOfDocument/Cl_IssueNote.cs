/*
 * An internal-issue kind with nothing of its own: its constructor hands the configuration to the
 * base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Rozchód wewnętrzny
    /// </summary>
    public class Cl_IssueNote : Cl_SferaDocument
    {
        public Cl_IssueNote(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
