/*
 * Wraps a data-handling failure with its cause and the raw bytes that could not be handled, for
 * later inspection.
 */
using System;

namespace WELNOTIA.Data
{
    /// <summary>
    /// 应用层无法处理返回数据异常
    /// </summary>
    public class UnHandleDataException : Exception
    {
        public byte[] OriginalData { get; private set; }

        public UnHandleDataException(string message, Exception innerException, byte[] originalData)
            : base(message, innerException)
        {
            this.OriginalData = originalData;
        }
    }
}
