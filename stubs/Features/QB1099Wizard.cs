// Stand-in for the host's QB1099Wizard assembly (1099 wizard): the entities, the data sources the host
// adds to, deletes from and reloads (each raising its update or load event), and the wizard's controller.
using System;
using System.Collections.Generic;

namespace QB1099Wizard.Model
{
    public class QBSelect1099VendorEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Is1099 { get; set; }
        public string Accounts { get; set; }
    }

    public class QBVendorEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string TaxID { get; set; }
        public string CompanyName { get; set; }
        public string Salutation { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Phone { get; set; }
    }

    public class QBThresholdEntity
    {
        public string Box { get; set; }
        public double Threshold { get; set; }
    }

    public class QBAccountEntity
    {
        public int Id { get; set; }
        public string Box { get; set; }
        public string Account { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public string AccountTooltip { get; set; }
        public string AccountDisplayName { get; set; }
    }
}

namespace QB1099Wizard.DataAccess
{
    using QB1099Wizard.Model;

    public class QBVendorLoadCmdArgs : EventArgs { }
    public class QBVendorUpdateCmdArgs : EventArgs { }
    public class QB1099VendorLoadCmdArgs : EventArgs { }
    public class QB1099VendorUpdateCmdArgs : EventArgs { }
    public class QB1099ThresholdLoadCmdArgs : EventArgs { }
    public class QB1099ThresholdUpdateCmdArgs : EventArgs { }
    public class QB1099AccountLoadCmdArgs : EventArgs { }
    public class QB1099AccountUpdateCmdArgs : EventArgs { }
    public class QBAccountLoadCmdArgs : EventArgs { }
    public class QBAccountUpdateCmdArgs : EventArgs { }

    /// <summary>
    /// One data source of the wizard: its entities; an edit raises EntityUpdateCommand, a reload empties
    /// it and raises EntityLoadCommand (the host then adds the entities again).
    /// </summary>
    public class QB1099EntityData<T, TLoad, TUpdate> where TLoad : EventArgs, new() where TUpdate : EventArgs, new()
    {
        private readonly Func<T, long> key;
        internal QB1099EntityData(Func<T, long> key) { this.key = key; }
        public List<T> Entities { get; } = new List<T>();
        public event EventHandler<TLoad> EntityLoadCommand;
        public event EventHandler<TUpdate> EntityUpdateCommand;

        protected void Add(T entity)
        {
            Entities.Add(entity);
            EntityUpdateCommand?.Invoke(this, new TUpdate());
        }

        protected void Delete(long recNum)
        {
            Entities.RemoveAll(e => key(e) == recNum);
            EntityUpdateCommand?.Invoke(this, new TUpdate());
        }

        protected void Reload()
        {
            Entities.Clear();
            EntityLoadCommand?.Invoke(this, new TLoad());
        }
    }

    public class QBSelectVendorEntityData : QB1099EntityData<QBSelect1099VendorEntity, QBVendorLoadCmdArgs, QBVendorUpdateCmdArgs>
    {
        internal QBSelectVendorEntityData() : base(e => e.Id) { }
        public void AddNewQBVendorEntity(QBSelect1099VendorEntity entity) => Add(entity);
        public void DeleteQBVendorEntity(long recNum) => Delete(recNum);
    }

    public class QB1099VendorEntityData : QB1099EntityData<QBVendorEntity, QB1099VendorLoadCmdArgs, QB1099VendorUpdateCmdArgs>
    {
        internal QB1099VendorEntityData() : base(e => e.ID) { }
        public void AddNewVendorEntity(QBVendorEntity entity) => Add(entity);
        public void DeleteVendorEntity(long recNum) => Delete(recNum);
    }

    public class QB1099ThresholdEntityData : QB1099EntityData<QBThresholdEntity, QB1099ThresholdLoadCmdArgs, QB1099ThresholdUpdateCmdArgs>
    {
        internal QB1099ThresholdEntityData() : base(e => 0) { }
    }

    public class QB1099AccountEntityData<TLoad, TUpdate> : QB1099EntityData<QBAccountEntity, TLoad, TUpdate> where TLoad : EventArgs, new() where TUpdate : EventArgs, new()
    {
        internal QB1099AccountEntityData() : base(e => e.Id) { }
        public void AddNewAccountEntity(QBAccountEntity entity) => Add(entity);
        public void DeleteAccountEntity(long recNum) => Delete(recNum);
        public void Reload1099AccountData() => Reload();
    }

    public static class QB1099EntityFactory
    {
        public static QBSelectVendorEntityData QB1099SelectVendorEntityData { get; } = new QBSelectVendorEntityData();
        public static QB1099VendorEntityData QB1099VendorEntityData { get; } = new QB1099VendorEntityData();
        public static QB1099ThresholdEntityData QB1099ThresholdEntityData { get; } = new QB1099ThresholdEntityData();
        public static QB1099AccountEntityData<QB1099AccountLoadCmdArgs, QB1099AccountUpdateCmdArgs> QB1099AccountEntityData { get; } = new QB1099AccountEntityData<QB1099AccountLoadCmdArgs, QB1099AccountUpdateCmdArgs>();
        public static QB1099AccountEntityData<QBAccountLoadCmdArgs, QBAccountUpdateCmdArgs> QBAccountEntityData { get; } = new QB1099AccountEntityData<QBAccountLoadCmdArgs, QBAccountUpdateCmdArgs>();
    }

    public class QB1099DataRepository
    {
        public static QB1099DataRepository Instance { get; } = new QB1099DataRepository();
        public QBWizardController QBWizardController { get; } = new QBWizardController();
    }

    /// <summary>The wizard window's controller (the window is not run here).</summary>
    public class QBWizardController
    {
        public void NotifyReportDataRefresh() { }
        public void SetFocus() { }
        public string GetHelpID() => "1099Wizard";
    }
}
