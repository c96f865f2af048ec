using System.Data;

namespace elmeTia.SystemInterfaces.Settings
{
    /// <summary>
    /// Połączenie z bazą danych stojącą za Sferą, ustawiane przez wywołującego
    /// </summary>
    public static class Cl_Connection
    {
        public static IDbConnection Connection { get; set; }
    }
}
