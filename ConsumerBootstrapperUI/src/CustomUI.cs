/*
 * The bootstrapper application that the Burn engine loads (named by BootstrapperCore.config and the
 * assembly attribute below). Run owns the UI thread: it creates the view model and the setup window,
 * starts detection, runs the dispatcher until the view model or the window ends it, then quits the
 * engine.
 */
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

[assembly: BootstrapperApplication(typeof(ConsumerBootstrapperUI.CustomUI))]

namespace ConsumerBootstrapperUI
{
    public class CustomUI : BootstrapperApplication
    {
        /// <summary>
        /// Dispatcher of the UI thread; engine callbacks show dialogs and requery commands through it.
        /// </summary>
        public static Dispatcher BootstrapperDispatcher { get; private set; }

        protected override void Run()
        {
            BootstrapperDispatcher = Dispatcher.CurrentDispatcher;
            var viewModel = new MainViewModel(this);
            viewModel.IsQuietUninstall = Command.Action == LaunchAction.Uninstall && Command.Display != Display.Full;
            if (!viewModel.FatalError)
            {
                viewModel.MainDialog = new MainWindow();
                viewModel.MainDialog.DataContext = viewModel;
                viewModel.MainDialog.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
                if (Command.Display == Display.Full || Command.Display == Display.Passive)
                    viewModel.MainDialog.Show();
                Engine.Detect();
                Dispatcher.Run();
            }

            Engine.Quit(viewModel.FatalError || viewModel.State == MainViewModel.InstallationState.Failed ? 1 : 0);
        }
    }
}
