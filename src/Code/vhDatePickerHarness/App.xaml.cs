using System;
using System.Windows;

namespace vhDatePickerHarness
{
    /// <summary>
    /// Application class that opens Window1 on startup
    /// </summary>
    public class App : Application
    {
        #region Public Methods

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public void InitializeComponent() {
            
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main() {
            vhDatePickerHarness.App app = new vhDatePickerHarness.App();
            // InitializeComponent must run before Run: it sets StartupUri, and Run then loads
            // Window1.xaml from that relative URI as the first window.
            app.InitializeComponent();
            app.Run();
        }

        /********************************************************************/
        #endregion
    }//eoc
}
