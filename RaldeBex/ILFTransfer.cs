/*
 * Defines the states a transfer can be in and the record kept for each transfer. The record holds
 * its recipients, content, files, status, attempt count, date, sizes and last error.
 */
using System;

namespace RaldeBex
{
    public enum TransferStatus
    {
        /// <summary>
        /// Pending is explicitly 0, which makes it the default of an unset TransferStatus field,
        /// and the other states follow as 1 through 6.
        /// </summary>
        Pending= 0,
        Sending,
        Uploaded,
        Error,
        Cancelled,
        Initializing,
        Paused
    }
    public interface ILFTransfer
    {
        string UserAuth { get; set; }
        string[] Emails { get; set; }
        string Subject { get; set; }
        string Message { get; set; }
        string[] Files { get; set; }
        long Id { get; set; }
        TransferStatus Status { get; set; }
        int Attempt { get; set; }
        DateTime Date { get; set; }
        string Size { get; set; }
        string[] SingleFilesSizes { get; set; }
        int ErrorCode { get; set; }
        string ErrorMessage { get; set; }
    }
}
