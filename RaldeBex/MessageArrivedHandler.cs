/*
 * Signature shared by the broadcast and local message events, passing user auth, message text,
 * message kind and transfer id.
 */
namespace RaldeBex
{
    public delegate void MessageArrivedHandler(string userAuth, string msg, BroadcastMessage broadcastMessage, long transferId);
}
