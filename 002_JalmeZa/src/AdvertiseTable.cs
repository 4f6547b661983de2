/*
 * Sends a createAdvertiseTable action to the server at baseUrl and throws unless the XML reply
 * reports success.
 */
using System;
using System.Web;

namespace JalmeZa {
    public class AdvertiseTable : Table {
        public AdvertiseTable() {
        }

        public void create(System.String baseUrl) {
            String queryString = "?";
            queryString += addParam("action", "createAdvertiseTable");

            sendRequest(baseUrl + queryString);
        }
    } // end of class
} // end of package
