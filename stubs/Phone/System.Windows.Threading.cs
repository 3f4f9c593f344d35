// Stand-in for the phone's one UI thread: Dispatcher.BeginInvoke and the SynchronizationContext
// (through which WCF posts its completions) feed one queue, which the host runs.
namespace System.Windows.Threading
{
    public class Dispatcher : SynchronizationContext
    {
        readonly Queue<Action> queue = new Queue<Action>();
        int outstanding;

        public void BeginInvoke(Action a)
        {
            lock (queue)
            {
                queue.Enqueue(a);
                Monitor.Pulse(queue);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => BeginInvoke(() => d(state));

        public override void OperationStarted()
        {
            lock (queue) outstanding++;
        }

        public override void OperationCompleted()
        {
            lock (queue)
            {
                outstanding--;
                Monitor.Pulse(queue);
            }
        }

        // Runs the queue until nothing is queued or outstanding. An exception that the
        // application's UnhandledException leaves unhandled ends the app, as on the phone.
        public void Run()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action a;
                lock (queue)
                {
                    while (queue.Count == 0 && outstanding > 0)
                        Monitor.Wait(queue);
                    if (queue.Count == 0)
                        return;
                    a = queue.Dequeue();
                }
                try
                {
                    a();
                }
                catch (Exception e) when (!Application.Current.Handles(e))
                {
                    lock (queue) queue.Clear();
                    throw;
                }
            }
        }
    }
}
