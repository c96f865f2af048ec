using System.Collections.ObjectModel;

namespace elmeTia.SystemInterfaces.Collection
{
    /// <summary>
    /// Kolekcja bazowa
    /// </summary>
    public class Cl_BaseCollection<T> : Collection<T>
    {
    }
}
