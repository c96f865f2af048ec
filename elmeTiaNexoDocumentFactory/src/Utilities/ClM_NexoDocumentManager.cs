using System;
using System.Data;

namespace elmeTia.Utilities
{
    /// <summary>
    /// Odczyt dokumentów z bazy NEXO
    /// </summary>
    public class ClM_NexoDocumentManager
    {
        /// <summary>
        /// Zwraca symbol typu dokumentu ("FS", "MM", ...) albo null, gdy dokumentu nie ma
        /// </summary>
        /// <param name="vrpConnection">Połączenie z bazą</param>
        /// <param name="vrpDocumentId">Id dokumentu</param>
        public string GetDocumentTypeById(IDbConnection vrpConnection, int vrpDocumentId)
        {
            if (vrpConnection.State == ConnectionState.Closed)
                vrpConnection.Open();
            using (IDbCommand command = vrpConnection.CreateCommand())
            {
                command.CommandText = "SELECT Symbol FROM Dokumenty WHERE Id = @id";
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@id";
                parameter.Value = vrpDocumentId;
                command.Parameters.Add(parameter);
                return command.ExecuteScalar() as string;
            }
        }
    }
}
