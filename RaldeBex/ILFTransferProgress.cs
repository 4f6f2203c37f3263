/*
 * Progress snapshot for one transfer, holding total and completed byte counts keyed by transfer
 * id.
 */
namespace RaldeBex
{
    public interface ILFTransferProgress
    {
        long TransferId { get; set; }
        long TotalBytes { get; set; }
        long CompletedBytes { get; set; }
    }
}
