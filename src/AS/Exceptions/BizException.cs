using System;

namespace AS.Exceptions
{
    public class BizException : Exception
    {

        public int Code;
        public string Message;

        /// <summary>
        /// Carries a numeric code. The public Message field hides Exception.Message and holds the
        /// same text.
        /// </summary>
        public BizException(int code, string message = "") : base(message)
        {
        
            Code = code;
            Message = message;
        }
    }
}
