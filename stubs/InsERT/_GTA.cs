// Stand-in for the host application's COM type _GTA (the base interface of Aplikacja and Grid),
// whose type library cannot be had here. Nothing calls a member of it.
namespace InsERT
{
    public interface _GTA
    {
    }
}
