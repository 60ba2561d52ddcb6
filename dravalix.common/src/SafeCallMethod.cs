using System;
using System.ComponentModel;

namespace dravalix.common
{
    /// <summary>
    /// Runs a piece of code on the thread that owns a control: through Invoke when called from
    /// another thread, directly otherwise.
    /// </summary>
    public static class SafeCallMethod
    {
        public static void SafeInvoke<T>(this T control, Action<T> action) where T : ISynchronizeInvoke
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action, new object[] { control });
            }
            else
            {
                action(control);
            }
        }

        public static TResult SafeInvoke<T, TResult>(this T control, Func<T, TResult> func) where T : ISynchronizeInvoke
        {
            if (control.InvokeRequired)
            {
                return (TResult)control.Invoke(func, new object[] { control });
            }
            return func(control);
        }
    }
}
