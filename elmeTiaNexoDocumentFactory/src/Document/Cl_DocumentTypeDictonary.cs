/*
 * Maps each document type the factory handles to the short symbol string stored for that type,
 * built once in the static constructor. The factory's LoadDocument searches this map by value to
 * turn a symbol read from the database back into a type.
 */
using elmeTia.Utilities.Sphere.Utilities;
using System.Collections.Generic;

namespace elmeTia.NexoDocumentFactory.Document
{
    internal static class Cl_DocumentTypeDictonary
    {
        /// <summary>
        /// Keys are unique by Dictionary rules, and the values here are distinct too, so a reverse
        /// lookup by symbol finds at most one type.
        /// </summary>
        public static readonly Dictionary<E_SphereDocumentType, string> vrcTypeDocument;
        static Cl_DocumentTypeDictonary()
        {
            vrcTypeDocument = new Dictionary<E_SphereDocumentType, string>();
            vrcTypeDocument.Add(E_SphereDocumentType.SalesInvoice, "FS");
            vrcTypeDocument.Add(E_SphereDocumentType.WarehouseTransfer, "MM");
            vrcTypeDocument.Add(E_SphereDocumentType.WarehouseReceipt, "PZ");
            vrcTypeDocument.Add(E_SphereDocumentType.WarehouseShipment, "WZ");
            vrcTypeDocument.Add(E_SphereDocumentType.ReceiveNote, "PW");
            vrcTypeDocument.Add(E_SphereDocumentType.IssueNote, "RW");
            vrcTypeDocument.Add(E_SphereDocumentType.SalesOrder, "ZK");
            vrcTypeDocument.Add(E_SphereDocumentType.PucharseOrder, "ZD");
            vrcTypeDocument.Add(E_SphereDocumentType.BillOfSale, "PA");
            vrcTypeDocument.Add(E_SphereDocumentType.NamedBillOfSale, "PAI");
        }

    }
}
