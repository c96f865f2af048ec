/*
 * Builds ERP documents of a chosen type, adds and removes product lines, loads documents by id,
 * and saves or deletes them, all through the shared Sfera handle held by Cl_NexoSphere. Each typed
 * Create method passes its type to CreateDocument, which asks AddDocument for the ERP's default
 * configuration for that type, wraps it in the matching document class and sets the warehouse id.
 * Line methods expect documents implementing I_NexoPositions and lines of type
 * Cl_NexoSferaDocumentPosition, and SaveDocument expects I_BiznessObject. A factory has to be
 * constructed first, because its constructor is what opens the connection these methods use.
 */
using elmeTia.NexoDocumentFactory.Business;
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument;
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using elmeTia.NexoDocumentFactory.Sphere;
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.OwnField;
using elmeTia.SystemInterfaces.Settings;
using elmeTia.Utilities;
using InsERT.Mox.Documents;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using InsERT.Moria;
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using elmeTia.Utilities.Sphere.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace elmeTia.NexoDocumentFactory.Document
{
    public class Cl_NexoSferaDocumentFactory : I_DocumentFactory, IDisposable
    {
        /// <summary>
        /// Sfera
        /// </summary>
        public readonly Cl_NexoSphere vrcSphere;

        /// <summary>
        /// Lista obiektów do zutylizowania
        /// </summary>
        private readonly ICollection<IDisposable> vrcObjectsToDispose = new List<IDisposable>();


        /// <summary>
        /// Konstruktor
        /// </summary>
        public Cl_NexoSferaDocumentFactory()
        {
            // vrcSphere is readonly and is always null when this check runs, so every factory
            // makes its own Cl_NexoSphere; the connection itself is still opened only once, by
            // that class's static check.
            if (vrcSphere == null)
                vrcSphere = new Cl_NexoSphere();
        }

        #region Create documents

        /// <summary>
        /// Tworzy zamówienie od kljenta
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Zamowienie</returns>
        public I_Document CreateSalesOrder(int vrpWarehouseId = 0)
        {
            // The warehouse id, 0 by default, goes unchanged into the new document's
            // SourceWarehouseId; nothing here checks that such a warehouse exists.
            return CreateDocument(E_SphereDocumentType.SalesOrder, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy zamównie u dostawcy
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Zamównienie</returns>
        public I_Document CreatePucharseOrder(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.PucharseOrder, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy wydanie zewnętrzne
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Wydanie zewnętrzne</returns>
        public I_Document CreateWarehouseShipment(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.WarehouseShipment, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy dokument sprzedaży
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Faktura sprzedaży</returns>
        public I_Document CreateSalesInvoice(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.SalesInvoice, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy paragon
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Paragon</returns>
        public I_Document CreateBillOfSale(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.BillOfSale, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy paragon imienny
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Paragon imienny</returns>
        public I_Document CreateNamedBillOfSale(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.NamedBillOfSale, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy dokument przyjęcia zewnętrznego
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Dokument przyjęcia zewnętrznego</returns>
        public I_Document CreateWarehouseReceipt(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.WarehouseReceipt, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy dokument przychodu wewnętrznego
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Dokument przychodu wewnętrznego</returns>
        public I_Document CreateReceiveNote(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.ReceiveNote, vrpWarehouseId);
        }

        /// <summary>
        /// Tworzy dokument rozchodu wewnętrznego
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Dokument rozchodu wewnętrznego</returns>
        public I_Document CreateIssueNote(int vrpWarehouseId = 0)
        {
            return CreateDocument(E_SphereDocumentType.IssueNote, vrpWarehouseId);
        }

        /// <summary>
        /// Utwórz dokument zdefiniowany w konfiguracji
        /// </summary>
        /// <param name="vrpDefinableDocumentId">Id dokumentu zdefiniowaneo w konfiguracji</param>
        /// <param name="vrpWarehouseId">Id magazynu w którym dokument ma zostać utworzony</param>
        public I_Document CreateDefinableDocument(int vrpDefinableDocumentId, int vrpWarehouseId = 0)
        {
            // The document is started from the configuration with the given id among those that
            // IKonfiguracje lists; First throws when there is none.
            var configuration = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().Dane.Wszystkie().First(k => k.Id == vrpDefinableDocumentId);
            try
            {
                // Wszystkie lists all warehouses and FirstOrDefault takes the first one returned;
                // with no warehouses it gives null, and null is what gets assigned to Magazyn. A
                // warehouse id other than 0 replaces it on save, as in CreateDocument.
                var whs = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().FirstOrDefault();
                var document = new Cl_WarehouseReceipt(configuration);
                document.NexoDocument.Dane.Magazyn = whs;
                document.SourceWarehouseId = vrpWarehouseId;
                return document;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message is the full ToString
                // text of the original, stack trace included; the original exception type is lost.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// Tworzy przesunięcie miedzymagazynowe
        /// </summary>
        /// <param name="vrpSourceWarehouseId">Id magazynu docelowego</param>
        /// <param name="vrpDestinationWarehouseId">Id magazynu docelowego</param>
        /// <returns>Przesunięcie miedzymagazynowe</returns>
        public I_Document CreateWarehouseTransfer(int vrpSourceWarehouseId, int vrpDestinationWarehouseId)
        {
            Cl_WarehouseTransfer document = new Cl_WarehouseTransfer(AddDocument(E_SphereDocumentType.WarehouseTransfer));
            document.SourceWarehouseId = vrpSourceWarehouseId;
            document.DestinationWarehouseId = vrpDestinationWarehouseId;
            // The transfer is also added to vrcObjectsToDispose, which in this file is filled only
            // here.
            vrcObjectsToDispose.Add(document);
            return document;
        }

        /// <summary>
        /// Tworzy na zwenętzną składnię
        /// </summary>
        /// <param name="vrpOrdererWarehouseId">ID magazynu przyjmującego</param>
        /// <param name="vrpRealizationWarehouseId">ID magazynu realizującego</param>
        public I_Document CreateWarehouseOrder(int vrpOrdererWarehouseId, int vrpRealizationWarehouseId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Tworzy faktyre sprzedaży okresowej
        /// </summary>
        /// <param name="vrpWarehouseId">Id magazynu</param>
        /// <returns>Faktura sprzedaży okresowej</returns>
        public I_Document CreatePartialFinalSalesInvoice(int vrpWarehouseId = 0)
        {
            throw new NotImplementedException();
        }
        #endregion


        #region Documentons operation

        /// <summary>
        /// Dodaje pozycje ddo dokumentu
        /// </summary>
        /// <param name="vrpDocument"></param>
        /// <param name="vrpSystemProductId"></param>
        /// <returns></returns>
        public I_DocumentPosition AddPositionToDocument(I_Document vrpDocument, int vrpSystemProductId)
        {
            // The cast decides what is supported: any document not implementing I_NexoPositions is
            // rejected before the Sfera is queried.
            I_NexoPositions document = vrpDocument as I_NexoPositions;
            if (document == null)
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");

            try
            {
                // Wszystkie lists every product, and SingleOrDefault then picks the one with the
                // given id; it throws when two match and gives null when none does.
                var asortymenty = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IAsortymenty>().Dane.Wszystkie();
                Asortyment asortyment = asortymenty.SingleOrDefault(l => l.Id == vrpSystemProductId);
                // New lines always start with quantity 1 in the product's sales unit, and callers
                // change Quantity on the returned wrapper afterwards; an unknown product id leaves
                // asortyment null, so reading JednostkaSprzedazy throws and the catch below
                // rewraps it.
                var position = document.Positions.Dodaj(asortyment, 1, asortyment.JednostkaSprzedazy);
                // The wrapper keeps the ERP line object itself, so setting its properties edits
                // the line on the document.
                return new Cl_NexoSferaDocumentPosition(position);
            }
            catch (Exception ex)
            {
                // Same rewrapping as in CreateDefinableDocument: the caller gets a plain Exception
                // that carries the original's full text.
                throw new Exception(ex.ToString());
            }
        }


        /// <summary>
        /// Oznacza dokument jako nadrzędny automatycznie wstępując dane
        /// </summary>
        /// <param name="vrpChildDocument">Dokument kolejny</param>
        /// <param name="vrpBaseDocumentId">Id dokumentu kojarzonego</param>
        public void BasedOnAnotherDocument(I_Document vrpChildDocument, int vrpBaseDocumentId)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Usuwa pozycję z dokuemntu
        /// </summary>
        /// <param name="vrpDocument"></param>
        /// <param name="vrpPosition"></param>
        public void RemovePositionFromDocument(I_Document vrpDocument, I_DocumentPosition vrpPosition)
        {
            // Both casts use as, so an argument of the wrong type becomes null and is reported
            // below as an ArgumentException instead of an InvalidCastException.
            var document = vrpDocument as I_NexoPositions;
            var position = vrpPosition as Cl_NexoSferaDocumentPosition;
            if (document != null)
            {
                // Removal passes the ERP line held inside the wrapper, through InsertPosition, to
                // the document's DanePositions collection.
                if (position != null)
                    document.DanePositions.Remove(position.InsertPosition);
                else
                    throw new ArgumentException("Pozycja musi być typu Cl_NexoSferaDocumentPosition");
            }
            else
                throw new ArgumentException("Dokument musi być typu I_NexoPositions");
        }


        #endregion

        #region load document

        /// <summary>
        /// Ładuje dokument przez Id
        /// </summary>
        /// <param name="vrpDocumentId"></param>
        public I_Document LoadDocument(int vrpDocumentId)
        {
            // The type symbol is read through Cl_Connection.Connection with
            // ClM_NexoDocumentManager, not through the Sfera handle, so both must be available to
            // load a document.
            var documentType = (new ClM_NexoDocumentManager()).GetDocumentTypeById(Cl_Connection.Connection, vrpDocumentId);

            // Reverse lookup by value, for example "FS" gives SalesInvoice; a symbol with no entry
            // gives the default KeyValuePair, whose Key is the enum's zero value, and the switch
            // then takes whichever case matches that value.
            switch (Cl_DocumentTypeDictonary.vrcTypeDocument.FirstOrDefault(x => x.Value == documentType).Key)
            {
                case E_SphereDocumentType.SalesInvoice:
                    // First throws InvalidOperationException when no sales document has the id;
                    // the found row is then passed to Znajdz and its result is wrapped in
                    // Cl_SalesInvoice.
                    var DokumentDS = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IDokumentySprzedazy>().Dane.Wszystkie().Where(l => l.Id == vrpDocumentId).First();
                    return new Cl_SalesInvoice(Cl_NexoSphere.vrcSfera.PodajObiektTypu<IDokumentySprzedazy>().Znajdz(DokumentDS));
                case E_SphereDocumentType.WarehouseTransfer:
                    // Transfers are looked up among the IPrzyjeciaMiedzymagazynowe objects, in the
                    // same two steps as sales invoices, and wrapped in Cl_WarehouseTransfer.
                    var DokumentMM = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Dane.Wszystkie().Where(l => l.Id == vrpDocumentId).First();
                    return new Cl_WarehouseTransfer(Cl_NexoSphere.vrcSfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Znajdz(DokumentMM));
                case E_SphereDocumentType.WarehouseReceipt:
                case E_SphereDocumentType.WarehouseShipment:
                case E_SphereDocumentType.ReceiveNote:
                case E_SphereDocumentType.IssueNote:
                case E_SphereDocumentType.Waybill:
                case E_SphereDocumentType.SalesOrder:
                case E_SphereDocumentType.PucharseOrder:
                case E_SphereDocumentType.BillOfSale:
                case E_SphereDocumentType.NamedBillOfSale:
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Ładuje dokument przez obiekt
        /// </summary>
        /// <param name="vrpDocument">Dokument</param>
        public I_Document LoadDocument(object vrpDocument)
        {
            throw new NotImplementedException();
        }

        #endregion


        #region Load documents

        /// <summary>
        /// Odczytuje dokument
        /// </summary>
        /// <param name="vrpDocumentid">Id dokumentu</param>
        public void ShowDocument(int vrpDocumentid, bool vrpShowOnly = true)
        {
        }

        /// <summary>
        /// Odczytuje dokument
        /// </summary>
        /// <param name="vrpDocument">Dokument</param>
        public void ShowDocument(I_Document vrpDocument, bool vrpShowOnly = true)
        {
        }

        #endregion

        #region Save documents

        /// <summary>
        /// Zapisuje zmiany wprowadzone w dokumecie
        /// </summary>
        /// <param name="vrpDocument">Dokument</param>
        public void SaveDocument(I_Document vrpDocument)
        {
            // Any I_Document that does not implement I_BiznessObject is rejected with an
            // ArgumentException before anything is saved.
            var document = vrpDocument as I_BiznessObject;
            if (document != null)
            {
                // BeforeSave is called on the wrapper before the business object's Zapisz, so any
                // work the wrapper does there is in place when the save runs.
                document.BeforeSave();
                document.BusinessObject.Zapisz();
                // The save is checked by reading the business object's Bledy collection after
                // Zapisz, not by catching an exception from it.
                var errors = document.BusinessObject.Bledy.ToList();

                //If any errors, probably happene because of calcualtion behaviour
                if (errors.Any())
                {
                    // Only the key of the first member error of the first error goes into the
                    // message, and any other errors are dropped; if that first error has no member
                    // errors, the error itself goes into the message.
                    throw new ArgumentException(errors.First().MemberErrors.FirstOrDefault().Key?.ToString() ?? errors.First().ToString());
                }
            }
            else
                throw new ArgumentException("Dokument musi być typu Cl_SferaDocument");


        }

        /// <summary>
        /// Kasuje dokuemnt
        /// </summary>
        /// <param name="vrpDocument"></param>
        public void DeleteDocument(I_Document vrpDocument)
        {
            ((I_BiznessObject)vrpDocument).BusinessObject.Usun();
        }

        /// <summary>
        /// Symulacja zapisu dokumentu
        /// </summary>
        /// <param name="vrpDocument">Dokumnet</param>
        public void SimulationSaveDocument(I_Document vrpDocument)
        {
        }
        #endregion
        #region Print documents

        /// <summary>
        /// Drukuje dokument
        /// </summary>
        /// <param name="vrpDocument">Dokument</param>
        public void PrintDocument(I_Document vrpDocument, bool vrpShowUI = true)
        {
        }

        /// <summary>
        /// Drukuje dokument zadanym wzorem
        /// </summary>
        /// <param name="vrpDocument">Dokument</param>
        /// <param name="vrpTemplateId">Id wzoru wydruku</param>
        public void PrintDocumentByTemplate(I_Document vrpDocument, int vrpTemplateId)
        {
        }
        #endregion

        #region Nexo Actions

        /// <summary>
        /// Przelicz dokuemnt
        /// </summary>
        /// <param name="vrpDocument"></param>
        public void RecalculateDocument(I_Document vrpDocument)
        {
            throw new NotImplementedException();
        }

        #endregion
        /// <summary>
        /// Czyści obiekt
        /// </summary>
        public void Dispose()
        {
            
        }



        #region Private

        /// <summary>
        /// Tworzy dokument
        /// </summary>
        /// <param name="vrpDocumentType">Typ dokumntu</param>
        /// <param name="vrpWarehouseId">ID magazynu</param>
        /// <returns></returns>
        private I_Document CreateDocument(E_SphereDocumentType vrpDocumentType, int vrpWarehouseId)
        {
            // Every branch follows one pattern: fetch the type's default configuration from
            // AddDocument, wrap it in the class for that type, copy the warehouse argument into
            // SourceWarehouseId, and return it.
            switch (vrpDocumentType)
            {
                case E_SphereDocumentType.SalesInvoice:
                    // Example: CreateSalesInvoice(3) reaches this branch, AddDocument returns the
                    // FakturaVAT configuration, and the result is a Cl_SalesInvoice whose
                    // SourceWarehouseId is 3.
                    Cl_SalesInvoice invoice = new Cl_SalesInvoice(AddDocument(vrpDocumentType));
                    invoice.SourceWarehouseId = vrpWarehouseId;
                    return invoice;
                case E_SphereDocumentType.WarehouseTransfer:
                    Cl_WarehouseTransfer warehouseTransfer = new Cl_WarehouseTransfer(AddDocument(vrpDocumentType));
                    warehouseTransfer.SourceWarehouseId = vrpWarehouseId;
                    return warehouseTransfer;
                case E_SphereDocumentType.WarehouseReceipt:
                    Cl_WarehouseReceipt warehouseReceipt = new Cl_WarehouseReceipt(AddDocument(vrpDocumentType));
                    warehouseReceipt.SourceWarehouseId = vrpWarehouseId;
                    return warehouseReceipt;
                case E_SphereDocumentType.WarehouseShipment:
                    Cl_WarehouseShipment warehouseShipment = new Cl_WarehouseShipment(AddDocument(vrpDocumentType));
                    warehouseShipment.SourceWarehouseId = vrpWarehouseId;
                    return warehouseShipment;
                case E_SphereDocumentType.ReceiveNote:
                    Cl_ReceiveNote receiveNote = new Cl_ReceiveNote(AddDocument(vrpDocumentType));
                    receiveNote.SourceWarehouseId = vrpWarehouseId;
                    return receiveNote;
                case E_SphereDocumentType.IssueNote:
                    Cl_IssueNote issueNote = new Cl_IssueNote(AddDocument(vrpDocumentType));
                    issueNote.SourceWarehouseId = vrpWarehouseId;
                    return issueNote;
                case E_SphereDocumentType.SalesOrder:
                    Cl_SalesOrder salesOrder = new Cl_SalesOrder(AddDocument(vrpDocumentType));
                    salesOrder.SourceWarehouseId = vrpWarehouseId;
                    return salesOrder;
                case E_SphereDocumentType.PucharseOrder:
                    Cl_PucharseOrder pucharseOrder= new Cl_PucharseOrder(AddDocument(vrpDocumentType));
                    pucharseOrder.SourceWarehouseId = vrpWarehouseId;
                    return pucharseOrder;
                case E_SphereDocumentType.BillOfSale:
                    Cl_BillOfSale billOfSale = new Cl_BillOfSale(AddDocument(vrpDocumentType));
                    billOfSale.SourceWarehouseId = vrpWarehouseId;
                    return billOfSale;
                case E_SphereDocumentType.NamedBillOfSale:
                    // Named receipts use their own wrapper, Cl_BillOfSaleName, built on the
                    // ParagonImienny configuration.
                    Cl_BillOfSaleName billOfSaleName = new Cl_BillOfSaleName(AddDocument(vrpDocumentType));
                    billOfSaleName.SourceWarehouseId = vrpWarehouseId;
                    return billOfSaleName;
                default:
                    // Enum values with no branch here, such as Waybill, end in an
                    // IndexOutOfRangeException.
                    throw new IndexOutOfRangeException("Niepoprawny typ");
            }
        }

        /// <summary>
        /// Dodaj nowy dokuemnt w sferze
        /// </summary>
        /// <param name="vrpDokTyp">typ dokuemntu</param>
        /// <returns>Dodana konfiguracja</returns>
        private Konfiguracja AddDocument(E_SphereDocumentType vrpDokTyp)
        {
            // Returns the default Konfiguracja for the requested type, read from DaneDomyslne of
            // the IKonfiguracje object on the shared handle; CreateDocument and the transfer and
            // definable-document methods hand it to the wrapper classes.
            try
            {
                switch (vrpDokTyp)
                {
                    case E_SphereDocumentType.SalesInvoice:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.FakturaVAT;
                    case E_SphereDocumentType.WarehouseTransfer:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieMiedzymagazynowe;
                    case E_SphereDocumentType.ReceiveNote:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzychodWewnetrzny;
                    case E_SphereDocumentType.IssueNote:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny;
                    case E_SphereDocumentType.PucharseOrder:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ZamowienieDoDostawcy;
                    case E_SphereDocumentType.SalesOrder:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ZamowienieOdKlienta;
                    case E_SphereDocumentType.WarehouseReceipt:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne;
                    case E_SphereDocumentType.WarehouseShipment:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne;
                    case E_SphereDocumentType.BillOfSale:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.Paragon;
                    case E_SphereDocumentType.NamedBillOfSale:
                        return Cl_NexoSphere.vrcSfera.PodajObiektTypu<IKonfiguracje>().DaneDomyslne.ParagonImienny;
                    default:
                        // Types with no case throw here, and the catch below passes on this
                        // ArgumentException's message.
                        throw new ArgumentException("Nieobsłużony typ dokumentu w Cl_Sphere");
                }
            }
            catch (Exception ex)
            {
                // The new Exception keeps the original's message and holds it as inner exception.
                throw new Exception(ex.Message, ex);
            }
        }



        #endregion


    }
}
