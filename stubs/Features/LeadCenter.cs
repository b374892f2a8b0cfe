// Stand-in for the host's LeadCenter assembly (Lead Center): the repository of the company file's
// leads, the request interface the bridge calls, the view model and the models it hands over.
using System;
using System.Collections.Generic;
using System.Linq;

namespace LeadCenter.Interfaces
{
    public interface ILeadRequest
    {
        bool RefreshMoreContacts(int recNum, ref object moreContacts);
        void UnConvertLead(int recNum);
        int GetNumberOfLeads();
        bool VerifyLeadData();
        bool RebuildLeadData();
    }
}

namespace LeadCenter.Model
{
    using LeadCenter.Interfaces;
    using LeadCenter.ViewModel;

    public class LeadRepository
    {
        public static LeadRepository Instance { get; } = new LeadRepository();
        public bool IsCoFileOpen { get; private set; }
        public List<LeadItem> Leads { get; } = new List<LeadItem>();
        public void CoFileOpened() { IsCoFileOpen = true; }
        public static void CoFileClosed()
        {
            Instance.IsCoFileOpen = false;
            Instance.Leads.Clear();
        }
    }

    public static class LeadCenterFactory
    {
        public static ILeadRequest GetLeadRequest() => new LeadRequest();
    }

    /// <summary>Answers from the leads of the open company file.</summary>
    internal class LeadRequest : ILeadRequest
    {
        private static LeadRepository Repository => LeadRepository.Instance;

        public bool RefreshMoreContacts(int recNum, ref object moreContacts)
        {
            var lead = Repository.Leads.FirstOrDefault(l => l.RecNum == recNum);
            moreContacts = lead?.Contacts;
            return lead != null;
        }

        public void UnConvertLead(int recNum)
        {
            foreach (var lead in Repository.Leads.Where(l => l.RecNum == recNum))
                lead.IsConverted = false;
        }

        public int GetNumberOfLeads() => Repository.Leads.Count;
        public bool VerifyLeadData() => Repository.IsCoFileOpen;
        public bool RebuildLeadData() => Repository.IsCoFileOpen;
    }

    public class ConvertedLeadModel
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string CompanyName { get; set; }
        public string Phone { get; set; }
        public string AltPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string MiddleName { get; set; }
        public string Salutation { get; set; }
        public string LastName { get; set; }
        public string Contact { get; set; }
        public string AltContact { get; set; }
        public string AddrLine1 { get; set; }
        public string AddrLine2 { get; set; }
        public string AddrLine3 { get; set; }
        public string AddrLine4 { get; set; }
        public string AddrLine5 { get; set; }
        public string City { get; set; }
        public string Notes { get; set; }
    }
}

namespace LeadCenter.Commands
{
    public class ExecutedLeadCommandEventArgs : EventArgs { }

    public class ConvertCustomerCommandEventArgs : EventArgs
    {
        public int CustomerRecNum { get; set; }
        public int ErrorType { get; set; }
        public string ErrorParam { get; set; }
    }
}

namespace LeadCenter.ViewModel
{
    using LeadCenter.Commands;

    public class LeadItem
    {
        public int RecNum { get; set; }
        public bool IsConverted { get; set; }
        public List<string> Contacts { get; } = new List<string>();
    }

    public class Salesforce
    {
        public string SfButtonText { get; set; }
        public string SfButtonURL { get; set; }
        public bool SfShowButton { get; set; }
    }

    public class LeadCenterViewModel
    {
        private static readonly Salesforce salesforce = new Salesforce();
        public static LeadCenterViewModel Instance { get; } = new LeadCenterViewModel();
        public event EventHandler<ExecutedLeadCommandEventArgs> LeadItemCommandExecuted;
        public event EventHandler<ConvertCustomerCommandEventArgs> ConvertLeadCommandExecuted;
        public static Salesforce GetSalesForce() => salesforce;
        public string getHapID() => "LeadCenter";
        /// <summary>The window gives the focus back to its parent (the window is not run here).</summary>
        public void RaiseSetFocusOnParent() { }
        /// <summary>The window redraws its list (the window is not run here).</summary>
        public void DoViewRefresh() { }
    }
}
