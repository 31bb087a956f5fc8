/*
 * Declares two delegates; DecodeJsonParam rewrites Json text before it is posted.
 */
using System;

namespace br.com.lanraro.commons
{
    public delegate void CallThreadDelegate(Action action);
    public delegate string DecodeJsonParam(string value);
}
