/*
 * Runs the email-first sign-in page of the setup flow: the user enters an email, the page checks
 * the back-end's health and whether that account exists, then shows either an existing-user
 * password canvas or a new-account canvas (names, password, confirmation and a sync check box).
 * All back-end work goes through the shared operation manager `mgrOps`. DispatchProcessing is the
 * single entry point that routes on UserState and IPPCurrentState and turns exceptions into error
 * labels or a skip/retry dialog. Text-change and focus handlers funnel into
 * ManageControllVisibility, which enables or disables Continue and shows or hides the error
 * canvases. After a successful Continue, control either passes to a NextScreenNavigation
 * subscriber or the page starts sync itself and closes its window.
 */
using OnBoardingServiceAccess.Utils;
using ManagedCommon.Utils.Tracing;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.Utils;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DataSyncUtils;
using IPPMessages;

using System.Text.RegularExpressions;

namespace SetUp.Windows
{
    /// <summary>
    /// Handles user login process to, and get tokens from IPP back-end.
    /// </summary>
    public partial class IPPLogin : UserControl
    {
        #region Private-Vars

        /// <summary>
        /// Inclusive upper bound on new-password length. Together with MINPASSWORDLEN it is checked
        /// in ManageNewUContinueButton, ManagePasswordMatch and the two *PwdTextChange methods.
        /// </summary>
        private const int MAXPASSWORDLEN = 32;
        /// <summary>
        /// Inclusive lower bound on new-password length: a 6-character password passes, a
        /// 5-character one does not.
        /// </summary>
        private const int MINPASSWORDLEN = 6;
        /// <summary>
        /// Once the static retry count reaches this value, a failed login shows cnvs_Err2PwdWrong
        /// instead of cnvs_ErrPwdWrong. Example: the first failed Continue leaves the count at 1
        /// and shows the single-error canvas; the second raises it to 2 and shows the other one.
        /// </summary>
        private const int RETRYTHERSHOLD = 2;

        /// <summary>
        /// Private var denoting user present the flow.
        /// </summary>
        private enum UserFactor
        {
            /// <summary>
            /// Starts as USR_UKNOWN. CheckUserExists moves it to USR_EXIST or USR_NEW, and
            /// DispatchProcessing picks its branch from it. A successful Continue always sets
            /// USR_EXIST, so later logins use the existing-user path.
            /// </summary>
            USR_UKNOWN = 0,
            USR_NEW,
            USR_EXIST
        };

        /// <summary>
        /// Enumerations for different visibility applicable for login screen.
        /// </summary>
        private enum VisibilityF
        {
            /// <summary>
            /// Each value is a command passed to ManageControllVisibility; every value has a case
            /// there, and the NEW_PWD_RIGHTRULE case is empty.
            /// </summary>
            EXT_PWD_READY = 0,              //! External user's pwd box has some text
            EXT_PWD_NOTREADY,               //! External user's pwd box has no text
            NEW_PWD_READY,                  //! New user's pwd box has some text
            NEW_PWD_NOTREADY,               //! New user's pwd box no text
            CONF_PWD_READY,                 //! New user's confirm pwd box has some text
            CONF_PWD_NOTREADY,              //! New user's confirm pwd box no text
            SET_USR_LOGGEDIN,               //! Set visibility for logged in user
            SET_NEWUSR_VIS,                 //! Set the visibilit for new user
            SET_EXISTINGUSR_VIS,            //! Set the visibiliy for existing user
            SET_PWD_ERR,                    //! Set the visibility related to error messages
            NEW_PWD_NOTMATCH,               //! New user's confirm down box not matching with new pwd
            NEW_PWD_MATCH,                  //! New user pwd match controller
            NEW_PWD_WRONGRULE,              //! New user's pwd breaks the length rule
            NEW_PWD_RIGHTRULE,              //! New user's pwd meets the length rule
            NEWU_REDY_TO_CONTINUE,          //! New user has filled all required fields
            NEWU_DO_NOT_CONTINUE,           //! New user has not requirements
            FORGET_PWD_CLK,                 //! Forgot password link clicked
            /// <summary>
            /// Hides both entry canvases, clears every name and password box and disables Continue.
            /// </summary>
            SET_USR_UNKNOWN,
            INVALID_EMAIL_ENTERED,          //! Show Error Message if user enters an invalid Email Id
            /// <summary>
            /// Restores the normal email label and its help link and hides the invalid-email
            /// messages.
            /// </summary>
            CLEAR_INVALID_EMAIL_ENTERED_STATE,
            
        };
        private enum IPPStates
        {
            /// <summary>
            /// A fresh control starts at IPP_NOT_CHECKED. CheckIPPStatus moves it to IPP_READY or
            /// IPP_NOTREADY, and only IPP_READY lets an unknown-user dispatch go on to the account
            /// lookup.
            /// </summary>
            IPP_NOT_CHECKED=0,
            IPP_READY,
            IPP_NOTREADY
        }
        /// <summary>
        /// Managed Op
        /// </summary>
        SetUp.IPPAPIs.IPPOperationMgr mgrOps = SetUp.IPPAPIs.IPPOperationMgr.IPPinstance;
        /// <summary>
        /// Starts true and is set again by every email, password or sync-check-box change.
        /// btn_Continue_Click clears it, so a second Continue with nothing edited skips the
        /// back-end call.
        /// </summary>
        private bool m_bFrameDirty = true;
        /// <summary>
        /// Checks user is already logged in and nothing has changed since.
        /// </summary>
        /// <returns></returns>
        private bool CanSkipLogin()
        {
            // True only when the last login succeeded and no tracked field has changed since.
            // Example: after a successful Continue, pressing Back and then Continue again goes
            // straight to NextScreenNavigation.
            return (LoginStatus && (false == m_bFrameDirty));
        }
        
        /// <summary>
        /// Get the Web proxy for QB.
        /// </summary>
        private SetUp.Utils.ProxyToQB m_ProxyQB;

        /// <summary>
        /// Get the different mode IPP login.
        /// </summary>
        private SetUp.Utils.Constants.IPPLOGIN_MODE m_mode;

        /// <summary>
        /// One stopwatch is shared by the existing-user login, the new-account call and the email
        /// check. Each of them resets it before starting, and the elapsed time is only written to
        /// the trace log.
        /// </summary>
        readonly Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// Indicates whether user is logged in or not.
        /// </summary>
        private bool m_bLoginStaus;

        /// <summary>
        /// Denotes the usr is a new or old account.
        /// </summary>
        private UserFactor _mUUserState;

        /// <summary>
        /// Static, so the count is shared by every IPPLogin instance in the process, not kept per
        /// page. Continue increments it, while a successful login or a new email check resets it to
        /// zero.
        /// </summary>
        private static int m_nRetryCount = 0;

        /// <summary>
        /// Host name resolved by IsInternetLive to tell a general network outage from a back-end
        /// failure.
        /// </summary>
        string googleDNS = "www.google.com";

        /// <summary>
        /// Prefix for every TrackLoginSync event name sent by this page, for example "ESI :
        /// ESISkipStep".
        /// </summary>
        private string CURRENT_TRACKING_WINDOW = "ESI";
        
        #endregion

        private string m_EmailId = "";

