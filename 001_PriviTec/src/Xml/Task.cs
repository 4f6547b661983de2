/*
 * Holds one task from a results element: its id, type, status and message, all read from required
 * attributes. The id is parsed to an int on each Id access.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Xml;

    public class Task
    {
        private Response response;
        /// <summary>
        /// Never set from XML. It stays null until a caller assigns a change to pair with this
        /// task.
        /// </summary>
        private PriviTec.Sync.Change change;
        private string id;
        private string type;
        private string status;
        private string message;

        public PriviTec.Sync.Change Change
        {
            get
            {
                return this.change;
            }
            set
            {
                this.change = value;
            }
        }

        public int Id
        {
            get
            {
                return Convert.ToInt32(this.id);
            }
        }

        public string Type
        {
            get
            {
                return this.type;
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
        }

        public Task(XmlElement element, Response response)
        {
            this.response = response;
            this.id = element.Attributes["id"].Value;
            this.type = element.Attributes["type"].Value;
            this.status = element.Attributes["status"].Value;
            this.message = element.Attributes["message"].Value;
        }
    }
}
