/*
 * Sends a form-urlencoded POST to the URL held by the object and turns the outcome into a status
 * code plus a message text. The body and the reply are both encoded with code page 850. Redirects
 * are reported instead of followed. Every exception is caught and becomes a failure carrying the
 * exception message. The URL can be changed through the property between calls to DoResquest.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace VizaExt.Donnees
{
    class RequestPOST
    {

        private string m_strURL;

        public string URL
        {
            get
            {
                return m_strURL;
            }

            set
            {
                m_strURL = value;
            }
        }

        public RequestPOST(string strURL)
        {
            m_strURL = strURL;
        }

        /* Return Value :
         * 0 Request failed
         * 1 Request OK 
         * 2 Redirect (strMessage holds the location)
         */
        public int DoResquest(string strData, out string strMessage)
        {
            strMessage = "";
            // A null URL, a URL shorter than 13 characters or null data fails at once, without any
            // network access.
            if (m_strURL == null || m_strURL.Length < 13 || strData == null)
            {
                strMessage = "Bad URL";
                return 0;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_strURL);
                request.Method = "POST";
                request.UserAgent = "HttpRequester 1.0";
                request.Accept = "*/*";
                // Redirects are not followed automatically, so a 3xx answer reaches the switch
                // below and its Location can be handed back with code 2.
                request.AllowAutoRedirect = false;
                request.ContentLength = strData.Length;
                request.ContentType = "application/x-www-form-urlencoded";

                // EndGetRequestStream waits for the stream that BeginGetRequestStream opens, so
                // the body is written on the calling thread right after.
                Stream myReqStream = request.EndGetRequestStream(request.BeginGetRequestStream(new AsyncCallback(AsyncRequestWriter), null));
                StreamWriter myWriter = new StreamWriter(myReqStream, Encoding.GetEncoding(850));
                myWriter.Write(strData);
                myWriter.Close();
                myReqStream.Close();

                // HttpWebRequest throws a WebException for most error statuses, so those end in
                // the catch block with the exception message rather than in the default case.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        {
                            Stream receiveStream = response.GetResponseStream();
                            StreamReader readStream = new StreamReader(receiveStream, Encoding.GetEncoding(850));
                            // Line endings are normalized to CRLF; CRLF is first reduced to LF so
                            // the second Replace does not double it, and both "a\r\nb" and "a\nb"
                            // become "a\r\nb".
                            strMessage = readStream.ReadToEnd().Replace("\r\n", "\n").Replace("\n", "\r\n");
                            readStream.Close();
                            receiveStream.Close();
                            response.Close();
                            return 1;
                        }

                    // Only 302, 303 and 307 count as redirects; a 301 or any other 3xx status
                    // falls to the default case and returns 0.
                    case HttpStatusCode.Redirect:
                    case HttpStatusCode.RedirectMethod:
                    case HttpStatusCode.RedirectKeepVerb:
                        strMessage = response.Headers.Get("Location");
                        response.Close();
                        return 2;

                    default:
                        // Other statuses give the status name and description on a first line,
                        // followed by the body normalized the same way.
                        strMessage = response.StatusCode.ToString() + " - " + response.StatusDescription + "\r\n";
                        Stream receiveStream1 = response.GetResponseStream();
                        StreamReader readStream1 = new StreamReader(receiveStream1, Encoding.GetEncoding(850));
                        strMessage += readStream1.ReadToEnd().Replace("\r\n", "\n").Replace("\n", "\r\n");
                        readStream1.Close();
                        receiveStream1.Close();
                        response.Close();
                        return 0;
                }
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
                return 0;
            }
        }

        private void AsyncRequestWriter (IAsyncResult asyncRes)
        {
        }
    }
}
