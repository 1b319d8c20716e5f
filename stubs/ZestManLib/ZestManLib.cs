// Stand-in for the host program's type library ZestManLib: the two interfaces through which the
// host registers a report plug-in and hands it its database connection. Only the members that the
// plug-in implements or calls.
namespace ZestManLib
{
    /// <summary>
    /// A report of the plug-in's own, as the host lists and starts it.
    /// </summary>
    public interface IZestawienieWlasne
    {
        string Nazwa { get; }
        string Opis { get; }
        int Programy { get; }
        void Wykonaj(IZestawienieComDane pZestawienieComDane);
    }

    /// <summary>
    /// What the host hands to Wykonaj: its open connection (an ADODB.Connection).
    /// </summary>
    public interface IZestawienieComDane
    {
        object Connection { get; }
    }
}
