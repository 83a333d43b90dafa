/*
 * Drives a WiX Burn setup screen. The constructor checks Windows 10, .NET and disk space, and only
 * when all three pass does it subscribe to the engine's detect, plan, apply, cache and execute
 * events. Detection handlers pick which action the screen offers (install, upgrade, repair, change
 * or uninstall) and fill in the organization token from the clipboard field, a ClickOnce install,
 * the installed config file, the registry or app data. Button commands record a LaunchAction and
 * call Plan; OnPlanComplete then starts Apply, the progress handlers update Progress, and
 * OnApplyComplete writes config and shortcuts and shows the result. Engine callbacks share state
 * under lock(this), show dialogs through the UI dispatcher, and wait on a reset event while the
 * user answers a prompt.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace ConsumerBootstrapperUI {
    /// <summary>
    /// View model bound by the setup window. Visibility and text properties raise PropertyChanged.
    /// The *Enabled flags are plain properties read by the RelayCommand CanExecute lambdas, so a
    /// button's enabled state only refreshes when WPF re-queries commands, for example after the
    /// InvalidateRequerySuggested posts in OnApplyBegin and OnApplyComplete.
    /// </summary>
    public class MainViewModel : ViewModelBase {
        /// <summary>
        /// Tracks the setup through Burn's phases. OnDetectBegin sets Initializing and
        /// OnDetectPackageComplete sets the Detected values. OnPlanComplete sets Applying. Applied
        /// or Failed come from OnApplyComplete, or Failed from a negative detect or plan status.
        /// </summary>
        public enum InstallationState {
            Initializing,
            DetectedAbsent,
            DetectedPresent,
            DetectedNewer,
            Applying,
            Applied,
            Failed
        }

        /// <summary>
        /// File name joined to the registered installation folder to form m_exePath. That path is
        /// used for the version lookup, the user config, shortcuts and the launch at the end.
        /// </summary>
        private const string CONSUMER_ASSISTANT_EXE = "cynodor.exe";
        /// <summary>
        /// Apply phase count reported by OnApplyPhaseCount. The cache and execute percentages are
        /// summed and divided by it to get Progress, so it has to hold a nonzero value before any
        /// progress callback divides by it.
        /// </summary>
        private int m_phaseCount;
        /// <summary>
        /// Compared with ErrorEventArgs.ErrorCode in OnError. During apply this code rolls State
        /// back to PreApplyState instead of showing the retry dialog.
        /// </summary>
        private const int ERROR_UserCancelled = 1223;
        public bool FatalError { get; set; } = false;
        /// <summary>
        /// Set only by OnDetectRelatedBundle: true for a major upgrade, false for a downgrade. It
        /// selects the upgrade texts, hides the token controls in NextExecute, and triggers the
        /// config takeover after a successful install.
        /// </summary>
        private bool IsUpgrade { get; set; } = false;
        /// <summary>
        /// Set when the user confirms Cancel during apply or aborts the files-in-use prompt.
        /// OnApplyComplete then shows the "not completed" text rather than the error text.
        /// ShowHideUIElements clears it when a new action starts.
        /// </summary>
        public bool UserCancelled { get; set; } = false;
        /// <summary>
        /// Shared cancel flag. Once true, the progress, cache and MSI message handlers answer
        /// Result.Cancel and OnError stops prompting. It is set by a confirmed user cancel, an MSI
        /// error message, a failing package, an aborted files-in-use prompt, or Cancel in the error
        /// dialog.
        /// </summary>
        public bool Cancelled { get; set; } = false;
        /// <summary>
        /// Column for the Cancel button, exposed as CancelColumn. It moves from 2 to 4 when a
        /// blocking condition is shown and on the finished screen.
        /// </summary>
        private int _cancelCol = 2;
        private bool _isStartMenuChecked = false;
        private bool _desktopVisible = false;
        /// <summary>
        /// Starts checked. CancelExecute creates the desktop shortcut only when this checkbox is
        /// both visible and checked.
        /// </summary>
        private bool _isDesktopChecked = true;
        private bool _launchCheckBoxVisible = false;
        /// <summary>
        /// Starts checked. On close, the finished screen launches m_exePath when the launch
        /// checkbox is visible and this is still true.
        /// </summary>
        private bool _isLaunchChecked = true;
        /// <summary>
        /// True from the moment an action starts until OnApplyComplete. While true and not
        /// applying, CancelExecute shows a wait message instead of closing.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Version read from the installed exe during detection. After a successful uninstall it is
        /// stored as the skipped version; if it stayed null, an error is logged instead.
        /// </summary>
        private Version m_installedVersion;

        public MainWindow MainDialog { get; set; } = null;

        private string _welcomeProductName;
        private string _installerTitle;
        private string _launchCheckBoxContent;
        private bool _startMenuVisible;
        private bool _installVisible;
        private bool _uninstallVisible;
        private bool _changeVisible;
        private bool _repairVisible;
        private bool _cancelVisible;
        private bool _nextVisible;
        private bool _orgTokenLabelVisible;
        private bool _progressVisible;
        private string _progressBarLabelContent;
        private bool _orgTokenVisible;
        private bool _welcomeVisible;
        private string _organizationToken;
        private bool _orgInfoLabelVisible;
        private string _orgInfoLabel;
        private int _progress;
        private string _orgTokenLabelContent;
        private string _infoLabel;
        private string _infoLabelFontSize = "13";
        private string _infoLabelFontWeight = "Normal";
        private string _installContent;
        private string _cancelContent;
        private bool _successLabelVisible;
        private string _successLabel;

        /// <summary>
        /// Precondition results are stored first because NextExecute reads them later to pick a
        /// blocking message. A failed product-name check sets FatalError and returns before any
        /// title text, button state or Next is set.
        /// </summary>
        public MainViewModel(BootstrapperApplication bootstrapper) {
            Bootstrapper = bootstrapper;
            m_installedVersion = null;
            // Assigned before any of the SetupHelper checks below are called.
            SetupHelper.Engine = bootstrapper.Engine;
            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Checking preconditions...");
            m_isWindows10 = SetupHelper.CheckPlatform();
            m_isNETInstalled = SetupHelper.IsNETFrameworkInstalled();
            m_hasEnoughDiskspace = SetupHelper.CheckDiskSpace();
            if (!SetupHelper.CheckProductName()) {
                ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_setup_error"),
                               Localizer.GetInstance().GetLocalizedString("localized_string_error_caption"),
                               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                FatalError = true;
                return;
            } else {
                ProductName = SetupHelper.ProductName;
                // Uses the same localized title as InstallerTitle, but every occurrence of
                // "Dragon" is removed from the formatted string.
                WelcomeProductName = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_title"), ProductName).Replace("Dragon", "");
                InstallerTitle = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_title"), ProductName);
                LaunchCheckBoxContent = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_launch_application_checkbox"), ProductName);
                CancelContent = Localizer.GetInstance().GetLocalizedString("localized_string_cancel_button");
                // On the welcome page only Cancel is usable. Every action button starts hidden and
                // disabled until detection or NextExecute chooses one.
                CancelVisible = CancelEnabled = WelcomeVisible = true;
                RepairVisible = ChangeVisible = UninstallVisible = InstallVisible = false;
                RepairEnabled = ChangeEnabled = UninstallEnabled = InstallEnabled = NewInstallOrUpgrade = false;

                // Handlers are attached only here. On a machine that fails any check, no handler
                // of this class sees detection, and the screen stays on the welcome page with
                // Next.
                if (m_isWindows10 && m_isNETInstalled && m_hasEnoughDiskspace) {
                    Bootstrapper.DetectBegin += OnDetectBegin;
                    Bootstrapper.DetectPackageComplete += OnDetectPackageComplete;
                    Bootstrapper.DetectRelatedBundle += OnDetectRelatedBundle;
                    Bootstrapper.DetectComplete += OnDetectComplete;
                    Bootstrapper.PlanPackageBegin += OnPlanPackageBegin;
                    Bootstrapper.PlanComplete += OnPlanComplete;
                    Bootstrapper.ApplyBegin += OnApplyBegin;
                    Bootstrapper.ApplyComplete += OnApplyComplete;
                    Bootstrapper.Error += OnError;
                    Bootstrapper.ExecuteMsiMessage += OnExecuteMsiMessage;
                    Bootstrapper.ExecuteProgress += OnExecuteProgress;
                    Bootstrapper.Progress += OnProgress;
                    Bootstrapper.CacheAcquireProgress += OnCacheAcquireProgress;
                    Bootstrapper.CacheComplete += OnCacheComplete;
                    Bootstrapper.ApplyPhaseCount += OnApplyPhaseCount;
                    Bootstrapper.ExecutePackageBegin += OnExecutePackageBegin;
                    Bootstrapper.ExecutePackageComplete += OnExecutePackageComplete;
                    Bootstrapper.ExecuteFilesInUse += OnExecuteFilesInUse;
                    // The ClickOnce and clipboard tokens are gathered now and read later in
                    // OnDetectPackageComplete when the package is found absent. CheckClickOnce
                    // fills m_clickOnceOrgToken through the ref argument.
                    m_isClickOnceInstalled = SetupHelper.CheckClickOnce(ref m_clickOnceOrgToken);
                    m_clipboardOrgToken = SetupHelper.CheckClipboardForToken();
                    CheckCommandLineArgs();
                }

                // Next is shown even when preconditions fail, so the user reaches NextExecute and
                // sees which requirement is missing.
                NextVisible = true;
            }
        }

        /// <summary>
        /// Holds the State captured by OnPlanComplete just before Apply. OnError restores State to
        /// it on a user-cancel error, and OnApplyComplete skips all result handling when State
        /// equals it again. When no plan ran, as with ChangeExecute, it keeps its default,
        /// Initializing.
        /// </summary>
        public InstallationState PreApplyState { get; set; }

        public InstallationState State { get; set; }

        /// <summary>
        /// While true, OnExecuteProgress blocks on m_resumeResetEvent and OnExecuteMsiMessage
        /// answers Result.Suspend. It is raised around the cancel confirmation, failed packages and
        /// the files-in-use prompt.
        /// </summary>
        public bool Suspended { get; set; }

        public string ProductName { get; set; }

        public string Message { get; set; }
        /// <summary>
        /// Each holds a 0–100 percentage for its phase. Their sum divided by m_phaseCount gives
        /// Progress.
        /// </summary>
        public int CacheProgress { get; set; }
        public int ExecuteProgress { get; set; }

        public string WelcomeProductName {
            get { return _welcomeProductName; }
            set
            {
                if (value != _welcomeProductName) {
                    _welcomeProductName = value;
                    RaisePropertyChanged("WelcomeProductName");
                }
            }
        }

        public string InstallerTitle
        {
            get { return _installerTitle; }
            set
            {
                if (value != _installerTitle) {
                    _installerTitle = value;
                    RaisePropertyChanged("InstallerTitle");
                }
            }
        }

        public string LaunchCheckBoxContent {
            get { return _launchCheckBoxContent; }
            set
            {
                if (value != _launchCheckBoxContent) {
                    _launchCheckBoxContent = value;
                    RaisePropertyChanged("LaunchCheckBoxContent");
                }
            }
        }

        public int CancelColumn {
            get { return _cancelCol; }
            set
            {
                if (value != _cancelCol) {
                    _cancelCol = value;
                    RaisePropertyChanged("CancelColumn");
                }
            }
        }

        public bool StartMenuVisible {
            get { return _startMenuVisible; }
            set
            {
                if (value != _startMenuVisible) {
                    _startMenuVisible = value;
                    RaisePropertyChanged("StartMenuVisible");
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged.
        /// InstallExecute turns it into the StartMenuEntry engine variable, "1" or "0".
        /// </summary>
        public bool IsStartMenuChecked {
            get { return _isStartMenuChecked; }
            set {
                _isStartMenuChecked = value;
                RaisePropertyChanged("IsStartMenuChecked");
            }
        }

        public bool DesktopCheckBoxVisible {
            get { return _desktopVisible; }
            set
            {
                if (value != _desktopVisible) {
                    _desktopVisible = value;
                    RaisePropertyChanged("DesktopCheckBoxVisible");
                }
            }
        }

        public bool IsDesktopChecked {
            get { return _isDesktopChecked; }
            set {
                _isDesktopChecked = value;
                RaisePropertyChanged("IsDesktopChecked");
            }
        }

        public bool LaunchCheckBoxVisible {
            get { return _launchCheckBoxVisible; }
            set
            {
                if (value != _launchCheckBoxVisible) {
                    _launchCheckBoxVisible = value;
                    RaisePropertyChanged("LaunchCheckBoxVisible");
                }
            }
        }

        public bool IsLaunchChecked {
            get { return _isLaunchChecked; }
            set {
                _isLaunchChecked = value;
                RaisePropertyChanged("IsLaunchChecked");
            }
        }

        public bool InstallVisible {
            get { return _installVisible; }
            set {
                _installVisible = value;
                RaisePropertyChanged("InstallVisible");
            }
        }

        /// <summary>
        /// Read by InstallCommand's CanExecute. The OrganizationToken setter sets it;
        /// InstallExecute and OnApplyBegin clear it. It has no change notification, so the button
        /// follows it only on command re-query.
        /// </summary>
        public bool InstallEnabled { get; set; }

        /// <summary>
        /// Set when the package is absent and no upgrade was detected, or when a major upgrade is
        /// detected. NextExecute then shows the install or upgrade controls.
        /// </summary>
        public bool NewInstallOrUpgrade { get; set; }

        public bool UninstallVisible {
            get { return _uninstallVisible; }
            set {
                _uninstallVisible = value;
                RaisePropertyChanged("UninstallVisible");
            }
        }

        public bool UninstallEnabled { get; set; }

        public bool ChangeVisible {
            get { return _changeVisible; }
            set {
                _changeVisible = value;
                RaisePropertyChanged("ChangeVisible");
            }
        }

        public bool ChangeEnabled { get; set; }

        public bool RepairVisible {
            get { return _repairVisible; }
            set {
                _repairVisible = value;
                RaisePropertyChanged("RepairVisible");
            }
        }

        public bool RepairEnabled { get; set; }

        public bool CancelVisible {
            get { return _cancelVisible; }
            set {
                _cancelVisible = value;
                RaisePropertyChanged("CancelVisible");
            }
        }

        public bool CancelEnabled { get; set; }

        /// <summary>
        /// Showing or hiding Next also enables or disables its command, so NextEnabled never needs
        /// setting separately.
        /// </summary>
        public bool NextVisible {
            get { return _nextVisible; }
            set {
                _nextVisible = value;
                RaisePropertyChanged("NextVisible");
                NextEnabled = _nextVisible;
            }
        }

        public bool NextEnabled { get; set; }

        /// <summary>
        /// Raises no change notification; only CancelExecute reads it.
        /// </summary>
        public bool IsBusy {
            get {
                return (_isBusy);
            }
            set {
                _isBusy = value;
            }
        }

        /// <summary>
        /// When true, OnDetectComplete starts UninstallExecute by itself in any non-Full display.
        /// OnApplyComplete then quits the engine with code 0 instead of showing a result.
        /// </summary>
        public bool IsQuietUninstall { get; set; }

        /// <summary>
        /// This label is also made visible by the OrgTokenLabelContent setter whenever its text
        /// changes.
        /// </summary>
        public bool OrgTokenLabelVisible {
            get { return _orgTokenLabelVisible; }
            set {
                _orgTokenLabelVisible = value;
                RaisePropertyChanged("OrgTokenLabelVisible");
            }
        }

        public bool ProgressVisible { 
            get { return _progressVisible; }
            set {
                _progressVisible = value;
                RaisePropertyChanged("ProgressVisible");
            }
        }

        public string ProgressBarLabelContent
        {
            get { return _progressBarLabelContent; }
            set
            {
                if (value != _progressBarLabelContent) {
                    _progressBarLabelContent = value;
                    RaisePropertyChanged("ProgressBarLabelContent");
                }
            }
        }

        public bool OrgTokenVisible {
            get { return _orgTokenVisible; }
            set {
                _orgTokenVisible = value;
                RaisePropertyChanged("OrgTokenVisible");
            }
        }

        public bool WelcomeVisible {
            get { return _welcomeVisible; }
            set {
                _welcomeVisible = value;
                RaisePropertyChanged("WelcomeVisible");
            }
        }

        /// <summary>
        /// Every new value is validated. A well-formed token enables Install, Repair and Change; a
        /// malformed or empty one disables all three. Assigning the same value again does nothing,
        /// so the flags keep the result of the last distinct value.
        /// </summary>
        public string OrganizationToken
        {
            get { return _organizationToken; }
            set {
                if (value != _organizationToken) {
                    _organizationToken = value;
                    RaisePropertyChanged("OrganizationToken");
                    if (IsValidToken(_organizationToken)) {
                        InstallEnabled = true;
                        RepairEnabled = true;
                        ChangeEnabled = true;
                    } else {
                        InstallEnabled = false;
                        RepairEnabled = false;
                        ChangeEnabled = false;
                    }
                }
            }
        }

        public bool OrgInfoLabelVisible
        {
            get { return _orgInfoLabelVisible; }
            set
            {
                if (value != _orgInfoLabelVisible) {
                    _orgInfoLabelVisible = value;
                    RaisePropertyChanged("OrgInfoLabelVisible");
                }
            }
        }

        /// <summary>
        /// Changing the text makes the label visible again. Code that wants it hidden has to set
        /// OrgInfoLabelVisible after setting the text.
        /// </summary>
        public string OrgInfoLabel {
            get { return _orgInfoLabel;  }
            set
            {
                if (value != _orgInfoLabel) {
                    _orgInfoLabel = value;
                    RaisePropertyChanged("OrgInfoLabel");
                    OrgInfoLabelVisible = true;
                }
            }
        }

        /// <summary>
        /// Raises a change only for a different value. The progress handlers compute it from
        /// CacheProgress, ExecuteProgress and m_phaseCount.
        /// </summary>
        public int Progress {
            get { return _progress; }
            set {
                if (value != _progress) {
                    _progress = value;
                    RaisePropertyChanged("Progress");
                }
            }
        }

        public string OrgTokenLabelContent
        {
            get { return _orgTokenLabelContent; }
            set
            {
                if (value != _orgTokenLabelContent) {
                    _orgTokenLabelContent = value;
                    RaisePropertyChanged("OrgTokenLabelContent");
                    OrgTokenLabelVisible = true;
                }
            }
        }

        /// <summary>
        /// Any change to the text also shows the success label. ShowMessage relies on this for both
        /// errors and success messages.
        /// </summary>
        public string InfoLabel
        {
            get { return _infoLabel; }
            set {
                if (value != _infoLabel) {
                    _infoLabel = value;
                    RaisePropertyChanged("InfoLabel");
                    SuccessLabelVisible = true;
                }
            }
        }

        /// <summary>
        /// Weight follows size: any value other than "13" makes the label bold, and "13" makes it
        /// normal. ShowMessage passes "15" for success and "13" for failure, so success text
        /// appears larger and bold.
        /// </summary>
        public string InfoLabelFontSize {
            get { return _infoLabelFontSize; }
            set {
                if (value != _infoLabelFontSize) {
                    _infoLabelFontSize = value;
                    RaisePropertyChanged("InfoLabelFontSize");
                    if (_infoLabelFontSize != "13") {
                        InfoLabelFontWeight = "Bold";
                    } else
                        InfoLabelFontWeight = "Normal";
                }
            }
        }

        public string InfoLabelFontWeight {
            get { return _infoLabelFontWeight; }
            set {
                if (value != _infoLabelFontWeight) {
                    _infoLabelFontWeight = value;
                    RaisePropertyChanged("InfoLabelFontWeight");
                }
            }
        }

        public string InstallContent {
            get { return _installContent; }
            set {
                if (value != _installContent) {
                    _installContent = value;
                    RaisePropertyChanged("InstallContent");
                }
            }
        }

        public string CancelContent {
            get { return _cancelContent; }
            set {
                if (value != _cancelContent) {
                    _cancelContent = value;
                    RaisePropertyChanged("CancelContent");
                }
            }
        }

        public bool SuccessLabelVisible {
            get { return _successLabelVisible; }
            set {
                if (value != _successLabelVisible) {
                    _successLabelVisible = value;
                    RaisePropertyChanged("SuccessLabelVisible");
                }
            }
        }

        public string SuccessLabel
        {
            get { return _successLabel; }
            set {
                if (value != _successLabel) {
                    _successLabel = value;
                    RaisePropertyChanged("SuccessLabel");
                }
            }
        }

        public BootstrapperApplication Bootstrapper {
            get;
            private set;
        }

        /// <summary>
        /// Finds the first argument starting with "/orgtoken=" in any letter case and stores the
        /// text after the first '=' into the same field the clipboard check fills. Example:
        /// "/OrgToken=ab12=x" yields "ab12", because Split cuts at every '='. "/orgtoken=" alone
        /// yields an empty string, and the search still stops there.
        /// </summary>
        private void CheckCommandLineArgs() {
            string[] args = Bootstrapper.Command.GetCommandLineArgs();
            foreach(var arg in args) {
                if (arg.ToLower().StartsWith("/orgtoken=")) {
                    string[] splittedCmd = arg.Split(new char[] { '=' });
                    if (splittedCmd.Length > 1) {
                        m_clipboardOrgToken = splittedCmd[1];
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OrgToken passed as commandline argument: " + m_clipboardOrgToken);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Accepts only five groups of ASCII letters and digits, of lengths 8, 4, 4, 4 and 12,
        /// joined by hyphens and anchored at both ends. Example:
        /// "abcd1234-ab12-cd34-ef56-0123456789ab" passes; the same text in braces, with spaces, or
        /// with a three-character group fails. Null or empty returns false without logging.
        /// </summary>
        private bool IsValidToken(string token) {
            if (string.IsNullOrEmpty(token))
                return false;
            string pattern = @"^[A-Za-z0-9]{8}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{12}$";
            if (Regex.IsMatch(token, pattern)) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Token has valid format");
                return true;
            } else {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Token does not have a valid format");
                return false;
            }
        }

        /// <summary>
        /// Switches to the in-progress layout shared by every action: busy, progress visible,
        /// Cancel usable, token controls and finish checkboxes hidden. It also clears both cancel
        /// flags from any earlier attempt, so the engine callbacks do not cancel the new run
        /// immediately.
        /// </summary>
        private void ShowHideUIElements() {
            IsBusy = true;
            ProgressVisible = true;
            CancelEnabled = true;
            CancelVisible = true;
            Cancelled = UserCancelled = false;
            OrgTokenLabelVisible = false;
            OrgInfoLabelVisible = false;
            OrgTokenVisible = false;
            LaunchCheckBoxVisible = false;
            DesktopCheckBoxVisible = false;
        }

        private void InstallExecute() {
            // Command and engine handlers all lock this instance, so updates from the UI thread
            // and from engine callbacks do not interleave.
            lock(this) {
                // Cleared before the token check. After an invalid token, Install stays disabled
                // until the OrganizationToken setter receives a new, valid value.
                InstallEnabled = false;

                if (!IsValidToken(OrganizationToken)) {
                    ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_invalid_orgtoken_error"),
                                   Localizer.GetInstance().GetLocalizedString("localized_string_error_caption"),
                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                ShowHideUIElements();

                // Only the InfoLabel text has a lasting effect here. The shortcut variables
                // written in this branch are replaced by the checkbox-based "1"/"0" values before
                // Plan runs.
                if (IsUpgrade) {
                    Bootstrapper.Engine.StringVariables["StartMenuEntry"] = "no";
                    Bootstrapper.Engine.StringVariables["DesktopShortcut"] = "no";
                    InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_progress"), ProductName);
                } else {
                    Bootstrapper.Engine.StringVariables["StartMenuEntry"] = "yes";
                    Bootstrapper.Engine.StringVariables["DesktopShortcut"] = "yes";
                    InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_install_progress"), ProductName);
                }

                Bootstrapper.Engine.StringVariables["OrgToken"] = OrganizationToken;
                Bootstrapper.Engine.StringVariables["StartMenuEntry"] = IsStartMenuChecked ? "1" : "0";
                Bootstrapper.Engine.StringVariables["DesktopShortcut"] = IsDesktopChecked ? "1" : "0";
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: InstallExecute");
                m_selectedAction = LaunchAction.Install;
                // Starts the chain: OnPlanComplete calls Apply, and OnApplyComplete finishes the
                // run.
                Bootstrapper.Engine.Plan(LaunchAction.Install);
            }
        }

        /// <summary>
        /// Needs no token check; uninstall works from the detected install. m_selectedAction later
        /// picks the uninstall texts in OnError and OnApplyComplete.
        /// </summary>
        private void UninstallExecute() {
            lock(this) {
                UninstallEnabled = false;
                ShowHideUIElements();
                InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_progress"), ProductName);
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: UninstallExecute");
                m_selectedAction = LaunchAction.Uninstall;
                Bootstrapper.Engine.Plan(LaunchAction.Uninstall);
            }
        }

        /// <summary>
        /// Change never runs the engine. It writes the new token into the installed app's user
        /// config at m_exePath, then calls OnApplyComplete directly. State was never set to
        /// Applying and PreApplyState was never captured, so OnApplyComplete handles the status
        /// like a real apply.
        /// </summary>
        private void ChangeExecute() {
            lock (this) {
                if (!IsValidToken(OrganizationToken)) {

                    ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_invalid_orgtoken_error"), 
                                  Localizer.GetInstance().GetLocalizedString("localized_string_error_caption"), 
                                  System.Windows.Forms.MessageBoxButtons.OK, 
                                  System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                ChangeEnabled = false;
                ShowHideUIElements();
                InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_change_progress"), ProductName);
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: ChangeExecute");
                m_selectedAction = LaunchAction.Modify;
                // Success becomes status 0, which OnApplyComplete turns into Applied with the
                // change success text. Failure becomes -1, a negative status, which gives Failed.
                int status = SetupHelper.SetUserConfigSetting(m_exePath, "OrganizationToken", OrganizationToken) ? 0 : -1;
                OnApplyComplete(this, new ApplyCompleteEventArgs(status, ApplyRestart.None));
            }
        }

        /// <summary>
        /// Passes the token to the engine as OrgToken and plans LaunchAction.Repair. The shortcut
        /// variables are not written here.
        /// </summary>
        private void RepairExecute() {
            lock(this) {
                if (!IsValidToken(OrganizationToken)) {
                    ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_invalid_orgtoken_error"),
                                   Localizer.GetInstance().GetLocalizedString("localized_string_error_caption"),
                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                RepairEnabled = false;
                ShowHideUIElements();

                InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_repair_progress"), ProductName);
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: RepairExecute");
                m_selectedAction = LaunchAction.Repair;
                Bootstrapper.Engine.StringVariables["OrgToken"] = OrganizationToken;
                Bootstrapper.Engine.Plan(LaunchAction.Repair);
            }
        }

        /// <summary>
        /// Leaves the welcome page. Each failed check overwrites InfoLabel, so when several fail
        /// the last one wins: a downgrade notice replaces a disk-space message, which replaces the
        /// .NET message, which replaces the Windows 10 message.
        /// </summary>
        private void NextExecute() {
            lock (this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: NextExecute");
                if (!m_isWindows10) {
                    InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_application_needsWindows10"), ProductName, "Windows 10");
                    CancelColumn = 4;
                }
                if (!m_isNETInstalled) {
                    InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_application_needsDotNet"), "4.7.2", ProductName);
                    CancelColumn = 4;
                }
                if (!m_hasEnoughDiskspace) {
                    InfoLabel = Localizer.GetInstance().GetLocalizedString("localized_string_not_enough_diskspace_error");
                    CancelColumn = 4;
                }
                if (m_isDowngrade) {
                    InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_downgrade_information"), ProductName);
                    CancelColumn = 4;
                }
                if (NewInstallOrUpgrade) {
                    InstallVisible = true;
                    OrgTokenVisible = true;
                    OrgTokenLabelVisible = true;
                    OrgInfoLabelVisible = true;

                    // The token label text depends on whether detection already filled in a token;
                    // the info line is the same in both cases.
                    if (!string.IsNullOrEmpty(OrganizationToken)) {
                        OrgTokenLabelContent = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_registry");
                        OrgInfoLabel = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_info");
                    } else {
                        OrgTokenLabelContent = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_new");
                        OrgInfoLabel = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_info");
                    }
                    // For an upgrade the token came from the installed config, so the token
                    // controls are hidden. These hides come after the label assignments above
                    // because new label text makes the labels visible again.
                    if (IsUpgrade) {
                        InstallContent = Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_button");
                        OrgTokenVisible = false;
                        OrgTokenLabelVisible = false;
                        OrgInfoLabelVisible = false;
                        InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_info"), ProductName);
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Upgrade");
                    } else {
                        InstallContent = Localizer.GetInstance().GetLocalizedString("localized_string_install_button");
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Install");
                    }
                }
                // Hiding Next also disables its command through the NextVisible setter.
                NextVisible = false;
                WelcomeVisible = false;
                ProgressVisible = false;
            }
        }

        /// <summary>
        /// Handles engine errors. If a cancel is already under way, the answer is Cancel with no
        /// prompt. A user-cancel code during apply rolls State back to PreApplyState and answers
        /// Ok, which makes OnApplyComplete skip its result screen. Any other error asks Retry or
        /// Cancel: Retry returns Result.Retry at once, and Cancel sets Cancelled so later callbacks
        /// also cancel.
        /// </summary>
        private void OnError(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Error occurred: " + e.ErrorMessage + ". ErrorCode: " + e.ErrorCode.ToString());
                if (!Cancelled) {
                    // If the error is that the user canceled, go back to what we were doing before we applied.
                    if (InstallationState.Applying == State && e.ErrorCode == ERROR_UserCancelled) {
                        State = PreApplyState;
                    }
                    else {
                        // Get the error message.
                        Message = e.ErrorMessage;
                        string warning;
                        warning = Localizer.GetInstance().GetLocalizedString("localized_string_setup_error");
                        // Message choice: Install while upgrading gets the upgrade error, and
                        // Uninstall and Repair get their own. Anything else, including a fresh
                        // install or Change, keeps the generic setup error.
                        if (m_selectedAction == LaunchAction.Install && IsUpgrade)
                            warning = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_error"), ProductName);
                        else if (m_selectedAction == LaunchAction.Uninstall)
                            warning = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_error"), ProductName);
                        else if (m_selectedAction == LaunchAction.Repair)
                            warning = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_repair_error"), ProductName);
                        if (ShowMessageBox(warning, Localizer.GetInstance().GetLocalizedString("localized_string_warning_caption"), System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Retry) {
                            e.Result = Result.Retry;
                            return;
                        }
                        Cancelled = true;
                    }
                }
                e.Result = Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Shows a result or error. It logs the text, puts it in InfoLabel (which also shows the
        /// success label), picks the font through InfoLabelFontSize, hides the token and progress
        /// controls, and keeps Cancel usable. With bSuccess false the size is "13" and the weight
        /// normal.
        /// </summary>
        private void ShowMessage(string msg, bool bSuccess = true) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: " + msg);
                InfoLabel = msg;
                if (bSuccess) {
                    InfoLabelFontSize = "15";
                } else {
                    InfoLabelFontSize = "13";
                }
                OrgTokenLabelVisible = OrgTokenVisible = ProgressVisible = false;
                CancelEnabled = CancelVisible = true;
                WelcomeVisible = false;
            }
        }

        private void OnDetectBegin(object sender, DetectBeginEventArgs e) {
            lock(this) {
                // Each detect pass starts from Initializing.
                State = InstallationState.Initializing;
            }
        }

        /// <summary>
        /// Only the package with id "DMOConsumerPackage" drives the screen; other packages are only
        /// logged. Absent means a fresh install unless OnDetectRelatedBundle has already set
        /// upgrade mode, in which case the token from the installed config is kept. Present means
        /// the launch action picks the screen, and each such branch returns before the generic Next
        /// logic at the end.
        /// </summary>
        private void OnDetectPackageComplete(object sender, DetectPackageCompleteEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Detected package. PackageId: " + e.PackageId.ToString() + ", State: " + e.State.ToString() + ", LaunchAction: " + Bootstrapper.Command.Action.ToString());
                if (e.PackageId == "DMOConsumerPackage") {
                    // Figure out what the current state is.
                    if (PackageState.Absent == e.State) {
                        State = InstallationState.DetectedAbsent;
                        // Token sources for a fresh install, in order: m_clipboardOrgToken when
                        // well-formed, else any non-empty ClickOnce token (not validated here),
                        // else the registry. Example: the clipboard text is malformed and there is
                        // no ClickOnce token, so the registry value is used and
                        // m_isOrgTokenFromRegistry becomes true. If the registry returns null, the
                        // token stays "" and Install stays disabled.
                        if (!IsUpgrade) {
                            OrganizationToken = "";
                            if (!string.IsNullOrEmpty(m_clipboardOrgToken) && IsValidToken(m_clipboardOrgToken))
                                OrganizationToken = m_clipboardOrgToken;
                            else if (!string.IsNullOrEmpty(m_clickOnceOrgToken)) {
                                OrganizationToken = m_clickOnceOrgToken;
                            } else {
                                var OrgToken = SetupHelper.GetOrganizationTokenFromRegistry();
                                if (OrgToken != null) {
                                    OrganizationToken = OrgToken;
                                    m_isOrgTokenFromRegistry = true;
                                }
                            }
                            NewInstallOrUpgrade = true;
                        }
                    }
                    else if (PackageState.Present == e.State) {
                        State = InstallationState.DetectedPresent;

                        // For an installed product the registry token is read first, then replaced
                        // by the value from the exe's user config when one exists, with the
                        // registry as a fallback. Without an installation folder the token comes
                        // from app data. error records any missing piece but only stops the flow
                        // when the launch action is Modify.
                        var installationFolder = SetupHelper.GetInstallationFolderFromRegistry();
                        OrganizationToken = SetupHelper.GetOrganizationTokenFromRegistry();
                        var error = false;
                        if (!string.IsNullOrEmpty(installationFolder)) {
                            m_exePath = Path.Combine(installationFolder, CONSUMER_ASSISTANT_EXE);
                            m_installedVersion = SetupHelper.GetInstalledVersion(m_exePath);
                            if (m_installedVersion != null) {
                                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper: Detected already installed version {0} at following path {1}", m_installedVersion.ToString(), m_exePath));
                                if (!string.IsNullOrEmpty(m_exePath) && File.Exists(m_exePath)) {
                                    // GetUserConfigSettings fills SetupHelper.OrganizationToken
                                    // from the config beside the exe. A false return flags an
                                    // error, but whatever token it left is still read on the next
                                    // line.
                                    if (!SetupHelper.GetUserConfigSettings(m_exePath)) {
                                        error = true;
                                        Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper: Error finding organizationToken in config file at path {0}", m_exePath));
                                    }
                                    OrganizationToken = SetupHelper.OrganizationToken;
                                    if (string.IsNullOrEmpty(OrganizationToken)) {
                                        OrganizationToken = SetupHelper.GetOrganizationTokenFromRegistry();
                                        if (string.IsNullOrEmpty(OrganizationToken)) {
                                            error = true;
                                            Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper: Error finding organizationToken in config file at path {0}", m_exePath));
                                        }
                                    } else {
                                        Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper: Found organizationToken {0} in config file at path {1}", OrganizationToken, m_exePath));
                                    }
                                } else {
                                    error = true;
                                }
                            } else {
                                error = true;
                            }
                        } else {
                            OrganizationToken = SetupHelper.GetOrgTokenFromAppData();
                            if (string.IsNullOrEmpty(OrganizationToken)) {
                                Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper: No registry keys found, no installed files found.");
                                error = true;
                            }
                        }

                        // In Modify mode a missing install or token leaves nothing to change, so
                        // the not-found message is shown and Next is hidden. For other actions the
                        // error is only logged.
                        if (error) {
                            Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper: Error finding installed version {0}", string.IsNullOrEmpty(m_exePath)?"":m_exePath));
                            if (Bootstrapper.Command.Action == LaunchAction.Modify) {
                                ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_program_not_found_on_install_error"), ProductName, ProductName), false);
                                NextVisible = false;
                                return;
                            }
                        }

                        // Each branch ends with return, so the Next logic below runs only for
                        // absent packages or for launch actions not listed here.
                        if (Bootstrapper.Command.Action == LaunchAction.Modify) {
                            ChangeEnabled = ChangeVisible = true;
                            OrgTokenVisible = true;
                            OrgTokenLabelContent = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_installed");
                            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Change");
                            NextVisible = WelcomeVisible = false;
                            CancelEnabled = CancelVisible = true;
                            return;
                        } else if (Bootstrapper.Command.Action == LaunchAction.Uninstall) {
                            InfoLabel = string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_info"), ProductName);
                            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Uninstall");
                            UninstallEnabled = UninstallVisible = true;
                            NextVisible = WelcomeVisible = false;
                            CancelEnabled = CancelVisible = true;
                            return;
                        } else if (Bootstrapper.Command.Action == LaunchAction.Install) {
                            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Repair");
                            OrgTokenVisible = true;

                            if (string.IsNullOrEmpty(OrganizationToken)) {
                                OrgTokenLabelContent = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_new");
                                OrgInfoLabel = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_info");
                            } else 
                                OrgTokenLabelContent = Localizer.GetInstance().GetLocalizedString("localized_string_orgtoken_installed");

                            RepairEnabled = RepairVisible = true;
                            NextVisible = WelcomeVisible = false;
                            CancelEnabled = CancelVisible = true;
                            return;
                        }
                    }

                    // Next is set here only when no downgrade was detected, and for a major
                    // upgrade only when OnDetectRelatedBundle found the installed exe.
                    if (!m_isDowngrade && !(IsUpgrade && string.IsNullOrEmpty(m_exePath)))
                        NextVisible = true;

                    CancelEnabled = CancelVisible = true;
                }

            }
        }

        /// <summary>
        /// Only the related bundle tagged "DMOConsumerBundle" counts. A major upgrade turns on
        /// upgrade mode and reads the installed app's path and token. If no installation folder is
        /// registered, the repair-setup error is shown and Next is not offered. A downgrade sets
        /// m_isDowngrade, so NextExecute shows the downgrade notice.
        /// </summary>
        private void OnDetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Detected related bundle. BundleTag: " + e.BundleTag.ToString() + ", Operation: " + e.Operation.ToString());
                if (e.BundleTag == "DMOConsumerBundle") {
                    if (e.Operation == RelatedOperation.MajorUpgrade) {
                        NewInstallOrUpgrade = true;
                        IsUpgrade = true;
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: MajorUpgrade. Upgrade enabled.");
                        if (!GetInfoOfInstalledVersion(e.Version)) {
                            ShowMessage(Localizer.GetInstance().GetLocalizedString("localized_string_repair_setup_error"), false);
                            CancelEnabled = CancelVisible = true;
                            return;
                        }
                        NextVisible = true;
                    }
                    if (e.Operation == RelatedOperation.Downgrade) {
                        IsUpgrade = false;
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Downgrade.");
                        NextVisible = true;
                        OrgTokenLabelVisible = OrgTokenVisible = ProgressVisible = false;
                        CancelEnabled = CancelVisible = true;
                        m_isDowngrade = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds m_exePath from the registered installation folder and loads the token from that
        /// exe's user config. It returns false only when no folder is registered. A missing token
        /// is just logged: the method still returns true and OrganizationToken keeps its earlier
        /// value.
        /// </summary>
        private bool GetInfoOfInstalledVersion(Version version) {
            var installationFolder = SetupHelper.GetInstallationFolderFromRegistry();
            if (string.IsNullOrEmpty(installationFolder))
                return false;

            m_exePath = Path.Combine(installationFolder, CONSUMER_ASSISTANT_EXE);
            var message = string.Format("ConsumerBootstrapper: Detected installed version {0} at following path {1}", version, m_exePath);
            Bootstrapper.Engine.Log(LogLevel.Standard, message);
            if (string.IsNullOrEmpty(m_exePath)) {
                message = string.Format("Error finding installed version {0} at path {1}", version, m_exePath);
                Bootstrapper.Engine.Log(LogLevel.Error, message);
                return false;
            }
            SetupHelper.GetUserConfigSettings(m_exePath);
            if (String.IsNullOrEmpty(SetupHelper.OrganizationToken)) {
                message = string.Format("ConsumerBootstrapper: Error finding organizationToken in config file at path {0}", m_exePath);
                Bootstrapper.Engine.Log(LogLevel.Error, message);
            } else {
                OrganizationToken = SetupHelper.OrganizationToken;
                message = string.Format("ConsumerBootstrapper: Found organizationToken {0} in config file at path {1}", OrganizationToken, m_exePath);
                Bootstrapper.Engine.Log(LogLevel.Error, message);
            }

            return true;
        }

        /// <summary>
        /// In a quiet uninstall with any display other than Full, the uninstall is planned and
        /// applied with no clicks. Otherwise a negative status marks State Failed, and success
        /// leaves the screen as the detect handlers set it.
        /// </summary>
        private void OnDetectComplete(object sender, DetectCompleteEventArgs e) {
            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OnDetectComplete. Status: " + e.Status.ToString());

            if (IsQuietUninstall) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Quiet uninstall");
                if (!(Bootstrapper.Command.Display == Display.Full)) {
                    Bootstrapper.Engine.Log(LogLevel.Verbose, "Invoking automatic plan for non-interactive mode: " + Bootstrapper.Command.Action.ToString());
                    UninstallExecute();
                }
            }

            else if (e.Status < 0)
                State = InstallationState.Failed;
        }

        void OnPlanPackageBegin(object sender, PlanPackageBeginEventArgs e) {
            lock(this) {
                // Only logs each planned package and its requested state.
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OnPlanPackageBegin. PackageId: " + e.PackageId.ToString() + ", State: " + e.State.ToString());
            }
        }

        /// <summary>
        /// A successful plan saves the current State in PreApplyState before moving to Applying;
        /// OnError and OnApplyComplete compare against it. Apply gets IntPtr.Zero as the parent
        /// window handle. A failed plan sets Failed and does not apply; it ends through
        /// OnApplyComplete like a failed apply, which clears the busy flag and shows the error.
        /// </summary>
        void OnPlanComplete(object sender, PlanCompleteEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OnPlanComplete. Status: " + e.Status.ToString());
                if(e.Status >= 0) {
                    PreApplyState = State;
                    State = InstallationState.Applying;
                    Bootstrapper.Engine.Apply(IntPtr.Zero);
                }
                else {
                    State = InstallationState.Failed;
                    OnApplyComplete(this, new ApplyCompleteEventArgs(e.Status, ApplyRestart.None));
                }
            }
        }

        void OnApplyBegin(object sender, ApplyBeginEventArgs e) {
            lock(this) {
                // The action flags are plain properties, so the requery is posted to the UI
                // dispatcher. That makes WPF re-evaluate the commands' CanExecute and grey out the
                // buttons.
                InstallEnabled = UninstallEnabled = ChangeEnabled = false;
                CustomUI.BootstrapperDispatcher.BeginInvoke(new Action(CommandManager.InvalidateRequerySuggested));
                Bootstrapper.Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: OnApplyBegin " + e.Result.ToString());
            }
        }

        /// <summary>
        /// Shared completion path for the engine's apply, a failed plan and ChangeExecute. A quiet
        /// uninstall quits the engine at once, with 0, or 1 for a negative status. Otherwise the
        /// action buttons are hidden, and the status and m_selectedAction decide the message and
        /// follow-up work. A "Cursor" notification goes out with true first and with false on
        /// every exit path after that.
        /// </summary>
        void OnApplyComplete(object sender, ApplyCompleteEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OnApplyComplete. Status: " + e.Status.ToString() + ", Result: " + e.Result.ToString());
                if (IsQuietUninstall) {
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper:OnApplyComplete. Quit quiet uninstall process.");
                    Bootstrapper.Engine.Quit(0 <= e.Status ? 0 : 1);
                    Messenger.Default.Send(new NotificationMessage<bool>(false, "Cursor"));
                    return;
                }
                Messenger.Default.Send(new NotificationMessage<bool>(true, "Cursor"));
                CustomUI.BootstrapperDispatcher.BeginInvoke(new Action(CommandManager.InvalidateRequerySuggested));
                
                CancelColumn = 4;
                InstallVisible = false;
                UninstallVisible = false;
                RepairVisible = false;
                ChangeVisible = false;
                ProgressVisible = false;
                CancelEnabled = true;
                CancelVisible = true;
                IsBusy = false;

                // If we were successful, we want to go to either Applied or Failed, but if we already hit
                // Failed due to an error dialog with cancel selected, stay at Failed.
                if (State != PreApplyState) {
                    // Example: status 0 gives Applied; any negative status gives Failed.
                    State = (0 <= e.Status) ? InstallationState.Applied : InstallationState.Failed;
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: OnApplyComplete. State = " + State.ToString());
                    // If there was an error, display it to the user.
                    if (InstallationState.Failed == State) {
                        // Failure text depends on the cause: a user cancel gets the action's "not
                        // completed" message, and anything else gets its error message. An upgrade
                        // counts as Install with IsUpgrade set.
                        if (UserCancelled) {
                            Bootstrapper.Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: User cancelled.");
                            if (m_selectedAction == LaunchAction.Uninstall)
                                ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_not_completed_successfully"), ProductName), false);
                            else if (m_selectedAction == LaunchAction.Install) {
                                if (IsUpgrade)
                                    ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_not_completed_successfully"), ProductName), false);
                                else
                                    ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_install_not_completed_successfully"), ProductName), false);
                            } else if (m_selectedAction == LaunchAction.Repair)
                                ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_repair_not_completed_successfully"), ProductName), false);
                        } else {
                            Bootstrapper.Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Error occurred.");
                            if (m_selectedAction == LaunchAction.Install) {
                                if (IsUpgrade)
                                    ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_error"), ProductName), false);
                                else
                                    ShowMessage(Localizer.GetInstance().GetLocalizedString("localized_string_setup_error"), false);
                            } else if (m_selectedAction == LaunchAction.Uninstall)
                                ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_error"), ProductName), false);
                            else if (m_selectedAction == LaunchAction.Repair)
                                ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_repair_error"), ProductName), false);
                        }
                        // Resets the button caption from Done back to Cancel after a failure.
                        // Clicking it on this non-busy screen makes CancelExecute close the setup.
                        CancelContent = Localizer.GetInstance().GetLocalizedString("localized_string_cancel_button");
                        Messenger.Default.Send(new NotificationMessage<bool>(false, "Cursor"));
                        return;
                    }

                    // After a successful Install, or any LaunchAction value ordered after it,
                    // m_exePath is rebuilt from the registry. That points the config, shortcut and
                    // launch steps at the installed location. Without a registered folder, the
                    // not-found message is shown and nothing else happens.
                    if (m_selectedAction >= LaunchAction.Install) {
                        var installationFolder = SetupHelper.GetInstallationFolderFromRegistry();
                        if (string.IsNullOrEmpty(installationFolder)) {
                            Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Error finding installed version.");
                            ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_program_not_found_on_install_error"), ProductName, ProductName), false);
                            Messenger.Default.Send(new NotificationMessage<bool>(false, "Cursor"));
                            return;
                        }
                        m_exePath = Path.Combine(installationFolder, CONSUMER_ASSISTANT_EXE);
                    }

                    // If we were successful.
                    if (m_selectedAction == LaunchAction.Install) {
                        // Settings are copied into the new install's user config when a ClickOnce
                        // install was found. Upgrades copy them as well.
                        if (m_isClickOnceInstalled) {
                            Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: takeover ClickOnce settings.");
                            SetupHelper.SetUserConfigSettings(m_exePath);
                        }

                        if (IsUpgrade) {
                            SetupHelper.SetUserConfigSettings(m_exePath);
                            ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_upgrade_success_information"), ProductName), true);
                        } else {
                           ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_install_success_information"), ProductName), true);
                        }

                        // Only the Start menu shortcut is created now. The desktop and launch
                        // checkboxes are shown so CancelExecute can act on them when the user
                        // closes the setup.
                        DesktopCheckBoxVisible = LaunchCheckBoxVisible = true;
                        SetupHelper.CreateShortcut(m_exePath, true, false);
                    } else if (m_selectedAction == LaunchAction.Repair) {
                        ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_repair_success_information"), ProductName), true);
                        DesktopCheckBoxVisible = LaunchCheckBoxVisible = true; 
                        SetupHelper.CreateShortcut(m_exePath, true, false); //bool startMenu, bool desktop
                    } else if (m_selectedAction == LaunchAction.Modify) {
                        ShowMessage(Localizer.GetInstance().GetLocalizedString("localized_string_change_success_information"), true);
                        // Change shows only the launch checkbox; no shortcut is touched.
                        LaunchCheckBoxVisible = true;
                    } else if (m_selectedAction == LaunchAction.Uninstall) {
                        // Set skip version of last sucessfully installed/updated version
                        if (m_installedVersion != null) {
                            Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper: Set skip version for next auto update to {0}", m_installedVersion.ToString()));
                            SetupHelper.SetSkippedVersion(m_installedVersion);
                        } else {
                            Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Error in setting skip version for next auto update. No installed version found.");
                        }

                        // Only a non-empty token is passed to SetupHelper.SetOrganizationToken.
                        // Both shortcut kinds are then removed from the installed exe path.
                        if (!string.IsNullOrEmpty(OrganizationToken))
                            SetupHelper.SetOrganizationToken(OrganizationToken);

                        SetupHelper.RemoveShortcut(m_exePath, true, true);
                        ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_uninstall_success_information"), ProductName), true);
                    }
                    // Or otherwise display success message.
                    CancelContent = Localizer.GetInstance().GetLocalizedString("localized_string_done_button");
                }

                Messenger.Default.Send(new NotificationMessage<bool>(false, "Cursor"));
            }
        }

        /// <summary>
        /// Every MSI message first gets Ok. An error-type message shows the setup error and sets
        /// Cancelled. Later checks override earlier ones: Suspended gives Suspend, and Cancelled,
        /// checked last, gives Cancel, so a pending cancel always wins over suspend.
        /// </summary>
        private void OnExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e) {
            lock (this) {
                Message = e.Message;

                e.Result = Result.Ok;

                if (InstallMessage.Error == e.MessageType) {
                    Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper: " + e.Message);
                    ShowMessage(Localizer.GetInstance().GetLocalizedString("localized_string_setup_error"), false);
                    Cancelled = true;
                }

                // If the user was interrupted by the suspend/resume.
                if (Suspended) {
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: setup suspended.");
                    e.Result = Result.Suspend;
                }

                // Or if they pressed the cancel button.
                if (Cancelled) {
                    e.Result = Result.Cancel;
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: setup cancelled.");
                }
            }
        }

        /// <summary>
        /// Handles three situations. During apply it raises Suspended so progress callbacks wait
        /// while the confirmation is open; Yes sets both cancel flags and disables Cancel. While
        /// busy but not applying it only asks the user to wait. Otherwise it acts as the Done/Close
        /// button: it applies the visible, checked finish options, then ends the UI.
        /// </summary>
        public void CancelExecute() {
            lock(this) {
                if (InstallationState.Applying == State) {
                    // Suspend the execution while displaying a message.
                    Suspended = true;
                    if (ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_cancel_message"), Localizer.GetInstance().GetLocalizedString("localized_string_warning_caption"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes) {
                        Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: setup cancelled by user");
                        Cancelled = true;
                        CancelEnabled = false;
                        UserCancelled = true;
                    }
                    // Either answer clears Suspended and signals the event, releasing an
                    // OnExecuteProgress callback that is waiting on it.
                    Suspended = false;
                    m_resumeResetEvent.Set();
                } else if (IsBusy) {
                    ShowMessageBox(Localizer.GetInstance().GetLocalizedString("localized_string_wait_message"), Localizer.GetInstance().GetLocalizedString("localized_string_warning_caption"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                } else {
                    if (DesktopCheckBoxVisible && IsDesktopChecked) {
                        SetupHelper.CreateShortcut(m_exePath, false, true); // bool startMenu, bool desktop
                    }
                    if (LaunchCheckBoxVisible && IsLaunchChecked) {
                        // If the exe is missing, the error is shown and both checkboxes are
                        // hidden, and the method returns without closing. The next press skips
                        // both steps and closes.
                        if (!File.Exists(m_exePath)) {
                            Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper: File not found: {0}", m_exePath));
                            ShowMessage(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_program_not_found_on_install_error"), ProductName, ProductName), false);
                            LaunchCheckBoxVisible = false;
                            DesktopCheckBoxVisible = false;
                            return;
                        }
                        // launch Consumer Assistant
                        Process.Start(m_exePath);
                    }
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: setup closed user");
                    // Ends the dispatcher loop that runs the UI; the engine is not quit here.
                    CustomUI.BootstrapperDispatcher.InvokeShutdown();
                }
            }
        }

        private void OnExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e) {
            lock(this) {
                // Only logs which package starts executing.
                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnExecutePackageBegin: executing Package {0}", e.PackageId));
            }
        }

        /// <summary>
        /// Any nonzero package status shows an error and cancels the run. Status 1500 selects the
        /// "another installation" message; every other value gets the generic setup error. The
        /// reset event is signalled so a waiting progress callback is released, and Result.Error is
        /// returned for the package.
        /// </summary>
        private void OnExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnExecutePackageComplete: executing Package {0}. Status: {1}", e.PackageId, e.Status));
                if (e.Status != 0) {
                    string warning;
                    Suspended = true;
                    switch (e.Status) {
                        case 1500:
                            warning = Localizer.GetInstance().GetLocalizedString("localized_string_another_installation_error");
                            break;
                        default:
                            warning = Localizer.GetInstance().GetLocalizedString("localized_string_setup_error");
                            break;
                    }
                    ShowMessage(warning, false);
                    Cancelled = true;
                    m_resumeResetEvent.Set();
                    e.Result = Result.Error;
                }
            }
        }

        /// <summary>
        /// With no file list, the engine is told to ignore. Otherwise the files are logged and
        /// Abort/Retry/Ignore is asked while Suspended holds the progress callbacks. Retry and
        /// Ignore resume with that result. Abort, or any other result, cancels the whole run as a
        /// user cancel.
        /// </summary>
        private void OnExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e) {
            lock(this) {
                // If we can determine what files are in use, ask the user what to do.
                if (null == e.Files || 0 == e.Files.Count) {
                    e.Result = Result.Ignore;
                    return;
                }
                Suspended = true;
                Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper:OnExecuteFilesInUse: Suspended...");
                // Display a message to the user showing the file(s) in use and
                // giving the option to retry, ignore or cancel.
                foreach (var file in e.Files) {
                    Bootstrapper.Engine.Log(LogLevel.Error, string.Format("ConsumerBootstrapper:OnExecuteFilesInUse: Cannot uninstall. File in use by {0}", file));
                }
                var result = ShowMessageBox(string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_file_in_use_error"), ProductName), Localizer.GetInstance().GetLocalizedString("localized_string_warning_caption"), System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore, System.Windows.Forms.MessageBoxIcon.Warning);

                if (DialogResult.Retry == result) {
                    Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper:OnExecuteFilesInUse: Retrying...");
                    e.Result = Result.Retry;
                    Suspended = false;
                    m_resumeResetEvent.Set();
                } else if (DialogResult.Ignore == result) {
                    Bootstrapper.Engine.Log(LogLevel.Error, "ConsumerBootstrapper:OnExecuteFilesInUse: Ignoring...");
                    // Change the result code to IGNORE (this could possibly require the reboot
                    // manager, so be careful about when this is used).
                    e.Result = Result.Ignore;
                    Suspended = false;
                    m_resumeResetEvent.Set();
                } else {
                    UserCancelled = true;
                    Cancelled = true;
                    Suspended = false;
                    m_resumeResetEvent.Set();
                    e.Result = Result.Cancel;
                }
            }
        }

        /// <summary>
        /// Engine handlers call this as well as the UI. The box is shown on the dispatcher thread,
        /// and the caller waits for it, so it can read which button was pressed. An engine thread
        /// waits with the instance lock released, so a command that the user clicks meanwhile on
        /// the UI thread can take the lock. res stays None only if the delegate does not run.
        /// </summary>
        private System.Windows.Forms.DialogResult ShowMessageBox(string message, string caption, System.Windows.Forms.MessageBoxButtons button, System.Windows.Forms.MessageBoxIcon image) {
            lock(this) {
                System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.None;
                var show = new Action(() => {
                            res = System.Windows.Forms.MessageBox.Show(message, caption, button, image);
                        });
                if (CustomUI.BootstrapperDispatcher.CheckAccess()) {
                    show();
                } else {
                    var operation = CustomUI.BootstrapperDispatcher.BeginInvoke(show);
                    while (operation.Status == DispatcherOperationStatus.Pending || operation.Status == DispatcherOperationStatus.Executing)
                        Monitor.Wait(this, 100);
                }

                return res;
            }
        }
        
        /// <summary>
        /// While suspended, the callback waits on m_resumeResetEvent and returns without setting
        /// e.Result. Otherwise Progress is recomputed from both phases and may only rise, and not
        /// at all once cancelled. Example with m_phaseCount 2: cache 100 and execute 40 give (100 +
        /// 40) / 2 = 70; a later execute of 30 gives 65, so Progress stays 70.
        /// </summary>
        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs e) {
            lock (this) {
                if (Suspended) {
                    Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Setup was suspended. Waiting...");
                    m_resumeResetEvent.WaitOne();
                    return;
                }

                if (e.OverallPercentage != ExecuteProgress)
                    Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnExecuteProgress: OverallPercentage {0}, ProgressPercentage {1}", e.OverallPercentage, e.ProgressPercentage));
                ExecuteProgress = e.OverallPercentage;
                var progress = (CacheProgress + ExecuteProgress) / m_phaseCount;
                if (progress > Progress && !Cancelled) {
                    Progress = progress;
                }
                // In embedded display the parent bundle receives this package's percentage and the
                // combined Progress.
                if (Bootstrapper.Command.Display == Display.Embedded) {
                    Bootstrapper.Engine.SendEmbeddedProgress(e.ProgressPercentage, Progress);
                }
                e.Result = Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Logs each step and answers Cancel once Cancelled is set, which passes a pending cancel
        /// to the engine between other callbacks.
        /// </summary>
        private void OnProgress(object sender, ProgressEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnProgress: OverallPercentage {0}, ProgressPercentage {1}", e.OverallPercentage, e.ProgressPercentage));
                e.Result = Cancelled ? Result.Cancel : Result.Ok;
            }
        }
        
        /// <summary>
        /// Unlike OnExecuteProgress, this overwrites Progress without checking that it rises.
        /// Example with m_phaseCount 2: cache 50 and execute 0 give 25.
        /// </summary>
        private void OnCacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnCacheAcquireProgress: OverallPercentage {0}, Progress {1}", e.OverallPercentage, e.Progress));
                CacheProgress = e.OverallPercentage;
                Progress = (CacheProgress + ExecuteProgress) / m_phaseCount;
                e.Result = Cancelled ? Result.Cancel : Result.Ok;
            }
        }

        /// <summary>
        /// Pins the cache phase at 100 even if the last acquire callback reported less. Example
        /// with 2 phases and no execute progress yet: Progress becomes 50.
        /// </summary>
        private void OnCacheComplete(object sender, CacheCompleteEventArgs e) {
            lock(this) {
                CacheProgress = 100;
                Progress = (CacheProgress + ExecuteProgress) / m_phaseCount;
                Bootstrapper.Engine.Log(LogLevel.Standard, "ConsumerBootstrapper:OnCacheComplete: CacheProgress = 100");
            }
        }
        
        private void OnApplyPhaseCount(object sender, ApplyPhaseCountArgs e) {
            lock(this) {
                Bootstrapper.Engine.Log(LogLevel.Standard, string.Format("ConsumerBootstrapper:OnApplyPhaseCount: phaseCount {0}", e.PhaseCount));
                // Stored for the division in the three progress handlers.
                m_phaseCount = e.PhaseCount;
            }
        }

        /// <summary>
        /// Backing fields for the commands, each created on first access by its property.
        /// </summary>
        private RelayCommand installCommand;
        private RelayCommand uninstallCommand;
        private RelayCommand changeCommand;
        private RelayCommand repairCommand;
        private RelayCommand nextCommand;
        private RelayCommand cancelCommand;
        /// <summary>
        /// Starts unsignaled. OnExecuteProgress waits on it while Suspended; CancelExecute,
        /// OnExecutePackageComplete and OnExecuteFilesInUse set it once their prompt or error is
        /// handled.
        /// </summary>
        private ManualResetEvent m_resumeResetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Precondition results from the constructor. NextExecute reads them to choose a blocking
        /// message.
        /// </summary>
        private bool m_isWindows10 = false;
        private bool m_isNETInstalled = false;
        /// <summary>
        /// Set by OnDetectRelatedBundle for a downgrade. It makes NextExecute show the downgrade
        /// notice and keeps OnDetectPackageComplete from showing Next.
        /// </summary>
        private bool m_isDowngrade = false;
        private bool m_hasEnoughDiskspace = false;
        /// <summary>
        /// Action of the current run, set by each *Execute method before planning or completing.
        /// OnError and OnApplyComplete use it to pick messages and follow-up steps. It stays
        /// Unknown until an action button is used.
        /// </summary>
        private LaunchAction m_selectedAction = LaunchAction.Unknown;
        private bool m_isClickOnceInstalled = false;
        private bool m_isOrgTokenFromRegistry = false;
        /// <summary>
        /// Installed exe path, filled during detection or after a successful apply. While it is
        /// empty, File.Exists fails, so CancelExecute's launch step shows the not-found message.
        /// </summary>
        string m_exePath = "";
        string m_clickOnceOrgToken = "";
        string m_clipboardOrgToken = "";

        /// <summary>
        /// CanExecute reads InstallEnabled, so the button reflects that flag at each command
        /// re-query rather than on every change.
        /// </summary>
        public RelayCommand InstallCommand {
            get {
                if (installCommand == null) {
                    installCommand = new RelayCommand(() => InstallExecute(), () => InstallEnabled);
                }
                return installCommand;
            }
        }

        public RelayCommand UninstallCommand {
            get {
                if (uninstallCommand == null) {
                    uninstallCommand = new RelayCommand(() => UninstallExecute(), () => UninstallEnabled);
                }
                return uninstallCommand;
            }
        }

        public RelayCommand ChangeCommand {
            get {
                if (changeCommand == null)
                    changeCommand = new RelayCommand(() => ChangeExecute(), () => ChangeEnabled);
                return changeCommand;
            }
        }

        public RelayCommand RepairCommand {
            get {
                if (repairCommand == null)
                    repairCommand = new RelayCommand(() => RepairExecute(), () => RepairEnabled);
                return repairCommand;
            }
        }

        public RelayCommand NextCommand {
            get {
                if (nextCommand == null)
                    nextCommand = new RelayCommand(() => NextExecute(), () => NextEnabled);
                return nextCommand;
            }
        }

        /// <summary>
        /// Cancel also serves as Done, so it stays enabled on almost every screen. The only place
        /// CancelEnabled is cleared is after a confirmed cancel during apply.
        /// </summary>
        public RelayCommand CancelCommand {
            get {
                if (cancelCommand == null)
                    cancelCommand = new RelayCommand(() => CancelExecute(), () => CancelEnabled);
                return cancelCommand;
            }
        }
    }
}
