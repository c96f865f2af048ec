/*
 * A sales-invoice kind built in one of two ways: from a configuration, where the base adds a new
 * Sfera document, or around an IDokument that already exists, where nothing new is added.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Faktura sprzedaży
    /// </summary>
    public class Cl_SalesInvoice : Cl_SferaDocument
    {
        public Cl_SalesInvoice(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }

        public Cl_SalesInvoice(IDokument vrpDocument) : base(vrpDocument)
        {
        }
    }
}
