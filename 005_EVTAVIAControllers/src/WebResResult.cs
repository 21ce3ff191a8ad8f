using System;
using System.Collections.Generic;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 接口返回结果：状态、消息、返回数据
    /// </summary>
    public class WebResResult
    {
        #region 属性
        /// <summary>
        /// 状态码（ErrorCode 名称）
        /// </summary>
        public string StatusCode { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 返回数据
        /// </summary>
        public object ResponseData { get; set; }

        /// <summary>
        /// 返回对象列表
        /// </summary>
        public List<object> Objs { get; set; }
        #endregion

        public WebResResult()
        {
            Message = string.Empty;
            Objs = new List<object>();
        }

        #region 方法
        /// <summary>
        /// 置为成功并设置消息
        /// </summary>
        public void Success(string message)
        {
            StatusCode = ErrorCode.Success.ToString();
            Message = message;
        }

        /// <summary>
        /// 追加消息
        /// </summary>
        public void AddMessage(string message)
        {
            Message += message;
        }

        /// <summary>
        /// 追加返回对象
        /// </summary>
        public void AddObj(object obj)
        {
            Objs.Add(obj);
        }
        #endregion
    }

    /// <summary>
    /// 返回状态码
    /// </summary>
    public enum ErrorCode
    {
        Success,
        WLTAPI_InvalidParam,
        Exception
    }

    /// <summary>
    /// 通用工具
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 对象序列化为 JSON
        /// </summary>
        public static string GetJsonString(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    /// <summary>
    /// 当前规则对应的用户：HashTableNo 0 用户，1 安置人
    /// </summary>
    public class CurrentRuleOfUser
    {
        public int HashTableNo { get; set; }
        public string UserID { get; set; }
    }

    #region 网站日志
    /// <summary>
    /// 日志类别
    /// </summary>
    public enum LogType
    {
        JavaScript
    }

    /// <summary>
    /// 网站日志：按类别写入异常日志
    /// </summary>
    public class WebLog
    {
        private readonly LogType _type;

        private WebLog(LogType type)
        {
            _type = type;
        }

        /// <summary>
        /// 取得指定类别的日志
        /// </summary>
        public static WebLog GetLogger(LogType type)
        {
            return new WebLog(type);
        }

        /// <summary>
        /// 记录错误
        /// </summary>
        public void Error(string message, Exception ex)
        {
            LogHelper.WriteExLog(_type + " " + message, ex.ToString());
        }
    }
    #endregion
}
