namespace TorviNix
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AlvoLia
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AlvoLia()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorviNix.AlvoLia", typeof(AlvoLia).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AddinModule_adxCommandBarButton1
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarButton1", resourceCulture);
            }
        }

        internal static string AddinModule_adxCommandBarButtonOption
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarButtonOption", resourceCulture);
            }
        }

        internal static string AddinModule_adxCommandBarButtonSendItemsSecurely
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarButtonSendItemsSecurely", resourceCulture);
            }
        }

        internal static string AddinModule_adxCommandBarButtonSendItemsSecurelyToolTip
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarButtonSendItemsSecurelyToolTip", resourceCulture);
            }
        }

        internal static string AddinModule_adxCommandBarPopup1
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarPopup1", resourceCulture);
            }
        }

        internal static string AddinModule_adxCommandBarPopupAlvoLia
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxCommandBarPopupAlvoLia", resourceCulture);
            }
        }

        internal static string AddinModule_adxRibbonButton
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxRibbonButton", resourceCulture);
            }
        }

        internal static string AddinModule_adxRibbonButton3
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxRibbonButton3", resourceCulture);
            }
        }

        internal static string AddinModule_adxRibbonButtonScreenTip
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxRibbonButtonScreenTip", resourceCulture);
            }
        }

        internal static string AddinModule_adxRibbonGroup
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxRibbonGroup", resourceCulture);
            }
        }

        internal static string AddinModule_adxRibbonTab
        {
            get
            {
                return ResourceManager.GetString("AddinModule_adxRibbonTab", resourceCulture);
            }
        }

        internal static string AsyncSendMessageForm_btnClose
        {
            get
            {
                return ResourceManager.GetString("AsyncSendMessageForm_btnClose", resourceCulture);
            }
        }

        internal static string AsyncSendMessageForm_chkDoNotShow
        {
            get
            {
                return ResourceManager.GetString("AsyncSendMessageForm_chkDoNotShow", resourceCulture);
            }
        }

        internal static string AsyncSendMessageForm_lblMessage
        {
            get
            {
                return ResourceManager.GetString("AsyncSendMessageForm_lblMessage", resourceCulture);
            }
        }

        internal static string AsyncSendMessageForm_Title
        {
            get
            {
                return ResourceManager.GetString("AsyncSendMessageForm_Title", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_btnHide
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_btnHide", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_btnShow
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_btnShow", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_chkDoNotShow
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_chkDoNotShow", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_lbl1
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_lbl1", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_lbl2
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_lbl2", resourceCulture);
            }
        }

        internal static string HiddenButtonForm_Title
        {
            get
            {
                return ResourceManager.GetString("HiddenButtonForm_Title", resourceCulture);
            }
        }

        internal static string AlvoLiaAboutForm_btnClose
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaAboutForm_btnClose", resourceCulture);
            }
        }

        internal static string AlvoLiaAboutForm_FormTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaAboutForm_FormTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaAboutForm_Version
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaAboutForm_Version", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_btnCancel", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_btnInstall
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_btnInstall", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_CheckingUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_CheckingUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_FormTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_FormTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_NewVersionAvailable
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_NewVersionAvailable", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_NoNewUpdatesAvailable
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_NoNewUpdatesAvailable", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_UpdateFileMissing
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_UpdateFileMissing", resourceCulture);
            }
        }

        internal static string AlvoLiaCheckUpdateForm_UpdateInstalledAdmin
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCheckUpdateForm_UpdateInstalledAdmin", resourceCulture);
            }
        }

        internal static string AlvoLiaCloseAdvisorDlg_btnOK
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCloseAdvisorDlg_btnOK", resourceCulture);
            }
        }

        internal static string AlvoLiaCloseAdvisorDlg_FormTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCloseAdvisorDlg_FormTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaCloseAdvisorDlg_lblAdvice
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCloseAdvisorDlg_lblAdvice", resourceCulture);
            }
        }

        internal static string AlvoLiaCloseAdvisorDlg_ShowAgainChk
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaCloseAdvisorDlg_ShowAgainChk", resourceCulture);
            }
        }

        internal static string AlvoLiaDesktopClientProgram_InstanceAlreadyRunning
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaDesktopClientProgram_InstanceAlreadyRunning", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_AttachedFileRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_AttachedFileRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_btnAttachFile
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_btnAttachFile", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_btnSend
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_btnSend", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_Confirmation
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_Confirmation", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_CopytoolStripMenuItemCopy
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_CopytoolStripMenuItemCopy", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_DeleteAttachmentConfirmation
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_DeleteAttachmentConfirmation", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_deleteToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_deleteToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_DriveOutOfSpace
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_DriveOutOfSpace", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_DropFileArea
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_DropFileArea", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_EmailRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_EmailRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_FolderZippedMessage
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_FolderZippedMessage", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_FormTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_FormTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_gridFileName
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_gridFileName", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_gridSize
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_gridSize", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_Info
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_Info", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_InvalidRequest
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_InvalidRequest", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_lblSubject
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_lblSubject", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_lblTo
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_lblTo", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_MaxFileSize
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_MaxFileSize", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_openToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_openToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_PastetoolStripMenuItemPaste
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_PastetoolStripMenuItemPaste", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_SelectAttachmentToOpen
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_SelectAttachmentToOpen", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_SelectAttachmentToRemove
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_SelectAttachmentToRemove", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_SubjectRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_SubjectRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaNewTransferForm_ValidEmailRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaNewTransferForm_ValidEmailRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_btnCancel", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_btnOK
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_btnOK", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_chkDialogConfirmation
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_chkDialogConfirmation", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_chkHideAlvoLiaSend
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_chkHideAlvoLiaSend", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_chkSaveSentAttachments
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_chkSaveSentAttachments", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_chkUseDomainThreshold
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_chkUseDomainThreshold", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_chkUseThreshold
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_chkUseThreshold", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_DomainRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_DomainRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_InvalidThreshold
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_InvalidThreshold", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_lblDomain
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_lblDomain", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_lblMB
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_lblMB", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_lblThreshold
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_lblThreshold", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_lIntegration
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_lIntegration", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_rdoRedirectMode
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_rdoRedirectMode", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_rdoStubMode
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_rdoStubMode", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsForm_Title
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsForm_Title", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_btnCheckUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_btnCheckUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_chkAutoUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_chkAutoUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_chkMinimizeOnClose
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_chkMinimizeOnClose", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_chkShowCloseAdvice
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_chkShowCloseAdvice", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_chkUseProxy
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_chkUseProxy", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_FormTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_FormTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_InvalidNumOfRetry
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_InvalidNumOfRetry", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_InvalidPort
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_InvalidPort", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblAddress
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblAddress", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblAutomaticUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblAutomaticUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblChunksize
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblChunksize", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblKeepMessagePrivate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblKeepMessagePrivate", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblMessagePrivacy
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblMessagePrivacy", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblNumOfRetries
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblNumOfRetries", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblNumOfStreams
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblNumOfStreams", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblPassword
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblPassword", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblPort
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblPort", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblPreferences
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblPreferences", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblProxy
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblProxy", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblReceiverAuthenticationMode
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblReceiverAuthenticationMode", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblUploadAcceleration
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblUploadAcceleration", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_lblUsername
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_lblUsername", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBGConnection
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBGConnection", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBGGeneral
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBGGeneral", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBGTransfer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBGTransfer", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBIAutoUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBIAutoUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBIPreferences
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBIPreferences", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBIProxy
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBIProxy", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBIsecurityDefaults
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBIsecurityDefaults", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_nBIUpload
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_nBIUpload", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_ProxyAddressRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_ProxyAddressRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_ProxyPasswordRequired
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_ProxyPasswordRequired", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_rbEmail
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_rbEmail", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_rbEmailSC
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_rbEmailSC", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_rbGuestLogin
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_rbGuestLogin", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_rbNone
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_rbNone", resourceCulture);
            }
        }

        internal static string AlvoLiaOptionsFormDev_rbQuestion
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaOptionsFormDev_rbQuestion", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_btCancel
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_btCancel", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_btOK
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_btOK", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_lAnswer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_lAnswer", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_lDefineText
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_lDefineText", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_lQuestion
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_lQuestion", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_msgAnswer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_msgAnswer", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_msgQuestion
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_msgQuestion", resourceCulture);
            }
        }

        internal static string AlvoLiaSecQAForm_title
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaSecQAForm_title", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_btnCancel", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_btnDelete
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_btnDelete", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_btnNewTransfer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_btnNewTransfer", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_btnPause
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_btnPause", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_btnResume
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_btnResume", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_Cancelled
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_Cancelled", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotCancel_Cancelled
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotCancel_Cancelled", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotCancel_Error
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotCancel_Error", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotCancel_Uploaded
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotCancel_Uploaded", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Cancelled
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Cancelled", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Error
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Error", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Initializing
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Initializing", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Paused
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Paused", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Pending
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Pending", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotPause_Uploaded
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotPause_Uploaded", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_CannotResume
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_CannotResume", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_Failed
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_Failed", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_FinalizingTransfer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_FinalizingTransfer", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridColDate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridColDate", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridColFileName
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridColFileName", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridColProgress
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridColProgress", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridColSize
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridColSize", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridColSubject
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridColSubject", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridSize
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridSize", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridStatus
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridStatus", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_gridTo
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_gridTo", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_lblDate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_lblDate", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_lblSubject
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_lblSubject", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_lblTo
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_lblTo", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_LogoutSuccessful
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_LogoutSuccessful", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuAbout
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuAbout", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuCancel
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuCancel", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuCheckUpdate
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuCheckUpdate", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuExit
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuExit", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuLogin
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuLogin", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuMenu
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuMenu", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuNewTransfer
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuNewTransfer", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuOptions
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuOptions", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuPauseResume_Pause
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuPauseResume_Pause", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_mnuPauseResume_Resume
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_mnuPauseResume_Resume", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_Paused
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_Paused", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_PrepareUploadPleaseWait
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_PrepareUploadPleaseWait", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_Title
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_Title", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_TransferInProgress
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_TransferInProgress", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_UploadCompleted
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_UploadCompleted", resourceCulture);
            }
        }

        internal static string AlvoLiaTransferForm_UploadCompletedAveSpeed
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTransferForm_UploadCompletedAveSpeed", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_aboutToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_aboutToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_checkUpdateToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_checkUpdateToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_exitToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_exitToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_InvalidProxyMessage
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_InvalidProxyMessage", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_InvalidProxyTitle
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_InvalidProxyTitle", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_loginoutToolStripMenuItemLogin
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_loginoutToolStripMenuItemLogin", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_loginoutToolStripMenuItemLogout
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_loginoutToolStripMenuItemLogout", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_LogoutSuccessful
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_LogoutSuccessful", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_optionsToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_optionsToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_RemotingCannotBeRegistered
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_RemotingCannotBeRegistered", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_sendViaAlvoLiaToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_sendViaAlvoLiaToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_transfersToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_transfersToolStripMenuItem", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_UpdateAvailable
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_UpdateAvailable", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_UpdateFileMissing
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_UpdateFileMissing", resourceCulture);
            }
        }

        internal static string AlvoLiaTrayApp_WaitComhubTimedout
        {
            get
            {
                return ResourceManager.GetString("AlvoLiaTrayApp_WaitComhubTimedout", resourceCulture);
            }
        }

        internal static string LF_Messageprompt_MD5CheckFailed
        {
            get
            {
                return ResourceManager.GetString("LF_Messageprompt_MD5CheckFailed", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_ComHubShouldBeRunning
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_ComHubShouldBeRunning", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_CommunicationBroken
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_CommunicationBroken", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_DesktopShouldBeRunning
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_DesktopShouldBeRunning", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_EXCEPTION_MSG_UnexpectedError
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_EXCEPTION_MSG_UnexpectedError", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_InvalidInput
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_InvalidInput", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_AlvoLia
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_AlvoLia", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_AlvoLiaDesktop
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_AlvoLiaDesktop", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_LoginConfirmationUrlEmpty
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_LoginConfirmationUrlEmpty", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_LoginFailure
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_LoginFailure", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_LoginFirst
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_LoginFirst", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_LoginUrlEmpty
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_LoginUrlEmpty", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_MISSINGQA
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_MISSINGQA", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_NeedAlvoLiaDesktopRunning
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_NeedAlvoLiaDesktopRunning", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_networkFailure
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_networkFailure", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_RestartAlvoLia
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_RestartAlvoLia", resourceCulture);
            }
        }

        internal static string LFMessagePrompt_Warning
        {
            get
            {
                return ResourceManager.GetString("LFMessagePrompt_Warning", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_btnCancel", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_btnOK
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_btnOK", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_chkRememberPassword
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_chkRememberPassword", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_FormTitle
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_FormTitle", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_lblAddress
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_lblAddress", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_lblPassword
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_lblPassword", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_lblPort
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_lblPort", resourceCulture);
            }
        }

        internal static string LFProxyLoginForm_lblUsername
        {
            get
            {
                return ResourceManager.GetString("LFProxyLoginForm_lblUsername", resourceCulture);
            }
        }

        internal static string LoginForm_BlankPassword
        {
            get
            {
                return ResourceManager.GetString("LoginForm_BlankPassword", resourceCulture);
            }
        }

        internal static string LoginForm_BlankUsername
        {
            get
            {
                return ResourceManager.GetString("LoginForm_BlankUsername", resourceCulture);
            }
        }

        internal static string LoginForm_btnClose
        {
            get
            {
                return ResourceManager.GetString("LoginForm_btnClose", resourceCulture);
            }
        }

        internal static string LoginForm_btnOk
        {
            get
            {
                return ResourceManager.GetString("LoginForm_btnOk", resourceCulture);
            }
        }

        internal static string LoginForm_FormTitle
        {
            get
            {
                return ResourceManager.GetString("LoginForm_FormTitle", resourceCulture);
            }
        }

        internal static string LoginForm_lblLogIntoAlvoLia
        {
            get
            {
                return ResourceManager.GetString("LoginForm_lblLogIntoAlvoLia", resourceCulture);
            }
        }

        internal static string LoginForm_lblPassword
        {
            get
            {
                return ResourceManager.GetString("LoginForm_lblPassword", resourceCulture);
            }
        }

        internal static string LoginForm_lblUsername
        {
            get
            {
                return ResourceManager.GetString("LoginForm_lblUsername", resourceCulture);
            }
        }

        internal static string LoginForm_LoginPleaseWait
        {
            get
            {
                return ResourceManager.GetString("LoginForm_LoginPleaseWait", resourceCulture);
            }
        }

        internal static string LoginForm_LoginSuccessful
        {
            get
            {
                return ResourceManager.GetString("LoginForm_LoginSuccessful", resourceCulture);
            }
        }

        internal static string LoginForm_NetworkConnectionFailed
        {
            get
            {
                return ResourceManager.GetString("LoginForm_NetworkConnectionFailed", resourceCulture);
            }
        }

        internal static string LoginForm_prepareLogin
        {
            get
            {
                return ResourceManager.GetString("LoginForm_prepareLogin", resourceCulture);
            }
        }

        internal static string ProgressForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("ProgressForm_btnCancel", resourceCulture);
            }
        }

        internal static string ProgressForm_Cancelling
        {
            get
            {
                return ResourceManager.GetString("ProgressForm_Cancelling", resourceCulture);
            }
        }

        internal static string ProgressForm_lblMessage
        {
            get
            {
                return ResourceManager.GetString("ProgressForm_lblMessage", resourceCulture);
            }
        }

        internal static string ProgressForm_PrepareAttachment
        {
            get
            {
                return ResourceManager.GetString("ProgressForm_PrepareAttachment", resourceCulture);
            }
        }

        internal static string ProgressForm_Title
        {
            get
            {
                return ResourceManager.GetString("ProgressForm_Title", resourceCulture);
            }
        }

        internal static string SendTransferService_DeleteTempFailed
        {
            get
            {
                return ResourceManager.GetString("SendTransferService_DeleteTempFailed", resourceCulture);
            }
        }

        internal static string SendTransferService_InvalidLogin
        {
            get
            {
                return ResourceManager.GetString("SendTransferService_InvalidLogin", resourceCulture);
            }
        }

        internal static string SendTransferService_InvalidRecAuthMode
        {
            get
            {
                return ResourceManager.GetString("SendTransferService_InvalidRecAuthMode", resourceCulture);
            }
        }

        internal static string SendTransferService_NetworkFailure
        {
            get
            {
                return ResourceManager.GetString("SendTransferService_NetworkFailure", resourceCulture);
            }
        }

        internal static string ThresholdMessageForm_btnCancel
        {
            get
            {
                return ResourceManager.GetString("ThresholdMessageForm_btnCancel", resourceCulture);
            }
        }

        internal static string ThresholdMessageForm_btnProceed
        {
            get
            {
                return ResourceManager.GetString("ThresholdMessageForm_btnProceed", resourceCulture);
            }
        }

        internal static string ThresholdMessageForm_chkDoNotShow
        {
            get
            {
                return ResourceManager.GetString("ThresholdMessageForm_chkDoNotShow", resourceCulture);
            }
        }

        internal static string ThresholdMessageForm_lblSendAlvoLia
        {
            get
            {
                return ResourceManager.GetString("ThresholdMessageForm_lblSendAlvoLia", resourceCulture);
            }
        }

        internal static string ThresholdMessageForm_Title
        {
            get
            {
                return ResourceManager.GetString("ThresholdMessageForm_Title", resourceCulture);
            }
        }

        internal static string UpdateService_CheckUpdate
        {
            get
            {
                return ResourceManager.GetString("UpdateService_CheckUpdate", resourceCulture);
            }
        }

        internal static string UpdateService_DownloadUpdate
        {
            get
            {
                return ResourceManager.GetString("UpdateService_DownloadUpdate", resourceCulture);
            }
        }

        internal static string UpdateService_UpdateAvailable
        {
            get
            {
                return ResourceManager.GetString("UpdateService_UpdateAvailable", resourceCulture);
            }
        }

        internal static string UpdateService_VerifyUpdate
        {
            get
            {
                return ResourceManager.GetString("UpdateService_VerifyUpdate", resourceCulture);
            }
        }
    }
}
