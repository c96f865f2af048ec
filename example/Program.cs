// The example does the caller's part for 001 (the database connection, warehouses and products)
// and the host application's part for 002 (small in-memory Aplikacja, Grid, Iterator and Error).
using elmeTia.NexoDocumentFactory.Document;
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.Settings;
using InsERT;
using Microsoft.Data.Sqlite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

I_DocumentFactory factory = new Cl_NexoSferaDocumentFactory();
// The connection is stored in the static Cl_Connection.Connection, which the whole process shares,
// and Execute reads it from there. It is opened here before any seeding.
Cl_Connection.Connection = new SqliteConnection("Data Source=Nexo_Baza 01_04_2014Ttest.db");
Cl_Connection.Connection.Open();
// INSERT OR IGNORE lets the program run again: rows with Ids 1 and 2 that already exist are
// skipped and keep their old values. The tables must exist, or ExecuteNonQuery throws.
Execute("INSERT OR IGNORE INTO Magazyny (Id, Symbol, Nazwa) VALUES (@id, @symbol, @name)", 1, "MAG1", "Magazyn główny");
Execute("INSERT OR IGNORE INTO Magazyny (Id, Symbol, Nazwa) VALUES (@id, @symbol, @name)", 2, "MAG2", "Magazyn sklepu");
// Values bind by position to Execute's names: 1 to @id, "KAWA" to @symbol, "Kawa" to @name, "szt."
// to @unit, 25.00m to @price.
Execute("INSERT OR IGNORE INTO Asortymenty (Id, Symbol, Nazwa, Jednostka, CenaNetto) VALUES (@id, @symbol, @name, @unit, @price)", 1, "KAWA", "Kawa", "szt.", 25.00m);
Execute("INSERT OR IGNORE INTO Asortymenty (Id, Symbol, Nazwa, Jednostka, CenaNetto) VALUES (@id, @symbol, @name, @unit, @price)", 2, "HERB", "Herbata", "opak.", 12.50m);

I_Document invoice = factory.CreateSalesInvoice(1);
I_DocumentPosition kept = factory.AddPositionToDocument(invoice, 1);
I_DocumentPosition removed = factory.AddPositionToDocument(invoice, 2);
// Quantity 3 and Discount 10 are set on the returned handle, and the printout below reads Discount
// as a percentage.
kept.Quantity = 3;
kept.Discount = 10;
kept.Description = "Kawa ziarnista";
// The line for product 2 is removed before saving, so only product 1's line is stored.
factory.RemovePositionFromDocument(invoice, removed);
factory.SaveDocument(invoice);
// I_Document declares no members, so the new Id is reached by casting to Cl_SferaDocument, and
// only after SaveDocument.
int invoiceId = ((Cl_SferaDocument)invoice).NexoDocument.Dane.Id;
Console.WriteLine($"Saved invoice {invoiceId}: line {kept.Id} No {kept.No}, product {kept.SystemProductId}, {kept.Quantity} {kept.UoM} x {kept.Price} after {kept.Discount}% discount, \"{kept.Description}\"");
I_Document loadedInvoice = factory.LoadDocument(invoiceId);
// Counts the reloaded data lines through a cast to I_NexoPositions.
Console.WriteLine($"Loaded {invoiceId} as {loadedInvoice.GetType().Name} with {((I_NexoPositions)loadedInvoice).DanePositions.Count} line(s)");
factory.DeleteDocument(loadedInvoice);
Console.WriteLine($"Deleted invoice {invoiceId}");

I_Document transfer = factory.CreateWarehouseTransfer(1, 2);
factory.AddPositionToDocument(transfer, 2).Quantity = 4;
factory.SaveDocument(transfer);
int transferId = ((Cl_SferaDocument)transfer).NexoDocument.Dane.Id;
var loadedTransfer = (Cl_SferaDocument)factory.LoadDocument(transferId);
// Reading Symbol on both warehouses throws NullReferenceException if either was not set on the
// stored transfer.
Console.WriteLine($"Loaded transfer {transferId} as {loadedTransfer.GetType().Name}: {loadedTransfer.NexoDocument.Dane.Magazyn.Symbol} -> {loadedTransfer.NexoDocument.Dane.MagazynDocelowy.Symbol}, {loadedTransfer.DanePositions.Count} line(s)");

