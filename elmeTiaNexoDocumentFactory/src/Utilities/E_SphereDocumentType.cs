/*
 * Names the Sfera document kinds. Members take the implicit values 0 to 10 in declaration order,
 * so inserting or reordering them changes their numbers.
 */
namespace elmeTia.Utilities.Sphere.Utilities
{
    /// <summary>
    /// Typy dokumentów Sfery
    /// </summary>
    public enum E_SphereDocumentType
    {
        SalesInvoice,
        WarehouseTransfer,
        WarehouseReceipt,
        WarehouseShipment,
        ReceiveNote,
        IssueNote,
        Waybill,
        SalesOrder,
        PucharseOrder,
        BillOfSale,
        NamedBillOfSale
    }
}
