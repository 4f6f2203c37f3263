/*
 * Kinds of broadcast message, where Error is 0, Info is 1 and System is explicitly 5.
 */
namespace RaldeBex
{
    public enum BroadcastMessage
    {
        Error,
        Info,
        System = 5
    }
}
