/*
 * A named-receipt kind with nothing of its own: its constructor hands the configuration to the
 * base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Paragon imienny
    /// </summary>
    public class Cl_BillOfSaleName : Cl_SferaDocument
    {
        public Cl_BillOfSaleName(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
