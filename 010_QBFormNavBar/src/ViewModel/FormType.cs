using System.Linq;
using System.Xml.Serialization;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// The numbers are fixed identifiers with gaps, such as 2, 13 and 18. Casting an int to or from
    /// this enum depends on these exact values, so none may be renumbered. An int with no matching
    /// name still casts to FormType without error.
    /// </summary>
    public enum FormType :int
    {
         FORM_CREDITCARD = 1,		// Credit Card Sale
         FORM_CHECK = 3,			// Check
         FORM_INVOICE = 4,			// Invoice
         FORM_SALESRECEIPT = 5,		// Sales Receipt
         FORM_CREDMEMO = 6,			// Credit Memo
         FORM_APPPAY = 7,			// Application of A/R Payment
         FORM_GENJRNL = 8,			// General Journal
         FORM_BILL = 9,			    // Bill
         FORM_GENERIC = 10,			// Generic
         FORM_CREDITCARDREFUND = 11,	// Refund from a Credit Card
         FORM_BILLREFUND = 12,		// Refund of a Bill
         FORM_BILLCHECK = 14,		// Check Written Bill
         FORM_BILLCCARD = 15,		// Credit Card Precheck Written Bill
         FORM_SALESTAXPMT = 16,		// Pay Sales Tax
         FORM_PO = 17,				// Purchase Order
         FORM_ITEMRECEIPT = 19,		// Item Receipt
         FORM_PAYCHECK = 20,		// Paycheck
         FORM_LIABCHECK = 21,		// Check Written Liability
         FORM_ESTIMATE = 24,		// Estimate
	     /// <summary>
	     /// The trailing comma after the last member is legal C#. A new member can be added after
	     /// it.
	     /// </summary>
	     FORM_SO = 27,			    // Sales Order
    }

}
