/*
 * Error record that adds a message, a stack trace and a timestamp to the inherited ID and name.
 */
using System;

namespace br.com.lanraro.commons.model
{
    public class MLErro : AIdentityObject
    {
        public MLErro ()
        {

        }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public DateTime Data { get; set; }
    }
}
