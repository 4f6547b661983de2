/*
 * Holds the user element's attributes as strings, and all of them are required. LastGroupId is the
 * only writable value. List.getNextGroupId reads it through LastGroupIdInt, adds one and writes it
 * back, so it acts as the counter for new group ids across the whole list.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Xml;

    public class User
    {
        private Response response;
        private string admin;
        private string userName;
        private string userId;
        private string firstName;
        private string lastName;
        private string email;
        /// <summary>
        /// Highest group id handed out so far, stored as text.
        /// </summary>
        private string lastGroupId;

        public string Admin
        {
            get
            {
                return this.admin;
            }
        }

        public string UserName
        {
            get
            {
                return this.userName;
            }
        }

        public string UserId
        {
            get
            {
                return this.userId;
            }
        }

        public string FirstName
        {
            get
            {
                return this.firstName;
            }
        }

        public string LastName
        {
            get
            {
                return this.lastName;
            }
        }

        public string Email
        {
            get
            {
                return this.email;
            }
        }

        public string LastGroupId
        {
            get
            {
                return this.lastGroupId;
            }
            set
            {
                this.lastGroupId = value;
            }
        }

        /// <summary>
        /// Parses on each read and formats on each write, so setting 8 stores the string 8 and
        /// LastGroupId then returns it.
        /// </summary>
        public int LastGroupIdInt
        {
            get
            {
                return Convert.ToInt32(this.lastGroupId);
            }
            set
            {
                this.lastGroupId = value.ToString();
            }
        }

        /// <summary>
        /// A missing attribute makes the indexer return null, and the constructor then throws.
        /// </summary>
        public User(XmlElement element, Response response)
        {
            this.response = response;
            this.admin = element.Attributes["admin"].Value;
            this.userName = element.Attributes["userName"].Value;
            this.userId = element.Attributes["userId"].Value;
            this.firstName = element.Attributes["firstName"].Value;
            this.lastName = element.Attributes["lastName"].Value;
            this.email = element.Attributes["email"].Value;
            this.lastGroupId = element.Attributes["lastGroupId"].Value;
        }
    }
}
