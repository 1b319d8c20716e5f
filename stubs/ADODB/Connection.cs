// Stand-in for the ADODB library: the host's connection object, of which the plug-in reads only
// the OLE DB connection string.
namespace ADODB
{
    public class Connection
    {
        public string ConnectionString { get; set; }
    }
}
