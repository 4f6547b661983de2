/*
 * Keeps only the groupId attribute of an XML element, plus its Response. The attribute must be
 * present or reading it throws.
 */
namespace PriviTec.Xml
{
    using System.Xml;

    public class GroupContext
    {
        private Response response;
        private string groupId;

        public string GroupId
        {
            get
            {
                return this.groupId;
            }
        }

        public GroupContext(XmlElement element, Response response)
        {
            this.response = response;
            this.groupId = element.Attributes["groupId"].Value;
        }
    }
}
