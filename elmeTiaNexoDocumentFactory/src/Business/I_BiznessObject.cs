using InsERT.Mox.ObiektyBiznesowe;

namespace elmeTia.NexoDocumentFactory.Business
{
    /// <summary>
    /// Obiekt biznesowy NEXO
    /// </summary>
    public interface I_BiznessObject
    {
        /// <summary>
        /// Wywoływane przed zapisem obiektu
        /// </summary>
        void BeforeSave();

        /// <summary>
        /// Obiekt biznesowy Sfery
        /// </summary>
        IObiektBiznesowy BusinessObject { get; }
    }
}
