namespace TestProject206
{
    using System;
    using ArtOfTest.Common.UnitTesting;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using ArtOfTest.WebAii.Controls.Xaml;
    using ArtOfTest.WebAii.Controls.Xaml.Wpf;
    using ArtOfTest.WebAii.Controls.Xaml.Wpf.WpfAsserts;
    using ArtOfTest.WebAii.Silverlight;
    using ArtOfTest.WebAii.Controls.Xaml.Media;
    using ArtOfTest.WebAii.Extensions;
    using ArtOfTest.WebAii.ObjectModel;
    using ArtOfTest.WebAii.Shared.WpfHelpers;
    using ArtOfTest.WebAii.Win32;
    using ArtOfTest.WebAii.Win32.Dialogs;
    using ArtOfTest.WebAii.TestAttributes;
    using ArtOfTest.WebAii.TestTemplates;
    using ArtOfTest.WebAii.Wpf;
    using Window=ArtOfTest.WebAii.Controls.Xaml.Wpf.Window;

    
    /// <summary>
    /// Coded test steps that start the results viewer, close the active application and attach to a
    /// running manual runner. Each step acts on whatever application the manager currently has
    /// active.
    /// </summary>
    public class FirstWPF : BaseWebAiiTest
    {
        #region [ Applications ]
        private Applications _applications;
        
        public Applications Applications
        {
            get
            {
                // Lazily built on first use and then reused, so every later read shares one
                // wrapper around the current manager.
                if(this._applications == null)
                {
                    this._applications = new Applications(ArtOfTest.WebAii.Core.Manager.Current);
                }
                return this._applications;
            }
        }
        #endregion
        
        [CodedStep(@"New Coded Step")]
        public void FirstWPF_CodedStep()
        {
            
            #region Step Code
            
            // Launch the Test Studio results viewer
            
            // For standard installations it is in the below path, but you might have to tweak it accordingly.
            Manager.LaunchNewApplication(@"C:\Program Files (x86)\Progress\Test Studio\Bin\Telerik.TestStudio.ResultsViewer.exe");
            #endregion
        }

        
        [CodedStep(@"New Coded Step")]
        public void FirstWPF_CodedStep1()
        {
            
            #region Step Code
            
            // Quits whichever application is active at the moment this step runs, so it depends on
            // the steps run before it.
            Manager.ActiveApplication.Quit();
            #endregion  // Step Code
        }

        [CodedStep(@"New Coded Step")]
        public void FirstWPF_CodedStep2()
        {
            #region Step Code
            
            // Attach to the running manual runner
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("Telerik.TestStudio.ManualRunner");
            // GetProcessesByName returns an empty array rather than null when nothing matches, so
            // the check is on its length.
            Assert.IsTrue(processes.Length > 0, "No manual runner process is open.");
            
            // With several matches, only the first one found is attached.
            Manager.ConnectToApplication(processes[0]);
            // Fixed three second pause after connecting, before the next step starts using the
            // application.
            System.Threading.Thread.Sleep(3000);
            #endregion
        }
    }
}
