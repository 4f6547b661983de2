/*
 * Parses the top element of a server reply. Its status, message, date parts and build details stay
 * as strings. Child elements named user, sync and list become User, Sync and List objects that
 * keep a reference back to this response. The constructor stamps the client clock in whole
 * seconds, and CurrentServerTime uses that stamp later to estimate the server clock. Changes added
 * with addChange accumulate in a list that callers read as a copied array.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Collections;
    using System.Xml;

    public class Response
    {
        /// <summary>
        /// Holds PriviTec.Sync.Change objects. Changes copies them into a new array on each read,
        /// so changing that array does not touch this list.
        /// </summary>
        private ArrayList changes = new ArrayList();
        private User user;
        private Sync sync;
        private List list;
        private OCAccount account;
        private string status;
        private string message;
        private string year;
        private string month;
        private string day;
        private string hour;
        private string minute;
        private string second;
        private string dateTime;
        private string serverName;
        private string demoMode;
        private string buildVersion;
        private string buildDateTime;
        private string webEnabled;
        /// <summary>
        /// Client clock, in whole seconds since DateTime.MinValue, at the moment this response was
        /// parsed.
        /// </summary>
        private long clientTime;

        public void addChange(PriviTec.Sync.Change change)
        {
            this.changes.Add(change);
        }

        public bool IsChanged
        {
            get
            {
                return this.changes.Count > 0;
            }
        }

        public PriviTec.Sync.Change[] Changes
        {
            get
            {
                PriviTec.Sync.Change[] changesArray = new PriviTec.Sync.Change[this.changes.Count];
                this.changes.CopyTo(changesArray);
                return changesArray;
            }
        }

        /// <summary>
        /// Parses the dateTime attribute on each read. CurrentServerTime treats it as seconds, the
        /// same unit as ClientTime.
        /// </summary>
        public long ServerTime
        {
            get
            {
                return Convert.ToInt64(this.dateTime);
            }
        }

        public long ClientTime
        {
            get
            {
                return this.clientTime;
            }
            set
            {
                this.clientTime = value;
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

        public int Year
        {
            get
            {
                return Convert.ToInt32(this.year);
            }
        }

        public int Month
        {
            get
            {
                return Convert.ToInt32(this.month);
            }
        }

        public int Day
        {
            get
            {
                return Convert.ToInt32(this.day);
            }
        }

        public int Hour
        {
            get
            {
                return Convert.ToInt32(this.hour);
            }
        }

        public int Minute
        {
            get
            {
                return Convert.ToInt32(this.minute);
            }
        }

        public int Second
        {
            get
            {
                return Convert.ToInt32(this.second);
            }
        }

        public string ServerName
        {
            get
            {
                return this.serverName;
            }
        }

        /// <summary>
        /// Case-sensitive: only exactly true turns demo mode on, and True or 1 do not.
        /// </summary>
        public bool IsDemoMode
        {
            get
            {
                return this.DemoMode.Equals("true");
            }
        }

        public string DemoMode
        {
            get
            {
                return this.demoMode;
            }
        }

        public string BuildVersion
        {
            get
            {
                return this.buildVersion;
            }
        }

        public string BuildDateTime
        {
            get
            {
                return this.buildDateTime;
            }
        }

        public string WebEnabled
        {
            get
            {
                return this.webEnabled;
            }
        }

        public List List
        {
            get
            {
                return this.list;
            }
        }

        public User User
        {
            get
            {
                return this.user;
            }
        }

        public Sync Sync
        {
            get
            {
                return this.sync;
            }
        }

        /// <summary>
        /// Goes through the Int properties, so a non-numeric date or dateTime attribute makes
        /// ToString throw FormatException.
        /// </summary>
        public override string ToString()
        {
            return " status:" + this.Status + " message:" + this.Message + " date:" + this.Month + "/" + this.Day + "/" + this.Year + " time:" + this.Hour + ":" + this.Minute + ":" + this.Second + " dateTime:" + this.ServerTime + " serverName:" + this.ServerName + " demoMode:" + this.DemoMode + " buildVersion:" + this.BuildVersion + " buildDateTime:" + this.BuildDateTime + " webEnabled:" + this.WebEnabled;
        }

        /// <summary>
        /// Each child node is cast to XmlElement and dispatched by name. Children with other names
        /// are ignored, and a repeated name overwrites the earlier object. A missing user, sync or
        /// list element leaves the matching property null.
        /// </summary>
        public Response(XmlElement element, OCAccount account)
        {
            this.account = account;
            this.status = element.Attributes["status"].Value;
            this.message = element.Attributes["message"].Value;
            this.year = element.Attributes["year"].Value;
            this.month = element.Attributes["month"].Value;
            this.day = element.Attributes["day"].Value;
            this.hour = element.Attributes["hour"].Value;
            this.minute = element.Attributes["minute"].Value;
            this.second = element.Attributes["second"].Value;
            this.dateTime = element.Attributes["dateTime"].Value;
            this.serverName = element.Attributes["serverName"].Value;
            this.demoMode = element.Attributes["demoMode"].Value;
            this.buildVersion = element.Attributes["buildVersion"].Value;
            this.buildDateTime = element.Attributes["buildDateTime"].Value;
            this.webEnabled = element.Attributes["webEnabled"].Value;
            for (int i = 0; i < element.ChildNodes.Count; i++)
            {
                XmlElement e = (XmlElement)element.ChildNodes[i];
                if (e.Name.Equals("user"))
                {
                    this.user = new User(e, this);
                }
                else if (e.Name.Equals("sync"))
                {
                    this.sync = new Sync(e, this);
                }
                else if (e.Name.Equals("list"))
                {
                    this.list = new List(e, this);
                }
            }
            // The client clock is stamped once parsing is done, pairing it with the server's
            // dateTime so that later readings measure elapsed time.
            this.ClientTime = DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
        }

        public long CurrentClientTime
        {
            get
            {
                return DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
            }
        }

        /// <summary>
        /// Adds the client seconds elapsed since parsing to the server time. If ClientTime was
        /// 1000, the clock now reads 1030 and ServerTime is 5000, the result is 5030.
        /// Group.insertItem uses this value as a new item's lastModified.
        /// </summary>
        public long CurrentServerTime
        {
            get
            {
                return this.CurrentClientTime - this.ClientTime + this.ServerTime;
            }
        }
    }
}
