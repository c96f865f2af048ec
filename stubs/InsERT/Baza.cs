// Stand-in for the host application's COM type Baza (what Aplikacja.Baza returns), whose type
// library cannot be had here. Nothing calls a member of it.
namespace InsERT
{
    public interface Baza
    {
    }
}
