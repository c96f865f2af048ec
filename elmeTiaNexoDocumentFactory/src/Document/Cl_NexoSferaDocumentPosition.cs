/*
 * Wraps one ERP document line (PozycjaDokumentu) behind the I_DocumentPosition interface, passing
 * reads and writes of quantity, price, discount, unit, description, term and base-unit quantity
 * straight through to the wrapped object; a unit is written by picking the product's unit of
 * that name. The factory creates a wrapper when it adds a line and
 * unwraps it through InsertPosition when it removes one. Several getters turn ERP values into int,
 * decimal or DateTime with Convert, and PositionField builds its object-field view on first read
 * and keeps it.
 */
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.ObjectField;
using elmeTia.SystemInterfaces.OwnField;
using elmeTia.NexoDocumentFactory.Sphere;
using InsERT.Mox.Documents;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using System;
using System.Linq;

namespace elmeTia.NexoDocumentFactory.Document
{
    /// <summary>
    /// Pozycja na fakturze sfery
    /// </summary>
    class Cl_NexoSferaDocumentPosition : I_DocumentPosition, IDisposable
    {
        /// <summary>
        /// The ERP line that every property reads and writes; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        private PozycjaDokumentu vrcInsertPosition;
        /// <summary>
        /// Cache for PositionField; it stays null until that property is first read.
        /// </summary>
        private I_ObjectField vrcObjectField;

        #region Constructor

        /// <summary>
        /// Konstruktor główny
        /// </summary>
        /// <param name="vrpInsertPosition">Pozycja w fakturze</param>
        public Cl_NexoSferaDocumentPosition(PozycjaDokumentu vrpInsertPosition)
        {
            this.vrcInsertPosition = vrpInsertPosition;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Internal so that the factory can pass the underlying ERP line back to the document when
        /// removing it.
        /// </summary>
        internal PozycjaDokumentu InsertPosition { get { return this.vrcInsertPosition; } }

        /// <summary>
        /// ID pozycji
        /// </summary>
        public int Id
        {
            get
            {
                int docPositionId = 0;
                try
                {
                    // Any exception from the conversion is swallowed and Id then reads 0, so 0 is
                    // returned both when the conversion fails and when it yields 0.
                    docPositionId = Convert.ToInt32(vrcInsertPosition.Id);
                }
                catch (Exception)
                {
                }
                return docPositionId;
            }
        }

        /// <summary>
        /// Symbol produktu
        /// </summary>
        public int SystemProductId
        {
            // Unlike Id, this conversion is not guarded, so a value that Convert.ToInt32 rejects
            // throws straight to the caller.
            get { return Convert.ToInt32(vrcInsertPosition.PozycjaTowaruId); }
        }

        /// <summary>
        /// Jednostka miary 
        /// </summary>
        public string UoM
        {
            get { return vrcInsertPosition.JednostkaMagazynowa().JednostkaMiary.Nazwa; }
            // The setter gives the line the unit of that name among its product's units, and
            // First throws when the product has no such unit.
            set
            {
                vrcInsertPosition.Jednostka = Cl_NexoSphere.vrcSfera.PodajObiektTypu<IAsortymenty>().Dane.Wszystkie()
                    .Single(l => l.Id == vrcInsertPosition.PozycjaTowaruId).Jednostki.First(l => l.JednostkaMiary.Nazwa == value);
            }
        }

        /// <summary>
        /// Ilość produktu
        /// </summary>
        public decimal Quantity
        {
            get { return vrcInsertPosition.Ilosc; }
            set { vrcInsertPosition.Ilosc = value; }
        }

        /// <summary>
        /// Cena produktu
        /// </summary>
        public decimal Price
        {
            // Reading and writing both use NettoPoRabacie, the net price after discount, of the
            // line's Cena.
            get { return vrcInsertPosition.Cena.NettoPoRabacie; }
            set { vrcInsertPosition.Cena.NettoPoRabacie = value; }
        }

        /// <summary>
        /// Opis pozycji
        /// </summary>
        public string Description
        {
            get { return vrcInsertPosition.Opis; }
            set { vrcInsertPosition.Opis = value; }
        }

        #endregion

        #region Disposable

        /// <summary>
        /// Implentacja IDisposable
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) has an empty body, so disposing a wrapper leaves the ERP line
            // untouched.
            Dispose(true);
        }


        /// <summary>
        /// Zabild
        /// </summary>
        protected void Dispose(bool vrpDisposing)
        {
        }


        /// <summary>
        /// Destruktor
        /// </summary>
        ~Cl_NexoSferaDocumentPosition()
        {
            Dispose(false);
        }



        #endregion
        #region unavilable
        public bool IsDisposableService
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public string DisposableServiceName
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public int No
        {
            get
            {
                // The number comes from the line's LP as held by the ERP object, and it has no
                // setter.
                return this.vrcInsertPosition.LP;
            }
        }

        public Cl_BaseCollection<I_OwnField> OwnFields { get; internal set; }

        #endregion

        #region Conypregation
        /// <summary>
        /// Works on the same Cena object that Price reads its after-discount net value from, so
        /// changing RabatProcent can change what Price returns.
        /// </summary>
        public decimal Discount { get => vrcInsertPosition.Cena.RabatProcent; set => vrcInsertPosition.Cena.RabatProcent = value; }

        public int NetId { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        /// <summary>
        /// When Termin is null, Convert.ToDateTime gives DateTime.MinValue, so an unset term reads
        /// as that value.
        /// </summary>
        public DateTime Term { get => Convert.ToDateTime(vrcInsertPosition.Termin); set => vrcInsertPosition.Termin = value; }

        /// <summary>
        /// Reads and writes IloscWJednostceBazowej, converted to decimal on read, independently of
        /// Quantity, which uses Ilosc.
        /// </summary>
        public decimal MeasureQuantity { get => Convert.ToDecimal(vrcInsertPosition.IloscWJednostceBazowej); set => vrcInsertPosition.IloscWJednostceBazowej = value; }
        public I_ObjectField PositionField
        {
            get
            {
                // Lazy creation: Cl_ObjectFields is built once over InsertPosition and the same
                // instance is returned on every later read.
                if (vrcObjectField == null)
                {
                    vrcObjectField = new Cl_ObjectFields<PozycjaDokumentu>(this.InsertPosition);
                }
                return vrcObjectField;
            }
        }

        /// <summary>
        /// A plain flag that starts false and has no other logic in this class.
        /// </summary>
        public bool LineOwnFieldsWasSet { get; set; } = false;
        #endregion




    }
}
