/*
 * Gives test steps typed access to two running WPF desktop applications, the manual runner and the
 * results viewer, through the WebAii Manager. Each application property wraps whichever
 * application the Manager currently has active. That wrapper's window property waits for a
 * top-level window by its title, and the window container then finds controls by lists of
 * key/value pairs. Each control is described twice: once as a reusable find expression, and once
 * as a property that runs the lookup when it is read. Nothing is cached, so every property access
 * searches the live UI again.
 */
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
    using ArtOfTest.WebAii.TestTemplates;
    using ArtOfTest.WebAii.Wpf;

    
    
    public class Applications
    {
        
        /// <summary>
        /// Kept for the object's lifetime. ActiveApplication is read from it at each property
        /// access, not at construction, so these wrappers follow whatever application a later step
        /// launches or connects to.
        /// </summary>
        private Manager _manager;
        
        /// <summary>
        /// The manager is stored without a check, so a null one only fails when a property is first
        /// read.
        /// </summary>
        public Applications(Manager manager)
        {
            this._manager = manager;
        }
        
        #region Applications
        /// <summary>
        /// Builds a new wrapper on every get around the currently active application. Nothing
        /// checks that this application really is the manual runner; a wrong one shows up only when
        /// the window lookup below finds no match.
        /// </summary>
        public TelerikTestStudioManualRunnerexeApplication TelerikTestStudioManualRunnerexe
        {
            get
            {
                return new TelerikTestStudioManualRunnerexeApplication(this._manager.ActiveApplication);
            }
        }
        
        /// <summary>
        /// Reads the same ActiveApplication as the property above, so the two differ only in which
        /// wrapper type and window title they use afterwards.
        /// </summary>
        public TelerikTestStudioResultsViewerexeApplication TelerikTestStudioResultsViewerexe
        {
            get
            {
                return new TelerikTestStudioResultsViewerexeApplication(this._manager.ActiveApplication);
            }
        }
        #endregion


        #region Initial Find Windows
        public class TelerikTestStudioManualRunnerexeApplication : XamlApplication
        {
            public TelerikTestStudioManualRunnerexeApplication(ArtOfTest.WebAii.Wpf.WpfApplication application) : 
                    base(application)
            {
            }
            
            #region [ Windows ]
            public TestStudio_Manual_Runner__Window TestStudio_Manual_Runner__
            {
                get
                {
                    // WaitForWindow blocks until a window with this title shows up, and its Find
                    // object is handed on so later control lookups search only inside that window.
                    // Because a new container is made on each read, a window that was closed and
                    // reopened is picked up again.
                    return new TestStudio_Manual_Runner__Window(this.OwnerApplication.WaitForWindow("TestStudio Manual Runner - ").Find);
                }
            }
            #endregion
            
            #region TestStudio Manual Runner  Window
            public class TestStudio_Manual_Runner__Window : XamlElementContainer
            {
                
                public TestStudio_Manual_Runner__Window(VisualFind find) : 
                        base(find)
                {
                }
                
                #region [ Expressions ]
                /// <summary>
                /// Returns a fresh instance on every read, so any change made to one of its fields
                /// does not carry over to the next read.
                /// </summary>
                public ExpressionDefinitions  Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }
                
                public class ExpressionDefinitions
                {
                    /// <summary>
                    /// Each string is one Key=Value condition, and a match must meet all of them.
                    /// The pairs here are repeated in the matching getter below, so a change to one
                    /// copy must be made to the other as well.
                    /// </summary>
                    public XamlFindExpression TaskNameTextblock  =
                            new XamlFindExpression(
                                    new string[] {                             // They can include a set of key/value pairs.
                                     "TextContent=Select a test",
                                     "XamlTag=textblock"});
                    public XamlFindExpression ContinueTextblock  =
                            new XamlFindExpression(
                                    new string[] {                             // They can include a set of key/value pairs.
                                     "TextContent=Continue",
                                     "XamlTag=textblock"});
                    public XamlFindExpression BackTextblock  =
                            new XamlFindExpression(
                                    new string[] {                             // They can include a set of key/value pairs.
                                     "TextContent=Back",
                                     "XamlTag=textblock"});
                }
                #endregion
                
                #region Control Definitions

                #region Custom Controls
                // Standard types of controls can be defined by using various utility methods giving parameters that define 
                // them. For instance common types of controls are <see cref="TextBox"/>, <see cref="Button"/> and <see cref="ComboBox"/>.
                
                public ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock TaskNameTextblock
                {
                    get
                    {
                        // Searches the window's visual tree for a TextBlock whose text content is
                        // "Select a test" and whose XAML tag is textblock. Only an element with
                        // both properties matches, so a TextBlock showing any other text is not
                        // found.
                        return base.Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock>(new string[] {
                                            "TextContent=Select a test",
                                            "XamlTag=textblock"});
                    }
                }
                
                public ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock ContinueTextblock
                {
                    get
                    {
                        // Finds a control only by its text, so if more than one TextBlock reads
                        // "Continue", which one is returned depends on how the search works and
                        // not on this code.
                        return base.Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock>(new string[] {
                                            "TextContent=Continue",
                                            "XamlTag=textblock"});
                    }
                }
                
                public ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock BackTextblock
                {
                    get
                    {
                        return base.Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.TextBlock>(new string[] {
                                            "TextContent=Back",
                                            "XamlTag=textblock"});
                    }
                }
                #endregion
                #endregion
            }
            #endregion
            
        }
        
        
        public class TelerikTestStudioResultsViewerexeApplication : XamlApplication
        {
            /// <summary>
            /// Has the same layout as the manual-runner wrapper: the constructor hands the active
            /// WPF application to XamlApplication, and the window property below comes from it.
            /// </summary>
            public TelerikTestStudioResultsViewerexeApplication(ArtOfTest.WebAii.Wpf.WpfApplication application) : 
                    base(application)
            {
            }
            
            #region [ Windows ]
            public Progress_Telerik_Test_Studio_Result_ViewerWindow Progress_Telerik_Test_Studio_Result_Viewer
            {
                get
                {
                    // The title string includes the registered-trademark signs, so a lookup only
                    // matches if those characters are kept exactly as written here.
                    return new Progress_Telerik_Test_Studio_Result_ViewerWindow(this.OwnerApplication.WaitForWindow("Progress® Telerik® Test Studio® Result Viewer").Find);
                }
            }
            #endregion
            
            #region Progress® Telerik® Test Studio® Result Viewer Window
            public class Progress_Telerik_Test_Studio_Result_ViewerWindow : XamlElementContainer
            {
                
                public Progress_Telerik_Test_Studio_Result_ViewerWindow(VisualFind find) : 
                        base(find)
                {
                }
                
                #region [ Expressions ]
                public ExpressionDefinitions  Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }
                
                public class ExpressionDefinitions
                {
                    /// <summary>
                    /// Unlike the text-based lookups above, these match on the element's Name
                    /// together with the border tag, so they do not depend on the displayed text.
                    /// </summary>
                    public XamlFindExpression PARTClientAreaBorderBorder  =
                            new XamlFindExpression(
                                    new string[] {                             // They can include a set of key/value pairs.
                                     "Name=PART_ClientAreaBorder",
                                     "XamlTag=border"});
                    public XamlFindExpression OuterBorderBorder  =
                            new XamlFindExpression(
                                    new string[] {                             // They can include a set of key/value pairs.
                                     "Name=OuterBorder",
                                     "XamlTag=border"});
                }
                #endregion
                
                #region Control Definitions

                #region Custom Controls
                // Standard types of controls can be defined by using various utility methods giving parameters that define 
                // them. For instance common types of controls are <see cref="TextBox"/>, <see cref="Button"/> and <see cref="ComboBox"/>.
                
                public ArtOfTest.WebAii.Controls.Xaml.Wpf.Border PARTClientAreaBorderBorder
                {
                    get
                    {
                        // Returns the Border named PART_ClientAreaBorder in the results viewer
                        // window, searching again on every read in the same way as the TextBlock
                        // getters.
                        return base.Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.Border>(new string[] {
                                            "Name=PART_ClientAreaBorder",
                                            "XamlTag=border"});
                    }
                }
                
                public ArtOfTest.WebAii.Controls.Xaml.Wpf.Border OuterBorderBorder
                {
                    get
                    {
                        // Matches Name=OuterBorder and XamlTag=border, the same pair as the
                        // OuterBorderBorder expression above, so the two must be kept alike.
                        return base.Get<ArtOfTest.WebAii.Controls.Xaml.Wpf.Border>(new string[] {
                                            "Name=OuterBorder",
                                            "XamlTag=border"});
                    }
                }
                #endregion
                #endregion
            }
            #endregion
            
        }
        #endregion
    }
}
