using InsERT.Moria.ModelDanych;
using InsERT.Mox.Documents;
using System.Collections.Generic;

namespace elmeTia.NexoDocumentFactory.Document.TypeOfDocument.PartialDocument
{
    /// <summary>
    /// Pozycje dokumentu NEXO
    /// </summary>
    public interface I_NexoPositions
    {
        /// <summary>
        /// Pozycje obiektu biznesowego, przez które dodaje się nowe
        /// </summary>
        IPozycjeDokumentu Positions { get; }

        /// <summary>
        /// Pozycje danych dokumentu
        /// </summary>
        ICollection<PozycjaDokumentu> DanePositions { get; }
    }
}
