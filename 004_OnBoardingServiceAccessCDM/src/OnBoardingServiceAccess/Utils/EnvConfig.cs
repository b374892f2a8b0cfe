using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using ManagedCommon.Utils.Tracing;

namespace OnBoardingServiceAccess.Utils {
    /// <summary>
    /// Process-wide singleton. It is built on first access from the optional environments file and
    /// falls back to the built-in Production environment.
    /// </summary>
    public class EnvConfig {

        private static EnvConfig instance = null;
        private static Mutex createMutex = new Mutex();

        /// <summary>
        /// Set this before the first access to Current, or call Reset afterwards, to point at a
        /// different file. It is read only inside the constructor.
        /// </summary>
        public static string FilenameInternal = null;
        OnBoardingServiceUrlProvider configProvider;

        /// <summary>
        /// Drops the cached instance, so the next Current access reads the config file again.
        /// </summary>
        public static void Reset() {
            instance = null;
        }

        public static EnvConfig Current
        {
            get
            {
                // Double-checked locking. The outer check skips the mutex once the instance
                // exists, and the inner check stops a second thread that was waiting from building
                // another instance.
                if (instance == null)
                {
                    try
                    {
                        createMutex.WaitOne();
                        if (instance == null)
                        {
                            instance = new EnvConfig();
                        }
                    }

                    finally
                    {
                        // Released in finally so that an exception thrown by the constructor does
                        // not leave the mutex held.
                        createMutex.ReleaseMutex();
                    }
                }
                                
                return instance;
            }
        }

        private EnvConfig() {
            // Comes back empty when the file is missing or unreadable, and the parser then selects
            // Production.
            string configXml = ReadOnBoardingServiceEnvironmentsFile();

            EnvConfigParser parser = new EnvConfigParser(configXml);
            configProvider = new OnBoardingServiceUrlProvider(parser.SelectedEnvironment);
        }

        //
        // Summary:
        //     Returns name of the OnBoardingService environment configured in OnBoardingServiceEnvironments.xml
        public string ConfigurationName {
            get { return configProvider.ConfigurationName; }
        }

        //
        // Summary:
        //     Returns true if the configured OnBoardingService environment is Public Production OnBoardingService.
        //     Return false otherwise
        public bool IsProduction {
            get { return configProvider.IsProduction; }
        }

        //
        // Summary:
        //     Default indexer for EnvConfig class.
        //     Returns Universal resource identifier (URI) for the OnBoardingService Service configured in OnBoardingServiceEnvironments.xml.
        //     Throws exception if OnBoardingService service is invalid.
        public Uri this[SyncService service] {
            get { return configProvider[service]; }
        }

        private string ReadOnBoardingServiceEnvironmentsFile()
        {
            string configXml = string.Empty;

            try {
                // Default path is
                // LocalApplicationData\Intuit\OnBoardingService\OnBoardingServiceEnvironments.xml.
                // Aggregate applies Path.Combine pairwise across the parts.
                string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string[] pathComponents = { localAppDataFolder, "Intuit", "OnBoardingService","OnBoardingServiceEnvironments.xml" };
                string fileToRead = pathComponents.Aggregate(Path.Combine);
                if (!string.IsNullOrEmpty(FilenameInternal)) {
                    fileToRead = FilenameInternal;
                }

                if (File.Exists(fileToRead)) {
                    configXml = File.ReadAllText(fileToRead);
                }
            }
            catch (Exception) {
            }

            return configXml;
        }

    }

    /////////////
    ///    OnBoardingService Url Provider
    /////////////
    /// <summary>
    /// An internal class that provides service uris from the OnBoardingServiceEnvironment.
    /// </summary>
    internal class OnBoardingServiceUrlProvider {
        Dictionary<SyncService, Uri> serviceUriMap;

        /// <summary>
        /// Constructor sets up service url map using values from the OnBoardingServiceEnvironment.
        /// </summary>
        /// <param name="selectedEnv">Selected OnBoardingService environment</param>
        public OnBoardingServiceUrlProvider(OnBoardingServiceEnvironment selectedEnv) {
            serviceUriMap = new Dictionary<SyncService, Uri>();

            ConfigureEnv(selectedEnv);
        }

        //
        // Summary:
        //     Returns name of the OnBoardingService environment configured (internal to library).
        public string ConfigurationName { get; private set; }

