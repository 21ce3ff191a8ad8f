using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace WELRENIX
{
    /// <summary>
    /// 以表单方式 POST 并读取 XML 回复
    /// </summary>
    public static class POSTRequestHelper
    {
        /// <summary>
        /// POST 表单，返回回复的 XML 文档
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="encoding">编码</param>
        /// <param name="form">表单字段</param>
        public static XmlDocument POSTXml(string url, string encoding, Hashtable form)
        {
            var enc = Encoding.GetEncoding(encoding);
            var body = string.Join("&", form.Keys.Cast<object>().Select(k => HttpUtility.UrlEncode(k.ToString(), enc) + "=" + HttpUtility.UrlEncode(System.Convert.ToString(form[k]), enc)));
            var data = enc.GetBytes(body);
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = data.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), enc))
            {
                var xdoc = new XmlDocument();
                xdoc.LoadXml(reader.ReadToEnd());
                return xdoc;
            }
        }
    }
}
