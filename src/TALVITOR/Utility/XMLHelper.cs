// XMLHelper: reads an XML file (the local version file) into a DataSet.
using System.Data;

namespace TALVITOR.Utility
{
    public class XMLHelper
    {
        public DataSet ReadXmlFromFile(string fileName)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(fileName);
            return ds;
        }
    }
}
