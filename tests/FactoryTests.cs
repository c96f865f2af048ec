/*
 * Tests Cl_NexoSferaDocumentFactory through I_DocumentFactory against a SQLite file. The
 * constructor seeds warehouses 1 and 2, configuration 5 ("DD") and product 1 with an extra unit
 * "opak.", then publishes the connection in the static Cl_Connection.Connection that the helpers
 * and the factory's manager read. Each test creates documents, saves them, and checks either the
 * stored type symbol, found by id, or a full reload through LoadDocument. Because the connection
 * is static, every test in the process shares one database and one seeding.
 */
using elmeTia.NexoDocumentFactory.Document;
using elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument;
using elmeTia.SystemInterfaces.Document;
using elmeTia.SystemInterfaces.Settings;
using elmeTia.Utilities;
using Microsoft.Data.Sqlite;
using System;
using System.Linq;
using Xunit;

public class FactoryTests
{
    private readonly I_DocumentFactory factory = new Cl_NexoSferaDocumentFactory();

    public FactoryTests()
    {
        // xUnit builds a new instance for every test, but the static connection stays set, so
        // opening and seeding run only on the first construction.
        if (Cl_Connection.Connection != null)
            return;
        var connection = new SqliteConnection("Data Source=Nexo_Baza 01_04_2014Ttest.db");
        connection.Open();
        var command = connection.CreateCommand();
        // INSERT OR IGNORE lets a rerun against an existing file skip rows whose ids are already
        // there instead of failing; the tables must already exist.
        command.CommandText = @"INSERT OR IGNORE INTO Magazyny (Id, Symbol) VALUES (1, 'MAG1'), (2, 'MAG2');
            INSERT OR IGNORE INTO Konfiguracje (Id, Symbol) VALUES (5, 'DD');
            INSERT OR IGNORE INTO Asortymenty (Id, Symbol, Jednostka, CenaNetto) VALUES (1, 'KAWA', 'szt.', '20.00');
            INSERT OR IGNORE INTO JednostkiAsortymentow (AsortymentId, Jednostka) VALUES (1, 'opak.');";
        command.ExecuteNonQuery();
        // The connection is stored only after seeding succeeds, so a failed insert leaves it null
        // and the next test retries.
        Cl_Connection.Connection = connection;
    }

    /// <summary>
    /// Throws InvalidCastException for any I_Document that is not a Cl_SferaDocument.
    /// </summary>
    private static int IdOf(I_Document document) => ((Cl_SferaDocument)document).NexoDocument.Dane.Id;

    /// <summary>
    /// Returns the stored type symbol for the document's id; the delete test expects null once the
    /// row is gone.
    /// </summary>
    private static string TypeOf(I_Document document) =>
        new ClM_NexoDocumentManager().GetDocumentTypeById(Cl_Connection.Connection, IdOf(document));

    [Fact]
    public void EachTypedCreate_SavesADocumentOfItsType()
    {
        // Each typed create method is paired with the symbol its saved document must carry; all
        // are called with warehouse 2.
        var created = new (Func<int, I_Document> Create, string Symbol)[]
        {
            (factory.CreateSalesInvoice, "FS"), (factory.CreateSalesOrder, "ZK"), (factory.CreatePucharseOrder, "ZD"),
            (factory.CreateWarehouseShipment, "WZ"), (factory.CreateWarehouseReceipt, "PZ"), (factory.CreateReceiveNote, "PW"),
            (factory.CreateIssueNote, "RW"), (factory.CreateBillOfSale, "PA"), (factory.CreateNamedBillOfSale, "PAI")
        };
        foreach (var (create, symbol) in created)
        {
            var document = create(2);
            factory.SaveDocument(document);
            Assert.Equal(symbol, TypeOf(document));
            Assert.Equal(2, ((Cl_SferaDocument)document).NexoDocument.Dane.Magazyn.Id);
        }
    }

    [Fact]
    public void DefinableDocument_SavesItsConfiguration_InTheGivenOrFirstWarehouse()
    {
        // 0 passes no warehouse; the assertion below expects warehouse 1 then, and 2 when 2 is
        // given.
        foreach (var warehouseId in new[] { 0, 2 })
        {
            var document = factory.CreateDefinableDocument(5, warehouseId);
            factory.SaveDocument(document);
            Assert.Equal("DD", TypeOf(document));
            Assert.Equal(warehouseId == 0 ? 1 : 2, ((Cl_SferaDocument)document).NexoDocument.Dane.Magazyn.Id);
        }
    }

