using Newtonsoft.Json;

namespace BLL
{
    /// <summary>
    /// JSON 序列化
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 对象序列化为 JSON
        /// </summary>
        public static string Object2Json(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// 对象序列化为 JSON
        /// </summary>
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    /// <summary>
    /// 通用返回：是否成功与内容
    /// </summary>
    public class RJson
    {
        public bool success { get; set; }
        public string content { get; set; }
    }

    /// <summary>
    /// 通用返回：状态码（0 成功，-1 失败）与消息
    /// </summary>
    public class ResponseData
    {
        public int code { get; set; }
        public string message { get; set; }
    }
}
