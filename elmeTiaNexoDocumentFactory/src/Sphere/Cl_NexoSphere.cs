/*
 * Opens one process-wide connection to the nexo Sfera and logs an operator in, keeping the
 * resulting handle in a static field that the other classes read directly. The constructor
 * connects only while that field is still null, so the first instance whose login succeeds opens
 * the connection and every later instance reuses it. The disposal methods only record that this
 * instance was disposed and leave the shared handle in place.
 */
using InsERT.Mox.Product;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using System;

namespace elmeTia.NexoDocumentFactory.Sphere
{
    /// <summary>
    /// Klasa połaczenia z NEXO
    /// </summary>
    public class Cl_NexoSphere : IDisposable
    {
        /// <summary>
        /// Uchwyt Sferay
        /// </summary>
        public static Uchwyt vrcSfera = null;

        /// <summary>
        /// Set to true by the first Dispose call, whether it comes from Dispose() or from the
        /// finalizer.
        /// </summary>
        private bool vrcDisposed; // = false;
        private bool vrcMustDispose; // = false;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Cl_NexoSphere()
        {
            // The handle is static, so this check spans all instances: constructions connect and
            // log in until one of them succeeds.
            if (vrcSfera == null)
            {
                // Connects with fixed connection data, so changing the target database means
                // editing this call; the operator and password come from the NEXO_OPERATOR and
                // NEXO_PASSWORD settings of the environment.
                ConnectNexo(DanePolaczenia.Jawne(".\\sql2012", "Nexo_Baza 01_04_2014Ttest", true),
                    Environment.GetEnvironmentVariable("NEXO_OPERATOR"), Environment.GetEnvironmentVariable("NEXO_PASSWORD"));
            }
        }

        /// <summary>
        /// Połącz z NEXO
        /// </summary>
        /// <param name="vrpDane"></param>
        /// <param name="vrpUser"></param>
        /// <param name="vrpPassword"></param>
        public void ConnectNexo(DanePolaczenia vrpDane, string vrpUser, string vrpPassword)
        {
            MenedzerPolaczen menedzer = new MenedzerPolaczen();
            // The new handle replaces any handle already in the static field, so a second
            // ConnectNexo call moves every reader of vrcSfera onto the new connection. It is
            // stored only after login, so if login throws, later constructors try again.
            Uchwyt sfera = menedzer.Polacz(vrpDane, ProductId.Subiekt);
            sfera.ZalogujOperatora(vrpUser, vrpPassword);
            vrcSfera = sfera;
        }

        #region Disposable

        /// <summary>
        /// Dipose the client work object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructro - ensure that object are destoroyed 
        /// </summary>
        ~Cl_NexoSphere()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose 
        /// </summary>
        /// <param name="vrpDisposing"></param>
        protected virtual void Dispose(bool vrpDisposing)
        {
            if (!vrcDisposed)
            {
                vrcMustDispose = false;
            }
            vrcDisposed = true;
        }
        #endregion
    }
}
