/*
 * A supplier-order kind with nothing of its own: its only constructor hands the configuration to
 * the base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Zamówienie do dostawcy
    /// </summary>
    public class Cl_PucharseOrder : Cl_SferaDocument
    {
        public Cl_PucharseOrder(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
