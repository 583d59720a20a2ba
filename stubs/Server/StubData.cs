// Loads the data files that the application server's stand-ins start from (embedded in this assembly).
using System.Data;
using System.IO;

namespace Stubs
{
    internal static class StubData
    {
        public static DataSet Load(string name)
        {
            DataSet data = new DataSet();
            using (Stream stream = typeof(StubData).Assembly.GetManifestResourceStream(name))
            {
                data.ReadXml(stream);
            }
            return data;
        }
    }
}
