namespace OLBCustomerCentralClient
{
    /// <summary>
    /// Represents Choice element has value describe the user option
    /// </summary>
    public class Choice
    {
        /// <summary>
        /// Both start as empty strings, so they are null only if set to null.
        /// </summary>
        private string _id = string.Empty;
        private string _value = string.Empty;

        /// <summary>
        /// Choice Id
        /// </summary>
        public string Id
        {
            get { return _id; }
            set
            {
                // The check only skips a redundant assignment. No change event is raised either
                // way.
                if (_id != value)
                {
                    _id = value;
                }
            }
        }

        /// <summary>
        /// choice display value.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                }
            }
        }

    }
}
