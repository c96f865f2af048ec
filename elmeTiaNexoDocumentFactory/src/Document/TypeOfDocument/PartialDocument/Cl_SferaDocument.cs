using elmeTia.NexoDocumentFactory.Business;
using elmeTia.NexoDocumentFactory.Sphere;
using elmeTia.SystemInterfaces.Document;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Mox.Documents;
using InsERT.Mox.ObiektyBiznesowe;
using System;
using System.Collections.Generic;
using System.Linq;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument
{
    /// <summary>
    /// Dokument Sfery
    /// </summary>
    public abstract class Cl_SferaDocument : I_Document, I_NexoPositions, I_BiznessObject, IDisposable
    {
        /// <summary>
        /// Nowy dokument z konfiguracji
        /// </summary>
        /// <param name="vrpConfiguration">Konfiguracja dokumentu</param>
        protected Cl_SferaDocument(Konfiguracja vrpConfiguration)
            : this(Cl_NexoSphere.vrcSfera.PodajObiektTypu<IDokumenty>().Dodaj(vrpConfiguration))
        {
        }

        /// <summary>
        /// Istniejący dokument
        /// </summary>
        /// <param name="vrpDocument">Dokument NEXO</param>
        protected Cl_SferaDocument(IDokument vrpDocument)
        {
            NexoDocument = vrpDocument;
        }

        /// <summary>
        /// Dokument NEXO
        /// </summary>
        public IDokument NexoDocument { get; }

        /// <summary>
        /// Id magazynu, 0 zostawia magazyn dokumentu
        /// </summary>
        public int SourceWarehouseId { get; set; }

        /// <summary>
        /// Id magazynu docelowego przesunięcia, 0 zostawia magazyn docelowy dokumentu
        /// </summary>
        public int DestinationWarehouseId { get; set; }

        public IPozycjeDokumentu Positions => NexoDocument.Pozycje;

        public ICollection<PozycjaDokumentu> DanePositions => NexoDocument.Dane.Pozycje;

        public IObiektBiznesowy BusinessObject => NexoDocument;

        /// <summary>
        /// Ustawia magazyny o podanych id
        /// </summary>
        public void BeforeSave()
        {
            var warehouses = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IMagazyny>().Dane.Wszystkie().ToList();
            if (SourceWarehouseId != 0)
                NexoDocument.Dane.Magazyn = warehouses.SingleOrDefault(l => l.Id == SourceWarehouseId);
            if (DestinationWarehouseId != 0)
                NexoDocument.Dane.MagazynDocelowy = warehouses.SingleOrDefault(l => l.Id == DestinationWarehouseId);
        }

        public void Dispose()
        {
            NexoDocument.Dispose();
        }
    }
}