        /// <summary>
        /// Read from the environment configuration once, when the control is constructed, and
        /// opened by lblLearnMore_MouseDown.
        /// </summary>
        private readonly string LEARN_SYNC_LINK = EnvConfig.Current[SyncService.QBSync_LearnMore].ToString();

        /// <summary>
        /// Company file name set by the host. SetUserNameAndDisable(true) passes it to the
        /// sync-user lookup, and StartSync calls Equals on it when sync is checked, so it must be
        /// assigned before either of those runs.
        /// </summary>
        public string strCompanyFile;

        #region Properties

        /// <summary>
        /// Returns the email id
        /// </summary>
        /// <returns></returns>
        public string GetCurrentEmailid()
        {
            // Returns an empty string rather than the raw text when the box does not pass isEmail,
            // so callers never receive a malformed address.
            if (false == isEmail(txt_LoginEmail.Text))
              return "";
            return txt_LoginEmail.Text;
        }

        public string GetFirstName()
        {
            return txt_FirstName.Text;
        }

        public string GetLastName()
        {
            return txt_LastName.Text;
        }
        
        /// <summary>
        /// Returns back the login status of the user.
        /// </summary>
        public bool LoginStatus
        {
            get
            {
                return m_bLoginStaus;
            }
            set
            {
                m_bLoginStaus = value;
                // A successful login also resets the shared retry count. Setting false leaves the
                // count untouched, so failures keep accumulating.
                if (m_bLoginStaus == true)
                { 
                  UpdateRetryCount(true);
                }
            }
        }
        /// <summary>
        /// Gets/sets user state
        /// </summary>
        private UserFactor UserState
        {
            get
            {
                return _mUUserState;
            }
            set
            {
                _mUUserState = value;
            }
        }


        private IPPStates m_IPPCurState;
        private IPPStates IPPCurrentState
        {
            get
            {
                return m_IPPCurState;
            }
            set
            {
                m_IPPCurState = value;
            }
        }

        /// <summary>
        /// signup completion marker handle.
        /// </summary>
        public delegate void btn_IPPBack_ScreenChanged(Object sender, RoutedEventArgs e);
        /// <summary>
        /// Raised with null sender and args when Back is clicked; nothing happens if no one
        /// subscribes.
        /// </summary>
        public event btn_IPPBack_ScreenChanged BackScreenNavigation;
        public delegate void btn_IPPNext_ScreenChanged(Object sender, RoutedEventArgs e);
        /// <summary>
        /// Whether this has a subscriber decides the flow after a successful Continue or a skip.
        /// With a subscriber the page just hands off; without one it runs StartSync itself and
        /// closes its window.
        /// </summary>
        public event btn_IPPNext_ScreenChanged NextScreenNavigation;


        private int GetRetryCount()
        {
            return m_nRetryCount;
        }

        /// <summary>
        /// Passing false adds one failed attempt; passing true clears the count to zero.
        /// </summary>
        private void UpdateRetryCount(bool bToZero)
        {
            if (!bToZero)
              m_nRetryCount += 1;
            else
              m_nRetryCount = 0;
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public IPPLogin()
        {
            // The user state and mode are set before InitializeComponent, so any handler that
            // fires while the XAML loads sees defined values. MODE_NEW_COMPANY stays in force
            // until SetDisplayMode is called.
            UserState = UserFactor.USR_UKNOWN;
            m_ProxyQB = new ProxyToQB();
            m_mode = SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_NEW_COMPANY;
            InitializeComponent();

            // The change handlers are attached in code after InitializeComponent, because the
            // named controls only exist once it has run.
            txt_LoginEmail.TextChanged += new TextChangedEventHandler(txt_LoginEmail_TxtChanged);
            txt_FirstName.TextChanged += new TextChangedEventHandler(txt_FirstName_TxtChanged);
            txt_LastName.TextChanged += new TextChangedEventHandler(txt_LastName_TxtChanged);
            pwd_NewPwd.PasswordChanged += new RoutedEventHandler(pwd_NewPwd_TxtChanged);
            pwd_NewConfirm.PasswordChanged += new RoutedEventHandler(pwd_ConfirmPwd_TxtChanged);
            pwd_extUsrPwd.PasswordChanged += new RoutedEventHandler(pwd_UsrPwd_TxtChanged);
        }

        /// <summary>
        /// Returns the page to its empty state and drops any login held by the manager.
        /// </summary>
        private void SetDefaultView()
        {
            ManageControllVisibility(VisibilityF.SET_USR_UNKNOWN);
            mgrOps.CancelLogin();
            // Clearing the email also fires txt_LoginEmail_TxtChanged, which repeats the reset and
            // marks the frame dirty.
            txt_LoginEmail.Text = string.Empty;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // In the setup-for-others flow the page is reset on every visibility change, both show
            // and hide, and no health check or focus work is done.
            if (IsSetUpFileForOthersFlow)
            {
                SetDefaultView();
                return;
            }
            // Compares the string form of the new value with that of true, so only the change to
            // visible passes.
            if (e.NewValue.ToString() == (true.ToString()))
            {
                // Deferred to ApplicationIdle priority so that focus and caret placement happen
                // after the control has finished layout and can take keyboard focus.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,new System.Threading.ThreadStart(() =>
                {
                    txt_LoginEmail.Focus();
                    txt_LoginEmail.SelectionStart = txt_LoginEmail.Text.Length;
                    if (UserState == UserFactor.USR_UKNOWN)
                    {
                        ManageControllVisibility(VisibilityF.SET_USR_UNKNOWN);
                        // The back-end is pinged on each show until a ping has succeeded. Once the
                        // state is IPP_READY, later shows only reset the view.
                        if (IPPStates.IPP_NOT_CHECKED == IPPCurrentState || IPPCurrentState == IPPStates.IPP_NOTREADY)
                        {
                            DispatchProcessing();
                        }
                    }
                }));
            }
        }

        bool _IsSetUpFileForOthersFlow = false;
        /// <summary>
        /// Set by the host before the page is shown; it switches UserControl_IsVisibleChanged to
        /// the reset-only path.
        /// </summary>
        public bool IsSetUpFileForOthersFlow
        {
            get { return _IsSetUpFileForOthersFlow; }
            set { _IsSetUpFileForOthersFlow = value; }
        }

