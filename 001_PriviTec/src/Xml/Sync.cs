/*
 * Wraps the sync element and treats its first child node as the Results element. Any further
 * children are not read.
 */
namespace PriviTec.Xml
{
    using System.Xml;

    public class Sync
    {
        private Response response;
        private Results results;

        public Results Results
        {
            get
            {
                return this.results;
            }
        }

        public Sync(XmlElement element, Response response)
        {
            this.response = response;
            this.results = new Results((XmlElement)element.ChildNodes[0], response);
        }
    }
}
