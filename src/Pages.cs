namespace TestProject206
{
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
    using ArtOfTest.WebAii.TestTemplates;
    using ArtOfTest.WebAii.Wpf;

    
    
    /// <summary>
    /// This class provides the standard page objects available in the current 
    /// Project. This gives test code direct access to any page object
    /// in the current project.
    /// <para>
    /// Property's are provided through which different parts of your Application's
    /// Pages can be accessed.
    /// </para>
    /// </summary>
    public class Pages
    {
        
        /// <summary>
        /// Provides access to Web Aii Manager class
        /// </summary>
        private Manager _manager;
        
        /// <summary>
        /// Main PageObjects constructor, where a webaii Manager object is passed.
        /// </summary>
        /// <param name="manager">Web Aii Manager instance</param>
        public Pages(Manager manager)
        {
            // Stores the manager for later use. No page object properties are defined here yet.
            this._manager = manager;
        }
    }
}
