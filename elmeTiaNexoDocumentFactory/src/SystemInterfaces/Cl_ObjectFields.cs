namespace elmeTia.SystemInterfaces.ObjectField
{
    /// <summary>
    /// Pola obiektu typu T
    /// </summary>
    public class Cl_ObjectFields<T> : I_ObjectField
    {
        /// <summary>
        /// Obiekt, którego pola są udostępniane
        /// </summary>
        private readonly T vrcObject;

        public Cl_ObjectFields(T vrpObject)
        {
            vrcObject = vrpObject;
        }
    }
}
