using SetUp.Utils;
using SetUp.IPPAPIs;
using ManagedCommon.Utils.Tracing;


namespace SetUp.Windows
{
    /// <summary>
    /// This contains base and derived classes that deal with the button visiblity logic
    /// in dictated serial checks (always implment in the same order) and the design
    /// pattern allows us to add any additional logic, if needed in future, between them
    /// with minimal impact on existing code.
    /// </summary>

    // The base class that handles the INI, SKU and IPP visiblity checks of the ESI Button.
    public class IPPVisibilityManager : IIPPVisibilityManagerInterface
    {
        /// <summary>
        /// Only the SKU and config flags start true. IsReadyToShowIPP therefore stays false until
        /// DoSystemCheck has run.
        /// </summary>
        protected bool _bIPPReady = false;            // Is IPP Systems OK?
        protected bool _bINIReady = false;            // Is this functionality enabled through INI file?
        protected bool _bskuReady = true;             // Is this the right SKU?
        protected bool _bCountryReady = false;        // Is this the right Country?
        protected bool _bIsNotSampleCompanyFile = false; // Is this not sample company file?
        protected bool _bIsSingleSeat = false;        // Is not multi licence flavour of Quickbooks
        protected bool _bIsESISupportedFromConfigFile = true;

        public IPPVisibilityManager()
        {
            m_ProxyToQB = new ProxyToQB();
        }

        public bool DoSystemCheck()
        {
            TraceMessage.Info("DoSystemCheck called");
            // Short-circuit order: country, INI, SKU, single seat, config. After the first failure
            // the later checks do not run, so their flags keep earlier values and the last error
            // names the first failing check. DoIPPCheck is not
            // part of this chain.
            return DoCountryCheck() && DoINICheck() && DoSKUCheck() && DoSingleSeatCheck() && DoConfigCheck();
        }

        private bool DoConfigCheck()
        {
            _bIsESISupportedFromConfigFile = EcoSystemConfiguration.QBEcoSystemConfiguration.Instance().EcoSystemEnableInESI;

            TraceMessage.Info("DoConfigCheck :" + _bIsESISupportedFromConfigFile.ToString());

            if (!_bIsESISupportedFromConfigFile)
            {
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.DisabledFromConfig);
            }

            return _bIsESISupportedFromConfigFile;
        }

        private bool DoINICheck()
        {
            _bINIReady = m_ProxyToQB.CanShowIPPWindow();

            TraceMessage.Info("DoINICheck" + _bINIReady.ToString());

            if (!_bINIReady)
            {
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.ININotReady);
            }