        //
        // Summary:
        //     Returns true if the configured OnBoardingService environment is production.
        public bool IsProduction { get; private set; }

        //
        // Summary:
        //     Indexer property
        //     Returns Universal resource identifier (URI) for the OnBoardingService Service passed in.
        //     Throws exception if service is invalid.
        public Uri this[SyncService service] {
            get {
                Uri serviceUri;
                if (!serviceUriMap.TryGetValue(service, out serviceUri)) {
                    // Lookups for a service with no mapped URI throw here rather than return null.
                    throw new InvalidOperationException(string.Format("Unknown Sync Service:{0}", service));
                }

                return serviceUri;
            }
        }

        public void ConfigureEnv(OnBoardingServiceEnvironment syncEnv) {
            ConfigurationName = syncEnv.Name;
            IsProduction = syncEnv.IsProduction;

            PopulateServiceUris(syncEnv);

            DumpUrisIfNonProduction();
        }

        void PopulateServiceUris(OnBoardingServiceEnvironment syncEnv) {
            serviceUriMap.Clear();

            // Several services share one URI. Create, update and find-by-id order all map to
            // v1/orders, so callers tell them apart by HTTP method or by appending an id.
            serviceUriMap[SyncService.FindAccounts]         = BuildUri(syncEnv.OnBoardingServiceBase, "v1/accounts");
            serviceUriMap[SyncService.CreateOrder]          = BuildUri(syncEnv.OnBoardingServiceBase, "v1/orders");
            serviceUriMap[SyncService.UpdateOrder]          = BuildUri(syncEnv.OnBoardingServiceBase, "v1/orders");
            serviceUriMap[SyncService.FindOrderById]        = BuildUri(syncEnv.OnBoardingServiceBase, "v1/orders");
            serviceUriMap[SyncService.FindAccountById]      = BuildUri(syncEnv.OnBoardingServiceBase, "v1/accounts");
            serviceUriMap[SyncService.GetAutoLogin]         = BuildUri(syncEnv.PAAFServiceBase, "paaf/v1/autologin");
            serviceUriMap[SyncService.RecoverAutoLogin]     = BuildUri(syncEnv.PAAFServiceBase, "paaf/v1/recoverlogin");

            // Sign-in, app and help services of the other parts. The template upload URI is the
            // bare base, which its caller extends; the hydrate URI ends in the query value that
            // its callers append the token to.
            serviceUriMap[SyncService.SYNC_TEMPLATE_UPLOAD]  = BuildUri(syncEnv.IPPServiceBase, "");
            serviceUriMap[SyncService.MyAppsUrl]             = BuildUri(syncEnv.IPPServiceBase, "myapps/v1/apps");
            serviceUriMap[SyncService.MyAppsTokenUrl]        = BuildUri(syncEnv.IPPServiceBase, "myapps/v1/token");
            serviceUriMap[SyncService.MyAppsHydrateUrl]      = BuildUri(syncEnv.IPPServiceBase, "myapps/v1/hydrate", "token=");
            serviceUriMap[SyncService.MyAppsTrackUrl]        = BuildUri(syncEnv.IPPServiceBase, "myapps/v1/track");
            serviceUriMap[SyncService.V1_USER_CURRENT]       = BuildUri(syncEnv.IPPServiceBase, "v1/user/current");
            serviceUriMap[SyncService.Directory_Anon_Resetpassword]    = BuildUri(syncEnv.IPPServiceBase, "directory/anon/resetpassword");
            serviceUriMap[SyncService.Environment_WorksForgotPassword] = BuildUri(syncEnv.IPPServiceBase, "works/forgotpassword");
            serviceUriMap[SyncService.QBSync_LearnMore]      = BuildUri(syncEnv.IPPServiceBase, "qbsync/learnmore");
            serviceUriMap[SyncService.Environment_WorksLearnMoreOnlinebackupSync] = BuildUri(syncEnv.IPPServiceBase, "works/learnmore/onlinebackupsync");
        }

        private static Uri BuildUri(string baseUri, string path) {
            UriBuilder builder = new UriBuilder(baseUri);
            builder.Path = path;
            return builder.Uri;
        }

        private static Uri BuildUri(string baseUri, string path, string query) {
            UriBuilder builder = new UriBuilder(baseUri);
            builder.Path = path;
            builder.Query = query;
            return builder.Uri;
        }

