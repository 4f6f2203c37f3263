/*
 * Contract that BroadcastEventHelper implements, in which handlers subscribe to
 * MessageArrivedLocally and LocallyHandleMessageArrived passes its four arguments to them.
 */
namespace RaldeBex
{
    public interface IEventHelper
    {
        event MessageArrivedHandler MessageArrivedLocally;
        void LocallyHandleMessageArrived(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId);
    }
}