            return _bINIReady;
        }

        private bool DoSKUCheck()
        {
            _bskuReady = ProxyToQB.IsSupportedSKUForEcosysytem();

            TraceMessage.Info("DoSKUCheck" + _bskuReady.ToString());

            if (!_bskuReady)
            {
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.SkuNotsupported);
            }

            return _bskuReady;
        }

        public virtual bool DoIPPCheck()
        {
            try
            {
                // Overwritten by the ping result. An exception turns it false, is only logged, and
                // sets no error id.
                _bIPPReady = true;
                IPPOperationMgr ippOpMgr = IPPOperationMgr.IPPinstance;
                _bIPPReady = ippOpMgr.PingIPPHealth();

                if (!_bIPPReady)
                {
                    IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.IPPNotReady);
                }
            }
            catch (System.Exception ex)
            {
                _bIPPReady = false;
                TraceMessage.Error("error occured in PingIPPHealth event" + ex.ToString());
            }
            return _bIPPReady;
        }

        public virtual bool DoSingleSeatCheck()
        {
            _bIsSingleSeat = ProxyToQB.IsSingleLicense();

            TraceMessage.Info("DoSingleSeatCheck :" + _bIsSingleSeat.ToString());
            
            if (!_bIsSingleSeat)
            {
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.NotSingleLicence);
            }

            return _bIsSingleSeat;
        }

        public virtual bool IsReadyToShowIPP()
        {
            // Reads only the cached flags, so DoSystemCheck must run first for this to mean
            // anything.
            return _bCountryReady && _bINIReady && _bskuReady && _bIsSingleSeat && _bIsESISupportedFromConfigFile;
        }

        public virtual bool IsNotSampleCompanyFile()
        {
            // Queried live on every call. As a side effect it sets the last error when the file is
            // a sample.
            _bIsNotSampleCompanyFile = !ProxyToQB.IsSampleCompanyFile();
            if (!_bIsNotSampleCompanyFile)
            {
                TraceMessage.Error("It is a Sample company file ");
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.SampleCompanyFileNotSupported);
            }
            return _bIsNotSampleCompanyFile;
        }

        /// <summary>
        /// Queries the application directly and ignores the cached flags. This version also
        /// requires an admin user.
        /// </summary>
        public static bool IsIAMMandatory()
        {   
               return  ProxyToQB.IsAdminUser() &&
                    ProxyToQB.IsSupportedSKUForEcosysytem() &&
                    ProxyToQB.IsSingleLicense();
        }

        /// <summary>
        /// Same as IsIAMMandatory but without the admin check.
        /// </summary>
        public static bool IsIAMMandatory2()
        {
            return ProxyToQB.IsSupportedSKUForEcosysytem() && ProxyToQB.IsSingleLicense();
        }
        
        public bool DoCountryCheck()
        {
            // The common proxy, not the field's type, answers this. A country reported as CA/UK
            // makes the check fail.
            ManagedCommon.Utils.ProxyToQb proxyToQb = new ManagedCommon.Utils.ProxyToQb();
            _bCountryReady = !(proxyToQb.IsCountryCAUK());
			
			TraceMessage.Info("DoCountryCheck" + _bCountryReady.ToString());

            if (!_bCountryReady)
            {
                IPPVisibilityManagerErrCodes.SetLastError(IPPVisibilityManagerErrCodes.ErrorId.CountryNotReady);
            }
            
            return _bCountryReady;
        }

        private ProxyToQB m_ProxyToQB;
    }

    // If you bypass the basic checks, you can reuse these derived classes
    // Here atleast it is done, because we have two buttons both with a different visiblity logic
    // to manage and they can be different even in future

    /// <summary>
    /// The derived class that bypasses the base checks and does our specific checks.
    /// </summary>
    // The class that handles the visiblity logic for the const. install "Back In" button.
    public class IPPVisibilityManagerCatchAll : IPPVisibilityManager
    {
        /// <summary>
        /// Always make IsReadyToShowIPP true, CatchAll - a message box will be displayd to the user for any failures.
        /// </summary>
        /// <returns></returns>

        public override bool IsReadyToShowIPP()
        {
            // Uses only the cached country flag and a live sample-file check. The sample check
            // runs only when the country passed. On failure the current last error is shown to the
            // user.
            bool _isReadyToshow = _bCountryReady && IsNotSampleCompanyFile();
            if (!_isReadyToshow)
            {
                TraceMessage.Error("IPPVisibilityManagerCatchAll IsReadyToShowIPP");
                ESIUtility.ShowWarningMessage(IPPVisibilityManagerErrCodes.GetLastError());
            }

            return _isReadyToshow;
        }
    }

    /// <summary>
    /// The derived class that bypasses the base checks and does our specific checks
    /// because of the way the visiblity logic needs to happen for the Upgrade ESI Button.
    /// </summary>

    public class IPPVisibilityManagerUpgrade : IPPVisibilityManager
    {
        public override bool IsReadyToShowIPP()
        {
            // Uses the upgrade config switch instead of the ESI one. The sample check comes last,
            // so it runs, and sets its error, only when every other flag passed.
            bool _isReadyToshow = EcoSystemConfiguration.QBEcoSystemConfiguration.Instance().EcoSystemEnableInUpgrade
                             && _bCountryReady
                             && _bINIReady
                             && _bskuReady
                             && _bIsSingleSeat
                             && IsNotSampleCompanyFile();

            // Do not pop up a message box for this button's failure,
            // since it is available to the user in an upfront manner

            return _isReadyToshow;
        }
    }

    public class IPPVisibilityMgrFactory
    {

        private IPPVisibilityMgrFactory()
        {
        }

        /// <summary>
        /// Returns the appropriate button visiblity manager.
        /// </summary>
        /// <param name="upgrade">true - Upgrade ESI Button and false - Const. install Back In Button</param>
        /// <returns>CatchAll for Const. install Back In Button - shows MsgBox on failure. Upgrade for Upgrade ESI Button - shows on left menu.</returns>
        public static IIPPVisibilityManagerInterface Instance(bool upgrade)
        {
            // Each call returns a new instance, so check results are never shared between buttons.
            if (upgrade)
            {
                TraceMessage.Info("IPPVisibilityManagerUpgrade called");
                return new IPPVisibilityManagerUpgrade();
            }
            else
            {
                TraceMessage.Info("IPPVisibilityManagerCatchAll called");
                return new IPPVisibilityManagerCatchAll();
            }
        }
    }

}
