using System;

namespace ConstellationWP71.Common
{
    /// <summary>
    /// WebUtility 请求的结果
    /// </summary>
    public class ResponseArgs : EventArgs
    {
        /// <summary>
        /// 是否成功获取
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 返回的文本
        /// </summary>
        public string ResponseContent { get; set; }
    }
}
