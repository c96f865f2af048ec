/*
 * An internal-receipt kind with nothing of its own: its constructor hands the configuration to the
 * base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Przychód wewnętrzny
    /// </summary>
    public class Cl_ReceiveNote : Cl_SferaDocument
    {
        public Cl_ReceiveNote(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
