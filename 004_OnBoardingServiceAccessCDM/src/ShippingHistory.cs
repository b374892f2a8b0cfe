/*
 * A serializable shipment record holding the carrier, tracking number and URL, a hardware id and
 * three amounts. Each decimal amount (TotalAmt, SalesTaxAmt, ShippingAmt) is paired with an
 * XxxSpecified flag that XmlSerializer reads to decide whether to write the amount, while the flag
 * itself is hidden from XML. The amounts are stored independently, so TotalAmt is never computed
 * here from the tax and shipping parts.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace OnBoardingServiceAccess.CDM {
    [DataContract(Name="ShippingHistory", Namespace="http://schemas.example/psd/cdm/v1")]
    public class ShippingHistory {
        
        private string carrierField;
        
        private string trackingNumberField;
        
        /// <summary>
        /// Stored as a plain string rather than a Uri, so no format check is made when it is
        /// assigned.
        /// </summary>
        private string trackingURLField;
        
        /// <summary>
        /// Defaults to 0, which is also a legal amount, so TotalAmtSpecified must be set to true
        /// alongside it or XmlSerializer omits the total. For example, a shipment whose total is
        /// set to 0 with the flag left false is written with no TotalAmt element at all.
        /// </summary>
        private decimal totalAmtField;
        
        private bool totalAmtFieldSpecified;
        
        private decimal salesTaxAmtField;
        
        private bool salesTaxAmtFieldSpecified;
        
        private decimal shippingAmtField;
        
        private bool shippingAmtFieldSpecified;
        
        private string hardwareIDField;

        [DataMember]
        public string Carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        [DataMember]
        public string TrackingNumber {
            get {
                return this.trackingNumberField;
            }
            set {
                this.trackingNumberField = value;
            }
        }
        
        [DataMember]
        public string TrackingURL {
            get {
                return this.trackingURLField;
            }
            set {
                this.trackingURLField = value;
            }
        }
        
        [DataMember]
        public decimal TotalAmt {
            get {
                return this.totalAmtField;
            }
            set {
                this.totalAmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public bool TotalAmtSpecified {
            get {
                return this.totalAmtFieldSpecified;
            }
            set {
                this.totalAmtFieldSpecified = value;
            }
        }
        
        [DataMember]
        public decimal SalesTaxAmt {
            get {
                return this.salesTaxAmtField;
            }
            set {
                this.salesTaxAmtField = value;
            }
        }
        
        /// <summary>
        /// The attribute order here differs from TotalAmtSpecified's, which changes nothing, since
        /// both serializers see the same two attributes.
        /// </summary>
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SalesTaxAmtSpecified {
            get {
                return this.salesTaxAmtFieldSpecified;
            }
            set {
                this.salesTaxAmtFieldSpecified = value;
            }
        }
        
        [DataMember]
        public decimal ShippingAmt {
            get {
                return this.shippingAmtField;
            }
            set {
                this.shippingAmtField = value;
            }
        }
        
        [DataMember]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingAmtSpecified {
            get {
                return this.shippingAmtFieldSpecified;
            }
            set {
                this.shippingAmtFieldSpecified = value;
            }
        }
        
        [DataMember]
        public string HardwareID {
            get {
                return this.hardwareIDField;
            }
            set {
                this.hardwareIDField = value;
            }
        }
    }
}
