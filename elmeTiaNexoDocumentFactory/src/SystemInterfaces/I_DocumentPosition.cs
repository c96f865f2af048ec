/*
 * Contract for one document line: identity (Id, product, No, service flags) is read-only, while
 * unit, quantity, price, discount, description, term and measure quantity can be set, beside own
 * fields and object fields. Positions are IDisposable.
 */
using elmeTia.SystemInterfaces.Collection;
using elmeTia.SystemInterfaces.ObjectField;
using elmeTia.SystemInterfaces.OwnField;
using System;

namespace elmeTia.SystemInterfaces.Document
{
    /// <summary>
    /// Pozycja dokumentu
    /// </summary>
    public interface I_DocumentPosition : IDisposable
    {
        int Id { get; }
        int SystemProductId { get; }
        string UoM { get; set; }
        decimal Quantity { get; set; }
        decimal Price { get; set; }
        string Description { get; set; }
        bool IsDisposableService { get; }
        string DisposableServiceName { get; }
        int No { get; }
        Cl_BaseCollection<I_OwnField> OwnFields { get; }
        decimal Discount { get; set; }
        int NetId { get; set; }
        DateTime Term { get; set; }
        decimal MeasureQuantity { get; set; }
        I_ObjectField PositionField { get; }
        bool LineOwnFieldsWasSet { get; set; }
    }
}