try
{
    // A destination of 0 leaves the transfer with no destination to set. Only ArgumentException is
    // caught, so any other failure ends the program.
    factory.SaveDocument(factory.CreateWarehouseTransfer(1, 0));
}
catch (ArgumentException ex)
{
    Console.WriteLine($"Refused save: {ex.Message}");
}

var grid = new HostGrid();
Aplikacja application = new HostApplication();
// Selected indices {0, 2} against three rows: both are in range, so this prints 2.
Console.WriteLine($"Selected rows: {grid.ZaznaczoneWiersze.LiczbaElementow}");
// Each element arrives as object and is unboxed to uint, which works because HostIterator holds
// uint values.
foreach (uint row in grid.ZaznaczoneWiersze)
    Console.WriteLine($"  {grid[row, "Symbol"]} {grid[row, "Netto"]}");
grid.Odswiez();
// Odswiez has dropped the third row, so index 2 no longer fits and this prints 1.
Console.WriteLine($"Selected rows after Odswiez: {grid.ZaznaczoneWiersze.LiczbaElementow}");
Console.WriteLine($"Baza: {application.Baza}");
ADODB.Error error = new HostError("Nie można połączyć z bazą");
Console.WriteLine($"Error: {error.Description}");

// Values bind by position to the five fixed names. A sixth value would index past names and throw
// IndexOutOfRangeException.
static void Execute(string sql, params object[] values)
{
    using IDbCommand command = Cl_Connection.Connection.CreateCommand();
    command.CommandText = sql;
    var names = new[] { "@id", "@symbol", "@name", "@unit", "@price" };
    for (int i = 0; i < values.Length; i++)
    {
        IDbDataParameter parameter = command.CreateParameter();
        parameter.ParameterName = names[i];
        parameter.Value = values[i];
        command.Parameters.Add(parameter);
    }
    command.ExecuteNonQuery();
}

class HostBaza : Baza
{
    public override string ToString() => "Nexo_Baza 01_04_2014Ttest";
}

class HostApplication : Aplikacja
{
    public Baza Baza { get; } = new HostBaza();
}

class HostIterator : Iterator
{
    private readonly List<uint> rows;
    /// <summary>
    /// Copies the rows at construction, so a later Odswiez does not change an iterator already
    /// handed out.
    /// </summary>
    public HostIterator(IEnumerable<uint> rows) { this.rows = rows.ToList(); }
    public IEnumerator GetEnumerator() => rows.GetEnumerator();
    public int LiczbaElementow => rows.Count;
}

// Rows as the host's data grid holds them; Odswiez reloads them, and a selected row that is gone
// stays unselected.
class HostGrid : Grid
{
    private readonly List<Dictionary<string, object>> source = new()
    {
        new() { ["Symbol"] = "FS 1/2026", ["Netto"] = 67.50m },
        new() { ["Symbol"] = "FS 2/2026", ["Netto"] = 12.50m },
        new() { ["Symbol"] = "MM 1/2026", ["Netto"] = 50.00m }
    };
    private List<Dictionary<string, object>> rows;
    private readonly List<uint> selected = new() { 0, 2 };

    public HostGrid() { rows = source.ToList(); }
    /// <summary>
    /// An out-of-range row throws ArgumentOutOfRangeException, an unknown field
    /// KeyNotFoundException, and a non-string field InvalidCastException.
    /// </summary>
    public object this[uint row, object vField] => rows[(int)row][(string)vField];
    /// <summary>
    /// The filter runs on every call, so the count follows the current rows: indices 0 and 2 give 2
    /// with three rows.
    /// </summary>
    public Iterator ZaznaczoneWiersze => new HostIterator(selected.Where(row => row < rows.Count));
    public void Odswiez()
    {
        // Each call drops the last source row. Starting from three rows, a fourth call finds the
        // list empty and RemoveAt(-1) throws.
        source.RemoveAt(source.Count - 1);
        rows = source.ToList();
    }
}

class HostError : ADODB.Error
{
    public HostError(string description) { Description = description; }
    public string Description { get; }
}
