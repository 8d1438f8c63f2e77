namespace TestProject206.Example
{
    using System;
    using ArtOfTest.WebAii.Core;

    /// <summary>
    /// Does the test host's part: creates the manager and the test, then runs its coded steps in order.
    /// Start the stand-in manual runner (stubs/) first, or the attach step finds no process to attach to.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Manager manager = new Manager();
            FirstWPF test = new FirstWPF();

            test.FirstWPF_CodedStep();
            var viewer = test.Applications.TelerikTestStudioResultsViewerexe.Progress_Telerik_Test_Studio_Result_Viewer;
            Console.WriteLine("Launched the results viewer; its borders: {0}, {1}",
                viewer.OuterBorderBorder.Name, viewer.PARTClientAreaBorderBorder.Name);

            test.FirstWPF_CodedStep1();
            Console.WriteLine("Quit the active application; active now: {0}",
                manager.ActiveApplication == null ? "none" : "another application");

            test.FirstWPF_CodedStep2();
            var runner = test.Applications.TelerikTestStudioManualRunnerexe.TestStudio_Manual_Runner__;
            Console.WriteLine("Attached to the manual runner; its text blocks: {0}, {1}, {2}",
                runner.TaskNameTextblock.Text, runner.ContinueTextblock.Text, runner.BackTextblock.Text);
        }
    }
}
