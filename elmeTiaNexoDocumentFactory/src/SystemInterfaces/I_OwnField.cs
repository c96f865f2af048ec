namespace elmeTia.SystemInterfaces.OwnField
{
    /// <summary>
    /// Pole własne
    /// </summary>
    public interface I_OwnField
    {
    }
}