        /// <summary>
        /// Specifies the current display mode
        /// </summary>
        /// <param name="mode"></param>
        public void SetDisplayMode(SetUp.Utils.Constants.IPPLOGIN_MODE mode)
        {
            // The mode is stored first, because IsAlreadySynced reads m_mode later and that
            // decides whether StartSync runs.
            m_mode = mode;
            // Every mode except MODE_NEW_COMPANY, MODE_UPGRADE_STATE_IAMEXIST_NOSYNC and the
            // default hides PsdLayer. Only the last five cases listed here hide the Back button.
            switch(mode)
            { 
              default: 
              break;
              // Upgrade with no account and no sync: both sync boxes start unchecked, and the
              // new-user box stays changeable.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_UPGRADE_NEWSTATE_NOIAM_NOSYNC:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = false;
                        this.chk_ShallSync_newusr.IsEnabled = true;
                        break;
                    }
              // Upgrade where the company already syncs: the email is filled from the sync user
              // and locked, and both sync boxes are checked and disabled.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        SetUserNameAndDisable(true);
                        break;
                    }
              // Catch-all with no account and no sync: Back is hidden, and both sync boxes start
              // checked and stay changeable.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_NEWSTATE_NOIAM_NOSYNC:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        DisableBackBtn(true);
                        this.chk_ShallSync_newusr.IsChecked = 
                        this.chk_ShallSync_extusr.IsChecked = true;
                        this.chk_ShallSync_extusr.IsEnabled = this.chk_ShallSync_newusr.IsEnabled = true;
                        break;
                    }
              // Catch-all where sync already exists: Back is hidden, and the email and sync boxes
              // are locked as in the upgrade case.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_NOIAM_SYNCEXIST:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        DisableBackBtn(true);                        
                        SetUserNameAndDisable(true);
                        break;
                    }
              // Catch-all where a signed-in account exists but sync does not: the email comes from
              // the current account and is locked, while the sync boxes stay checked and editable.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_IAMEXIST_NOSYNC:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        DisableBackBtn(true);
                        this.chk_ShallSync_newusr.IsChecked =
                        this.chk_ShallSync_extusr.IsChecked = true;
                        this.chk_ShallSync_extusr.IsEnabled = this.chk_ShallSync_newusr.IsEnabled = true;
                        SetUserNameAndDisable(false);                        
                        break;
                    }
              // Account and sync both exist: the sync boxes are checked and disabled here, and
              // SetUserNameAndDisable(true) locks them again only if the sync user name is not
              // empty.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_IAMEXIST_SYNCEXIST:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        DisableBackBtn(true);
                        this.chk_ShallSync_newusr.IsChecked =
                        this.chk_ShallSync_extusr.IsChecked = true;
                        this.chk_ShallSync_extusr.IsEnabled = this.chk_ShallSync_newusr.IsEnabled = false;
                        SetUserNameAndDisable(true);                        
                        break;
                    }
              // Login-only mode hides the sync check boxes, learn-more links and agreement labels
              // and unchecks both boxes, so IsStartSycnEnabled returns false and StartSync only
              // records an opt-out.
              case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_LOGIN_ONLY:
                    {
                        PsdLayer.Visibility = Visibility.Hidden;
                        DisableBackBtn(true);
                        this.lbl_LearnMore.Visibility =
                        this.lbl_UsrAgreement.Visibility =
                        this.chk_ShallSync_newusr.Visibility =
                        this.chk_ShallSync_extusr.Visibility = Visibility.Hidden;
                        this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = false;
                        this.lbl_UsrAgreement_Copy.Visibility =
                        this.lbl_UsrAgreement.Visibility = Visibility.Hidden;
                        this.lbl_LearnMore.Visibility =
                        this.lblLearnMore_Copy.Visibility = Visibility.Hidden;
                        this.lbl_UsrAgreement.Visibility = Visibility.Hidden;
                       break;
                    }
                // Both of these modes leave every control as declared in the XAML.
                case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_NEW_COMPANY:
                {
                    // No modification required for this mode
                    break;
                }
                case SetUp.Utils.Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_IAMEXIST_NOSYNC:
                {
                    // No modification required for this mode
                    break;
                }
            }

        }


        /// <summary>
        /// Uses Hidden rather than Collapsed, so the button's space in the layout is kept.
        /// </summary>
        public void DisableBackBtn(bool disable)
        {
            if(disable)
                btn_Back.Visibility = Visibility.Hidden;
            else
                btn_Back.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Start IPP Sync if check box is enabled 
        /// </summary>
        /// <returns></returns>
        bool IsStartSycnEnabled()
        {
            bool bStartSync = false;
            // Reads the check box that belongs to the canvas currently in use. The cast needs
            // IsChecked to hold true or false; a null value would make the cast throw.
            if (UserFactor.USR_NEW == UserState)
            {
                bStartSync = (bool)chk_ShallSync_newusr.IsChecked;
            }
            else
            {
                bStartSync = (bool)chk_ShallSync_extusr.IsChecked;
            }

            return bStartSync;
        }
        private void SetUserNameAndDisable(bool syncExist)
        {
            // When syncExist is true the email comes from the sync user of strCompanyFile;
            // otherwise it comes from the currently signed-in account.
            string email = "";
            if (syncExist)
                email = IPPOperationMgr.GetSynUserName(strCompanyFile);
            else
                email = IPPOperationMgr.GetCurrentIAMUser();
            // On an empty result the email box stays editable and the sync boxes keep whatever the
            // caller set.
            if (!(email.Equals(string.Empty)))
            { 
              this.txt_LoginEmail.Text = email;
              this.txt_LoginEmail.IsEnabled = false;

              // With sync already set up, both sync boxes are forced on and locked so the user
              // cannot opt out.
              if (syncExist)
              {
                  this.chk_ShallSync_extusr.IsEnabled = this.chk_ShallSync_newusr.IsEnabled = false;
                  this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = true;
              }
            }
        }
        bool StartSync()
        {
            // Returns false only when company creation fails. The opt-out and already-synced paths
            // report true, so the caller closes the window.
            bool bCreateCompany = false;
            // Sync starts only when the active box is checked, a company file is named and the
            // mode is not one of the three SYNCEXIST modes. Example: a checked box in
            // MODE_IAMEXIST_SYNCEXIST takes the else branch.
            if (IsStartSycnEnabled() && !strCompanyFile.Equals(String.Empty) && !IsAlreadySynced())
            {
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIOptforSync");
                // The company is created in the back-end before the setup is started, and the
                // result of the setup call is not checked.
                bCreateCompany = mgrOps.CreateIPPCompany(DataSyncUtils.QBInformation.GetCurrentCompanyName(), false);
                mgrOps.StartSetupForCompanyFileAtNow();
            }
            else
            {
                // An already-synced mode or an empty company file with the box still checked sends
                // no tracking event.
                if (!IsStartSycnEnabled())
                {
                    m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIOptOutforSync");
                }
                //Sync  option is disabled
                bCreateCompany = true;
            }
            return bCreateCompany;
        }

        bool IsAlreadySynced()
        {
            // True for exactly the three modes whose names end in SYNCEXIST.
            return ((m_mode == Utils.Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST)
                ||  (m_mode == Utils.Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_NOIAM_SYNCEXIST)
                 ||  (m_mode == Utils.Constants.IPPLOGIN_MODE.MODE_IAMEXIST_SYNCEXIST));
        }

        /// <summary>
        /// Locates to previous page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Back_Click(object sender, RoutedEventArgs e)
        {
            if (BackScreenNavigation != null)
                BackScreenNavigation(null, null);
        }

        private bool ProcessExistingUser()
        {
            bool bLoginStatus = false;
            // Reset before Start so the trace shows only this login call and not time left over
            // from an earlier timing.
            stopwatch.Reset();
            stopwatch.Start();

            // The password comes from the existing-user box. For a user who has just registered,
            // btn_Continue_Click copies the new password there, so a later re-login also works.
            bLoginStatus = mgrOps.LoginAndGetOAuthTokens(txt_LoginEmail.Text, pwd_extUsrPwd.Password);
            
            stopwatch.Stop();
            TraceMessage.Info("Logging in to IPP Ticks: " + stopwatch.ElapsedTicks + " mS: " + stopwatch.ElapsedMilliseconds);

            // Going through the property means a success also clears the shared retry count.
            LoginStatus = bLoginStatus;
            return bLoginStatus;
        }

        /// <summary>
        ///  Main function to handle different operations
        /// </summary>
        private bool DispatchProcessing()
        {
            // Result of the branch taken, or of the skip/retry dialog on error. An unknown user
            // who is shown the new-account canvas still yields false here.
            bool bDispatchStatus = false;

            // The wait cursor is restored in each catch block and again before the return, so
            // every exit path shows the arrow cursor.
            this.Cursor = Cursors.Wait;

            try
            {
                switch (UserState)
                {
                    case UserFactor.USR_EXIST:
                        bDispatchStatus = ProcessExistingUser();
                        break;

                    case UserFactor.USR_NEW:
                        bDispatchStatus = ProcessNewUser();
                        break;
                    case UserFactor.USR_UKNOWN:
                        // While the health check has not succeeded, an unknown-user dispatch only
                        // pings. The email lookup happens on a later dispatch, such as the next
                        // Next click.
                        if (IPPStates.IPP_NOT_CHECKED == IPPCurrentState ||
                            IPPCurrentState == IPPStates.IPP_NOTREADY)
                        {
                            bDispatchStatus = CheckIPPStatus();
                        }
                        else
                        {
                            bDispatchStatus = CheckUserExists();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (IPPException ippEx)
            {
                // Any back-end error marks the user as not logged in, so CanSkipLogin cannot skip
                // the next Continue.
                this.Cursor = Cursors.Arrow;
                LoginStatus = false;
                // A wrong password only shows the inline error canvas. Other back-end errors show
                // a message box and are tracked and logged.
                if (IPPErrorCodes.invalid_login == ippEx.errorCode)
                {
                    ManageControllVisibility(VisibilityF.SET_PWD_ERR);
                }
                else
                {
                    // An empty exception message is replaced so the message box never appears
                    // blank.
                    String strError = ippEx.Message;
                    
                    if (String.IsNullOrEmpty(strError))
                    {
                        strError = "Unknown Error.";
                    }
                    MessageBox.Show(strError, "Errors found");
                    m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIIPPException");
                    TraceMessage.Error("An IPPexception thrown, Details: " + ippEx.ToString());
                }
            }
            catch (WebException webException)
            {
                this.Cursor = Cursors.Arrow;
                TraceMessage.Error("A Web exception thrown, Details: " + webException.ToString());
                // When the DNS probe fails, IsInternetLive shows its own internet-down dialog, and
                // this method returns false whatever the user picks there. Only when DNS resolves
                // is the back-end dialog shown and its result returned.
                if (IsInternetLive())
                {
                    m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIIPPException");
                    bDispatchStatus = DisplaySkipRetryDialog(false);
                }
            }
            catch (System.Exception exception)
            {
                // Any other failure goes straight to the skip/retry dialog, without the DNS probe.
                this.Cursor = Cursors.Arrow;
                TraceMessage.Error("Unknown error while trying to connect to IPP, Details: " + exception.ToString());
                bDispatchStatus = DisplaySkipRetryDialog(false);
            }

            this.Cursor = Cursors.Arrow;
            return bDispatchStatus;
        }

        private bool IsInternetLive()
        {
            // Any exception while resolving the host, of whatever type, counts as no connection.
            bool bInternet = false;
            try
            {
                // Resolve the DNS
                Dns.GetHostEntry(googleDNS);
                bInternet = true;
            }
            catch
            {
                // Tracks the outage and offers skip or retry. The dialog's result is discarded, so
                // the method still returns false.
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIInternetDown");
                DisplaySkipRetryDialog(true);
            }
            return bInternet;
        }

        /// <summary>
        /// Handles the new user flow
        /// </summary>
        /// <returns></returns>
        private bool ProcessNewUser()
        {
            // Mirrors ProcessExistingUser, but creates the account from the new-user fields
            // instead of logging in.
            bool bLoginStatus = false;
            stopwatch.Reset();
            stopwatch.Start();

            // Every field of the request is taken from the new-user canvas, with the login email
            // as UserID; the confirmation box is not sent.
            RegisterIPPAccountRequest registerIPPAccountRequestrequest = new RegisterIPPAccountRequest();

            registerIPPAccountRequestrequest.FirstName = txt_FirstName.Text;
            registerIPPAccountRequestrequest.LastName = txt_LastName.Text;
            registerIPPAccountRequestrequest.Password = pwd_NewPwd.Password;
            registerIPPAccountRequestrequest.UserID = txt_LoginEmail.Text;
            bLoginStatus = mgrOps.CreateIPPAccount(registerIPPAccountRequestrequest);

            // A successful registration counts as logged in, which also resets the retry count.
            LoginStatus = bLoginStatus;

            stopwatch.Stop();
            TraceMessage.Info("Logging in to IPP Ticks for creating a new user: " + stopwatch.ElapsedTicks + " mS: " + stopwatch.ElapsedMilliseconds);

            return bLoginStatus;
        }
        /// <summary>
        /// Displays skip pop-up
        /// </summary>
        private bool DisplaySkipRetryDialog(bool bInternetDown)
        {
            bool bCanSkip = false;
            // Owned by the window that hosts this control and centred over it, so the dialog stays
            // in front of the setup window.
            IPPMessages.IPPStatusDisplay statusDisplayer = new IPPMessages.IPPStatusDisplay();
            TraceMessage.Info("DisplaySkipRetryDialog");
            statusDisplayer.Owner = Window.GetWindow(this);
            statusDisplayer.InternetDown = bInternetDown;
            statusDisplayer.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // A result other than true, such as the user closing the dialog, leaves the result
            // false with no retry and no navigation.
            if (statusDisplayer.ShowDialog() == true)
            { 
              if(statusDisplayer.GetUserActon() == IPPStatusDisplay.UsrAction.ACT_RETRY)
              {
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIRetryStep");
                // Retry runs the whole dispatch again and can reopen this dialog, so each retry
                // nests one level deeper until a call succeeds or the user skips.
                bCanSkip = DispatchProcessing();
              }
              else
              {
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESISkipStep");
                // Skipping drops any partial login before leaving the page, and the method still
                // returns false.
                mgrOps.CancelLogin();
                MovetoNextScreen();
              }
            }

            return bCanSkip;
        }

        private void MovetoNextScreen()
        {
            // With a subscriber the host moves to its next page; without one the standalone window
            // simply closes.
            if (NextScreenNavigation != null)
            {
                NextScreenNavigation(null, null);
                TraceMessage.Info("ProcessNewUser Skipping ");
            }
            else
            {
                CloseMainWindow();
            }
        }

        /// <summary>
        /// Login to IPP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Continue_Click(object sender, RoutedEventArgs e)
        {
            bool bLoginStatus = false;
            try
            {
                // A fresh login is attempted unless a login has already succeeded and nothing has
                // been edited since.
                if (false == CanSkipLogin())
                {
                    // The retry count is raised before the call, so on the first failed attempt
                    // ManagePasswordErrorControlrs sees 1 and on the second it sees 2.
                    UpdateRetryCount(false);
                    LoginStatus = false;
                    // Cleared before dispatching, so a failed attempt never leaves an earlier sync
                    // choice set on the manager.
                    mgrOps.IsStartSyncChecked = false;
                    bLoginStatus = DispatchProcessing();
                    // A false result leaves the page as the error handling in DispatchProcessing
                    // left it, with no navigation.
                    if (true == bLoginStatus)
                    {
                        ManageControllVisibility(VisibilityF.SET_USR_LOGGEDIN);
                        // For a new user the chosen password is copied into the existing-user box,
                        // so later logins through the existing-user path use it. This fires that
                        // box's change handler.
                        pwd_extUsrPwd.Password = (UserFactor.USR_NEW == UserState) ? pwd_NewPwd.Password : pwd_extUsrPwd.Password;

                        // The new-user sync choice is carried over to the existing-user box,
                        // because IsStartSycnEnabled reads that box once the state becomes
                        // USR_EXIST.
                        if (UserFactor.USR_EXIST != UserState)
                        {
                            chk_ShallSync_extusr.IsChecked = chk_ShallSync_newusr.IsChecked;
                        }
                        UserState = UserFactor.USR_EXIST;
                        // Tells the manager whether sync should start, using the same test as
                        // StartSync without the company-file check.
                        mgrOps.IsStartSyncChecked = IsStartSycnEnabled() && !IsAlreadySynced();
                        if (NextScreenNavigation != null)
                        {
                            NextScreenNavigation(null, null);
                            TraceMessage.Info("NextButton");
                        }
                        else
                        {
                            // Standalone use: start sync now and close the window on success;
                            // otherwise keep the page open with a warning.
                            if (StartSync())
                            {
                                CloseMainWindow();
                            }
                            else
                            {
                                ESIUtility.ShowWarningMessage("Failed to proccess the request.");
                            }
                        }
                    }
                }
                else
                {
                    // Nothing to redo, so only the host is told to advance; without a subscriber
                    // this branch does nothing.
                    if (NextScreenNavigation != null)
                    {
                        NextScreenNavigation(null, null);
                        TraceMessage.Info("NextButton");
                    }
                }

                // Cleared after the password copy above, which had marked the frame dirty. On
                // failure this has no effect, because CanSkipLogin also needs LoginStatus to be
                // true.
                m_bFrameDirty = false;
            }
            catch (Exception ex)
            {
                // Any exception from navigation or sync start is logged and shown as a warning,
                // and the page stays open.
                TraceMessage.Error("Error occured during sync process. btn_Continue_Click. "+ ex.ToString());
                ESIUtility.ShowWarningMessage("Error occured during sync process.");
            }
       }

        private void CloseMainWindow()
        {
            // The window is found through the visual tree; if the control is not hosted in a
            // window nothing is closed.
            Window wMainWindow = Window.GetWindow(this);
            if (null != wMainWindow)
                wMainWindow.Close();
        }
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //Send to forgot password screen here
            SendToBrowers(EnvConfig.Current[SyncService.Directory_Anon_Resetpassword].ToString());
            // The tracking event tells apart a user who has already tried Continue since the last
            // email check (count of 1 or more) from one who has not.
            if (this.GetRetryCount() >= 1)
            {
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIResetPassword");
            }
            else
            {
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESIForgotPasswordLink");
            }
            // Shows the forgot-password canvas and hides both wrong-password canvases.
            ManageControllVisibility(VisibilityF.FORGET_PWD_CLK);           
        }

        private void Label_SkipScreen(object sender, MouseButtonEventArgs e)
        {
               // Same skip path as the dialog: drop the login, track the skip, then move on or
               // close.
               mgrOps.CancelLogin();
               m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESISkipStep");
               MovetoNextScreen();
        }


        /// <summary>
        /// Navigate to browser window.
        /// </summary>
        /// <param name="navigateUri">in param url</param>
        private void SendToBrowers(string navigateUri)
        {
            try
            {
                // Starts the address through the shell. Failures are only logged, so a missing
                // browser never interrupts the sign-in page.
                ProcessStartInfo startInfo = new ProcessStartInfo(navigateUri);
                Process.Start(startInfo);

            }
            catch (System.Exception ex)
            {
                TraceMessage.Error("error occurred while loading browser: " + ex.ToString());
            }
        }

        /// <summary>
        /// Handle the next btn click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Forces the unknown-user branch, so each Next re-runs the health check or email
            // lookup even after an earlier result.
            UserState = UserFactor.USR_UKNOWN;
            // Any earlier invalid-email message is cleared before the lookup, which may show it
            // again.
            ManageControllVisibility(VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE);
            DispatchProcessing();
        }

        /// <summary>
        /// Check the IPP Status
        /// </summary>
        /// <returns></returns>
        private bool CheckIPPStatus()
        {
            bool bStatus = false;
            // Set to not-ready before the ping, so an exception thrown by the ping leaves
            // IPP_NOTREADY and the next dispatch pings again.
            IPPCurrentState = IPPStates.IPP_NOTREADY;
            // The ping result is both the return value and the trigger for IPP_READY.
            if (true == (bStatus = mgrOps.PingIPPHealth()))
            {
                IPPCurrentState = IPPStates.IPP_READY;
            }
            return bStatus;
        }
        /// <summary>
        /// This fn Detects whether the user already exists or not.
        /// </summary>
        /// <returns></returns>
        private bool CheckUserExists()
        {
            bool bUserExists = false;
            TraceMessage.Info("CheckUserExists");
            this.Cursor = Cursors.Wait;
            // A new email starts a new count of failed password attempts.
            UpdateRetryCount(true);
            stopwatch.Reset();
            stopwatch.Start();
            // The lookup runs before the format check, so a registered account is accepted even if
            // its text does not pass isEmail.
            bUserExists = mgrOps.CheckUsrExists(txt_LoginEmail.Text);
            stopwatch.Stop();
            TraceMessage.Info("Check email clicked Ticks: " + stopwatch.ElapsedTicks + " mS: " + stopwatch.ElapsedMilliseconds);
            // An unknown account whose text is not a valid address shows the invalid-email labels
            // and returns early, so UserState stays USR_UKNOWN and neither canvas opens.
            if (bUserExists == false && !isEmail(txt_LoginEmail.Text))
            {
                TraceMessage.Info("User entered an invalid e-mail id.");
                ManageControllVisibility(VisibilityF.INVALID_EMAIL_ENTERED);
                this.Cursor = Cursors.Arrow;
                return bUserExists;                
            }

            UserState = (bUserExists ? UserFactor.USR_EXIST : UserFactor.USR_NEW);
            if (bUserExists)
            {
                ManageControllVisibility(VisibilityF.SET_EXISTINGUSR_VIS);
            }
            else
            {
                ManageControllVisibility(VisibilityF.SET_NEWUSR_VIS);
            }
            this.Cursor = Cursors.Arrow;
            return bUserExists;
        }

        private void lblLearnMoreEmail_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TraceMessage.Info("LearnMoreEmail_MouseDown");
                 m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESILearnMoreEmail");
                 // The help topic id is turned into a command string and run through the proxy.
                 String strWebPage = ESIUtility.GetQBHAPId("HAP_NUS_EMAIL_ENTER");
                 m_ProxyQB.ExecQBCommand(strWebPage);

            }
            catch (System.Exception ex)
            {
                TraceMessage.Error("error occurred while loading Help: " + ex.ToString());
            }
        }

        /// <summary>
        /// Navigate to syndata setting page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLearnMore_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TraceMessage.Info("LearnMore_MouseDown");

                // Opens the sync learn-more page in a modal browser; the tracking event is sent
                // only if that call does not throw.
                FEATURESBRIDGE.StartWorksLaunchBrowserModal(LEARN_SYNC_LINK);
                m_ProxyQB.TrackLoginSync(CURRENT_TRACKING_WINDOW + " : ESILearnMoreClicked");

            }
            catch (System.Exception ex)
            {
                TraceMessage.Error("error occurred while loading internal web browser: " + ex.ToString());
            }
        }

        /// <summary>
        /// Enable/diable continue and next buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_FirstName_TxtChanged(Object sender, EventArgs e)
        {
            // An empty first name always disables Continue. Any text re-runs the full new-user
            // check in ManageNewUContinueButton.
            if (txt_FirstName.Text == String.Empty)
            {
                ManageControllVisibility(VisibilityF.NEWU_DO_NOT_CONTINUE);
            }
            else
            {
                ManageControllVisibility(VisibilityF.NEWU_REDY_TO_CONTINUE);
            }
        }

        /// <summary>
        /// Enable/diable continue and next buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_LastName_TxtChanged(Object sender, EventArgs e)
        {
            // Same rule as the first-name handler, applied to the last name.
            if (txt_LastName.Text == String.Empty)
            {
                ManageControllVisibility(VisibilityF.NEWU_DO_NOT_CONTINUE);
            }
            else
            {
                ManageControllVisibility(VisibilityF.NEWU_REDY_TO_CONTINUE);
            }
        }

        /// <summary>
        /// Enable/diable continue and next buttons for new password box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pwd_NewPwd_TxtChanged(Object sender, EventArgs e)
        {
            // The watermark is shown only while the new-password box is empty.
            if (pwd_NewPwd.Password.Length > 0)
            {
                pwd_newuser_watermarktxt.Visibility = Visibility.Hidden;
            }
            else
            {
                pwd_newuser_watermarktxt.Visibility = Visibility.Visible;
            }
            // The length check runs first, which enables or disables the confirm box. The match
            // check then runs without showing the mismatch label, so partial typing shows no
            // error.
            ManageNewPwdTextChange();
                       
            ManagePasswordMatch(false);
            m_bFrameDirty = true;
        }

        /// <summary>
        /// Enable/diable continue and next buttons for confirm password box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pwd_ConfirmPwd_TxtChanged(Object sender, EventArgs e)
        {
            // Same sequence as the new-password handler, starting with the length check on the
            // confirmation.
            ManageConfirmPwdTextChange();
            ManagePasswordMatch(false);
            m_bFrameDirty = true;
        }

        /// <summary>
        /// Enable/diable continue and next buttons for external password box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pwd_UsrPwd_TxtChanged(object sender, RoutedEventArgs e)
        {
            // For an existing user, any non-empty password enables Continue; no length rule is
            // applied to this box.
            if(pwd_extUsrPwd.Password != String.Empty)
            {
                ManageControllVisibility(VisibilityF.EXT_PWD_READY);
            }
            else
            {
                ManageControllVisibility(VisibilityF.EXT_PWD_NOTREADY);
            }
            m_bFrameDirty = true;
        }
        /// <summary>
        /// Control visibility of different display elements in login screen.
        /// </summary>
        /// <param name="eVis"></param>
        private void ManageControllVisibility(VisibilityF eVis)
        {
            // Cases run one at a time, but several call back into this method through helper
            // methods, so one command can change more controls than its own case shows.
            switch (eVis)
            {
                default:
                    break;
                case VisibilityF.EXT_PWD_READY:
                    {
                        btn_Continue.IsEnabled = true;
                        break;
                    }
                case VisibilityF.EXT_PWD_NOTREADY:
                    {
                        btn_Continue.IsEnabled = false;
                        break;
                    }
                // Confirmation is allowed only after the new password has a valid length;
                // NEW_PWD_NOTREADY disables it again only while it is still empty.
                case VisibilityF.NEW_PWD_READY:
                    { pwd_NewConfirm.IsEnabled = true;
                        break;
                    }
                // A valid-length confirmation unlocks the name boxes and the sync box and darkens
                // the agreement label.
                case VisibilityF.CONF_PWD_READY:
                    {
                        txt_FirstName.IsEnabled =
                        txt_LastName.IsEnabled =
                        chk_ShallSync_newusr.IsEnabled = true;
                        lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.DarkSlateGray);                        
                        break;
                    }
                // Disables Continue. The name boxes are locked again only when both are empty, so
                // names already typed are never locked away.
                case VisibilityF.NEW_PWD_NOTREADY:
                    {
                        btn_Continue.IsEnabled = false;
                        if (txt_FirstName.Text == "" && txt_LastName.Text == "")
                        {
                            txt_FirstName.IsEnabled =
                       txt_LastName.IsEnabled =
                       chk_ShallSync_newusr.IsEnabled = false;
                            lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
                        }
                        // A confirmation already typed keeps its box enabled even after the new
                        // password becomes too short.
                        if (pwd_NewConfirm.Password == "")
                        {
                            pwd_NewConfirm.IsEnabled = false;
                        }
                        break;
                    }
                case VisibilityF.CONF_PWD_NOTREADY:
                    {
                        btn_Continue.IsEnabled = false;
                        if (txt_FirstName.Text == "" && txt_LastName.Text == "")
                        {
                            txt_FirstName.IsEnabled =
                       txt_LastName.IsEnabled =
                       chk_ShallSync_newusr.IsEnabled = false;
                            lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
                        }
                        break;
                    }

                // The mismatch label takes the place of the rule and forgot-password labels, and
                // Continue is disabled.
                case VisibilityF.NEW_PWD_NOTMATCH:
                    {
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Visible;
                        lbl_forgetPwd.Visibility = Visibility.Hidden;
                        lbl_errorWrongRules.Visibility = Visibility.Hidden;
                        btn_Continue.IsEnabled = false;
                        break;
                    }
                case VisibilityF.NEW_PWD_WRONGRULE:
                    {
                        lbl_errorWrongRules.Visibility = Visibility.Visible; 
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
                        break;
                    }
                case VisibilityF.NEW_PWD_MATCH:
                    {
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
                        lbl_errorWrongRules.Visibility = Visibility.Hidden;
                        lbl_forgetPwd.Visibility = Visibility.Hidden;
                        break;
                    }
                                
                // Continue is enabled only if ManageNewUContinueButton finds every new-user rule
                // met.
                case VisibilityF.NEWU_REDY_TO_CONTINUE:
                    {
                        ManageNewUContinueButton(true);
                        
                        break;
                    }
                // Disables Continue and shows the length error if either password is non-empty and
                // too short.
                case VisibilityF.NEWU_DO_NOT_CONTINUE:
                    {
                        ManageNewUContinueButton(false);
                        ShowPasswordRulesError(true);
                       
                        break;
                    }
                case VisibilityF.SET_USR_UNKNOWN:
                    {
                        cnvs_ExtUsrLogin.Visibility = 
                        cnvs_CreateUsr.Visibility = Visibility.Hidden;
                        // Each assignment fires that control's change handler, so clearing here
                        // also runs the name and password handlers, which keep Continue disabled.
                        pwd_NewPwd.Password =
                        pwd_NewConfirm.Password =
                        txt_LastName.Text = 
                        txt_FirstName.Text =
                        pwd_extUsrPwd.Password = "";
                        btn_Continue.IsEnabled = false;
                        txt_LoginEmail.Focus();
                        break;
                    }
                // Swaps the normal email label and help link for their invalid-email versions and
                // puts focus back in the email box.
                case VisibilityF.INVALID_EMAIL_ENTERED:
                    {                        
                        label_EmailId.Visibility = Visibility.Hidden;
                        lbl_LearnMoreEmail.Visibility = Visibility.Hidden;                        
                        this.label_Invalid_EmailId.Visibility = Visibility.Visible;
                        this.lbl_LearnMoreEmail_InvalidEmailCase.Visibility = Visibility.Visible;
                        txt_LoginEmail.Focus();
                        break;
                    }
                case VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE:
                    {
                        label_EmailId.Visibility = Visibility.Visible;
                        lbl_LearnMoreEmail.Visibility = Visibility.Visible;
                        this.label_Invalid_EmailId.Visibility = Visibility.Hidden;
                        lbl_LearnMoreEmail_InvalidEmailCase.Visibility = Visibility.Hidden;
                        break;
                    }
                // Opens a blank new-account form. Everything after the password is locked until
                // the password and confirmation reach a valid length.
                case VisibilityF.SET_NEWUSR_VIS:
                    {
                        cnvs_ExtUsrLogin.Visibility = Visibility.Hidden;
                        cnvs_CreateUsr.Visibility = Visibility.Visible;
                        lbl_forgetPwd.Visibility = Visibility.Hidden;
                        pwd_NewPwd.Password = "";
                        pwd_NewPwd.Focus();
                        pwd_NewConfirm.Password = "";
                        txt_LastName.Text = "";
                        txt_FirstName.Text = "";
                        pwd_NewConfirm.IsEnabled = false;
                        txt_FirstName.IsEnabled = false;
                        txt_LastName.IsEnabled = false;
                        chk_ShallSync_newusr.IsEnabled = false;
                        lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
                        btn_Continue.IsEnabled = false;
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
                        lbl_errorWrongRules.Visibility = Visibility.Hidden;
                        TraceMessage.Info("SET_NEWUSR_VIS");
                        break;
                    }

                // Shown after a successful Continue: the existing-user canvas with Continue
                // enabled. Unlike SET_EXISTINGUSR_VIS it keeps the password that was just used.
                case VisibilityF.SET_USR_LOGGEDIN:
                    {
                        cnvs_ExtUsrLogin.Visibility = Visibility.Visible;
                        cnvs_CreateUsr.Visibility = Visibility.Hidden;
                        lbl_forgetPwd.Visibility = Visibility.Visible;
                        btn_Continue.IsEnabled = true;
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
                        lbl_errorWrongRules.Visibility = Visibility.Hidden;
                        
                        ManageForgetPasswordControls(false);
                        ManagePasswordErrorControlrs(false);

                        TraceMessage.Info("SET_USR_LOGGEDIN");                  
                        break;
                    }

                // Shown when the lookup finds the account: the password box is emptied and
                // focused, and Continue stays disabled until something is typed.
                case VisibilityF.SET_EXISTINGUSR_VIS:
                    {
                        cnvs_ExtUsrLogin.Visibility = Visibility.Visible;
                        cnvs_CreateUsr.Visibility = Visibility.Hidden;
                        lbl_forgetPwd.Visibility = Visibility.Visible;
                        pwd_extUsrPwd.Password = "";
                        pwd_extUsrPwd.Focus();
                        btn_Continue.IsEnabled = false;
                        lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
                        lbl_errorWrongRules.Visibility = Visibility.Hidden;
                        
                        ManageForgetPasswordControls(false);
                        ManagePasswordErrorControlrs(false);

                        TraceMessage.Info("SET_EXISTINGUSR_VIS");
                        break;
                    }
                // Chooses between the single-error and repeated-error canvases using the current
                // retry count.
                case VisibilityF.SET_PWD_ERR:
                    {
                        ManagePasswordErrorControlrs(true);
                        lbl_forgetPwd.Visibility = Visibility.Hidden;

                        break;
                    }
                case VisibilityF.FORGET_PWD_CLK:
                    {                        
                        ManageForgetPasswordControls(true);
                        lbl_forgetPwd.Visibility = Visibility.Hidden;
                        break;
                    }
                case VisibilityF.NEW_PWD_RIGHTRULE:
                    {

                        break;
                    }
            }
        }

        private void ManageNewUContinueButton(bool bShow)
        {
            // Continue is enabled only when both names are non-blank after trimming and the two
            // passwords are equal and within range. Example: names "A" and "B" with "abc123" in
            // both boxes enable it; "abc12" does not.
            if (true == bShow)
            {
                if (txt_FirstName.Text.Trim() != "" && txt_LastName.Text.Trim() != "")
                {
                    if (pwd_NewConfirm.Password == pwd_NewPwd.Password &&
                        pwd_NewConfirm.Password.Length >= MINPASSWORDLEN &&
                        pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
                    {
                        btn_Continue.IsEnabled = true;
                    }
                    else
                    {
                        btn_Continue.IsEnabled = false;
                        
                    }
                }
                else
                {
                    btn_Continue.IsEnabled = false;
                }
            }
            else
            {
                btn_Continue.IsEnabled = false;
            }

        }
        /// <summary>
        /// Only a non-empty entry shorter than MINPASSWORDLEN counts as an error,
        /// so an empty box shows nothing. Too-long entries cannot occur because the boxes cap input
        /// at 32.
        /// </summary>
        private bool ShowPasswordRulesError(bool bShow)
        {
            bool bShowingError = false;
            if (true == bShow)
            {
                // `&&` binds tighter than `||`, so each box is tested on its own. Example: "abc"
                // in the new box with an empty confirmation shows the error, while two empty boxes
                // show nothing.
                if (pwd_NewConfirm.Password.Length != 0 && pwd_NewConfirm.Password.Length < MINPASSWORDLEN || pwd_NewPwd.Password.Length!=0 && pwd_NewPwd.Password.Length < MINPASSWORDLEN)
                {
                    ManageControllVisibility(VisibilityF.NEW_PWD_WRONGRULE);
                    bShowingError = true;
                }
            }
            else
            {
                // Only the false call hides the label; a true call that finds no error leaves it
                // as it was.
                lbl_errorWrongRules.Visibility = Visibility.Hidden;
                bShowingError = false;
            }
            return bShowingError;
        }
        private void ManageForgetPasswordControls(bool bShow)
        {
            // The forgot-password canvas and the wrong-password canvases are never shown together:
            // showing one hides the others.
            if (bShow == true)
            {
                cnvs_ErrForget.Visibility = Visibility.Visible;
                cnvs_Err2PwdWrong.Visibility = Visibility.Hidden;
                cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
            }
            else
            {
                cnvs_ErrForget.Visibility = Visibility.Hidden;
            }
        }
        private void ManagePasswordErrorControlrs(bool bShow)
        {
            
            if (bShow == true)
            {
                // Example: with RETRYTHERSHOLD at 2, the second failed Continue after an email
                // check shows cnvs_Err2PwdWrong.
                if (GetRetryCount() >= RETRYTHERSHOLD)
                {
                    cnvs_Err2PwdWrong.Visibility = Visibility.Visible;
                    cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
                    cnvs_ErrForget.Visibility = Visibility.Hidden;
                }
                else
                {
                    cnvs_Err2PwdWrong.Visibility = Visibility.Hidden;
                    cnvs_ErrPwdWrong.Visibility = Visibility.Visible;
                    cnvs_ErrForget.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                cnvs_Err2PwdWrong.Visibility =
                cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
            }
        }
         

        private void HandleRequestNavigate(object sender, RoutedEventArgs e)
        {
            //TrackQBSetupHelpLink
             m_ProxyQB.TrackFormObjEvent(Constants.TrackingCode.QuickBooksSetupHelpLinkClick);
             string strHapId = "http://helpdesk.example/ContactUsPhoneList.aspx";
             SendToBrowers(strHapId);
             TraceMessage.Info("Contact link clicked : ");
             // Marked handled so the routed event goes no further up the tree.
             e.Handled = true;
        }

        /// <summary>
        /// Check valid email. 
        /// </summary>
        /// <param name="inputEmail">in param </param>
        /// <returns>true if email is valid else false.</returns>
        public static bool isEmail(string inputEmail)
        {
            // Null or empty input is rejected before the pattern is built.
            if (inputEmail == null || inputEmail.Length == 0)
            {
                return false;
            }
            Regex re = new Regex(@"^([a-zA-Z0-9._%+\-s\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"); 

            return re.IsMatch(inputEmail);
        }

        /// <summary>
        /// Email widget handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_LoginEmail_TxtChanged(Object sender, EventArgs e)
        {
            // Any edit to the email throws away the previous result: the error state is cleared,
            // both canvases are hidden and every name and password field is emptied.
            ManageControllVisibility(VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE);
            ManageControllVisibility(VisibilityF.SET_USR_UNKNOWN);
            // An existing login is cancelled on the manager, but LoginStatus itself is not reset
            // here; the dirty flag below is what stops CanSkipLogin from skipping.
            if (true == LoginStatus)
            {
                mgrOps.CancelLogin();              
            }
            m_bFrameDirty = true;            
        }
        
        private void ManagePasswordMatch(bool bShowError)
        {
            // Only when both boxes hold text can they be compared. If either is empty, every
            // mismatch and rule label is hidden instead.
            if (pwd_NewConfirm.Password.Length > 0 &&
                        pwd_NewPwd.Password.Length > 0)
            {
                if (pwd_NewConfirm.Password != pwd_NewPwd.Password)
                {
                    // The mismatch label appears only on the lost-focus path (true), never while
                    // typing (false).
                    if (bShowError)
                    {
                        ManageControllVisibility(VisibilityF.NEW_PWD_NOTMATCH);
                    }
                }
                else
                { 
                    // Matching passwords clear the errors, then the length decides the Continue
                    // state. Example: "abcdef" in both boxes gives NEWU_REDY_TO_CONTINUE; "abc" in
                    // both gives NEWU_DO_NOT_CONTINUE and the rule error.
                    ManageControllVisibility(VisibilityF.NEW_PWD_MATCH);

                    if (pwd_NewConfirm.Password.Length >= MINPASSWORDLEN &&
                       pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
                    {
                        ManageControllVisibility(VisibilityF.NEWU_REDY_TO_CONTINUE);
                    }
                    else
                    {
                        ManageControllVisibility(VisibilityF.NEWU_DO_NOT_CONTINUE);
                    }                    
                }
            }
            else
            {
                
                ManageControllVisibility(VisibilityF.NEW_PWD_MATCH);
            }
            // The length checks run last, so the confirm box and the name fields are re-enabled or
            // locked to match the final password lengths.
            ManageConfirmPwdTextChange();
            ManageNewPwdTextChange();
        }

        private void pwd_NewPwd_LostFocus(object sender, RoutedEventArgs e)
        {
            // The watermark is hidden but not shown again here; only the change handler makes it
            // visible again.
            if (pwd_NewPwd.Password.Length > 0)
            {
                pwd_newuser_watermarktxt.Visibility = Visibility.Hidden;
            }
            // A length error takes priority: the mismatch check runs only when no rule error is
            // showing.
            if (!ShowPasswordRulesError(true))
            {
                ManagePasswordMatch(true);
            }
        }

        private void pwd_NewConfirm_LostFocus(object sender, RoutedEventArgs e)
        {
            // Same priority as for the new-password box: rule error first, then the mismatch.
            if (!ShowPasswordRulesError(true))
            {
                ManagePasswordMatch(true);
            }            
        }
        /// <summary>
        /// Max password length is 32 chars. Min is 6 
        /// </summary>
        private void ManageConfirmPwdTextChange()
        {
            // Example: a 6-character confirmation unlocks the name fields; a 5-character one
            // disables Continue.
            if (pwd_NewConfirm.Password.Length >= MINPASSWORDLEN &&
                pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
            {
                ManageControllVisibility(VisibilityF.CONF_PWD_READY);
            }
            else
            {
                ManageControllVisibility(VisibilityF.CONF_PWD_NOTREADY);
            }
        }

        private void ManageNewPwdTextChange()
        {
            // Example: a 6-character new password enables the confirmation box; a 5-character one
            // disables Continue.
            if (pwd_NewPwd.Password.Length >= MINPASSWORDLEN &&
                pwd_NewPwd.Password.Length <= MAXPASSWORDLEN)
            {
                ManageControllVisibility(VisibilityF.NEW_PWD_READY);
            }
            else
            {
                ManageControllVisibility(VisibilityF.NEW_PWD_NOTREADY);
            }
        }

        private void txt_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving a name box re-applies both length rules, which may lock the name fields
            // again when both are empty and the passwords are short.
            ManageConfirmPwdTextChange();
            ManageNewPwdTextChange();
        }

        private void chk_ShallSync_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Any change to the sync choice forces the next Continue to run the full login again.
            m_bFrameDirty = true;
        }

        private void chk_ShallSync_Click(object sender, RoutedEventArgs e)
        {
            m_bFrameDirty = true;
        }
        private void OnEmailWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the watermark passes focus to the box beneath it.
            txt_LoginEmail.Focus();
        }

        private void OnFirstNameWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
        {
            txt_FirstName.Focus();
        }

        private void OnLastNameWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
        {
            txt_LastName.Focus();
        }

        private void OnPwdWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
        {
            pwd_NewPwd.Focus();
        }

        private void pwd_extUsrPwd_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            // Selecting existing text on focus means typing replaces the password instead of
            // appending to it.
            if (!String.IsNullOrEmpty(pwd_extUsrPwd.Password))
            {
                pwd_extUsrPwd.SelectAll();
            }
        }

        private void pwd_NewPwd_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(pwd_NewPwd.Password))
            {
                pwd_NewPwd.SelectAll();
            }
        }

        private void pwd_NewConfirm_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(pwd_NewConfirm.Password))
            {
                pwd_NewConfirm.SelectAll();
            }
        }

        private void OnKeyDownEmailTxtBox(object sender, KeyEventArgs e)
        {
            // Enter acts as Next only when some email text is present; an empty box lets the key
            // pass through.
            if (e.Key == Key.Enter)
            {
                if (txt_LoginEmail.Text.Length > 0)
                {
                    // Raising Click on the Next button runs btnNext_Click exactly as a mouse click
                    // would, and marking the key handled stops it from going further.
                    btn_Next.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                    e.Handled = true;
                }
            }
        }
    }
}
