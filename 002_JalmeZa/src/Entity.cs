/*
 * Builds URL-encoded query parameters and sends HTTP GET requests whose XML reply must hold a
 * response element with status "success". Any other status raises an exception carrying the
 * reply's message attribute. Callers compose a query starting with "?" and pass the full URL to
 * sendRequest.
 */
using System;
using System.Xml;
using System.Net;
using System.Web;

namespace JalmeZa {
	public class Entity {
        public Entity() {
        }

        public String addParam(
            System.String name, 
            System.String val) {
            return System.Web.HttpUtility.UrlEncode(name)  + "=" + System.Web.HttpUtility.UrlEncode(val);
        }

        public void sendRequest(
            System.String requestUrl) {
            HttpWebRequest httpReq = 
                (HttpWebRequest) HttpWebRequest.Create(requestUrl);

            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities referenced by the
            // reply.
            doc.XmlResolver = null;
            using (HttpWebResponse httpRes = 
                (HttpWebResponse) httpReq.GetResponse()) {
                doc.Load(httpRes.GetResponseStream());
            }
            
            // Only the first response element is checked; if there is none, Item(0) gives null and
            // the attribute read below throws NullReferenceException.
            XmlElement response = 
                (XmlElement) doc.GetElementsByTagName("response").Item(0);
            
            // GetAttribute returns an empty string for a missing attribute, so a reply without
            // status counts as a failure.
            String status = response.GetAttribute("status");
            if (!status.Equals("success")) {
                String message =
                    response.GetAttribute("message");
                throw new System.SystemException("Request failed: " + message);
            }
        }

        public void checkDbExists(
			System.String baseUrl) {
			String queryString = "?";
			queryString += addParam("action", "checkDbExists");

            sendRequest(baseUrl + queryString);
		}

        public void unloadDb(
			System.String baseUrl) {
			String queryString = "?";
			queryString += addParam("action", "unloadDb");

            sendRequest(baseUrl + queryString);
		}
    } // end of class
} // end of package
