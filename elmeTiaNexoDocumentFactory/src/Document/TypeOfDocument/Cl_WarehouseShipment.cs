/*
 * An external-shipment kind with nothing of its own: its only constructor hands the configuration
 * to the base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Wydanie zewnętrzne
    /// </summary>
    public class Cl_WarehouseShipment : Cl_SferaDocument
    {
        public Cl_WarehouseShipment(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
