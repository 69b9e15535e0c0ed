/*
 * Application exception that carries an ErrorCode and a log4net logger. Log writes one error line
 * with the code, the message and, when present, the inner exception's type and message.
 */
using System;
using log4net;

namespace com.obvolor.cusdeci.common.log
{
    public class CusdeciException : System.ApplicationException
    {
        /// <summary>
        /// Log calls Error on this logger, so a null logger makes Log throw NullReferenceException.
        /// </summary>
        private ILog _log;
        private ErrorCode _errorCode;
       
        /// <summary>
        /// 错误代码
        /// </summary>
        public ErrorCode ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }

        public CusdeciException(ErrorCode errorCode,string message,ILog log,Exception inner) : base(message,inner)
        {
            _errorCode = errorCode;
            _log = log;
        }

        public CusdeciException(ErrorCode errorCode, string message, ILog log)
            : base(message)
        {
            _errorCode = errorCode;
            _log = log;
        }
       
        /// <summary>
        /// 日志记录
        /// </summary>
        public void Log()
        {
            // Example output: "(CUSDECI Error-Name)text[InnerException: null]". Format "G" writes
            // the enum name, or the number for an undefined value.
            if (InnerException == null)
                _log.Error("(CUSDECI Error-"
                            + _errorCode.ToString("G") + ")"
                            + this.Message + "[InnerException: null]");
            else
                _log.Error("(CUSDECI Error-"
                            + _errorCode.ToString("G") + ")"
                            + this.Message + "[InnerException:"
                            + this.InnerException.GetType() + "(\""
                            + this.InnerException.Message + "\")]");
        }
    }
}
