/*
 * Runs the given delegate on a new background thread, which does not keep the process alive.
 */
using System.Threading;
namespace PrintControl
{
    public class ThreadEx
    {
        public static void StartThread(ThreadStart threadstart)
        {
            Thread myThread = new Thread(threadstart);
            myThread.IsBackground = true;
            myThread.Start();
        }
    }
}