        private void DumpUrisIfNonProduction() {
            // Checks the name, not IsProduction, so a custom environment named something else but
            // pointing at the default URLs still runs the dump.
            if (string.Compare(ConfigurationName, "Production") == 0) { return; }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(@"OnBoarding service uris");
            sb.Append(Environment.NewLine);

            foreach (var syncService in serviceUriMap.Keys) {
                sb.AppendFormat("Service:{0} Uri:{1}{2}", syncService, serviceUriMap[syncService], Environment.NewLine);
            }

            TraceMessage.Info(sb.ToString());
        }
    }

    /////////
    //  OnBoardingServiceEnvironment
    /////////
    public class OnBoardingServiceEnvironment {
        public const string OnBoardingServiceBaseDefault 	                    = "https://onboarding-service.example";
        public const string PAAFServiceBaseDefault                                    = "https://autologin-service.example";
        public const string IPPServiceBaseDefault                                     = "https://ipp-service.example";


        /// <summary>
        /// Name of the OnBoardingService environment.
        /// </summary>
        public string Name                          { get; set; }

        /// <summary>
        /// Resource Uri for services provided by the OnBoardingService
        /// </summary>
        public string OnBoardingServiceBase           { get; set; }

        /// <summary>
        /// Resource Uri for PAAF support services provided by the OnBoardingService
        /// </summary>
        public string PAAFServiceBase                   { get; set; }

        /// <summary>
        /// Resource Uri for the sign-in, app and help services
        /// </summary>
        public string IPPServiceBase                    { get; set; }

        public bool IsBuiltIn { get; private set; }

