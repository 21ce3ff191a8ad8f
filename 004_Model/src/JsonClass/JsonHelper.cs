using System;
using Newtonsoft.Json;

namespace Model.JsonClass
{
    /// <summary>
    /// JSON 序列化帮助类（Newtonsoft.Json）
    /// </summary>
    public class JsonHelper
    {
        private static readonly JsonHelper instance = new JsonHelper();

        /// <summary>
        /// 实例
        /// </summary>
        public static JsonHelper Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 对象（含 DataTable）序列化为 JSON 字符串
        /// </summary>
        public string Serialize(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// JSON 字符串转为指定类型的对象
        /// </summary>
        public static object JSONToObject(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }

        /// <summary>
        /// 对象转为 JSON 字符串
        /// </summary>
        public static string ObjectToJSON(object o)
        {
            return JsonConvert.SerializeObject(o);
        }
    }
}
