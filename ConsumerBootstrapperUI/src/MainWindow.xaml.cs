/*
 * Code-behind of the setup window: it shows the wait cursor while MainViewModel reports through the
 * "Cursor" message that it is busy.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;

namespace ConsumerBootstrapperUI
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // The message comes from engine callbacks as well, so the cursor is set on the UI thread.
            Messenger.Default.Register<NotificationMessage<bool>>(this, message => {
                if (message.Notification == "Cursor")
                    Dispatcher.BeginInvoke(new Action(() => Mouse.OverrideCursor = message.Content ? Cursors.Wait : null));
            });
        }
    }
}
