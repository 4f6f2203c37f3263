/*
 * Lets an exception type expose a numeric error code through a read-only property.
 */
namespace RaldeBex
{
    public interface IException
    {
        int ErrorCode { get; }
    }
}
