// Stand-in for the InsERT nexo Sfera connection API (connection data, connection manager and the
// Sfera handle), which cannot be had here. It opens a SQLite file in place of the SQL Server
// database and lets every operator in, as a plain sign-in stand-in.
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Mox.Product;
using Microsoft.Data.Sqlite;

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Subiekt
    }
}

namespace InsERT.Moria.Sfera
{
    public class DanePolaczenia
    {
        public string Serwer { get; private set; }
        public string Baza { get; private set; }
        public bool Zaufane { get; private set; }

        public static DanePolaczenia Jawne(string serwer, string baza, bool zaufane)
        {
            return new DanePolaczenia { Serwer = serwer, Baza = baza, Zaufane = zaufane };
        }
    }

    public class MenedzerPolaczen
    {
        /// <summary>Opens "&lt;database&gt;.db" in the current folder; the server name is not used.</summary>
        public Uchwyt Polacz(DanePolaczenia dane, ProductId produkt)
        {
            var polaczenie = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dane.Baza + ".db" }.ToString());
            polaczenie.Open();
            return new Uchwyt(new BazaDanych(polaczenie));
        }
    }

    public class Uchwyt
    {
        private readonly BazaDanych baza;

        internal Uchwyt(BazaDanych baza)
        {
            this.baza = baza;
        }

        public void ZalogujOperatora(string uzytkownik, string haslo)
        {
        }

        public T PodajObiektTypu<T>()
        {
            object obiekt = typeof(T).Name switch
            {
                nameof(IKonfiguracje) => new Konfiguracje(baza),
                nameof(IMagazyny) => new Magazyny(baza),
                nameof(IAsortymenty) => new Asortymenty.Asortymenty(baza),
                nameof(IDokumenty) => new Dokumenty.Dokumenty(baza),
                nameof(IDokumentySprzedazy) => new Dokumenty.Dokumenty(baza, "FS", "PA", "PAI"),
                nameof(IPrzyjeciaMiedzymagazynowe) => new Dokumenty.Dokumenty(baza, "MM"),
                _ => throw new System.NotSupportedException(typeof(T).Name)
            };
            return (T)obiekt;
        }
    }
}
