namespace QBFormNavBar.ViewModel
{
    using System;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMOlbSalesRcpt" />.
    /// </summary>
    public class QBFormNavBarVMOlbSalesRcpt : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="QBFormNavBarVMOlbSalesRcpt"/> class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMOlbSalesRcpt(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Gets the Add Time and Cost Button.
        /// </summary>
        public ControlData Addtimecost
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyAddtimecost);
            }
        }

        /// <summary>
        /// The UpdatePreference.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdatePreference(string propertyStr)
        {
            // No key is acted on, but each well-formed value is still parsed. A non-numeric or
            // out-of-range value throws. This override does not call base.UpdatePreference.
            string[] prefArr = propertyStr.Split(';');
            foreach (string allPref in prefArr)
            {
                string[] value = allPref.Split('=');
                if (allPref.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                short preference = short.Parse(value[1]);

                switch (value[0])
                {
                    default:
                        break;
                }
            }
        }
    }
}
