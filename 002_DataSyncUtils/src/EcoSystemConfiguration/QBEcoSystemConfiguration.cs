/*
 * Exposes three read-only ecosystem switches through one eagerly created instance. The constructor
 * queries the native host once per switch, by name, and treats any non-zero result as enabled.
 */
namespace EcoSystemConfiguration
{
	public class QBEcoSystemConfiguration
	{
		/// <summary>
		/// The native queries run once, when this field is initialized, not on each Instance call.
		/// </summary>
		private static readonly QBEcoSystemConfiguration m_QBEcoSystemConfiguration = new QBEcoSystemConfiguration();

		public static QBEcoSystemConfiguration Instance()
		{
			return m_QBEcoSystemConfiguration;
		}

		bool m_ecoSystemEnableInESI;
		bool m_ecoSystemEnableInUpgrade;
        bool m_ecoSystemEnableInCatchAll;

        /// <summary>
        /// Each switch holds the value the host's configuration gives it.
        /// </summary>
        private QBEcoSystemConfiguration()
        {
            // Each name passed here must match the key the native lookup expects; for example, a
            // result of 2 still counts as true.
            EcoSystemEnableInESI = NativeMethods.IsEcoSystemEnabled("EcoSystemEnableInESI") != 0;
            EcoSystemEnableInUpgrade = NativeMethods.IsEcoSystemEnabled("EcoSystemEnableInUpgrade") != 0;
            EcoSystemEnableInCatchAll = NativeMethods.IsEcoSystemEnabled("EcoSystemEnableInCatchAll") != 0;
        }

        /// <summary>
        /// All three switches have private setters; only the constructor sets them.
        /// </summary>
        public bool EcoSystemEnableInESI
		{
			get { return m_ecoSystemEnableInESI; }
			private set { m_ecoSystemEnableInESI = value; }
		}

		public bool EcoSystemEnableInUpgrade
		{
			get { return m_ecoSystemEnableInUpgrade; }
			private set { m_ecoSystemEnableInUpgrade = value; }
		}

        public bool EcoSystemEnableInCatchAll
        {
            get {return m_ecoSystemEnableInCatchAll;}
            private set {m_ecoSystemEnableInCatchAll = value;}
        }

     
	}
}
