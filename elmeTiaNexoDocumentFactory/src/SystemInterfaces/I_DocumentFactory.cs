/*
 * Contract through which callers create, load, show, save, delete, print and recalculate
 * documents, and add or remove their lines, handling them only as I_Document and
 * I_DocumentPosition. A position returned by AddPositionToDocument is the handle that
 * RemovePositionFromDocument later takes. Single-warehouse creators default the warehouse id to 0,
 * while transfers and warehouse orders need two ids.
 */
namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Fabryka dokumentów
    /// </summary>
    public interface I_DocumentFactory
    {
        I_Document CreateSalesOrder(int vrpWarehouseId = 0);
        I_Document CreatePucharseOrder(int vrpWarehouseId = 0);
        I_Document CreateWarehouseShipment(int vrpWarehouseId = 0);
        I_Document CreateSalesInvoice(int vrpWarehouseId = 0);
        I_Document CreateBillOfSale(int vrpWarehouseId = 0);
        I_Document CreateNamedBillOfSale(int vrpWarehouseId = 0);
        I_Document CreateWarehouseReceipt(int vrpWarehouseId = 0);
        I_Document CreateReceiveNote(int vrpWarehouseId = 0);
        I_Document CreateIssueNote(int vrpWarehouseId = 0);
        /// <summary>
        /// The id of the definable document kind comes first, so the optional warehouse id stays
        /// last.
        /// </summary>
        I_Document CreateDefinableDocument(int vrpDefinableDocumentId, int vrpWarehouseId = 0);
        /// <summary>
        /// Neither id has a default. The example expects a transfer whose destination is 0 to be
        /// refused with an ArgumentException when it is saved.
        /// </summary>
        I_Document CreateWarehouseTransfer(int vrpSourceWarehouseId, int vrpDestinationWarehouseId);
        I_Document CreateWarehouseOrder(int vrpOrdererWarehouseId, int vrpRealizationWarehouseId);
        I_Document CreatePartialFinalSalesInvoice(int vrpWarehouseId = 0);
        I_DocumentPosition AddPositionToDocument(I_Document vrpDocument, int vrpSystemProductId);
        void BasedOnAnotherDocument(I_Document vrpChildDocument, int vrpBaseDocumentId);
        void RemovePositionFromDocument(I_Document vrpDocument, I_DocumentPosition vrpPosition);
        I_Document LoadDocument(int vrpDocumentId);
        /// <summary>
        /// Takes an untyped object, not an id, so overload resolution picks this method for any
        /// non-int argument.
        /// </summary>
        I_Document LoadDocument(object vrpDocument);
        void ShowDocument(int vrpDocumentid, bool vrpShowOnly = true);
        void ShowDocument(I_Document vrpDocument, bool vrpShowOnly = true);
        void SaveDocument(I_Document vrpDocument);
        void DeleteDocument(I_Document vrpDocument);
        void SimulationSaveDocument(I_Document vrpDocument);
        void PrintDocument(I_Document vrpDocument, bool vrpShowUI = true);
        void PrintDocumentByTemplate(I_Document vrpDocument, int vrpTemplateId);
        void RecalculateDocument(I_Document vrpDocument);
    }
}
