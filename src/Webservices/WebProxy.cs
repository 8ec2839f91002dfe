/*
 * Adjusts the UcmdbService client so that every request it creates is an HTTP/1.1 HttpWebRequest
 * with keep-alive turned off. Each service call therefore opens its own connection and closes it
 * afterwards. Responses pass through the base class unchanged.
 */
using System;
using System.Linq;
using System.Net;
using System.Web;
using System.IO;

namespace LORBEFEN.Webservices
{
    public class WebProxy : LORBEFEN.Webservices.UCMDB.UcmdbService
    {


        public WebProxy()
        {
        }

        /// <summary>
        /// The cast assumes the base class creates an HttpWebRequest, which holds for http and
        /// https URLs; a URL with another scheme would throw InvalidCastException here. Turning
        /// keep-alive off stops a pooled connection from being reused between calls.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(uri);
            webRequest.KeepAlive = false;
            webRequest.ProtocolVersion = HttpVersion.Version11;
            return webRequest;
        }


        protected override WebResponse GetWebResponse(WebRequest request)
        {
            return base.GetWebResponse(request);
        }
         

        private void ReadWriteRequest(HttpWebRequest wr)
        {
            Stream readStream = wr.GetRequestStream();
            using (FileStream writeStream = new FileStream(@"c:\test3.xml", System.IO.FileMode.Append))
            {
                int BUF_LEN = 256;
                byte[] buffer = new byte[BUF_LEN];
                int readBytes = readStream.Read(buffer, 0, BUF_LEN);
                while (readBytes > 0)
                {
                    writeStream.Write(buffer, 0, readBytes);
                    readBytes = readStream.Read(buffer, 0, BUF_LEN);
                }

                writeStream.Flush();
                readStream.Close();
                writeStream.Close();
            }
        }

        private void ReadWriteStream(Stream readStream, FileStream writeStream)
        {
            int BUF_LEN = 256;
            byte[] buffer = new byte[BUF_LEN];
            int readBytes = readStream.Read(buffer, 0, BUF_LEN);
            while (readBytes > 0)
            {
                writeStream.Write(buffer, 0, readBytes);
                readBytes = readStream.Read(buffer, 0, BUF_LEN);
            }

            writeStream.Flush();
            readStream.Close();
            writeStream.Close();
        }



    }

}
