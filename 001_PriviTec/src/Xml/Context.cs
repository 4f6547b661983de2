/*
 * Wraps an XML element whose child nodes each become a GroupContext sharing one response; each
 * child must be an XmlElement, or the cast throws.
 */
namespace PriviTec.Xml
{
	using System.Xml;

	public class Context
	{
		private GroupContext[] groupContexts;
		private Response response;

		public GroupContext[] GroupContexts { get { return this.groupContexts; } }

		public Context(XmlElement element, Response response)
		{
			this.response = response;
			groupContexts = new GroupContext[element.ChildNodes.Count];
			for(int i = 0; i < element.ChildNodes.Count; i++)
			{
				groupContexts[i] = new GroupContext((XmlElement) element.ChildNodes[i], response);
			}
		}
	}
}
