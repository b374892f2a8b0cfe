/*
 * Runs one sign-in or sign-up step for an online account inside a setup window. The user types an
 * email and presses Next, which checks service health and then whether the account exists. That
 * choice switches between an existing-user password panel and a new-user creation panel. Continue
 * logs in or creates the account, then either raises NextScreenNavigation for a hosting screen or,
 * when nothing listens, starts sync, may send a merchant order on a background worker, and closes
 * the window. UserState, IPPCurrentState, the static retry counter and the dirty flag carry state
 * between handlers, and every show/hide/enable change goes through ManageControllVisibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using OnBoardingServiceAccess.Utils;
using IPPMessages;
using ManagedCommon.Utils.Tracing;
using NAAUTHTOOLLib;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Consumer;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.QIM;
using SetUp.Utils;

namespace SetUp.Windows
{
	public partial class IPPLoginUpgrade : UserControl, IComponentConnector
	{
		/// <summary>
		/// Filled by LoadOnBoardingServiceAccessConsumerObject on the worker thread;
		/// FindAndCreateMerchantAccount checks it for null before any service call.
		/// </summary>
		private IOnBoardingServiceAccessConsumer _onBoardingServiceAccessCons = null;

		/// <summary>
		/// Ownership-type values placed in the merchant order; GetMappedCompanyType returns these
		/// same texts as literals, so a change here must be made there too.
		/// </summary>
		private const string OWNERSHIPTYPE_SOLEPROPRIETORSHIP = "Sole Proprietorship";

		private const string OWNERSHIPTYPE_PARTNERSHIP = "Partnership";

		private const string OWNERSHIPTYPE_LLC = "Limited Liability Corp";

		private const string OWNERSHIPTYPE_CORPORATION = "Corporation";

		private const string OWNERSHIPTYPE_NONPROFIT = "Non-Profit Organization";

		/// <summary>
		/// Backing field for UserState, which picks the branch DispatchProcessing takes; the
		/// constructor sets it to USR_UKNOWN and a successful Continue leaves it at USR_EXIST.
		/// </summary>
		private IPPLoginUpgrade.UserFactor _mUUserState;

		/// <summary>
		/// Company file path set by the host; SetUserNameAndDisable passes it to GetSynUserName,
		/// and StartSync calls Equals on it, so it must be non-null before Continue reaches
		/// StartSync.
		/// </summary>
		public string strCompanyFile;

		/// <summary>
		/// Proxy used for usage tracking and for reading company name, address, phone, industry and
		/// type when the merchant order is built.
		/// </summary>
		private ProxyToQB m_ProxyQB;

		/// <summary>
		/// Display mode from SetDisplayMode (MODE_NEW_COMPANY until then); IsAlreadySynced and the
		/// UpgradeToPaaf decision in btn_Continue_Click both read it.
		/// </summary>
		private Constants.IPPLOGIN_MODE m_mode;

		/// <summary>
		/// Shared singleton manager; the constructor resets it, so creating this control clears
		/// state other users of the instance may hold.
		/// </summary>
		private IPPOperationMgr mgrOps = IPPOperationMgr.IPPinstance;

		private bool m_bLoginStaus;

		/// <summary>
		/// Static, so the count is shared by every instance and survives from one control to the
		/// next. Continue adds one per attempt, while CheckUserExists and a successful login set it
		/// back to zero.
		/// </summary>
		private static int m_nRetryCount;

		/// <summary>
		/// Starts true so the first Continue always logs in; any edit of the email, a password or a
		/// sync check box sets it again, and a Continue that doesn't throw clears it. CanSkipLogin
		/// needs it false.
		/// </summary>
		private bool m_bFrameDirty = true;

		/// <summary>
		/// Defaults to IPP_NOT_CHECKED, the enum's first value, which makes the first visible show
		/// or Next run the health check.
		/// </summary>
		private IPPLoginUpgrade.IPPStates m_IPPCurState;

		/// <summary>
		/// One stopwatch reused for every timed service call; all of them run on the UI thread, so
		/// the timings never overlap.
		/// </summary>
		private readonly Stopwatch stopwatch = new Stopwatch();

		/// <summary>
		/// Host name resolved by IsInternetLive to decide whether a web failure is a connection
		/// outage.
		/// </summary>
		private string googleDNS = "www.google.com";

		/// <summary>
		/// Prefix of every tracking event; SetDisplayMode puts it back to "UPGRADE" and the
		/// catch-all modes switch it to "CATCH_ALL".
		/// </summary>
		private string CURRENT_TRACKING_WINDOW = "UPGRADE";

		private IPPLoginUpgrade.btn_IPPBack_ScreenChanged m_BackScreenChanged;

		/// <summary>
		/// When no handler is attached, the control finishes the flow itself: StartSync, set
		/// DialogResult, close the window.
		/// </summary>
		private IPPLoginUpgrade.btn_IPPNext_ScreenChanged m_NextScreenChanged;

		private string m_EmailId = "";

		/// <summary>
		/// Read from the environment configuration when the instance is created;
		/// lblLearnMore_MouseDown opens it.
		/// </summary>
		private readonly string LEARN_SYNC_LINK = EnvConfig.Current[SyncService.Environment_WorksLearnMoreOnlinebackupSync].ToString();

        /// <summary>
        /// Company-type texts as read from the company file; GetMappedCompanyType matches them
        /// case-sensitively and exactly.
        /// </summary>
        private const string CompanyType_SoleProprietor = "Sole Proprietorship";

		private const string CompanyType_PartnershiporLLP = "Partnership or LLP";

		private const string CompanyType_LLCSingleMemberForm1040 = "Single-Member LLC (Form-1040)";

		private const string CompanyType_LLCMultiMemberForm1065 = "Multi-Member LLC (Form-1065)";

		private const string CompanyType_Corporation = "Corporation";

		private const string CompanyType_SCorporation = "S Corporation";

		private const string CompanyType_NonProfit = "Non-Profit";

		private const string CompanyType_Other = "Other / None";

		private const string LOCALEENUS = "en-US";

        /// <summary>
        /// Inclusive bounds on new-password length: 6 and 32 characters pass, 5 and 33 fail.
        /// </summary>
        private const int MAXPASSWORDLEN = 32;

        private const int MINPASSWORDLEN = 6;

        /// <summary>
        /// After Next the count is 0; the first failed Continue makes it 1 and shows
        /// cnvs_ErrPwdWrong, and the second makes it 2, which reaches this value and shows
        /// cnvs_Err2PwdWrong instead.
        /// </summary>
        private const int RETRYTHERSHOLD = 2;

        /// <summary>
        /// Status codes handed to SetPaafStatusFromESI: boarded and not boarded.
        /// </summary>
        private const short PAAFBOARDED = 1;

        private const short PAAFNOTBOARDED = 0;

        /// <summary>
        /// Owner name of last resort in the merchant order, used only when both the form and the
        /// identity manager give an empty name.
        /// </summary>
        private const string DEFAULTOWNERFIRSTNAME = "John";

        private const string DEFAULTOWNERLASTNAME = "Smith";

        private const string ATTACHUSERTYPEVALUE = "Upgrador";

		/// <summary>
		/// When set, becoming visible or hidden resets the view to a blank email instead of
		/// focusing and checking the service.
		/// </summary>
		private bool _IsSetUpFileForOthersFlow;

		/// <summary>
		/// Captured on the UI thread in CallServiceForMerchantOrder and read later on the worker
		/// thread by the Recommend call.
		/// </summary>
		private string currentEmailId = string.Empty;

		/// <summary>
		/// Element references assigned by IComponentConnector.Connect while InitializeComponent
		/// loads the XAML; they are null until then, so the constructor hooks its handlers only
		/// after that call.
		/// </summary>
		internal IPPLoginUpgrade UserControl;

		internal Grid LayoutRoot;

		internal Label lbl_AccountFound;

		internal Grid gridBottom;

		internal Button btn_Continue;

		internal Image ImageHelp;

		internal TextBlock txtHelp;

		internal Button btn_Back;

		internal Label lbl_Title;

		internal Label lbl_Title2;

		internal Image PsdLayer;

		internal Label label3;

		internal Button btn_Next;

		internal Label label_EmailId;

		internal Label label_Invalid_EmailId;

		internal TextBlock lbl_LearnMoreEmail;

		internal TextBox txt_LoginEmail;

		internal Canvas cnvs_ExtUsrLogin;

		internal Label llbl_Pwd;

		internal TextBlock TextBlockQBPaymentsDisclosureExisting;

		internal Border borderSync_ExtUser;

		internal Label lbl_UsrAgreement;

		internal TextBlock lbl_LearnMore;

		internal CheckBox chk_ShallSync_extusr;

		internal PasswordBox pwd_extUsrPwd;

		internal TextBlock lbl_forgetPwd;

		internal Canvas cnvs_ErrPwdWrong;

		internal TextBlock lbl_errorExtPwdWrong;

		internal TextBlock lblResetPassWdCnv2;

		internal Canvas cnvs_ErrForget;

		internal TextBlock lbl_errorForgetPwd;

		internal TextBlock lblSkipScreenCnv2;

		internal Canvas cnvs_Err2PwdWrong;

		internal TextBlock lblResetPassWd;

		internal TextBlock lblSkipScreen;

		internal TextBlock lbl_error2ExtPwdWrong;

		internal Canvas cnvs_CreateUsr;

		internal TextBlock lbl_errorNewPwdNoMatch;

		internal TextBlock lbl_errorWrongRules;

		internal Grid gridSync;

		internal TextBlock TextBlockQBPaymentsDisclosureCreate;

		internal Border borderSync;

		internal Label lbl_UsrAgreement_Copy;

		internal CheckBox chk_ShallSync_newusr;

		internal Label lblLearnMore_Copy;

		internal PasswordBox pwd_NewPwd;

		internal TextBlock pwd_newuser_watermarktxt;

		internal TextBox txt_FirstName;

		internal TextBox txt_LastName;

		internal PasswordBox pwd_NewConfirm;

		/// <summary>
		/// Guards InitializeComponent so the XAML is loaded into this instance only once.
		/// </summary>
		private bool _contentLoaded;

		/// <summary>
		/// Returns the typed email only when isEmail accepts it: "abc" gives an empty string, so
		/// callers get either a well-formed address or "".
		/// </summary>
		public string GetCurrentEmailid()
		{
			if (!IPPLoginUpgrade.isEmail(this.txt_LoginEmail.Text))
			{
				return "";
			}
			return this.txt_LoginEmail.Text;
		}

		/// <summary>
		/// Raw, untrimmed text; CallServiceForMerchantOrder treats an empty result as missing and
		/// falls back to other sources.
		/// </summary>
		public string GetFirstName()
		{
			return this.txt_FirstName.Text;
		}

		public string GetLastName()
		{
			return this.txt_LastName.Text;
		}

		/// <summary>
		/// Setting true also zeroes the retry counter; setting false leaves the counter untouched.
		/// </summary>
		public bool LoginStatus
		{
			get
			{
				return this.m_bLoginStaus;
			}
			set
			{
				this.m_bLoginStaus = value;
				if (this.m_bLoginStaus)
				{
					this.UpdateRetryCount(true);
				}
			}
		}

		private IPPLoginUpgrade.UserFactor UserState
		{
			get
			{
				return this._mUUserState;
			}
			set
			{
				this._mUUserState = value;
			}
		}

		private IPPLoginUpgrade.IPPStates IPPCurrentState
		{
			get
			{
				return this.m_IPPCurState;
			}
			set
			{
				this.m_IPPCurState = value;
			}
		}

		/// <summary>
		/// The Synchronized accessors lock on the instance, so handlers added or removed from
		/// different threads don't lose each other's changes.
		/// </summary>
		public event IPPLoginUpgrade.btn_IPPBack_ScreenChanged BackScreenNavigation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_BackScreenChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_BackScreenChanged -= value;
			}
		}

		public event IPPLoginUpgrade.btn_IPPNext_ScreenChanged NextScreenNavigation
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_NextScreenChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_NextScreenChanged -= value;
			}
		}

		private int GetRetryCount()
		{
			return IPPLoginUpgrade.m_nRetryCount;
		}

		/// <summary>
		/// True resets the counter to 0; false adds one, e.g. 1 becomes 2.
		/// </summary>
		private void UpdateRetryCount(bool bToZero)
		{
			int count = (!bToZero ? IPPLoginUpgrade.m_nRetryCount + 1 : 0);
			IPPLoginUpgrade.m_nRetryCount = count;
		}

		/// <summary>
		/// Order matters: InitializeComponent must run before the handlers below are attached,
		/// because it is what assigns the text and password box fields.
		/// </summary>
		public IPPLoginUpgrade()
		{
			this.UserState = IPPLoginUpgrade.UserFactor.USR_UKNOWN;
			this.m_ProxyQB = new ProxyToQB();
			this.m_mode = Constants.IPPLOGIN_MODE.MODE_NEW_COMPANY;
			this.InitializeComponent();
			// Resets the shared manager so no login from an earlier use carries into this control.
			this.mgrOps.ResetIPPOpsMgr();
			this.txt_LoginEmail.TextChanged += new TextChangedEventHandler(this.txt_LoginEmail_TxtChanged);
			this.txt_FirstName.TextChanged += new TextChangedEventHandler(this.txt_FirstName_TxtChanged);
			this.txt_LastName.TextChanged += new TextChangedEventHandler(this.txt_LastName_TxtChanged);
			this.pwd_NewPwd.PasswordChanged += new RoutedEventHandler(this.pwd_NewPwd_TxtChanged);
			this.pwd_NewConfirm.PasswordChanged += new RoutedEventHandler(this.pwd_ConfirmPwd_TxtChanged);
			this.pwd_extUsrPwd.PasswordChanged += new RoutedEventHandler(this.pwd_UsrPwd_TxtChanged);
		}

		/// <summary>
		/// Clearing the email fires txt_LoginEmail_TxtChanged when it held text, which resets the
		/// panels again and marks the frame dirty.
		/// </summary>
		private void SetDefaultView()
		{
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_USR_UNKNOWN);
			this.mgrOps.CancelLogin();
			this.txt_LoginEmail.Text = string.Empty;
		}

		/// <summary>
		/// Fires on both show and hide; outside the others-flow only the change to visible does any
		/// work.
		/// </summary>
		private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.IsSetUpFileForOthersFlow)
			{
				this.SetDefaultView();
				return;
			}
			// NewValue is a boxed bool, so comparing its text against true's text is true only
			// when the control became visible.
			if (e.NewValue.ToString() == true.ToString())
			{
                // Deferred to ApplicationIdle so focus and caret placement happen after the
                // control has been laid out and shown.
                this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(() =>
                {
                    this.txt_LoginEmail.Focus();
                    this.txt_LoginEmail.SelectionStart = this.txt_LoginEmail.Text.Length;
                    if (this.UserState == IPPLoginUpgrade.UserFactor.USR_UKNOWN)
                    {
                        this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_USR_UNKNOWN);
                        // On first show this runs the health check through DispatchProcessing, so
                        // a later Next goes straight to the user lookup.
                        if (this.IPPCurrentState == IPPLoginUpgrade.IPPStates.IPP_NOT_CHECKED || this.IPPCurrentState == IPPLoginUpgrade.IPPStates.IPP_NOTREADY)
                        {
                            this.DispatchProcessing();
                        }
                    }
                }));
			}
		}

		public bool IsSetUpFileForOthersFlow
		{
			get
			{
				return this._IsSetUpFileForOthersFlow;
			}
			set
			{
				this._IsSetUpFileForOthersFlow = value;
			}
		}

		/// <summary>
		/// Sets the mode and configures the sync check boxes, disclosures and email field for it;
		/// any mode not listed, including MODE_NEW_COMPANY, leaves the controls as they are.
		/// </summary>
		public void SetDisplayMode(Constants.IPPLOGIN_MODE mode)
		{
			this.m_mode = mode;
			this.CURRENT_TRACKING_WINDOW = "UPGRADE";
			switch (mode)
			{
			case Constants.IPPLOGIN_MODE.MODE_LOGIN_ONLY:
				this.PsdLayer.Visibility = Visibility.Hidden;
				this.DisableBackBtn(true);
				// Hiding and unchecking both sync boxes makes IsStartSycnEnabled false, so
				// StartSync takes its opt-out path.
				this.lbl_LearnMore.Visibility = this.lbl_UsrAgreement.Visibility = this.chk_ShallSync_newusr.Visibility = this.chk_ShallSync_extusr.Visibility = Visibility.Hidden;
				this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = false;
				this.lbl_UsrAgreement.Visibility = this.lbl_UsrAgreement_Copy.Visibility = Visibility.Hidden;
				this.lbl_LearnMore.Visibility = this.lblLearnMore_Copy.Visibility = Visibility.Hidden;
				this.lbl_UsrAgreement.Visibility = Visibility.Hidden;
				return;
			// Sync already exists, so the email is filled from the synced user and the sync boxes
			// are locked on by SetUserNameAndDisable.
			case Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST:
				this.PsdLayer.Visibility = Visibility.Hidden;
				this.SetUserNameAndDisable(true);
				this.TextBlockQBPaymentsDisclosureCreate.Visibility = Visibility.Visible;
				this.TextBlockQBPaymentsDisclosureExisting.Visibility = Visibility.Visible;
				return;
			case Constants.IPPLOGIN_MODE.MODE_UPGRADE_NEWSTATE_NOIAM_NOSYNC:
				this.PsdLayer.Visibility = Visibility.Hidden;
				this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = false;
				this.chk_ShallSync_newusr.IsEnabled = true;
				this.TextBlockQBPaymentsDisclosureCreate.Visibility = Visibility.Visible;
				this.TextBlockQBPaymentsDisclosureExisting.Visibility = Visibility.Visible;
				return;
			// Catch-all modes retitle the hosting window; that only works if the control is
			// already inside a window when this is called.
			case Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_NEWSTATE_NOIAM_NOSYNC:
				this.SetUpCatchAllView();
				this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = true;
				this.chk_ShallSync_extusr.IsEnabled = (this.chk_ShallSync_newusr.IsEnabled = true);
				this.CURRENT_TRACKING_WINDOW = "CATCH_ALL";
				return;
			case Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_NOIAM_SYNCEXIST:
				this.SetUpCatchAllView();
				this.PsdLayer.Visibility = Visibility.Hidden;
				this.SetUserNameAndDisable(true);
				this.CURRENT_TRACKING_WINDOW = "CATCH_ALL";
				return;
			// The email comes from the current IAM user and, because the argument is false, the
			// sync boxes stay checked and editable.
			case Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_IAMEXIST_NOSYNC:
				this.SetUpCatchAllView();
				this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = true;
				this.chk_ShallSync_extusr.IsEnabled = (this.chk_ShallSync_newusr.IsEnabled = true);
				this.SetUserNameAndDisable(false);
				this.CURRENT_TRACKING_WINDOW = "CATCH_ALL";
				return;
			// Both account and sync exist: boxes checked and locked, email taken from the synced
			// user.
			case Constants.IPPLOGIN_MODE.MODE_IAMEXIST_SYNCEXIST:
				this.PsdLayer.Visibility = Visibility.Hidden;
				this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = true;
				this.chk_ShallSync_extusr.IsEnabled = (this.chk_ShallSync_newusr.IsEnabled = false);
				this.SetUserNameAndDisable(true);
				return;
			}
		}

		/// <summary>
		/// Window.GetWindow returns null when the control isn't hosted yet, and then neither the
		/// window title nor lbl_Title2 changes.
		/// </summary>
		private void SetUpCatchAllView()
		{
			this.PsdLayer.Visibility = Visibility.Hidden;
			Window window = Window.GetWindow(this);
			if (window != null)
			{
				window.Title = "Finish Setup";
				this.lbl_Title2.Content = "Almost done. Enter your email address to complete your setup.";
			}
		}

		public void DisableBackBtn(bool disable)
		{
			if (disable)
			{
				this.btn_Back.Visibility = Visibility.Hidden;
				return;
			}
			this.btn_Back.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// New users answer through the create-panel box; every other state reads the existing-user
		/// box. IsChecked.Value needs a non-null value, so neither box may be in an indeterminate
		/// state.
		/// </summary>
		private bool IsStartSycnEnabled()
		{
			bool isEnabled = false;
			if (this.UserState == IPPLoginUpgrade.UserFactor.USR_NEW)
			{
				isEnabled = this.chk_ShallSync_newusr.IsChecked.Value;
			}
			else
			{
				isEnabled = this.chk_ShallSync_extusr.IsChecked.Value;
			}
			return isEnabled;
		}

		/// <summary>
		/// A found name is written into the email box and the box is disabled; an empty name leaves
		/// the field editable and the check boxes unchanged.
		/// </summary>
		private void SetUserNameAndDisable(bool syncExist)
		{
			string userName;
			if (syncExist)
			{
				userName = IPPOperationMgr.GetSynUserName(this.strCompanyFile);
			}
			else
			{
				userName = IPPOperationMgr.GetCurrentIAMUser();
			}
			if (!userName.Equals(string.Empty))
			{
				this.txt_LoginEmail.Text = userName;
				this.txt_LoginEmail.IsEnabled = false;
				// Only for an existing sync are both boxes forced on and locked; the IAM-only case
				// keeps the user's choice.
				if (syncExist)
				{
					this.chk_ShallSync_extusr.IsEnabled = (this.chk_ShallSync_newusr.IsEnabled = false);
					this.chk_ShallSync_newusr.IsChecked = this.chk_ShallSync_extusr.IsChecked = true;
				}
			}
		}

		/// <summary>
		/// Returns true when sync isn't needed or the user opted out, and otherwise the result of
		/// CreateIPPCompany. Company creation needs the opt-in, a non-empty file path and a mode
		/// that isn't already synced.
		/// </summary>
		private bool StartSync()
		{
			bool result = false;
			if (this.IsStartSycnEnabled() && !this.strCompanyFile.Equals(string.Empty) && !this.IsAlreadySynced())
			{
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIOptforSync");
                result = this.mgrOps.CreateIPPCompany(DataSyncUtils.QBInformation.GetCurrentCompanyName(), false);
				// Runs right after CreateIPPCompany whatever that call returned.
				this.mgrOps.StartSetupForCompanyFileAtNow();
			}
			else
			{
				if (!this.IsStartSycnEnabled())
				{
					this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIOptOutforSync");
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// True for the three modes whose names mark sync as already existing; for those StartSync
		/// creates no company.
		/// </summary>
		private bool IsAlreadySynced()
		{
			return this.m_mode == Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST || this.m_mode == Constants.IPPLOGIN_MODE.MODE_CATCH_ALL_STATE_NOIAM_SYNCEXIST || this.m_mode == Constants.IPPLOGIN_MODE.MODE_IAMEXIST_SYNCEXIST;
		}

		/// <summary>
		/// Raised with null sender and arguments; handlers must not depend on them.
		/// </summary>
		private void btn_Back_Click(object sender, RoutedEventArgs e)
		{
			if (this.m_BackScreenChanged != null)
			{
				this.m_BackScreenChanged(null, null);
			}
		}

		/// <summary>
		/// A second Continue skips the service call only when the last login succeeded and nothing
		/// has been edited since.
		/// </summary>
		private bool CanSkipLogin()
		{
			return this.LoginStatus && !this.m_bFrameDirty;
		}

		/// <summary>
		/// Exceptions from the login propagate to DispatchProcessing; the LoginStatus setter zeroes
		/// the retry counter on success.
		/// </summary>
		private bool ProcessExistingUser()
		{
			bool loggedIn = false;
			this.stopwatch.Reset();
			this.stopwatch.Start();
			loggedIn = this.mgrOps.LoginAndGetOAuthTokens(this.txt_LoginEmail.Text, this.pwd_extUsrPwd.Password);
			this.stopwatch.Stop();
			TraceMessage.Info("Logging in to IPP Ticks: " + this.stopwatch.ElapsedTicks + " mS: " + this.stopwatch.ElapsedMilliseconds);
			this.LoginStatus = loggedIn;
			return loggedIn;
		}

		/// <summary>
		/// Central step runner. An existing user logs in and a new user is created. An unknown user
		/// gets the health check if the service isn't known to be ready, otherwise the email
		/// lookup. So with IPP_NOT_CHECKED, a Next only pings and a second Next is needed for the
		/// lookup.
		/// </summary>
		private bool DispatchProcessing()
		{
			bool result = false;
			this.Cursor = Cursors.Wait;
			try
			{
				switch (this.UserState)
				{
				case IPPLoginUpgrade.UserFactor.USR_EXIST:
					result = this.ProcessExistingUser();
					break;
				case IPPLoginUpgrade.UserFactor.USR_NEW:
					result = this.ProcessNewUser();
					break;
				case IPPLoginUpgrade.UserFactor.USR_UKNOWN:
					if (this.IPPCurrentState == IPPLoginUpgrade.IPPStates.IPP_NOT_CHECKED || this.IPPCurrentState == IPPLoginUpgrade.IPPStates.IPP_NOTREADY)
					{
						result = this.CheckIPPStatus();
					}
					else
					{
						result = this.CheckUserExists();
					}
					break;
				}
			}
			catch (IPPException ex)
			{
				this.Cursor = Cursors.Arrow;
				this.LoginStatus = false;
				if (ex.errorCode == IPPErrorCodes.invalid_login)
				{
					this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_PWD_ERR);
				}
				else
				{
					string text = ex.Message;
					if (string.IsNullOrEmpty(text))
					{
						text = "Unknown Error.";
					}
					MessageBox.Show(text, "Errors found");
					this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIIPPException");
					TraceMessage.Error("An IPPexception thrown, Details: " + ex);
				}
			}
			catch (WebException ex)
			{
				this.Cursor = Cursors.Arrow;
				TraceMessage.Error("A Web exception thrown, Details: " + ex);
				if (this.IsInternetLive())
				{
					this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIIPPException");
					result = this.DisplaySkipRetryDialog(false);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Arrow;
				TraceMessage.Error("Unknown error while trying to connect to IPP, Details: " + ex);
				result = this.DisplaySkipRetryDialog(false);
			}
			// Reached on every path, so the wait cursor set above never stays after the call.
			this.Cursor = Cursors.Arrow;
			return result;
		}

		/// <summary>
		/// Resolves a fixed host name; on failure it tracks the outage and shows the dialog in
		/// internet-down mode, and it returns false whichever choice the user makes there.
		/// </summary>
		private bool IsInternetLive()
		{
			bool result = false;
			try
			{
				Dns.GetHostEntry(this.googleDNS);
				result = true;
			}
			catch
			{
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIInternetDown");
				this.DisplaySkipRetryDialog(true);
			}
			return result;
		}

		/// <summary>
		/// Password length and match aren't checked here; Continue is only enabled once
		/// ManageNewUContinueButton has accepted them.
		/// </summary>
		private bool ProcessNewUser()
		{
			bool created = false;
			this.stopwatch.Reset();
			this.stopwatch.Start();
			RegisterIPPAccountRequest regAcctInfo = new RegisterIPPAccountRequest
			{
				FirstName = this.txt_FirstName.Text,
				LastName = this.txt_LastName.Text,
				Password = this.pwd_NewPwd.Password,
				UserID = this.txt_LoginEmail.Text
			};
			created = this.mgrOps.CreateIPPAccount(regAcctInfo);
			this.LoginStatus = created;
			this.stopwatch.Stop();
			TraceMessage.Info("Logging in to IPP Ticks for creating a new user: " + this.stopwatch.ElapsedTicks + " mS: " + this.stopwatch.ElapsedMilliseconds);
			return created;
		}

		/// <summary>
		/// Retry re-runs DispatchProcessing and returns its result, so repeated failures nest
		/// dialogs one per attempt. Skip cancels the login, moves on and returns false, as does
		/// closing the dialog without a true result.
		/// </summary>
		private bool DisplaySkipRetryDialog(bool bInternetDown)
		{
			bool result = false;
			IPPStatusDisplay iPPStatusDisplay = new IPPStatusDisplay();
			TraceMessage.Info("DisplaySkipRetryDialog");
			iPPStatusDisplay.Owner = Window.GetWindow(this);
			iPPStatusDisplay.InternetDown = bInternetDown;
			iPPStatusDisplay.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			bool? dialogResult = iPPStatusDisplay.ShowDialog();
			if (dialogResult.GetValueOrDefault() && dialogResult == true)
			{
				if (iPPStatusDisplay.GetUserActon() == IPPStatusDisplay.UsrAction.ACT_RETRY)
				{
					this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIRetryStep");
					return this.DispatchProcessing();
				}
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESISkipStep");
				this.mgrOps.CancelLogin();
				this.MovetoNextScreen();
			}
			return result;
		}

		/// <summary>
		/// With a host listening the step hands over to it; without one the hosting window is
		/// closed.
		/// </summary>
		private void MovetoNextScreen()
		{
			if (this.m_NextScreenChanged != null)
			{
				this.m_NextScreenChanged(null, null);
				TraceMessage.Info("ProcessNewUser Skipping ");
				return;
			}
			this.CloseMainWindow();
		}

		/// <summary>
		/// Two paths: a full attempt through DispatchProcessing, or, when CanSkipLogin holds,
		/// straight to finishing with the existing login. Any exception ends in a warning and
		/// leaves the dirty flag set.
		/// </summary>
		private void btn_Continue_Click(object sender, RoutedEventArgs e)
		{
			bool processed = false;
			try
			{
				if (!this.CanSkipLogin())
				{
					// Counted before the call, so the first failed login shows the first-time
					// error and the second shows the repeat error.
					this.UpdateRetryCount(false);
					this.LoginStatus = false;
					this.mgrOps.IsStartSyncChecked = false;
					processed = this.DispatchProcessing();
					if (processed)
					{
						this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_USR_LOGGEDIN);
						// Copies a new user's password into the existing-user box, because the
						// logged-in panel is the existing-user canvas. The change fires
						// pwd_UsrPwd_TxtChanged and sets the dirty flag, which is why clearing it
						// comes last.
						this.pwd_extUsrPwd.Password = ((this.UserState == IPPLoginUpgrade.UserFactor.USR_NEW) ? this.pwd_NewPwd.Password : this.pwd_extUsrPwd.Password);
						if (this.UserState != IPPLoginUpgrade.UserFactor.USR_EXIST)
						{
							// The new user's sync choice moves to the existing-user box because
							// UserState becomes USR_EXIST next, and IsStartSycnEnabled then reads
							// that box.
							this.chk_ShallSync_extusr.IsChecked = new bool?(this.chk_ShallSync_newusr.IsChecked.Value);
						}
						this.UserState = IPPLoginUpgrade.UserFactor.USR_EXIST;
						// Tells the shared manager whether sync should start; already-synced modes
						// always report false.
						this.mgrOps.IsStartSyncChecked = (this.IsStartSycnEnabled() && !this.IsAlreadySynced());
						if (this.m_NextScreenChanged != null)
						{
							// With a host, sync and window closing are left to it; only the flags
							// above are set here.
							this.m_NextScreenChanged(null, null);
							TraceMessage.Info("NextButton");
						}
						else if (this.StartSync())
						{
							Window window = Window.GetWindow(this);
							if (window != null)
							{
								// DialogResult can only be set on a window shown with ShowDialog;
								// otherwise WPF throws and the outer catch shows the warning.
								window.DialogResult = true;
							}
							// Only the two upgrade modes go on to UpgradeToPaaf; catch-all and
							// login-only modes just close.
							if (this.m_mode == Constants.IPPLOGIN_MODE.MODE_UPGRADE_NEWSTATE_NOIAM_NOSYNC || this.m_mode == Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST)
							{
								this.UpgradeToPaaf();
							}
                            this.CloseMainWindow();
						}
						else
						{
							ESIUtility.ShowWarningMessage("Failed to proccess the request.");
						}
					}
				}
				else if (this.StartSync())
				{
					Window window2 = Window.GetWindow(this);
					if (window2 != null)
					{
						window2.DialogResult = true;
					}
					if (this.m_mode == Constants.IPPLOGIN_MODE.MODE_UPGRADE_NEWSTATE_NOIAM_NOSYNC || this.m_mode == Constants.IPPLOGIN_MODE.MODE_UPGRADE_STATE_NOIAM_SYNCEXIST)
					{
						this.UpgradeToPaaf();
					}
                    this.CloseMainWindow();
				}
				else
				{
					ESIUtility.ShowWarningMessage("Failed to proccess the request.");
				}
				// Also reached after a failed attempt, which is harmless because CanSkipLogin also
				// needs LoginStatus to be true.
				this.m_bFrameDirty = false;
			}
			catch (Exception ex)
			{
				TraceMessage.Error("Error occured during sync process. btn_Continue_Click. " + ex);
				ESIUtility.ShowWarningMessage("Error occured during sync process.");
			}
		}

		private void CloseMainWindow()
		{
			Window window = Window.GetWindow(this);
			if (window != null)
			{
				window.Close();
			}
		}

		/// <summary>
		/// Needs a supported SKU, OAuth tokens and no MAS on the user. Boarded status is written
		/// before the order call; the worker's completion may later overwrite it with not boarded.
		/// </summary>
		private void UpgradeToPaaf()
		{
			bool isSupportedSku = ProxyToQB.IsSupportedSKUForEcosysytem();
			if (isSupportedSku && QBIdentityManager.Instance.GetOauthTokens() != null && !this.m_ProxyQB.UserHasMAS())
			{
				short paafStatus = PAAFBOARDED;
				this.m_ProxyQB.SetPaafStatusFromESI(paafStatus);
				this.CallServiceForMerchantOrder();
			}
		}

		/// <summary>
		/// Used by three labels. A retry count of 1 or more means at least one Continue since the
		/// last lookup, so the click is tracked as a reset after failure rather than a plain
		/// forgot-password click.
		/// </summary>
		private void Label_MouseDown(object sender, MouseButtonEventArgs e)
		{
			this.SendToBrowers(EnvConfig.Current[SyncService.Environment_WorksForgotPassword].ToString());
			if (this.GetRetryCount() >= 1)
			{
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIResetPassword");
			}
			else
			{
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESIForgotPasswordLink");
			}
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.FORGET_PWD_CLK);
		}

		/// <summary>
		/// Same skip as in the retry dialog: cancel any login in progress and move on.
		/// </summary>
		private void Label_SkipScreen(object sender, MouseButtonEventArgs e)
		{
			this.mgrOps.CancelLogin();
			this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESISkipStep");
			this.MovetoNextScreen();
		}

		/// <summary>
		/// Process.Start with a URL relies on the shell opening it in the default browser; any
		/// failure is only logged.
		/// </summary>
		private void SendToBrowers(string navigateUri)
		{
			try
			{
				Process.Start(new ProcessStartInfo(navigateUri));
			}
			catch (Exception ex)
			{
				TraceMessage.Error("error occurred while loading browser: " + ex);
			}
		}

		/// <summary>
		/// Forces the unknown state so DispatchProcessing runs the health check or the email
		/// lookup, and clears any earlier invalid-email message; the returned result is ignored.
		/// </summary>
		private void btnNext_Click(object sender, RoutedEventArgs e)
		{
			this.UserState = IPPLoginUpgrade.UserFactor.USR_UKNOWN;
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE);
			this.DispatchProcessing();
		}

		/// <summary>
		/// The state is set to IPP_NOTREADY before the ping, so a failed ping or an exception
		/// leaves it there and the next dispatch pings again.
		/// </summary>
		private bool CheckIPPStatus()
		{
			bool isReady = false;
			this.IPPCurrentState = IPPLoginUpgrade.IPPStates.IPP_NOTREADY;
			if (isReady = this.mgrOps.PingIPPHealth())
			{
				this.IPPCurrentState = IPPLoginUpgrade.IPPStates.IPP_READY;
			}
			return isReady;
		}

		/// <summary>
		/// The lookup runs before format validation, so a malformed address is reported only when
		/// the service also says it doesn't exist. For example "bob" fails both, so the
		/// invalid-email label shows and UserState stays USR_UKNOWN.
		/// </summary>
		private bool CheckUserExists()
		{
			bool userExists = false;
			TraceMessage.Info("CheckUserExists");
			this.Cursor = Cursors.Wait;
			// Each lookup starts a fresh count of failed password attempts.
			this.UpdateRetryCount(true);
			this.stopwatch.Reset();
			this.stopwatch.Start();
			userExists = this.mgrOps.CheckUsrExists(this.txt_LoginEmail.Text);
			this.stopwatch.Stop();
			TraceMessage.Info("Check email clicked Ticks: " + this.stopwatch.ElapsedTicks + " mS: " + this.stopwatch.ElapsedMilliseconds);
			if (!userExists && !IPPLoginUpgrade.isEmail(this.txt_LoginEmail.Text))
			{
				TraceMessage.Info("User entered an invalid e-mail id.");
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.INVALID_EMAIL_ENTERED);
				this.Cursor = Cursors.Arrow;
				return userExists;
			}
			// A well-formed address that doesn't exist becomes a new user and opens the create
			// panel.
			this.UserState = ((!userExists) ? IPPLoginUpgrade.UserFactor.USR_NEW : IPPLoginUpgrade.UserFactor.USR_EXIST);
			if (userExists)
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_EXISTINGUSR_VIS);
			}
			else
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_NEWUSR_VIS);
			}
			this.Cursor = Cursors.Arrow;
			return userExists;
		}

		private void lblLearnMoreEmail_MouseDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				TraceMessage.Info("LearnMoreEmail_MouseDown");
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESILearnMoreEmail");
				// Opens in-product help through a command id rather than a web link.
				string qBHAPId = ESIUtility.GetQBHAPId("HAP_NUS_EMAIL_ENTER");
				this.m_ProxyQB.ExecQBCommand(qBHAPId);
			}
			catch (Exception ex)
			{
				TraceMessage.Error("error occurred while loading Help: " + ex);
			}
		}

		private void lblLearnMore_MouseDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				TraceMessage.Info("LearnMore_MouseDown");
				FEATURESBRIDGE.StartWorksLaunchBrowserModal(this.LEARN_SYNC_LINK);
				this.m_ProxyQB.TrackLoginSync(this.CURRENT_TRACKING_WINDOW + " : ESILearnMoreClicked");
			}
			catch (Exception ex)
			{
				TraceMessage.Error("error occurred while loading internal web browser: " + ex);
			}
		}

		/// <summary>
		/// Any non-empty first name only asks ManageNewUContinueButton to re-check every condition;
		/// an empty one disables Continue and shows any short-password error.
		/// </summary>
		private void txt_FirstName_TxtChanged(object sender, EventArgs e)
		{
			if (this.txt_FirstName.Text != "")
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_REDY_TO_CONTINUE);
				return;
			}
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_DO_NOT_CONTINUE);
		}

		private void txt_LastName_TxtChanged(object sender, EventArgs e)
		{
			if (this.txt_LastName.Text != "")
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_REDY_TO_CONTINUE);
				return;
			}
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_DO_NOT_CONTINUE);
		}

		/// <summary>
		/// Updates the watermark, the progressive enabling of later fields and the match state
		/// without showing a mismatch error; that error waits for focus to leave.
		/// </summary>
		private void pwd_NewPwd_TxtChanged(object sender, RoutedEventArgs e)
		{
			if (this.pwd_NewPwd.Password.Length > 0)
			{
				this.pwd_newuser_watermarktxt.Visibility = Visibility.Hidden;
			}
			else
			{
				this.pwd_newuser_watermarktxt.Visibility = Visibility.Visible;
			}
			this.ManageNewPwdTextChange();
			this.ManagePasswordMatch(false);
			this.m_bFrameDirty = true;
		}

		private void pwd_ConfirmPwd_TxtChanged(object sender, RoutedEventArgs e)
		{
			this.ManageConfirmPwdTextChange();
			this.ManagePasswordMatch(false);
			this.m_bFrameDirty = true;
		}

		private void pwd_UsrPwd_TxtChanged(object sender, RoutedEventArgs e)
		{
			if (this.pwd_extUsrPwd.Password != "")
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.EXT_PWD_READY);
			}
			else
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.EXT_PWD_NOTREADY);
			}
			this.m_bFrameDirty = true;
		}

		/// <summary>
		/// Single switch for the UI state changes. Some cases clear text or password boxes, and
		/// those changes fire the handlers that call back into this method. NEW_PWD_RIGHTRULE has
		/// no case and does nothing.
		/// </summary>
		private void ManageControllVisibility(IPPLoginUpgrade.VisibilityF eVis)
		{
			switch (eVis)
			{
			case IPPLoginUpgrade.VisibilityF.EXT_PWD_READY:
				this.btn_Continue.IsEnabled = true;
				return;
			case IPPLoginUpgrade.VisibilityF.EXT_PWD_NOTREADY:
				this.btn_Continue.IsEnabled = false;
				return;
			case IPPLoginUpgrade.VisibilityF.NEW_PWD_READY:
				this.pwd_NewConfirm.IsEnabled = true;
				return;
			case IPPLoginUpgrade.VisibilityF.NEW_PWD_NOTREADY:
				this.btn_Continue.IsEnabled = false;
				// Name fields and the sync box lock only when both names are still empty, so names
				// already typed stay editable while the password is being fixed.
				if (this.txt_FirstName.Text == "" && this.txt_LastName.Text == "")
				{
					this.txt_LastName.IsEnabled = (this.txt_FirstName.IsEnabled = false);
					this.chk_ShallSync_newusr.IsEnabled = false;
					this.lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
				}
				if (this.pwd_NewConfirm.Password == "")
				{
					this.pwd_NewConfirm.IsEnabled = false;
					return;
				}
				return;
			case IPPLoginUpgrade.VisibilityF.CONF_PWD_READY:
				this.txt_FirstName.IsEnabled = true;
				this.txt_LastName.IsEnabled = true;
				this.chk_ShallSync_newusr.IsEnabled = true;
				this.lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.DarkSlateGray);
				return;
			case IPPLoginUpgrade.VisibilityF.CONF_PWD_NOTREADY:
				this.btn_Continue.IsEnabled = false;
				if (this.txt_FirstName.Text == "" && this.txt_LastName.Text == "")
				{
					this.txt_LastName.IsEnabled = (this.txt_FirstName.IsEnabled = false);
					this.chk_ShallSync_newusr.IsEnabled = false;
					this.lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
				}
				return;
			case IPPLoginUpgrade.VisibilityF.NEW_PWD_NOTMATCH:
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Visible;
				this.lbl_forgetPwd.Visibility = Visibility.Hidden;
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				this.btn_Continue.IsEnabled = false;
				return;
			case IPPLoginUpgrade.VisibilityF.NEW_PWD_WRONGRULE:
				this.lbl_errorWrongRules.Visibility = Visibility.Visible;
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
				return;
			case IPPLoginUpgrade.VisibilityF.NEW_PWD_MATCH:
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				this.lbl_forgetPwd.Visibility = Visibility.Hidden;
				return;
			case IPPLoginUpgrade.VisibilityF.FORGET_PWD_CLK:
				this.ManageForgetPasswordControls(true);
				this.lbl_forgetPwd.Visibility = Visibility.Hidden;
				return;
			case IPPLoginUpgrade.VisibilityF.NEWU_REDY_TO_CONTINUE:
				this.ManageNewUContinueButton(true);
				return;
			case IPPLoginUpgrade.VisibilityF.NEWU_DO_NOT_CONTINUE:
				this.ManageNewUContinueButton(false);
				this.ShowPasswordRulesError(true);
				return;
			// Clears every password and name, which also re-runs their change handlers, and hides
			// both panels so only the email step is visible.
			case IPPLoginUpgrade.VisibilityF.SET_USR_UNKNOWN:
				this.cnvs_ExtUsrLogin.Visibility = Visibility.Hidden;
				this.cnvs_CreateUsr.Visibility = Visibility.Hidden;
				this.pwd_NewPwd.Password = "";
				this.pwd_NewConfirm.Password = "";
				this.txt_LastName.Text = "";
				this.txt_FirstName.Text = "";
				this.pwd_extUsrPwd.Password = "";
				this.btn_Continue.IsEnabled = false;
				this.txt_LoginEmail.Focus();
				return;
			case IPPLoginUpgrade.VisibilityF.INVALID_EMAIL_ENTERED:
				this.label_EmailId.Visibility = Visibility.Hidden;
				this.label_Invalid_EmailId.Visibility = Visibility.Visible;
				this.txt_LoginEmail.Focus();
				return;
			case IPPLoginUpgrade.VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE:
				this.label_EmailId.Visibility = Visibility.Visible;
				this.label_Invalid_EmailId.Visibility = Visibility.Hidden;
				return;
			// Creation is unlocked step by step: confirm box, names and sync box stay disabled
			// until the password-length handlers enable them.
			case IPPLoginUpgrade.VisibilityF.SET_NEWUSR_VIS:
				this.cnvs_ExtUsrLogin.Visibility = Visibility.Hidden;
				this.cnvs_CreateUsr.Visibility = Visibility.Visible;
				this.lbl_forgetPwd.Visibility = Visibility.Hidden;
				this.pwd_NewPwd.Password = "";
				this.pwd_NewPwd.Focus();
				this.pwd_NewConfirm.Password = "";
				this.txt_LastName.Text = "";
				this.txt_FirstName.Text = "";
				this.pwd_NewConfirm.IsEnabled = false;
				this.txt_FirstName.IsEnabled = false;
				this.txt_LastName.IsEnabled = false;
				this.chk_ShallSync_newusr.IsEnabled = false;
				this.lbl_UsrAgreement_Copy.Foreground = new SolidColorBrush(Colors.LightGray);
				this.btn_Continue.IsEnabled = false;
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				TraceMessage.Info("SET_NEWUSR_VIS");
				return;
			// Logged-in view reuses the existing-user canvas with Continue enabled and both
			// password error areas hidden.
			case IPPLoginUpgrade.VisibilityF.SET_USR_LOGGEDIN:
				this.cnvs_ExtUsrLogin.Visibility = Visibility.Visible;
				this.cnvs_CreateUsr.Visibility = Visibility.Hidden;
				this.lbl_forgetPwd.Visibility = Visibility.Visible;
				this.btn_Continue.IsEnabled = true;
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				this.ManageForgetPasswordControls(false);
				this.ManagePasswordErrorControlrs(false);
				TraceMessage.Info("SET_USR_LOGGEDIN");
				return;
			case IPPLoginUpgrade.VisibilityF.SET_EXISTINGUSR_VIS:
				this.cnvs_ExtUsrLogin.Visibility = Visibility.Visible;
				this.cnvs_CreateUsr.Visibility = Visibility.Hidden;
				this.lbl_forgetPwd.Visibility = Visibility.Visible;
				this.pwd_extUsrPwd.Password = "";
				this.pwd_extUsrPwd.Focus();
				this.btn_Continue.IsEnabled = false;
				this.lbl_errorNewPwdNoMatch.Visibility = Visibility.Hidden;
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				this.ManageForgetPasswordControls(false);
				this.ManagePasswordErrorControlrs(false);
				TraceMessage.Info("SET_EXISTINGUSR_VIS");
				return;
			// Which error canvas appears depends on the retry counter; see
			// ManagePasswordErrorControlrs.
			case IPPLoginUpgrade.VisibilityF.SET_PWD_ERR:
				this.ManagePasswordErrorControlrs(true);
				this.lbl_forgetPwd.Visibility = Visibility.Hidden;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Enables Continue only if both names have non-blank text and the passwords match with a
		/// length from 6 to 32. For example "Ann", "Lee" and "secret1" twice (7 characters) enable
		/// it; a names-only "  " fails the trim test.
		/// </summary>
		private void ManageNewUContinueButton(bool bShow)
		{
			if (bShow)
			{
				if (this.txt_FirstName.Text.Trim() != "" && this.txt_LastName.Text.Trim() != "" && this.pwd_NewConfirm.Password == this.pwd_NewPwd.Password && this.pwd_NewConfirm.Password.Length >= MINPASSWORDLEN && this.pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
				{
					this.btn_Continue.IsEnabled = true;
					return;
				}
				this.btn_Continue.IsEnabled = false;
				return;
			}
			else
			{
				this.btn_Continue.IsEnabled = false;
			}
		}

		/// <summary>
		/// Returns true and shows the rules error when either non-empty password is shorter than 6;
		/// empty boxes and over-long passwords aren't flagged here. With false it only hides the
		/// message.
		/// </summary>
		private bool ShowPasswordRulesError(bool bShow)
		{
			bool result = false;
			if (bShow)
			{
				if ((this.pwd_NewConfirm.Password.Length != 0 && this.pwd_NewConfirm.Password.Length < MINPASSWORDLEN) || (this.pwd_NewPwd.Password.Length != 0 && this.pwd_NewPwd.Password.Length < MINPASSWORDLEN))
				{
					this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_WRONGRULE);
					result = true;
				}
			}
			else
			{
				this.lbl_errorWrongRules.Visibility = Visibility.Hidden;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Shows the after-reset canvas and hides both wrong-password canvases; false hides only
		/// the reset canvas.
		/// </summary>
		private void ManageForgetPasswordControls(bool bShow)
		{
			if (bShow)
			{
				this.cnvs_ErrForget.Visibility = Visibility.Visible;
				this.cnvs_Err2PwdWrong.Visibility = Visibility.Hidden;
				this.cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
				return;
			}
			this.cnvs_ErrForget.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// With the count at 2 or more the second-attempt canvas shows, otherwise the first-attempt
		/// one; false hides both.
		/// </summary>
		private void ManagePasswordErrorControlrs(bool bShow)
		{
			if (bShow)
			{
				if (this.GetRetryCount() >= RETRYTHERSHOLD)
				{
					this.cnvs_Err2PwdWrong.Visibility = Visibility.Visible;
					this.cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
					this.cnvs_ErrForget.Visibility = Visibility.Hidden;
					return;
				}
				this.cnvs_Err2PwdWrong.Visibility = Visibility.Hidden;
				this.cnvs_ErrPwdWrong.Visibility = Visibility.Visible;
				this.cnvs_ErrForget.Visibility = Visibility.Hidden;
				return;
			}
			else
			{
				this.cnvs_Err2PwdWrong.Visibility = Visibility.Hidden;
				this.cnvs_ErrPwdWrong.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Marks the event handled so the mouse-down doesn't continue to routed handlers above.
		/// </summary>
		private void HandleRequestNavigate(object sender, RoutedEventArgs e)
		{
			this.m_ProxyQB.TrackFormObjEvent(Constants.TrackingCode.QuickBooksSetupHelpLinkClick);
			string contactUrl = "http://support.example/Support/ContactUsPhoneList.aspx";
			this.SendToBrowers(contactUrl);
			TraceMessage.Info("Contact link clicked : ");
			e.Handled = true;
		}

		public static bool isEmail(string inputEmail)
		{
			if (inputEmail == null || inputEmail.Length == 0)
			{
				return false;
			}
			Regex regex = new Regex("^([a-zA-Z0-9._%+\\-s\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$");
			return regex.IsMatch(inputEmail);
		}

		/// <summary>
		/// Any edit of the email drops back to the email step and cancels a login already made, so
		/// a different address can't reuse it.
		/// </summary>
		private void txt_LoginEmail_TxtChanged(object sender, EventArgs e)
		{
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.CLEAR_INVALID_EMAIL_ENTERED_STATE);
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.SET_USR_UNKNOWN);
			if (this.LoginStatus)
			{
				this.mgrOps.CancelLogin();
			}
			this.m_bFrameDirty = true;
		}

		/// <summary>
		/// Passing true is what shows the mismatch message, which only the lost-focus handlers do.
		/// Matching passwords within 6 to 32 characters also re-check the Continue button.
		/// </summary>
		private void ManagePasswordMatch(bool bShowError)
		{
			if (this.pwd_NewConfirm.Password.Length > 0 && this.pwd_NewPwd.Password.Length > 0)
			{
				if (this.pwd_NewConfirm.Password != this.pwd_NewPwd.Password)
				{
					if (bShowError)
					{
						this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_NOTMATCH);
					}
				}
				else
				{
					this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_MATCH);
					if (this.pwd_NewConfirm.Password.Length >= MINPASSWORDLEN && this.pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
					{
						this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_REDY_TO_CONTINUE);
					}
					else
					{
						this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEWU_DO_NOT_CONTINUE);
					}
				}
			}
			else
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_MATCH);
			}
			// Readiness is re-applied last so field enabling reflects the current lengths after
			// the match cases above.
			this.ManageConfirmPwdTextChange();
			this.ManageNewPwdTextChange();
		}

		/// <summary>
		/// A length-rules error takes precedence; the mismatch message is checked only when the
		/// lengths are acceptable.
		/// </summary>
		private void pwd_NewPwd_LostFocus(object sender, RoutedEventArgs e)
		{
			if (this.pwd_NewPwd.Password.Length > 0)
			{
				this.pwd_newuser_watermarktxt.Visibility = Visibility.Hidden;
			}
			if (!this.ShowPasswordRulesError(true))
			{
				this.ManagePasswordMatch(true);
			}
		}

		private void pwd_NewConfirm_LostFocus(object sender, RoutedEventArgs e)
		{
			if (!this.ShowPasswordRulesError(true))
			{
				this.ManagePasswordMatch(true);
			}
		}

		/// <summary>
		/// A confirm password of 6 to 32 characters unlocks the name fields and the sync box.
		/// </summary>
		private void ManageConfirmPwdTextChange()
		{
			if (this.pwd_NewConfirm.Password.Length >= MINPASSWORDLEN && this.pwd_NewConfirm.Password.Length <= MAXPASSWORDLEN)
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.CONF_PWD_READY);
				return;
			}
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.CONF_PWD_NOTREADY);
		}

		/// <summary>
		/// A new password of 6 to 32 characters unlocks the confirm box.
		/// </summary>
		private void ManageNewPwdTextChange()
		{
			if (this.pwd_NewPwd.Password.Length >= MINPASSWORDLEN && this.pwd_NewPwd.Password.Length <= MAXPASSWORDLEN)
			{
				this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_READY);
				return;
			}
			this.ManageControllVisibility(IPPLoginUpgrade.VisibilityF.NEW_PWD_NOTREADY);
		}

		/// <summary>
		/// Re-applies the length-based enabling when either name field loses focus.
		/// </summary>
		private void txt_Name_LostFocus(object sender, RoutedEventArgs e)
		{
			this.ManageConfirmPwdTextChange();
			this.ManageNewPwdTextChange();
		}

		/// <summary>
		/// Any change to a sync choice forces the next Continue through a full login, since
		/// CanSkipLogin needs a clean frame.
		/// </summary>
		private void chk_ShallSync_Copy_Click(object sender, RoutedEventArgs e)
		{
			this.m_bFrameDirty = true;
		}

		private void chk_ShallSync_Click(object sender, RoutedEventArgs e)
		{
			this.m_bFrameDirty = true;
		}

		/// <summary>
		/// Watermark text sits over the input, so clicking it forwards focus to the real box.
		/// </summary>
		private void OnEmailWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.txt_LoginEmail.Focus();
		}

		private void OnFirstNameWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.txt_FirstName.Focus();
		}

		private void OnLastNameWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.txt_LastName.Focus();
		}

		private void OnPwdWaterMarkMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.pwd_NewPwd.Focus();
		}

		private void pwd_extUsrPwd_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
		}

		/// <summary>
		/// Selecting all on focus lets typing replace the old password instead of appending to it.
		/// </summary>
		private void pwd_NewPwd_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.pwd_NewPwd.Password))
			{
				this.pwd_NewPwd.SelectAll();
			}
		}

		private void pwd_NewConfirm_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.pwd_NewConfirm.Password))
			{
				this.pwd_NewConfirm.SelectAll();
			}
		}

		private void pwd_extUsrPwd_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.pwd_extUsrPwd.Password))
			{
				this.pwd_extUsrPwd.SelectAll();
			}
		}

		/// <summary>
		/// Enter in a non-empty email box acts as a Next click; marking it handled keeps the key
		/// from reaching other handlers.
		/// </summary>
		private void OnKeyDownEmailTxtBox(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return && this.txt_LoginEmail.Text.Length > 0)
			{
				this.btn_Next.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Builds the order on the UI thread, sends it from a BackgroundWorker, and handles the
		/// result in RunWorkerCompleted back on the UI thread. UpgradeToPaaf calls this just before
		/// the window closes, so the completion only touches the proxies, not controls.
		/// </summary>
		private void CallServiceForMerchantOrder()
		{
			MerchantOrder companyMerchantOrder = new MerchantOrder();
			string firstName = string.Empty;
			string lastName = string.Empty;
			MerchantOrder merchantOrder = new MerchantOrder();
			try
			{
				if (this.mgrOps != null && !string.IsNullOrEmpty(this.mgrOps.IppRealmId))
				{
					merchantOrder.RealmId = this.mgrOps.IppRealmId;
				}
			}
			catch (Exception ex)
			{
				TraceMessage.Error(ex.ToString());
			}
			// Captured into the field here because FindAndCreateMerchantAccount reads it on the
			// worker thread.
			this.currentEmailId = this.GetCurrentEmailid();
			firstName = this.GetFirstName();
			// Name precedence: the form, then the identity manager, then the default; e.g. an
			// empty form and an empty identity name give "John".
			if (string.IsNullOrEmpty(firstName))
			{
				firstName = QBIdentityManager.Instance.GetFirstName();
			}
			if (string.IsNullOrEmpty(firstName))
			{
				firstName = DEFAULTOWNERFIRSTNAME;
			}
			lastName = this.GetLastName();
			if (string.IsNullOrEmpty(lastName))
			{
				lastName = QBIdentityManager.Instance.GetLastName();
			}
			if (string.IsNullOrEmpty(lastName))
			{
				lastName = DEFAULTOWNERLASTNAME;
			}
			merchantOrder.AttachUserTypeSpecified = true;
			merchantOrder.AttachUserType = AttachUserType.Upgrador;
			merchantOrder.ApplicationChannel = ApplicationChannelTypeEnum.QuickBooksDesktop;
			merchantOrder.Locale = LOCALEENUS;
			merchantOrder.BusinessInfo = new BusinessInfo();
			merchantOrder.BusinessInfo.DBA = new string(DataSyncUtils.QBInformation.GetCurrentCompanyName().ToCharArray());
			merchantOrder.BusinessInfo.LegalName = new string(DataSyncUtils.QBInformation.GetCurrentCompanyName().ToCharArray());
			string industryName = this.m_ProxyQB.GetIndustryName();
			if (!string.IsNullOrEmpty(industryName))
			{
				merchantOrder.BusinessInfo.IndustryName = new string(industryName.ToCharArray());
			}
			// The company type is translated to an ownership value; when the company type is
			// empty, OwnershipType stays unset.
			string companyType = this.m_ProxyQB.GetCompanyType();
			string ownershipType = string.Empty;
			if (!string.IsNullOrEmpty(companyType))
			{
				ownershipType = this.GetMappedCompanyType(companyType);
				merchantOrder.BusinessInfo.OwnershipType = ownershipType;
			}
			merchantOrder.BusinessInfo.BusinessAddress = new PhysicalAddress();
			string legalAddress = this.m_ProxyQB.GetLegalAddress();
			if (!string.IsNullOrEmpty(legalAddress))
			{
				string[] addressParts = legalAddress.Split(new char[] { '^' });
				if (addressParts.Length == 5)
				{
					if (!string.IsNullOrEmpty(addressParts[0]))
					{
						merchantOrder.BusinessInfo.BusinessAddress.Line1 = new string(addressParts[0].ToCharArray());
					}
					if (!string.IsNullOrEmpty(addressParts[1]))
					{
						merchantOrder.BusinessInfo.BusinessAddress.Line2 = new string(addressParts[1].ToCharArray());
					}
					if (!string.IsNullOrEmpty(addressParts[2]))
					{
						merchantOrder.BusinessInfo.BusinessAddress.City = new string(addressParts[2].ToCharArray());
					}
					if (!string.IsNullOrEmpty(addressParts[3]))
					{
						merchantOrder.BusinessInfo.BusinessAddress.CountrySubDivisionCode = new string(addressParts[3].ToCharArray());
					}
					if (!string.IsNullOrEmpty(addressParts[4]))
					{
						merchantOrder.BusinessInfo.BusinessAddress.PostalCode = new string(addressParts[4].ToCharArray());
					}
				}
			}
			merchantOrder.BusinessInfo.BusinessEmail = new EmailAddress();
			// Empty when the typed email fails isEmail, as GetCurrentEmailid shows.
			merchantOrder.BusinessInfo.BusinessEmail.Address = new string(this.GetCurrentEmailid().ToCharArray());
			merchantOrder.BusinessInfo.BusinessPhone = new TelephoneNumber();
			string phoneNumber = this.m_ProxyQB.GetPhoneNumber();
			if (!string.IsNullOrEmpty(phoneNumber))
			{
				merchantOrder.BusinessInfo.BusinessPhone.FreeFormNumber = new string(phoneNumber.ToCharArray());
			}
			merchantOrder.BusinessInfo.BusinessOwner = new List<BusinessOwner>();
			BusinessOwner businessOwner = new BusinessOwner();
			businessOwner.FirstName = firstName;
			businessOwner.LastName = lastName;
			merchantOrder.BusinessInfo.BusinessOwner.Add(businessOwner);
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += delegate(object _, DoWorkEventArgs e)
			{
				companyMerchantOrder = this.FindAndCreateMerchantAccount(merchantOrder);
			};
			backgroundWorker.RunWorkerCompleted += delegate(object _, RunWorkerCompletedEventArgs e)
			{
				ProxyToQB proxyToQB = new ProxyToQB();
				// Boarding counts only for an approved order with a non-empty id; the empty order
				// returned on failure has neither.
				if (companyMerchantOrder != null && companyMerchantOrder.Status == DecisionEnum.Approved && !string.IsNullOrEmpty(companyMerchantOrder.Id) && companyMerchantOrder.Id != "")
				{
					short paafStatus = PAAFBOARDED;
					proxyToQB.SetPaafStatusFromESI(paafStatus);
					short ipnPaymentInfo = 1;
					proxyToQB.SetIPNPaymentInfoFromESI(ipnPaymentInfo);
					this.m_ProxyQB.SetIpnEmail(companyMerchantOrder.BusinessInfo.BusinessEmail.Address);
                    try
					{
						AuthInfoClass authInfoClass = new AuthInfoClass();
						authInfoClass.RootID = companyMerchantOrder.RealmId;
					}
					catch (Exception)
					{
					}
					proxyToQB.SetMerchantOrderID(companyMerchantOrder.Id);
					this.m_ProxyQB.PAAFEventTracker(PAAFEvents.PAAFUpgraderBoarded);
					return;
				}
				// Any other outcome writes not boarded, replacing the boarded status UpgradeToPaaf
				// wrote earlier.
				short notBoardedStatus = PAAFNOTBOARDED;
				proxyToQB.SetPaafStatusFromESI(notBoardedStatus);
				this.m_ProxyQB.PAAFEventTracker(PAAFEvents.PAAFUpgraderNotBoarded);
			};
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread. It always returns an order object, a blank one if any step
		/// fails, so the completion handler tests Status and Id instead of null. An order is
		/// created only when Recommend approves and findAccounts returns an empty list; a null list
		/// also skips it.
		/// </summary>
		private MerchantOrder FindAndCreateMerchantAccount(MerchantOrder merchantOrderToBeCreated)
		{
			MerchantOrder merchantOrder = new MerchantOrder();
			try
			{
				this.LoadOnBoardingServiceAccessConsumerObject();
				string realmId = string.Empty;
				try
				{
					if (this.mgrOps != null && !string.IsNullOrEmpty(this.mgrOps.IppRealmId))
					{
						realmId = this.mgrOps.IppRealmId;
					}
				}
				catch (Exception ex)
				{
					TraceMessage.Error(ex.ToString());
				}
				if (this._onBoardingServiceAccessCons != null)
				{
					try
					{
						if (this._onBoardingServiceAccessCons.Recommend(realmId, this.currentEmailId))
						{
							try
							{
								List<MasterAccount> accounts = this._onBoardingServiceAccessCons.findAccounts();
								if (accounts != null && accounts.Count == 0)
								{
									try
									{
										merchantOrder = this._onBoardingServiceAccessCons.CreateMerchantOrder(merchantOrderToBeCreated);
									}
									catch (Exception)
									{
									}
								}
							}
							catch (Exception)
							{
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
			}
			return merchantOrder;
		}

		/// <summary>
		/// Looks up the implementation type by full name and calls its public
		/// GetInstanceForNewCompany; a missing type or method fails inside the try and is
		/// swallowed. For a static method the target object passed to Invoke is ignored.
		/// </summary>
		private void LoadOnBoardingServiceAccessConsumerObject()
		{
			try
			{
				// The implementation is loaded by name at run time, resolved against the directory
				// that holds this assembly. If it cannot be loaded, the consumer stays null and
				// enrollment is skipped without any message.
				Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(IPPLoginUpgrade).Assembly.Location), "OnBoardingServiceAccessImpl.dll"));
				Type type = assembly.GetType("OnBoardingServiceAccess.Consumer.OnBoardingServiceAccessConsumerImpl");
				MethodInfo method = type.GetMethod("GetInstanceForNewCompany");
				object obj = method.Invoke(new object(), new object[0]);
				if (obj != null)
				{
					this._onBoardingServiceAccessCons = (IOnBoardingServiceAccessConsumer)obj;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps company-file types to ownership values; both LLC forms become the LLC value, S
		/// Corporation becomes Corporation, and "Other / None", null or any unknown text becomes
		/// Sole Proprietorship.
		/// </summary>
		private string GetMappedCompanyType(string originalCompanyType)
		{
			string result = string.Empty;
			string companyType = originalCompanyType;
			if (companyType != null)
			{
				switch (companyType)
				{
				case "Sole Proprietorship":
					result = "Sole Proprietorship";
					return result;
				case "Partnership or LLP":
					result = "Partnership";
					return result;
				case "Single-Member LLC (Form-1040)":
					result = "Limited Liability Corp";
					return result;
				case "Multi-Member LLC (Form-1065)":
					result = "Limited Liability Corp";
					return result;
				case "Corporation":
					result = "Corporation";
					return result;
				case "S Corporation":
					result = "Corporation";
					return result;
				case "Non-Profit":
					result = "Non-Profit Organization";
					return result;
				case "Other / None":
					result = "Sole Proprietorship";
					return result;
				}
			}
			result = "Sole Proprietorship";
			return result;
		}

		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (this._contentLoaded)
			{
				return;
			}
			this._contentLoaded = true;
			Uri resourceLocator = new Uri("/SetUp;component/windows/upgrade/ipploginmainwinupgrade.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}

		/// <summary>
		/// Ids follow the element order in the XAML, so reordering the markup changes which case
		/// wires which element.
		/// </summary>
		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				this.UserControl = (IPPLoginUpgrade)target;
				// Id 1 is the control itself; hooking IsVisibleChanged here is what drives the
				// focus and health check on show.
				this.UserControl.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.UserControl_IsVisibleChanged);
				return;
			case 2:
				this.LayoutRoot = (Grid)target;
				return;
			case 3:
				this.lbl_AccountFound = (Label)target;
				return;
			case 4:
				this.gridBottom = (Grid)target;
				return;
			case 5:
				this.btn_Continue = (Button)target;
				this.btn_Continue.Click += new RoutedEventHandler(this.btn_Continue_Click);
				return;
			case 6:
				this.ImageHelp = (Image)target;
				return;
			case 7:
				this.txtHelp = (TextBlock)target;
				this.txtHelp.MouseDown += new MouseButtonEventHandler(this.HandleRequestNavigate);
				return;
			case 8:
				this.btn_Back = (Button)target;
				this.btn_Back.Click += new RoutedEventHandler(this.btn_Back_Click);
				return;
			case 9:
				this.lbl_Title = (Label)target;
				return;
			case 10:
				this.lbl_Title2 = (Label)target;
				return;
			case 11:
				this.PsdLayer = (Image)target;
				return;
			case 12:
				this.label3 = (Label)target;
				return;
			case 13:
				this.btn_Next = (Button)target;
				this.btn_Next.Click += new RoutedEventHandler(this.btnNext_Click);
				return;
			case 14:
				this.label_EmailId = (Label)target;
				return;
			case 15:
				this.label_Invalid_EmailId = (Label)target;
				return;
			case 16:
				this.lbl_LearnMoreEmail = (TextBlock)target;
				this.lbl_LearnMoreEmail.MouseDown += new MouseButtonEventHandler(this.lblLearnMoreEmail_MouseDown);
				return;
			case 17:
				this.txt_LoginEmail = (TextBox)target;
				// Only KeyDown is hooked here; TextChanged for the email box is attached in the
				// constructor.
				this.txt_LoginEmail.KeyDown += new KeyEventHandler(this.OnKeyDownEmailTxtBox);
				return;
			case 18:
				((TextBlock)target).MouseDown += new MouseButtonEventHandler(this.OnEmailWaterMarkMouseDown);
				return;
			case 19:
				this.cnvs_ExtUsrLogin = (Canvas)target;
				return;
			case 20:
				this.llbl_Pwd = (Label)target;
				return;
			case 21:
				this.TextBlockQBPaymentsDisclosureExisting = (TextBlock)target;
				return;
			case 22:
				this.borderSync_ExtUser = (Border)target;
				return;
			case 23:
				this.lbl_UsrAgreement = (Label)target;
				return;
			case 24:
				this.lbl_LearnMore = (TextBlock)target;
				this.lbl_LearnMore.MouseDown += new MouseButtonEventHandler(this.lblLearnMore_MouseDown);
				return;
			case 25:
				this.chk_ShallSync_extusr = (CheckBox)target;
				this.chk_ShallSync_extusr.Click += new RoutedEventHandler(this.chk_ShallSync_Click);
				return;
			case 26:
				this.pwd_extUsrPwd = (PasswordBox)target;
				this.pwd_extUsrPwd.GotFocus += new RoutedEventHandler(this.pwd_extUsrPwd_GotFocus);
				return;
			case 27:
				this.lbl_forgetPwd = (TextBlock)target;
				this.lbl_forgetPwd.MouseDown += new MouseButtonEventHandler(this.Label_MouseDown);
				return;
			case 28:
				this.cnvs_ErrPwdWrong = (Canvas)target;
				return;
			case 29:
				this.lbl_errorExtPwdWrong = (TextBlock)target;
				return;
			case 30:
				this.lblResetPassWdCnv2 = (TextBlock)target;
				this.lblResetPassWdCnv2.MouseDown += new MouseButtonEventHandler(this.Label_MouseDown);
				return;
			case 31:
				this.cnvs_ErrForget = (Canvas)target;
				return;
			case 32:
				this.lbl_errorForgetPwd = (TextBlock)target;
				return;
			case 33:
				this.lblSkipScreenCnv2 = (TextBlock)target;
				this.lblSkipScreenCnv2.MouseDown += new MouseButtonEventHandler(this.Label_SkipScreen);
				return;
			case 34:
				this.cnvs_Err2PwdWrong = (Canvas)target;
				return;
			case 35:
				this.lblResetPassWd = (TextBlock)target;
				this.lblResetPassWd.MouseDown += new MouseButtonEventHandler(this.Label_MouseDown);
				return;
			case 36:
				this.lblSkipScreen = (TextBlock)target;
				this.lblSkipScreen.MouseDown += new MouseButtonEventHandler(this.Label_SkipScreen);
				return;
			case 37:
				this.lbl_error2ExtPwdWrong = (TextBlock)target;
				return;
			case 38:
				this.cnvs_CreateUsr = (Canvas)target;
				return;
			case 39:
				this.lbl_errorNewPwdNoMatch = (TextBlock)target;
				return;
			case 40:
				this.lbl_errorWrongRules = (TextBlock)target;
				return;
			case 41:
				this.gridSync = (Grid)target;
				return;
			case 42:
				this.TextBlockQBPaymentsDisclosureCreate = (TextBlock)target;
				return;
			case 43:
				this.borderSync = (Border)target;
				return;
			case 44:
				this.lbl_UsrAgreement_Copy = (Label)target;
				return;
			case 45:
				this.chk_ShallSync_newusr = (CheckBox)target;
				this.chk_ShallSync_newusr.Click += new RoutedEventHandler(this.chk_ShallSync_Copy_Click);
				return;
			case 46:
				this.lblLearnMore_Copy = (Label)target;
				this.lblLearnMore_Copy.MouseDown += new MouseButtonEventHandler(this.lblLearnMore_MouseDown);
				return;
			case 47:
				this.pwd_NewPwd = (PasswordBox)target;
				this.pwd_NewPwd.LostFocus += new RoutedEventHandler(this.pwd_NewPwd_LostFocus);
				this.pwd_NewPwd.GotFocus += new RoutedEventHandler(this.pwd_NewPwd_GotFocus);
				return;
			case 48:
				this.pwd_newuser_watermarktxt = (TextBlock)target;
				this.pwd_newuser_watermarktxt.MouseDown += new MouseButtonEventHandler(this.OnPwdWaterMarkMouseDown);
				return;
			case 49:
				this.txt_FirstName = (TextBox)target;
				this.txt_FirstName.LostFocus += new RoutedEventHandler(this.txt_Name_LostFocus);
				return;
			case 50:
				((TextBlock)target).MouseDown += new MouseButtonEventHandler(this.OnFirstNameWaterMarkMouseDown);
				return;
			case 51:
				this.txt_LastName = (TextBox)target;
				this.txt_LastName.LostFocus += new RoutedEventHandler(this.txt_Name_LostFocus);
				return;
			case 52:
				((TextBlock)target).MouseDown += new MouseButtonEventHandler(this.OnLastNameWaterMarkMouseDown);
				return;
			case 53:
				this.pwd_NewConfirm = (PasswordBox)target;
				this.pwd_NewConfirm.LostFocus += new RoutedEventHandler(this.pwd_NewConfirm_LostFocus);
				this.pwd_NewConfirm.GotFocus += new RoutedEventHandler(this.pwd_NewConfirm_GotFocus);
				return;
			default:
				this._contentLoaded = true;
				return;
			}
		}

		/// <summary>
		/// USR_UKNOWN is the default value, so a fresh field already means no user has been looked
		/// up.
		/// </summary>
		private enum UserFactor
		{
			USR_UKNOWN,
			USR_NEW,
			USR_EXIST
		}

		/// <summary>
		/// IPP_NOT_CHECKED and IPP_NOTREADY both make the next unknown-user dispatch run the health
		/// check.
		/// </summary>
		private enum IPPStates
		{
			IPP_NOT_CHECKED,
			IPP_READY,
			IPP_NOTREADY
		}

		/// <summary>
		/// Commands understood by ManageControllVisibility; NEW_PWD_RIGHTRULE has no case there.
		/// </summary>
		private enum VisibilityF
		{
			EXT_PWD_READY,
			EXT_PWD_NOTREADY,
			NEW_PWD_READY,
			NEW_PWD_NOTREADY,
			CONF_PWD_READY,
			CONF_PWD_NOTREADY,
			SET_USR_LOGGEDIN,
			SET_NEWUSR_VIS,
			SET_EXISTINGUSR_VIS,
			SET_PWD_ERR,
			NEW_PWD_NOTMATCH,
			NEW_PWD_MATCH,
			NEW_PWD_WRONGRULE,
			NEW_PWD_RIGHTRULE,
			NEWU_REDY_TO_CONTINUE,
			NEWU_DO_NOT_CONTINUE,
			FORGET_PWD_CLK,
			SET_USR_UNKNOWN,
			INVALID_EMAIL_ENTERED,
			CLEAR_INVALID_EMAIL_ENTERED_STATE
		}

		/// <summary>
		/// Both navigation delegates are raised with null sender and null arguments.
		/// </summary>
		public delegate void btn_IPPBack_ScreenChanged(object sender, RoutedEventArgs e);

		public delegate void btn_IPPNext_ScreenChanged(object sender, RoutedEventArgs e);
	}
}
