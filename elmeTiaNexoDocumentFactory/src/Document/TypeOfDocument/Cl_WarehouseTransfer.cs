/*
 * An inter-warehouse transfer built either from a configuration, as a new Sfera document, or
 * around an IDokument that already exists. Its destination comes from the base's
 * DestinationWarehouseId, which BeforeSave applies only when that value is nonzero.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Przesunięcie międzymagazynowe
    /// </summary>
    public class Cl_WarehouseTransfer : Cl_SferaDocument
    {
        public Cl_WarehouseTransfer(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }

        public Cl_WarehouseTransfer(IDokument vrpDocument) : base(vrpDocument)
        {
        }
    }
}
