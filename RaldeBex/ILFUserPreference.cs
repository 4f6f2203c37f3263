/*
 * Per-user settings record. It covers upload tuning through chunk size, streams, retries and
 * maximum file size, plus proxy settings, security modes, update and desktop switches, and Outlook
 * options such as domain exclusion, threshold, confirmation and transfer mode.
 */
using System;

namespace RaldeBex
{
    public interface ILFUserPreference
    {
        Boolean AllowUserChange { get; set; }
        Boolean AutoUpdateEnabled { get; set; }
        int ChunkSize { get; set; }
        String DefaultSecMode { get; set; }
        Boolean DesktopClientEnabled { get; set; }
        Boolean DesktopConfigurationEnabled { get; set; }
        String Email { get; set; }
        long MaxFileSizeM { get; set; }
        String OutlookDomainExclusionList { get; set; }
        Boolean OutlookDomainExclusionListEnabled { get; set; }
        Boolean OutlookHideButtonEnabled { get; set; }
        Boolean OutlookShowConfirmationEnabled { get; set; }
        /// <summary>
        /// OutlookThreshold is a Double, unlike the int and long sizes elsewhere in this record.
        /// </summary>
        Double OutlookThreshold { get; set; }
        Boolean OutlookThresholdEnabled { get; set; }

        String ProxyAddress { get; set; }
        int ProxyPort { get; set; }
        int Retries { get; set; }
        /// <summary>
        /// Each security mode is a separate Boolean rather than one enum, while DefaultSecMode is
        /// held as a String.
        /// </summary>
        Boolean SecEmail { get; set; }
        Boolean SecEmailSC { get; set; }
        Boolean SecNone { get; set; }
        Boolean SecLogin { get; set; }
        int Streams { get; set; }
        Boolean UseProxy { get; set; }
        String UserAccountOid { get; set; }
        Boolean OutlookSaveSentAttachmentEnabled { get; set; }
        Boolean SecQuestion { get; set; }
        String OutlookTransferMode { get; set; }
    }
}
