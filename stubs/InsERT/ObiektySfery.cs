// Stand-in for the InsERT nexo Sfera objects that the Sfera handle gives out (configurations,
// warehouses, products and documents) and for its document business object, all working on the
// SQLite database of the Sfera stand-in.
using InsERT.Moria.API;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using InsERT.Mox.Documents;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Moria.API
{
    public interface IDane<T>
    {
        IEnumerable<T> Wszystkie();
    }

    internal class Dane<T> : IDane<T>
    {
        private readonly Func<IEnumerable<T>> wszystkie;

        public Dane(Func<IEnumerable<T>> wszystkie)
        {
            this.wszystkie = wszystkie;
        }

        public IEnumerable<T> Wszystkie() => wszystkie();
    }
}

namespace InsERT.Mox.Validation
{
    /// <summary>What a save refused; each key of MemberErrors names the member at fault.</summary>
    public class Blad
    {
        public Blad(string czlonek, string opis)
        {
            MemberErrors = new Dictionary<string, string> { { czlonek, opis } };
        }

        public IDictionary<string, string> MemberErrors { get; }
    }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IObiektBiznesowy : IDisposable
    {
        bool Zapisz();
        IEnumerable<Blad> Bledy { get; }
        void Usun();
    }
}

namespace InsERT.Mox.Documents
{
    public interface IPozycjeDokumentu
    {
        PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka);
    }
}

namespace InsERT.Moria.ModelOrganizacyjny
{
    public interface IMagazyny
    {
        IDane<Magazyn> Dane { get; }
    }

    internal class Magazyny : IMagazyny
    {
        public Magazyny(BazaDanych baza)
        {
            Dane = new Dane<Magazyn>(baza.Magazyny);
        }

        public IDane<Magazyn> Dane { get; }
    }
}

namespace InsERT.Moria.Asortymenty
{
    public interface IAsortymenty
    {
        IDane<Asortyment> Dane { get; }
    }

    internal class Asortymenty : IAsortymenty
    {
        public Asortymenty(BazaDanych baza)
        {
            Dane = new Dane<Asortyment>(baza.Asortymenty);
        }

        public IDane<Asortyment> Dane { get; }
    }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    /// <summary>Sales documents: FS, PA and PAI.</summary>
    public interface IDokumentySprzedazy : IDokumenty
    {
    }

    /// <summary>Inter-warehouse transfers: MM.</summary>
    public interface IPrzyjeciaMiedzymagazynowe : IDokumenty
    {
    }
}

namespace InsERT.Moria.Dokumenty
{
    using InsERT.Moria.Dokumenty.Logistyka;

    public interface IKonfiguracje
    {
        DaneDomyslneKonfiguracji DaneDomyslne { get; }
        IDane<Konfiguracja> Dane { get; }
    }

    public class DaneDomyslneKonfiguracji
    {
        public Konfiguracja FakturaVAT { get; } = new Konfiguracja("FS");
        public Konfiguracja PrzychodWewnetrzny { get; } = new Konfiguracja("PW");
        public Konfiguracja RozchodWewnetrzny { get; } = new Konfiguracja("RW");
        public Konfiguracja ZamowienieDoDostawcy { get; } = new Konfiguracja("ZD");
        public Konfiguracja ZamowienieOdKlienta { get; } = new Konfiguracja("ZK");
        public Konfiguracja PrzyjecieZewnetrzne { get; } = new Konfiguracja("PZ");
        public Konfiguracja WydanieZewnetrzne { get; } = new Konfiguracja("WZ");
        public Konfiguracja Paragon { get; } = new Konfiguracja("PA");
        public Konfiguracja ParagonImienny { get; } = new Konfiguracja("PAI");
        public Konfiguracja PrzyjecieMiedzymagazynowe { get; } = new Konfiguracja("MM");
    }

    /// <summary>The default configurations, and in Dane the definable ones that the database holds.</summary>
    internal class Konfiguracje : IKonfiguracje
    {
        public Konfiguracje(BazaDanych baza)
        {
            Dane = new Dane<Konfiguracja>(baza.Konfiguracje);
        }

        public DaneDomyslneKonfiguracji DaneDomyslne { get; } = new DaneDomyslneKonfiguracji();
        public IDane<Konfiguracja> Dane { get; }
    }

    /// <summary>A document as a business object: its data, its lines, save and delete.</summary>
    public interface IDokument : IObiektBiznesowy
    {
        Dokument Dane { get; }
        IPozycjeDokumentu Pozycje { get; }
    }

    /// <summary>Documents of some kinds; with no kinds given, of every kind.</summary>
    public interface IDokumenty
    {
        IDane<Dokument> Dane { get; }
        IDokument Znajdz(Dokument dokument);
        IDokument Dodaj(Konfiguracja konfiguracja);
    }

    internal class Dokumenty : IDokumentySprzedazy, IPrzyjeciaMiedzymagazynowe
    {
        private readonly BazaDanych baza;

        public Dokumenty(BazaDanych baza, params string[] symbole)
        {
            this.baza = baza;
            Dane = new Dane<Dokument>(() => baza.Dokumenty(symbole));
        }

        public IDane<Dokument> Dane { get; }

        public IDokument Znajdz(Dokument dokument)
        {
            var dane = baza.Dokumenty().Single(d => d.Id == dokument.Id);
            dane.Pozycje = baza.Pozycje(dane.Id);
            return new ObiektDokumentu(baza, dane);
        }

        /// <summary>A new document of the configuration, in the first warehouse.</summary>
        public IDokument Dodaj(Konfiguracja konfiguracja)
        {
            return new ObiektDokumentu(baza, new Dokument { Symbol = konfiguracja.Symbol, Magazyn = baza.Magazyny().FirstOrDefault() });
        }
    }

    internal class ObiektDokumentu : IDokument, IPozycjeDokumentu
    {
        private readonly BazaDanych baza;
        private List<Blad> bledy = new List<Blad>();

        public ObiektDokumentu(BazaDanych baza, Dokument dane)
        {
            this.baza = baza;
            Dane = dane;
        }

        public Dokument Dane { get; }
        public IPozycjeDokumentu Pozycje => this;
        public IEnumerable<Blad> Bledy => bledy;

        public PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka)
        {
            var pozycja = new PozycjaDokumentu(new JednostkaMiaryAsortymentu(jednostka.JednostkaMiary.Nazwa))
            {
                LP = Dane.Pozycje.Select(p => p.LP).DefaultIfEmpty().Max() + 1,
                PozycjaTowaruId = asortyment.Id,
                Ilosc = ilosc,
                IloscWJednostceBazowej = ilosc,
                Cena = new Cena { Netto = asortyment.CenaNetto },
                CenaEwidencyjna = asortyment.CenaNetto
            };
            Dane.Pozycje.Add(pozycja);
            return pozycja;
        }

        public bool Zapisz()
        {
            bledy = new List<Blad>();
            if (Dane.Magazyn == null)
                bledy.Add(new Blad(nameof(Dane.Magazyn), "Dokument nie ma magazynu"));
            if (Dane.Symbol == "MM" && Dane.MagazynDocelowy == null)
                bledy.Add(new Blad(nameof(Dane.MagazynDocelowy), "Przesunięcie nie ma magazynu docelowego"));
            if (bledy.Count > 0)
                return false;
            baza.Zapisz(Dane);
            return true;
        }

        public void Usun()
        {
            baza.Usun(Dane.Id);
        }

        /// <summary>Holds nothing of its own; the handle's connection stays open.</summary>
        public void Dispose()
        {
        }
    }
}
