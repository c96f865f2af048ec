// Stand-in for the InsERT nexo data model: the entities that the Sfera stand-in reads from and
// stores in its SQLite database (configurations, warehouses, products, documents and their lines).
using System;
using System.Collections.Generic;

namespace InsERT.Moria.ModelOrganizacyjny
{
    public class Magazyn
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
    }
}

namespace InsERT.Moria.ModelDanych
{
    using InsERT.Moria.ModelOrganizacyjny;

    /// <summary>Configuration of a document kind; a new document takes its symbol.</summary>
    public class Konfiguracja
    {
        public Konfiguracja(string symbol)
        {
            Symbol = symbol;
        }

        public int Id { get; set; }

        public string Symbol { get; }
    }

    public class JednostkaMiary
    {
        public string Nazwa { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public JednostkaMiaryAsortymentu(string nazwa)
        {
            JednostkaMiary = new JednostkaMiary { Nazwa = nazwa };
        }

        public JednostkaMiary JednostkaMiary { get; }
    }

    public class Asortyment
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public JednostkaMiaryAsortymentu JednostkaSprzedazy { get; set; }
        /// <summary>Every unit the product is dealt in, its sales unit first.</summary>
        public List<JednostkaMiaryAsortymentu> Jednostki { get; set; }
        public decimal CenaNetto { get; set; }
    }

    public class Cena
    {
        public decimal Netto { get; set; }
        public decimal RabatProcent { get; set; }
        /// <summary>Setting it keeps the discount and sets the price before it.</summary>
        public decimal NettoPoRabacie
        {
            get => Math.Round(Netto * (100 - RabatProcent) / 100, 2);
            set => Netto = value * 100 / (100 - RabatProcent);
        }
    }

    public class PozycjaDokumentu
    {
        public PozycjaDokumentu(JednostkaMiaryAsortymentu jednostka)
        {
            Jednostka = jednostka;
        }

        public JednostkaMiaryAsortymentu Jednostka { get; set; }

        public int Id { get; set; }
        public int LP { get; set; }
        public int PozycjaTowaruId { get; set; }
        public decimal Ilosc { get; set; }
        public Cena Cena { get; set; }
        public decimal CenaEwidencyjna { get; set; }
        public string Opis { get; set; }
        public DateTime? Termin { get; set; }
        public decimal IloscWJednostceBazowej { get; set; }

        public JednostkaMiaryAsortymentu JednostkaMagazynowa()
        {
            return Jednostka;
        }
    }

    public class Dokument
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public Magazyn Magazyn { get; set; }
        public Magazyn MagazynDocelowy { get; set; }
        public ICollection<PozycjaDokumentu> Pozycje { get; set; } = new List<PozycjaDokumentu>();
    }
}
