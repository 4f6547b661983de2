/*
 * Reads a results element: its status, plus one Task per child node in document order, all sharing
 * the same Response. Every child must be an element that carries the Task attributes.
 */
namespace PriviTec.Xml
{
    using System.Xml;

    public class Results
    {
        private Response response;
        private Task[] tasks;
        private string status;

        public Task[] Tasks
        {
            get
            {
                return this.tasks;
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
        }

        public Results(XmlElement element, Response response)
        {
            this.response = response;
            this.status = element.Attributes["status"].Value;
            this.tasks = new Task[element.ChildNodes.Count];
            for (int i = 0; i < element.ChildNodes.Count; i++)
            {
                this.tasks[i] = new Task((XmlElement)element.ChildNodes[i], response);
            }
        }
    }
}
