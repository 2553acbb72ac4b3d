/*
 * Carries the outcome of a hardware call: a code, message and data string that the constructor
 * sets and that are read-only afterwards, plus a freely settable BizData object.
 */
namespace AS.Hardware
{
    public class ExecResult
    {
        public const int CODE_SUCCESS = 0;
        public const int CODE_ERROR = -1;

        private int code;
        private string message;
        private string data;

        public int Code
        {
            get { return code; }
        }

        public string Message
        {
            get { return message; }
        }

        public string Data
        {
            get { return data; }
        }

        /// <summary>
        /// Only code 0 counts as success, so CODE_ERROR and every other nonzero code are failures.
        /// </summary>
        public bool IsSuccess()
        {
            return Code == CODE_SUCCESS;
        }
        public ExecResult(int code = CODE_SUCCESS, string message = null, string data = null)
        {
            this.code = code;
            this.message = message;
            this.data = data;
        }
        public override string ToString()
        {
            return string.Format("ExecResult# code: {0} message: {1} data: {2}", code, message, data);
        }
        public object BizData;
    }
}
