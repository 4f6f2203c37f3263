/*
 * Contract for sending a message to listeners, where BroadcastMessage carries the same four values
 * that MessageArrived handlers receive.
 */
namespace RaldeBex
{
    public interface IBroadcaster
    {
        void BroadcastMessage(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId);
        event MessageArrivedHandler MessageArrived;
    }
}
