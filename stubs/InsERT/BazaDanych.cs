// Stand-in for the nexo SQL Server database: the tables and queries that the Sfera stand-in
// works on, kept in SQLite. Every value goes in as a parameter.
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Moria.Sfera
{
    internal class BazaDanych
    {
        private const string Schemat = @"
CREATE TABLE IF NOT EXISTS Konfiguracje (Id INTEGER PRIMARY KEY, Symbol TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS Magazyny (Id INTEGER PRIMARY KEY, Symbol TEXT NOT NULL, Nazwa TEXT);
CREATE TABLE IF NOT EXISTS Asortymenty (Id INTEGER PRIMARY KEY, Symbol TEXT NOT NULL, Nazwa TEXT,
    Jednostka TEXT NOT NULL, CenaNetto TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS JednostkiAsortymentow (AsortymentId INTEGER NOT NULL REFERENCES Asortymenty(Id),
    Jednostka TEXT NOT NULL, PRIMARY KEY (AsortymentId, Jednostka));
CREATE TABLE IF NOT EXISTS Dokumenty (Id INTEGER PRIMARY KEY AUTOINCREMENT, Symbol TEXT NOT NULL,
    MagazynId INTEGER NOT NULL REFERENCES Magazyny(Id), MagazynDocelowyId INTEGER REFERENCES Magazyny(Id));
CREATE TABLE IF NOT EXISTS PozycjeDokumentow (Id INTEGER PRIMARY KEY AUTOINCREMENT,
    DokumentId INTEGER NOT NULL REFERENCES Dokumenty(Id), LP INTEGER NOT NULL, AsortymentId INTEGER NOT NULL,
    Jednostka TEXT, Ilosc TEXT, CenaNetto TEXT, RabatProcent TEXT, CenaEwidencyjna TEXT, Opis TEXT,
    Termin TEXT, IloscWJednostceBazowej TEXT);";

        private readonly SqliteConnection polaczenie;

        public BazaDanych(SqliteConnection polaczenie)
        {
            this.polaczenie = polaczenie;
            Polecenie(Schemat).ExecuteNonQuery();
        }

        public List<Konfiguracja> Konfiguracje()
        {
            return Czytaj("SELECT Id, Symbol FROM Konfiguracje ORDER BY Id", r => new Konfiguracja(r.GetString(1)) { Id = r.GetInt32(0) });
        }

        public List<Magazyn> Magazyny()
        {
            return Czytaj("SELECT Id, Symbol, Nazwa FROM Magazyny ORDER BY Id",
                r => new Magazyn { Id = r.GetInt32(0), Symbol = r.GetString(1), Nazwa = r.IsDBNull(2) ? null : r.GetString(2) });
        }

        /// <summary>Products with their sales unit and the other units that JednostkiAsortymentow gives them.</summary>
        public List<Asortyment> Asortymenty()
        {
            var jednostki = Czytaj("SELECT AsortymentId, Jednostka FROM JednostkiAsortymentow", r => (Id: r.GetInt32(0), Nazwa: r.GetString(1)));
            var asortymenty = Czytaj("SELECT Id, Symbol, Nazwa, Jednostka, CenaNetto FROM Asortymenty ORDER BY Id",
                r => new Asortyment
                {
                    Id = r.GetInt32(0), Symbol = r.GetString(1), Nazwa = r.IsDBNull(2) ? null : r.GetString(2),
                    JednostkaSprzedazy = new JednostkaMiaryAsortymentu(r.GetString(3)), CenaNetto = r.GetDecimal(4)
                });
            foreach (var a in asortymenty)
                a.Jednostki = jednostki.Where(j => j.Id == a.Id).Select(j => new JednostkaMiaryAsortymentu(j.Nazwa)).Prepend(a.JednostkaSprzedazy).ToList();
            return asortymenty;
        }

        /// <summary>Stored documents, without their lines; with no symbols given, of every kind.</summary>
        public List<Dokument> Dokumenty(params string[] symbole)
        {
            var magazyny = Magazyny();
            return Czytaj("SELECT Id, Symbol, MagazynId, MagazynDocelowyId FROM Dokumenty ORDER BY Id",
                r => new Dokument
                {
                    Id = r.GetInt32(0), Symbol = r.GetString(1),
                    Magazyn = magazyny.SingleOrDefault(m => m.Id == r.GetInt32(2)),
                    MagazynDocelowy = r.IsDBNull(3) ? null : magazyny.SingleOrDefault(m => m.Id == r.GetInt32(3))
                }).Where(d => symbole.Length == 0 || symbole.Contains(d.Symbol)).ToList();
        }

        public List<PozycjaDokumentu> Pozycje(int dokumentId)
        {
            return Czytaj(@"SELECT Id, LP, AsortymentId, Jednostka, Ilosc, CenaNetto, RabatProcent, CenaEwidencyjna, Opis,
                    Termin, IloscWJednostceBazowej FROM PozycjeDokumentow WHERE DokumentId = $dokument ORDER BY LP",
                r => new PozycjaDokumentu(new JednostkaMiaryAsortymentu(r.GetString(3)))
                {
                    Id = r.GetInt32(0), LP = r.GetInt32(1), PozycjaTowaruId = r.GetInt32(2), Ilosc = r.GetDecimal(4),
                    Cena = new Cena { Netto = r.GetDecimal(5), RabatProcent = r.GetDecimal(6) },
                    CenaEwidencyjna = r.GetDecimal(7), Opis = r.IsDBNull(8) ? null : r.GetString(8),
                    Termin = r.IsDBNull(9) ? null : r.GetDateTime(9), IloscWJednostceBazowej = r.GetDecimal(10)
                }, ("$dokument", dokumentId));
        }

        /// <summary>Stores the document, giving it an Id on its first save, and replaces its lines.</summary>
        public void Zapisz(Dokument dokument)
        {
            using var transakcja = polaczenie.BeginTransaction();
            var magazyny = new (string, object)[] { ("$magazyn", dokument.Magazyn.Id), ("$docelowy", dokument.MagazynDocelowy?.Id) };
            if (dokument.Id == 0)
                dokument.Id = Wstaw("INSERT INTO Dokumenty (Symbol, MagazynId, MagazynDocelowyId) VALUES ($symbol, $magazyn, $docelowy)",
                    magazyny.Append(("$symbol", dokument.Symbol)).ToArray());
            else
                Polecenie("UPDATE Dokumenty SET MagazynId = $magazyn, MagazynDocelowyId = $docelowy WHERE Id = $id",
                    magazyny.Append(("$id", dokument.Id)).ToArray()).ExecuteNonQuery();
            Polecenie("DELETE FROM PozycjeDokumentow WHERE DokumentId = $dokument", ("$dokument", dokument.Id)).ExecuteNonQuery();
            foreach (var p in dokument.Pozycje)
                p.Id = Wstaw(@"INSERT INTO PozycjeDokumentow (Id, DokumentId, LP, AsortymentId, Jednostka, Ilosc, CenaNetto,
                        RabatProcent, CenaEwidencyjna, Opis, Termin, IloscWJednostceBazowej) VALUES ($id, $dokument, $lp,
                        $asortyment, $jednostka, $ilosc, $cena, $rabat, $ewidencyjna, $opis, $termin, $bazowa)",
                    ("$id", p.Id == 0 ? null : p.Id), ("$dokument", dokument.Id), ("$lp", p.LP),
                    ("$asortyment", p.PozycjaTowaruId), ("$jednostka", p.JednostkaMagazynowa().JednostkaMiary.Nazwa),
                    ("$ilosc", p.Ilosc), ("$cena", p.Cena.Netto), ("$rabat", p.Cena.RabatProcent),
                    ("$ewidencyjna", p.CenaEwidencyjna), ("$opis", p.Opis), ("$termin", p.Termin),
                    ("$bazowa", p.IloscWJednostceBazowej));
            transakcja.Commit();
        }

        public void Usun(int dokumentId)
        {
            using var transakcja = polaczenie.BeginTransaction();
            Polecenie("DELETE FROM PozycjeDokumentow WHERE DokumentId = $id", ("$id", dokumentId)).ExecuteNonQuery();
            Polecenie("DELETE FROM Dokumenty WHERE Id = $id", ("$id", dokumentId)).ExecuteNonQuery();
            transakcja.Commit();
        }

        private int Wstaw(string sql, params (string, object)[] parametry)
        {
            return Convert.ToInt32(Polecenie(sql + "; SELECT last_insert_rowid();", parametry).ExecuteScalar());
        }

        private List<T> Czytaj<T>(string sql, Func<SqliteDataReader, T> wiersz, params (string, object)[] parametry)
        {
            var wynik = new List<T>();
            using var czytnik = Polecenie(sql, parametry).ExecuteReader();
            while (czytnik.Read())
                wynik.Add(wiersz(czytnik));
            return wynik;
        }

        private SqliteCommand Polecenie(string sql, params (string, object)[] parametry)
        {
            var polecenie = polaczenie.CreateCommand();
            polecenie.CommandText = sql;
            foreach (var (nazwa, wartosc) in parametry)
                polecenie.Parameters.AddWithValue(nazwa, wartosc ?? DBNull.Value);
            return polecenie;
        }
    }
}
