/*
 * An exception type that carries only a message, handed straight to System.Exception.
 */
using System; 

namespace DRAROVIO.Common
{
    /// <summary>
    /// 自定义的异常类
    /// </summary>
    public class CustomException : System.Exception
    {
        public CustomException(string message)
            : base(message){}
    } 
}
