/*
 * An external-receipt kind with nothing of its own: its only constructor hands the configuration
 * to the base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Przyjęcie zewnętrzne
    /// </summary>
    public class Cl_WarehouseReceipt : Cl_SferaDocument
    {
        public Cl_WarehouseReceipt(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
