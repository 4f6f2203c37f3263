/*
 * Relays a broadcast message to handlers subscribed in the local process. Callers add
 * MessageArrivedHandler delegates through MessageArrivedLocally, and LocallyHandleMessageArrived
 * invokes whatever delegate chain the shared message field holds at that moment. Subscription
 * changes use a compare-and-swap loop instead of a lock, so adding, removing and raising can run
 * on different threads. Deriving from MarshalByRefObject lets remote callers reach the instance
 * through a proxy.
 */
using System;
using System.Reflection;
using log4net;

namespace RaldeBex
{
    [Serializable]
    public class BroadcastEventHelper : MarshalByRefObject, IEventHelper
    {
        /// <summary>
        /// One log4net logger named after the declaring type, shared by every instance.
        /// </summary>
        private static readonly ILog logger =
                LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the combined subscriber chain, and null means no subscribers. Only the event
        /// accessors write it, and they always do so through CompareExchange.
        /// </summary>
        private MessageArrivedHandler message;

        public event MessageArrivedHandler MessageArrivedLocally
        {
            add
            {
                MessageArrivedHandler initialValue;
                MessageArrivedHandler previousValue;
                // CompareExchange stores newValue only if message still equals the snapshot. If
                // another thread swapped in a different chain after the read, the comparison fails
                // and the loop retries with a fresh snapshot, so no concurrent subscription is
                // lost.
                do
                {
                    initialValue = message;
                    MessageArrivedHandler newValue = (MessageArrivedHandler)Delegate.Combine(initialValue, value);
                    previousValue = System.Threading.Interlocked.CompareExchange(
                        ref message, newValue, initialValue);
                } while (previousValue != initialValue);
            }
            remove
            {
                MessageArrivedHandler initialValue;
                MessageArrivedHandler previousValue;
                do
                {
                    initialValue = message;
                    // Delegate.Remove drops the last occurrence of value. Removing the only
                    // handler yields null, and removing one that was never added leaves the chain
                    // unchanged.
                    MessageArrivedHandler newValue = (MessageArrivedHandler)Delegate.Remove(initialValue, value);
                    previousValue = System.Threading.Interlocked.CompareExchange(ref message, 
                        newValue, 
                        initialValue);
                } while (previousValue != initialValue);
            }
        }

        public void LocallyHandleMessageArrived(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId)
        {
            logger.Debug("LocallyHandleMessageArrived(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId) get called.");
            // Skips the call when no handler is subscribed; a handler that throws stops later
            // handlers and the second log line. The field is read once, so a handler removed on
            // another thread meanwhile cannot leave a null to call.
            MessageArrivedHandler handler = this.message;
            if (handler != null)
            {
                handler(userAuth, msg, broadcastMessage, transferId);
            }
            logger.Debug("LocallyHandleMessageArrived(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId) called successfully.");
        }

        /// <summary>
        /// A null lease means the remoting runtime never disconnects this object for idleness, so
        /// remote proxies to it stay usable.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null; // Lease Indefinetely
        }
    }
}
