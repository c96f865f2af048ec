/*
 * A customer-order kind with nothing of its own: its constructor hands the configuration to the
 * base, which adds a new Sfera document.
 */
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using InsERT.Moria.ModelDanych;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument
{
    /// <summary>
    /// Zamówienie od klienta
    /// </summary>
    public class Cl_SalesOrder : Cl_SferaDocument
    {
        public Cl_SalesOrder(Konfiguracja vrpConfiguration) : base(vrpConfiguration)
        {
        }
    }
}
