namespace elmeTia.SystemInterfaces.ObjectField
{
    /// <summary>
    /// Pola obiektu
    /// </summary>
    public interface I_ObjectField
    {
    }
}
