/*
 * Tests run FirstWPF's coded steps (launch, quit, attach) against window files beside the test
 * assembly. Each test gets a new Manager, which becomes Manager.Current, and a FirstWPF whose
 * steps act through it. Parallel runs are turned off so tests cannot overwrite that shared static.
 * Wrapper getters are checked against direct expression searches.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TestProject206.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using ArtOfTest.WebAii.Controls.Xaml.Wpf;
    using ArtOfTest.WebAii.Core;
    using Xunit;

    /// <summary>
    /// Runs FirstWPF's coded steps as the host does, one new manager and test each, and reads the
    /// windows through its Applications wrappers.
    /// </summary>
    public class FirstWPFTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts with a fresh
        /// manager and an empty application list.
        /// </summary>
        private readonly Manager _manager = new Manager();
        private readonly FirstWPF _test = new FirstWPF();

        [Fact]
        public void LaunchOpensViewerWhoseBordersGettersAndExpressionsFind()
        {
            this._test.FirstWPF_CodedStep();

            var viewer = this._test.Applications.TelerikTestStudioResultsViewerexe.Progress_Telerik_Test_Studio_Result_Viewer;
            Assert.Equal("OuterBorder", viewer.OuterBorderBorder.Name);
            Assert.Equal("PART_ClientAreaBorder", viewer.PARTClientAreaBorderBorder.Name);
            // Assert.Same passes only when the getter and the expression search return the very
            // same XElement, not just an equal one.
            Assert.Same(viewer.OuterBorderBorder.Element, viewer.Find.ByExpression<Border>(viewer.Expressions.OuterBorderBorder).Element);
            Assert.Same(viewer.PARTClientAreaBorderBorder.Element, viewer.Find.ByExpression<Border>(viewer.Expressions.PARTClientAreaBorderBorder).Element);
        }

        [Fact]
        public void QuitAfterLaunchLeavesNoActiveApplication()
        {
            this._test.FirstWPF_CodedStep();
            this._test.FirstWPF_CodedStep1();

            // Quit drops the only launched application from the manager's list, so
            // ActiveApplication returns null.
            Assert.Null(this._manager.ActiveApplication);
        }

        [Fact]
        public void AttachFindsRunnerTextBlocksByGettersAndExpressions()
        {
            // Starts the stub runner from stubs/ so the attach step has a running process to find.
            using (Process runner = Process.Start(Path.Combine(StubsFolder(), "Telerik.TestStudio.ManualRunner")))
            {
                try
                {
                    this._test.FirstWPF_CodedStep2();

                    var window = this._test.Applications.TelerikTestStudioManualRunnerexe.TestStudio_Manual_Runner__;
                    Assert.Equal("Select a test", window.TaskNameTextblock.Text);
                    Assert.Equal("Continue", window.ContinueTextblock.Text);
                    Assert.Equal("Back", window.BackTextblock.Text);
                    Assert.Same(window.TaskNameTextblock.Element, window.Find.ByExpression<TextBlock>(window.Expressions.TaskNameTextblock).Element);
                    Assert.Same(window.ContinueTextblock.Element, window.Find.ByExpression<TextBlock>(window.Expressions.ContinueTextblock).Element);
                    Assert.Same(window.BackTextblock.Element, window.Find.ByExpression<TextBlock>(window.Expressions.BackTextblock).Element);
                }
                finally
                {
                    // Kill(true) ends the whole process tree, and WaitForExit keeps it from still
                    // running when a later test expects no runner.
                    runner.Kill(true);
                    runner.WaitForExit();
                }
            }
        }

        [Fact]
        public void AttachWithNoRunnerRunningFailsItsAssertion()
        {
            InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => this._test.FirstWPF_CodedStep2());
            // Contains is used because the stub Assert.IsTrue puts its own prefix before the
            // message.
            Assert.Contains("No manual runner process is open.", error.Message);
        }

        private static string StubsFolder([CallerFilePath] string thisFile = "")
        {
            // CallerFilePath is filled in at compile time, so stubs/ is found relative to this
            // source file rather than the build output.
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "stubs");
        }
    }
}