        /// <summary>
        /// True only when all bases equal the built-in defaults exactly, with an ordinal,
        /// case-sensitive compare. A trailing slash makes this false.
        /// </summary>
        public bool IsProduction {
            get {
                if( (string.Compare( OnBoardingServiceBase, OnBoardingServiceBaseDefault) == 0 )
                    && (string.Compare(PAAFServiceBase, PAAFServiceBaseDefault) == 0 )
                    && (string.Compare(IPPServiceBase, IPPServiceBaseDefault) == 0 )  ) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Creates by name where the url bases are defaulted 
        /// </summary>
        public OnBoardingServiceEnvironment(string name) {
            Name = name;
            OnBoardingServiceBase = OnBoardingServiceBaseDefault;
            PAAFServiceBase = PAAFServiceBaseDefault;
            IPPServiceBase = IPPServiceBaseDefault;
            IsBuiltIn = false;
        }

        /// <summary>
        /// Built-in environments are skipped on serialization and are never replaced by an
        /// environment of the same name read from XML.
        /// </summary>
        public OnBoardingServiceEnvironment(string name, bool isBuiltIn) {
            Name = name;
            OnBoardingServiceBase = OnBoardingServiceBaseDefault;
            PAAFServiceBase = PAAFServiceBaseDefault;
            IPPServiceBase = IPPServiceBaseDefault;
            IsBuiltIn = isBuiltIn;
        }

        public override string ToString() {
            return Name;
        }
    }

    public class OnBoardingServiceEnvironmentCollection : Collection<OnBoardingServiceEnvironment> {
        public event EventHandler CollectionModified;

        public OnBoardingServiceEnvironmentCollection() : base() { }

        /// <summary>
        /// Returns the first case-insensitive name match, or null when none is found.
        /// </summary>
        public OnBoardingServiceEnvironment Find(string envName) {
            OnBoardingServiceEnvironment env = null;
            foreach (var syncEnv in this.Items) {
                if (string.Compare(envName, syncEnv.Name, StringComparison.OrdinalIgnoreCase) == 0) {
                    env = syncEnv;
                    break;
                }
            }

            return env;
        }

        /// <summary>
        /// Every change to the collection, whether insert, set, remove or clear, raises
        /// CollectionModified after the base change.
        /// </summary>
        protected override void InsertItem(int index, OnBoardingServiceEnvironment item) {
            base.InsertItem(index, item);
            OnCollectionModified();
        }

        override protected void ClearItems() {
            base.ClearItems();
            OnCollectionModified();
        }

        override protected void SetItem(int index, OnBoardingServiceEnvironment item) {
            base.SetItem(index, item);
            OnCollectionModified();
        }

        override protected void RemoveItem(int index) {
            base.RemoveItem(index);
            OnCollectionModified();
        }

        void OnCollectionModified() {

            if (CollectionModified != null) {
                CollectionModified(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Parses a OnBoardingService environment configuration xml file.
    /// </summary>
    public class EnvConfigParser {
        #region Class definition
        //
        // Summary:
        //     Collection of OnBoardingService environments read from a OnBoardingService environment config file
        public OnBoardingServiceEnvironmentCollection Environments { get; private set; }

        //
        // Summary:
        //     Gets name of the environment selected in the config file.  Switch about public properties for different facets for this selection.
        public string SelectedEnvironmentName { get; private set; }

        //
        // Summary:
        //     Gets the environment selected in the config file.  Switch about public properties for different facets for this selection.
        public OnBoardingServiceEnvironment SelectedEnvironment { get; private set; }

        //
        // Summary:
        //     Event fired when the selected environment changes
        public event EventHandler SelectedEnvironmentChanged;
        #endregion

        /// <Summary>
        /// Constructor to Parse a OnBoardingService environment configuration xml file.
        /// 
        /// This should not throw - consider it a header and payload in Xml.  We always get the Production environment and the user
        /// would have to screw up in a way that is pretty hard to get it wrong.  In any event, we can hook up some ways to report an
        /// error from this or someone else could check the environent outside this assemble.  
        /// </Summary>
        ///<param name="envConfig">OnBoardingService environment config xml.</param>
        public EnvConfigParser(string envConfig) {
            Initialize(envConfig);
        }

        public void SetSelectedEnvironment(string envName) {
            if (Environments.Find(envName) != null) {
                SelectEnvironment(envName);
            }
        }

        public void AddOnBoardingServiceEnvironmentsFromXml(string envConfigXml) {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(envConfigXml);

                AddOnBoardingServiceEnvironmentsFromXml(xmldoc);
            }
            catch (Exception)
            {
            }
        }

        public string GetSerializedEnvConfig() {
            string serializedXml = string.Empty;

            try {
                XmlDocument xmldoc = new XmlDocument();

                XmlElement rootElem = xmldoc.CreateElement("OnBoardingServiceEnvironmentConfig");
                xmldoc.AppendChild(rootElem);

                XmlElement currentElem = xmldoc.CreateElement("Current");
                currentElem.InnerText = SelectedEnvironmentName;
                rootElem.AppendChild(currentElem);

                XmlElement environmentsElem = xmldoc.CreateElement("OnBoardingServiceEnvironments");
                rootElem.AppendChild(environmentsElem);

                for (int i = 0; i < this.Environments.Count; i++) {
                    var env = this.Environments[i];
                    if (env.IsBuiltIn) { continue; }

                    XmlElement envElem = xmldoc.CreateElement("OnBoardingServiceEnvironment");
                    environmentsElem.AppendChild(envElem);

                    {
                        XmlAttribute nameAttr           = xmldoc.CreateAttribute("Name");
                        nameAttr.Value                  = env.Name;
                        envElem.Attributes.Append(nameAttr);

                        XmlElement onBoardingServiceBaseElem              = xmldoc.CreateElement("OnBoardingServiceBase");
                        onBoardingServiceBaseElem.InnerText               = env.OnBoardingServiceBase;
                        envElem.AppendChild(onBoardingServiceBaseElem);

                        XmlElement PAAFServiceBaseElem          = xmldoc.CreateElement("PAAFServiceBase");
                        PAAFServiceBaseElem.InnerText           = env.PAAFServiceBase;
                        envElem.AppendChild(PAAFServiceBaseElem);

                        XmlElement IPPServiceBaseElem           = xmldoc.CreateElement("IPPServiceBase");
                        IPPServiceBaseElem.InnerText            = env.IPPServiceBase;
                        envElem.AppendChild(IPPServiceBaseElem);
                    }
                }

                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlTextWriter xmlTextWriter = new  XmlTextWriter(stringWriter))
                    {
                        xmlTextWriter.Formatting = Formatting.Indented;
                        xmldoc.WriteContentTo(xmlTextWriter);
                        serializedXml = stringWriter.ToString();
                    }
                }
            }
            catch (Exception) {
            }

            return serializedXml;
        }

        void Initialize(string envConfig) {
            this.Environments = new OnBoardingServiceEnvironmentCollection();

            // Production is always added first and selected. Every later failure leaves it as the
            // selection, so SelectedEnvironment is never null.
            OnBoardingServiceEnvironment productionEnv      = new OnBoardingServiceEnvironment("Production", true);
            this.Environments.Add(productionEnv);
            SelectedEnvironmentName                           = productionEnv.Name;
            this.SelectedEnvironment                          = productionEnv;

            // An empty or null config skips all XML parsing.
            if (string.IsNullOrEmpty(envConfig)) {
                return;
            }

            try {
                // load environments from xml
                XmlDocument doc = new XmlDocument();
                // A malformed document throws here, and the catch below keeps Production selected.
                doc.LoadXml(envConfig);

                AddOnBoardingServiceEnvironmentsFromXml(doc);

                // set the selected environment -
                XmlNode currentNode = doc.SelectSingleNode("/OnBoardingServiceEnvironmentConfig/Current");
                // A missing Current element, or a name not found in Environments, keeps the
                // previous selection.
                if (currentNode != null) {
                    string currentEnvName = currentNode.InnerText;
                    OnBoardingServiceEnvironment currentEnv = this.Environments.Find(currentEnvName);
                    if (currentEnv != null) {
                        this.SelectEnvironment(currentEnvName);
                    }
                }
            }
            catch (Exception) {
            }
        }

        void AddOnBoardingServiceEnvironmentsFromXml(XmlDocument doc) {
            XmlNodeList nodes = doc.SelectNodes("/OnBoardingServiceEnvironmentConfig/OnBoardingServiceEnvironments/OnBoardingServiceEnvironment");
            foreach (XmlNode node in nodes) {
                XmlAttribute attrName = node.Attributes["Name"];
                // Nodes with no Name, or an empty Name, are skipped. Missing base elements keep
                // the default URLs.
                if ((attrName != null) && !string.IsNullOrEmpty(attrName.Value)) {
                    // create the sync environment if the name attribute is valid
                    OnBoardingServiceEnvironment env                  = new OnBoardingServiceEnvironment(attrName.Value);

                    // set the OnBoardingService service root path
                    string onBoardingServiceBaseNodeValue             = GetChildNodeText(node, "OnBoardingServiceBase");
                    if (!string.IsNullOrEmpty(onBoardingServiceBaseNodeValue))
                    {
                        env.OnBoardingServiceBase                     = onBoardingServiceBaseNodeValue;
                    }

                    // set the OnBoardingService PAAF service root path
                    string PAAFServiceBaseNodeValue = GetChildNodeText(node, "PAAFServiceBase");
                    if (!string.IsNullOrEmpty(PAAFServiceBaseNodeValue))
                    {
                        env.PAAFServiceBase               = PAAFServiceBaseNodeValue;
                    }

                    // set the sign-in, app and help services root path
                    string IPPServiceBaseNodeValue = GetChildNodeText(node, "IPPServiceBase");
                    if (!string.IsNullOrEmpty(IPPServiceBaseNodeValue))
                    {
                        env.IPPServiceBase                = IPPServiceBaseNodeValue;
                    }

                    // remove existing environments
                    OnBoardingServiceEnvironment existingEnv = this.Environments.Find(env.Name);
                    if (existingEnv != null)
                    {
                        // An XML entry never overrides a built-in one. A node named "Production"
                        // in any letter case is ignored.
                        if (existingEnv.IsBuiltIn) { continue; }
                        // For a duplicate name, the later entry wins and moves to the end of the
                        // collection.
                        Environments.Remove(existingEnv);
                    }

                    // add to collection
                    this.Environments.Add(env);
                }

            }//end foreach

        }

        void SelectEnvironment(string environmentName) {
            // The compare ignores case, so picking the current name in different letter case
            // changes nothing. The name is stored as the caller wrote it.
            if (string.Compare(SelectedEnvironmentName, environmentName, StringComparison.OrdinalIgnoreCase) != 0) {
                this.SelectedEnvironmentName = environmentName;
                this.SelectedEnvironment = Environments.Find(SelectedEnvironmentName);
            }
        }

        static string GetChildNodeText(XmlNode node, string childNodeName) {
            string text = string.Empty;

            XmlNode childNode = node[childNodeName];
            if ((childNode != null) && !string.IsNullOrEmpty(childNode.InnerText)) {
                // Trimmed after the emptiness check, so whitespace-only text yields an empty
                // string and the default base is kept.
                text = childNode.InnerText.Trim();
            }

            return text;
        }
    }
}
