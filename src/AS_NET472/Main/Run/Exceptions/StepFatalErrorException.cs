/*
 * Exception that RunCommand throws once a device command keeps failing, ending the run without
 * completion.
 */
using System;

namespace AS.Run.Exceptions
{
    public  class StepFatalErrorException : Exception
    {
        public StepFatalErrorException():base()
        {

        }
    }

}
