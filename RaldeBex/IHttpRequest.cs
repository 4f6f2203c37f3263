/*
 * HTTP helper contract with an optional proxy, plain-text and XML GETs, and file or byte-array
 * uploads that return an XmlDocument. UpdateTransferred is the callback that UploadBytes takes for
 * a transferred byte count.
 */
using System.Xml;
using System.Net;

namespace RaldeBex
{
    public delegate void UpdateTransferred(ulong transferred);

    public interface IHttpRequest
    {
        void SetProxy(WebProxy proxy);
        void ClearProxy();
        string GetData(string url);
        XmlDocument GetXml(string url);
        XmlDocument UploadFile(string url, string file);
        XmlDocument UploadBytes(string url, string filename, byte[] rawdata, UpdateTransferred UpdateTransferred);
        void AbortUpload();
    }
}
