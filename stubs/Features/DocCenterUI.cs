// Stand-in for the host's DocCenterUI assembly (Doc Center, attach-documents dialog, mini doc center):
// the view models and items 007 drives, holding what is set; their events are raised by the windows.
using System;
using System.Windows;

namespace DocCenterUI.Commands
{
    public class ExecutedCommandEventArgs : EventArgs { }
}

namespace DocCenterUI.ViewModel
{
    using DocCenterUI.Commands;

    public class AttachDialogViewModel
    {
        public static AttachDialogViewModel Instance { get; } = new AttachDialogViewModel();
        public bool PermissionToAddDocs { get; set; }
        public event RoutedEventHandler LoadDataExecuted;
        public event EventHandler<ExecutedCommandEventArgs> UICommandExecuted;
        public string GetHapID() => "AttachDocuments";
    }

    public class DocCenterViewModel
    {
        public static DocCenterViewModel Instance { get; } = new DocCenterViewModel();
        public string FTUBarTipsState { get; set; }
        public event RoutedEventHandler DocCenterLoadDataExecuted;
        public event EventHandler<ExecutedCommandEventArgs> DocCenterUICommandExecuted;
        public event EventHandler<ExecutedCommandEventArgs> DocItemCommandExecuted;
        public string GetHapID() => "DocCenter";
    }

    public class MiniDocCenterViewModel
    {
        public static MiniDocCenterViewModel Instance { get; } = new MiniDocCenterViewModel();
        public event RoutedEventHandler LoadDataExecuted;
        public event EventHandler<ExecutedCommandEventArgs> UICommandExecuted;
        public string GetHapID() => "MiniDocCenter";
    }

    public class DocCenterCommonState
    {
        public static DocCenterCommonState Instance { get; } = new DocCenterCommonState();
        public bool IsRecommendationEnabled { get; set; }
        public string ShowWindow { get; set; }
        public string IsSignInVisible { get; set; }
        public string MigrationStatusBarText { get; set; }
        public string MigrationCurrentFile { get; set; }
        public string MigrationProgressTotalFileCount { get; set; }
        public string MigrationFilesFailedCount { get; set; }
        public string MigrationProgressPercentageBytes { get; set; }
        public bool IsDocManActive { get; set; }
        public bool ShowOnlineAddAndScan { get; set; }
        public bool IsFilesMissingEnabled { get; set; }

        /// <summary>Back to the state of a closed company file.</summary>
        public void CleanUp()
        {
            IsRecommendationEnabled = IsDocManActive = ShowOnlineAddAndScan = IsFilesMissingEnabled = false;
            ShowWindow = IsSignInVisible = MigrationStatusBarText = MigrationCurrentFile = null;
            MigrationProgressTotalFileCount = MigrationFilesFailedCount = MigrationProgressPercentageBytes = null;
        }
    }

    public class DocItem
    {
        public string Description { get; set; }
        public string FileName { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string AddedBy { get; set; }
        public string Size { get; set; }
        public string Keywords { get; set; }
        public string Comments { get; set; }
        public string FileLink { get; set; }
        public string DateAttachedInSeconds { get; set; }
        public string ID { get; set; }
        public bool IsChecked { get; set; }
        public bool IsLocallyAttached { get; set; }
        public short EntityKind { get; set; }
        public short EntityType { get; set; }
        public long EntityIdent { get; set; }
        public string IPPRecordID { get; set; }
        public bool IsAttached { get; set; }
        public string AttachedTo { get; set; }
        public long SizeNumeric { get; set; }
        public string UpdateID { get; set; }
    }

    public class DocRecommendation
    {
        public string HeaderTitle { get; set; }
        public string HeaderSubTitle { get; set; }
        public string RTitle { get; set; }
        public string RTitleAction { get; set; }
        public string RSuggestion { get; set; }
        public string RUsageInterpretation { get; set; }
        public string RUsageInterpretation_Visibility { get; set; }
        public string RUsageInterpretation_Height { get; set; }
        public string RBulletText1 { get; set; }
        public string RBulletText2 { get; set; }
        public string RBulletText3 { get; set; }
        public string RAction { get; set; }
        public string RButtonText { get; set; }
        public string RButtonLabelText { get; set; }
        public string ATitleAction { get; set; }
        public string ATitle { get; set; }
        public string ABulletText1 { get; set; }
        public string ABulletText2 { get; set; }
        public string ABulletText3 { get; set; }
        public string AAction { get; set; }
        public string AButtonText { get; set; }
        public string AButtonLabelText { get; set; }
        public string RUsageStatistics_OD { get; set; }
        public string RUsageStatistics_SD { get; set; }
    }
}
