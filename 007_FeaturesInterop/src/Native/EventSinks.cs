// The event sinks' handlers, the halves of the sink classes the files lack: each hands the event to
// the host (Module1.ToHost).
using System.ComponentModel;
using System.Windows;
using QB1099Wizard.DataAccess;
using ToDoCenter.Commands;
using ToDoCenter.DataAccess;

partial class ViewModelEvents
{
    /// <summary>
    /// ToHost receives the handler's own name through CallerMemberName. Here the host gets sink
    /// "ViewModelEvents", handler "OnCommandExecuted" and, with no detail given, the runtime type
    /// name of e, so renaming a handler or a sink class changes what the host receives.
    /// </summary>
    private void OnCommandExecuted(object sender, PaymentCenter.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
    /// <summary>
    /// The detail is the changed property's name instead of the args type. A null PropertyName
    /// falls back to the args type name, because ToHost replaces only a null detail.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e) => Module1.ToHost(this, e, e.PropertyName);
    /// <summary>
    /// OnLoadData and OnLoadRestData take the same args type, so the host can tell them apart only
    /// by the handler name ToHost passes.
    /// </summary>
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadRestData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}

partial class PaymentViewModelEvents
{
    /// <summary>
    /// This handler has the same name and args type as the one in ViewModelEvents; the sink type
    /// name, PaymentViewModelEvents, is what distinguishes the two.
    /// </summary>
    private void OnCommandExecuted(object sender, PaymentCenter.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}

partial class SetUpTasksViewModelEvents
{
    /// <summary>
    /// This ExecutedCommandEventArgs comes from SetUp.Commands, not PaymentCenter. ToHost sends
    /// only the type's simple name, so when e is exactly that type the detail text matches
    /// PaymentCenter's, and the namespace is never passed.
    /// </summary>
    private void OnCommandExecuted(object sender, SetUp.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnSetPosition(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}

partial class StickyNoteViewModelEvents
{
    private void OnCommandExecuted(object sender, QBStickyNotes.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnSetPosition(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}

partial class LeadViewModelEvents
{
    private void OnCommandExecuted(object sender, LeadCenter.Commands.ExecutedLeadCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnConvertLead(object sender, LeadCenter.Commands.ConvertCustomerCommandEventArgs e) => Module1.ToHost(this, e);
}

partial class ToDoViewModelEvents
{
    /// <summary>
    /// The unqualified args types here resolve through the file's using directives; a same-named
    /// type in another imported namespace would make the reference ambiguous.
    /// </summary>
    private void OnEntityLoadCommandExecuted(object sender, EntityLoadCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnCommandExecuted(object sender, ExecutedToDoCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadQBInformation(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}

partial class QBCalendarViewModelEvents
{
    private void OnCommandExecuted(object sender, QBCalendar.Commands.ExecutedCalendarCommandEventArgs e) => Module1.ToHost(this, e);
    /// <summary>
    /// The detail is the range as From, "..", To, each in "yyyy-MM-dd" form and formatted under the
    /// current culture.
    /// </summary>
    private void OnLoadCalendarData(object sender, QBCalendar.DataAccess.FromToMonthEventArgs e) => Module1.ToHost(this, e, e.From.ToString("yyyy-MM-dd") + ".." + e.To.ToString("yyyy-MM-dd"));
    /// <summary>
    /// MonthEventArgs gets no detail, so the host learns the args type but not which month.
    /// </summary>
    private void OnLoadCalendarDataForMonthDuringNavigate(object sender, QBCalendar.DataAccess.MonthEventArgs e) => Module1.ToHost(this, e);
    /// <summary>
    /// The range detail has the same form as OnLoadCalendarData's; only the handler name tells the
    /// host which of the two fired.
    /// </summary>
    private void OnLoadCalendarDataForMonthsDuringNavigate(object sender, QBCalendar.DataAccess.FromToMonthEventArgs e) => Module1.ToHost(this, e, e.From.ToString("yyyy-MM-dd") + ".." + e.To.ToString("yyyy-MM-dd"));
}

partial class DocCenterViewModelEvents
{
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnCommandExecuted(object sender, DocCenterUI.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
}

partial class AttachDialogViewModelEvents
{
    /// <summary>
    /// The attach dialog, doc center and mini doc center sinks share handler names and args types,
    /// so only the sink type name separates their events.
    /// </summary>
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnCommandExecuted(object sender, DocCenterUI.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
}

partial class MiniDocCenterViewModelEvents
{
    private void OnLoadData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
    private void OnCommandExecuted(object sender, DocCenterUI.Commands.ExecutedCommandEventArgs e) => Module1.ToHost(this, e);
}

partial class QB1099ViewModelEvent
{
    /// <summary>
    /// The sink name sent is exactly "QB1099ViewModelEvent", singular. The args types resolve
    /// through the QB1099Wizard.DataAccess using directive.
    /// </summary>
    private void OnSelect1099VendorLoadCommandExecute(object sender, QBVendorLoadCmdArgs e) => Module1.ToHost(this, e);
    private void OnSelect1099VendorUpdateCommandExecute(object sender, QBVendorUpdateCmdArgs e) => Module1.ToHost(this, e);
    private void OnVendorLoadCommandExecute(object sender, QB1099VendorLoadCmdArgs e) => Module1.ToHost(this, e);
    private void OnVendorUpdateCommandExecute(object sender, QB1099VendorUpdateCmdArgs e) => Module1.ToHost(this, e);
    private void OnThresholdLoadCommandExecute(object sender, QB1099ThresholdLoadCmdArgs e) => Module1.ToHost(this, e);
    private void OnThresholdUpdateCommandExecute(object sender, QB1099ThresholdUpdateCmdArgs e) => Module1.ToHost(this, e);
    private void OnAccountLoadCommandExecute(object sender, QB1099AccountLoadCmdArgs e) => Module1.ToHost(this, e);
    private void OnAccountUpdateCommandExecute(object sender, QB1099AccountUpdateCmdArgs e) => Module1.ToHost(this, e);
    private void OnAllAccountLoadCommandExecute(object sender, QBAccountLoadCmdArgs e) => Module1.ToHost(this, e);
    private void OnAllAccountUpdateCommandExecute(object sender, QBAccountUpdateCmdArgs e) => Module1.ToHost(this, e);
}

partial class QBTransactionLeftPaneEvent
{
    /// <summary>
    /// The host sees this sink as "QBTransactionLeftPaneEvent".
    /// </summary>
    private void OnCommandExecuted(object sender, TransactionLeftPane.Commands.ExecutedHomePageCommandEventArgs e) => Module1.ToHost(this, e);
    private void OnLoadInvoiceData(object sender, RoutedEventArgs e) => Module1.ToHost(this, e);
}
