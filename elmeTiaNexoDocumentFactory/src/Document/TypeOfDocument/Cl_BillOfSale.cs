/*
 * A receipt kind with nothing of its own: its constructor hands the configuration to the base,
 * which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Paragon
    /// </summary>
    public class Cl_BillOfSale : Cl_SferaDocument
    {
        public Cl_BillOfSale(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
