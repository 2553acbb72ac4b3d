/*
 * Exception that signals a manual stop; Run turns it into a normal completion.
 */
using System;

namespace AS.Run.Exceptions
{
    public  class StopRunException : Exception
    {
        public StopRunException():base()
        {

        }
    }

}
