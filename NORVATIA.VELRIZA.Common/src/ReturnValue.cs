/*
 * Wraps a string status code and a typed result in an XML-serializable envelope, with elements
 * named Code and Result under the root ReturnValue. The status codes come from ReturnValueCode.
 */
using System.Xml.Serialization;

namespace NORVATIA.VELRIZA.Common
{
    [XmlRoot(ElementName = "ReturnValue")]
    public class ReturnValue<T>
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and this one also sets the code
        /// to success ("0").
        /// </summary>
        public ReturnValue()
        {
            _code = ReturnValueCode.SUCCESS_CODE; //默认返回值为0
        }

        /// <summary>
        /// Passing only a result sets the code to the exception code "999", not to success. Callers
        /// who want success must use the two-argument form.
        /// </summary>
        public ReturnValue(T result)
        {
            _code = ReturnValueCode.EXCEPTION_CODE; //默认返回值为999
            _result = result;
        }

        /// <summary>
        /// Sets the code exactly as given, with no check that it is one of the ReturnValueCode
        /// values.
        /// </summary>
        public ReturnValue(string code, T result)
        {
            _code = code;
            _result = result;
        }

        private string _code;

        /// <summary>
        /// 返回代码
        /// </summary>
        [XmlElement(ElementName = "Code")]
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }


        private T _result;

        /// <summary>
        /// 返回结果
        /// </summary>
        [XmlElement(ElementName = "Result")]
        public T Result
        {
            set { _result = value; }
            get { return _result; }
        }
    }
}