    [Fact]
    public void Transfer_SavesBothWarehouses_AndLoadsBackAsTransfer()
    {
        var transfer = factory.CreateWarehouseTransfer(1, 2);
        Assert.Equal("Cl_WarehouseTransfer", transfer.GetType().Name);
        // Product 1 is the seeded one; the quantity of 4 must survive the reload below.
        factory.AddPositionToDocument(transfer, 1).Quantity = 4;
        factory.SaveDocument(transfer);

        var loaded = (Cl_SferaDocument)factory.LoadDocument(IdOf(transfer));
        Assert.Equal("Cl_WarehouseTransfer", loaded.GetType().Name);
        Assert.Equal(1, loaded.NexoDocument.Dane.Magazyn.Id);
        Assert.Equal(2, loaded.NexoDocument.Dane.MagazynDocelowy.Id);
        Assert.Equal(4, loaded.DanePositions.Single().Ilosc);
    }

    [Fact]
    public void ChangedLine_IsSavedAndLoadedBackWithTheInvoice()
    {
        var invoice = factory.CreateSalesInvoice();
        var line = factory.AddPositionToDocument(invoice, 1);
        line.Quantity = 3;
        line.Discount = 10;
        line.Description = "ziarnista";
        line.Term = new DateTime(2027, 1, 15);
        line.MeasureQuantity = 6;
        line.Price = 19;
        // "opak." is seeded for product 1 but "kg" is not, so only the second unit change must
        // throw, and the price set before it must stay 19.
        line.UoM = "opak.";
        Assert.Throws<InvalidOperationException>(() => line.UoM = "kg");
        Assert.Equal(19m, line.Price);
        factory.SaveDocument(invoice);

        var loaded = (Cl_SferaDocument)factory.LoadDocument(IdOf(invoice));
        Assert.Equal("Cl_SalesInvoice", loaded.GetType().Name);
        var stored = loaded.DanePositions.Single();
        // One tuple compares every field; Price is read back as the net price after discount.
        Assert.Equal((line.Id, 1, 3m, 10m, "ziarnista", new DateTime(2027, 1, 15), 6m, 19m, "opak."),
            (stored.Id, stored.PozycjaTowaruId, stored.Ilosc, stored.Cena.RabatProcent, stored.Opis, stored.Termin.Value,
             stored.IloscWJednostceBazowej, stored.Cena.NettoPoRabacie, stored.JednostkaMagazynowa().JednostkaMiary.Nazwa));
    }

    [Fact]
    public void RemovedLine_IsNotSaved()
    {
        var invoice = factory.CreateSalesInvoice();
        var kept = factory.AddPositionToDocument(invoice, 1);
        var removed = factory.AddPositionToDocument(invoice, 1);
        // The line is removed before saving, so the reload holds one line, numbered like the kept
        // one.
        factory.RemovePositionFromDocument(invoice, removed);
        factory.SaveDocument(invoice);

        var loaded = (Cl_SferaDocument)factory.LoadDocument(IdOf(invoice));
        Assert.Equal(kept.No, loaded.DanePositions.Single().LP);
    }

    [Fact]
    public void DeletedDocument_NoLongerLoads()
    {
        var invoice = factory.CreateSalesInvoice();
        factory.SaveDocument(invoice);
        factory.DeleteDocument(invoice);
        Assert.Null(TypeOf(invoice));
        Assert.Throws<InvalidOperationException>(() => factory.LoadDocument(IdOf(invoice)));
    }

    [Fact]
    public void RefusedSave_NamesTheMemberAtFault()
    {
        // Warehouse 99 is not seeded and target 0 names none; the exception message must be
        // exactly the member's name.
        Assert.Equal("Magazyn", Assert.Throws<ArgumentException>(() => factory.SaveDocument(factory.CreateSalesInvoice(99))).Message);
        Assert.Equal("MagazynDocelowy", Assert.Throws<ArgumentException>(() => factory.SaveDocument(factory.CreateWarehouseTransfer(1, 0))).Message);
    }

    [Fact]
    public void UnknownProduct_IsRefused()
    {
        // Assert.Throws wants the exact type Exception, so the failure must arrive wrapped, with
        // NullReferenceException named in its message.
        var exception = Assert.Throws<Exception>(() => factory.AddPositionToDocument(factory.CreateSalesInvoice(), 999));
        Assert.Contains("NullReferenceException", exception.Message);
    }

    /// <summary>
    /// An empty implementation, so each factory method has to reject a document of a foreign type.
    /// </summary>
    private class OtherDocument : I_Document
    {
    }

    [Fact]
    public void DocumentOrLineOfAnotherType_IsRefused()
    {
        var other = new OtherDocument();
        Assert.Throws<ArgumentException>(() => factory.AddPositionToDocument(other, 1));
        Assert.Throws<ArgumentException>(() => factory.RemovePositionFromDocument(other, null));
        // A null line is refused even on the factory's own invoice.
        Assert.Throws<ArgumentException>(() => factory.RemovePositionFromDocument(factory.CreateSalesInvoice(), null));
        Assert.Throws<ArgumentException>(() => factory.SaveDocument(other));
    }
}
