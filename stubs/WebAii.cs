// Stand-in for the UI-test framework that src/ imports (ArtOfTest.Common.UnitTesting, ArtOfTest.WebAii.*),
// which no registry serves. It holds only the members that src/, the example and the tests call. The WPF
// programs under test don't run here: an application is opened from its window file, <name>.xaml, copied
// beside this assembly from stubs/, and its elements are found by Key=Value pairs in that file.
namespace ArtOfTest.Common.UnitTesting
{
    using System;

    public static class Assert
    {
        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
            {
                throw new InvalidOperationException("Assert.IsTrue failed: " + message);
            }
        }
    }
}

namespace ArtOfTest.WebAii.Core
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml.Linq;
    using ArtOfTest.WebAii.Wpf;

    /// <summary>
    /// The object a test host creates; the one created last is <see cref="Current"/>.
    /// </summary>
    public class Manager
    {
        private readonly List<WpfApplication> _applications = new List<WpfApplication>();

        public Manager()
        {
            Current = this;
        }

        public static Manager Current { get; private set; }

        /// <summary>
        /// The application most recently launched or connected and not yet quit; null when there is none.
        /// </summary>
        public WpfApplication ActiveApplication
        {
            get
            {
                return this._applications.Count == 0 ? null : this._applications[this._applications.Count - 1];
            }
        }

        /// <summary>
        /// Opens the program named by the file name of a Windows path, less its extension.
        /// </summary>
        public WpfApplication LaunchNewApplication(string path)
        {
            return this.Open(Path.GetFileNameWithoutExtension(path.Replace('\\', '/')), null);
        }

        public WpfApplication ConnectToApplication(Process process)
        {
            return this.Open(process.ProcessName, process);
        }

        internal void Remove(WpfApplication application)
        {
            this._applications.Remove(application);
        }

        private WpfApplication Open(string name, Process process)
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Manager).Assembly.Location), name + ".xaml");
            WpfApplication application = new WpfApplication(this, XDocument.Load(file), process);
            this._applications.Add(application);
            return application;
        }
    }
}

namespace ArtOfTest.WebAii.Wpf
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;
    using ArtOfTest.WebAii.Core;
    using Window = ArtOfTest.WebAii.Controls.Xaml.Wpf.Window;

    /// <summary>
    /// An opened program: its window file and, when connected to one, its process.
    /// </summary>
    public class WpfApplication
    {
        private readonly Manager _manager;
        private readonly XDocument _windows;
        private readonly Process _process;

        internal WpfApplication(Manager manager, XDocument windows, Process process)
        {
            this._manager = manager;
            this._windows = windows;
            this._process = process;
        }

        /// <summary>
        /// Returns the window whose title starts with the given text.
        /// </summary>
        public Window WaitForWindow(string title)
        {
            XElement window = this._windows.Descendants()
                .FirstOrDefault(e => e.Name.LocalName == "Window"
                    && ((string)e.Attribute("Title") ?? string.Empty).StartsWith(title, StringComparison.Ordinal));
            if (window == null)
            {
                throw new InvalidOperationException("No window whose title starts with '" + title + "'.");
            }
            return new Window { Element = window };
        }

        /// <summary>
        /// Ends the application's process, if it has one, and drops it from its manager.
        /// </summary>
        public void Quit()
        {
            if (this._process != null)
            {
                this._process.Kill(true);
            }
            this._manager.Remove(this);
        }
    }
}

namespace ArtOfTest.WebAii.Controls.Xaml
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using ArtOfTest.WebAii.Wpf;

    /// <summary>
    /// An element found in a window file.
    /// </summary>
    public class XamlControl
    {
        public XElement Element { get; internal set; }

        /// <summary>
        /// The element's Name or x:Name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.Element.Attributes().Where(a => a.Name.LocalName == "Name").Select(a => a.Value).FirstOrDefault();
            }
        }
    }

    public class XamlApplication
    {
        public XamlApplication(WpfApplication application)
        {
            this.OwnerApplication = application;
        }

        public WpfApplication OwnerApplication { get; private set; }
    }

    /// <summary>
    /// Key=Value pairs that an element must all match: XamlTag is its tag in lower case, TextContent its
    /// text, any other key the attribute of that name (x:Name counting as Name).
    /// </summary>
    public class XamlFindExpression
    {
        private readonly string[] _pairs;

        public XamlFindExpression(string[] pairs)
        {
            this._pairs = pairs;
        }

        internal bool Matches(XElement element)
        {
            return this._pairs.All(pair =>
            {
                string key = pair.Substring(0, pair.IndexOf('='));
                string value = pair.Substring(key.Length + 1);
                switch (key)
                {
                    case "XamlTag":
                        return element.Name.LocalName.ToLowerInvariant() == value;
                    case "TextContent":
                        return element.Value == value;
                    default:
                        return element.Attributes().Any(a => a.Name.LocalName == key && a.Value == value);
                }
            });
        }

        public override string ToString()
        {
            return string.Join(", ", this._pairs);
        }
    }

    /// <summary>
    /// Searches one element and everything inside it.
    /// </summary>
    public class VisualFind
    {
        private readonly XElement _root;

        public VisualFind(XElement root)
        {
            this._root = root;
        }

        /// <summary>
        /// Returns the first element in document order that matches the expression.
        /// </summary>
        public T ByExpression<T>(XamlFindExpression expression) where T : XamlControl, new()
        {
            XElement element = this._root.DescendantsAndSelf().FirstOrDefault(expression.Matches);
            if (element == null)
            {
                throw new InvalidOperationException("No element matches " + expression + ".");
            }
            return new T { Element = element };
        }
    }

    public class XamlElementContainer
    {
        public XamlElementContainer(VisualFind find)
        {
            this.Find = find;
        }

        public VisualFind Find { get; private set; }

        public T Get<T>(string[] pairs) where T : XamlControl, new()
        {
            return this.Find.ByExpression<T>(new XamlFindExpression(pairs));
        }
    }
}

namespace ArtOfTest.WebAii.Controls.Xaml.Wpf
{
    public class Window : XamlControl
    {
        public VisualFind Find
        {
            get
            {
                return new VisualFind(this.Element);
            }
        }
    }

    public class Border : XamlControl
    {
    }

    public class TextBlock : XamlControl
    {
        public string Text
        {
            get
            {
                return this.Element.Value;
            }
        }
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    using ArtOfTest.WebAii.Core;

    /// <summary>
    /// Base of a coded test: its steps act through the current manager.
    /// </summary>
    public class BaseWebAiiTest
    {
        public Manager Manager
        {
            get
            {
                return Manager.Current;
            }
        }
    }
}

namespace ArtOfTest.WebAii.TestAttributes
{
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class CodedStepAttribute : Attribute
    {
        public CodedStepAttribute(string description)
        {
        }
    }
}

// Namespaces that src/ imports but takes nothing from.
namespace ArtOfTest.WebAii.Controls.HtmlControls { }
namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts { }
namespace ArtOfTest.WebAii.Design { }
namespace ArtOfTest.WebAii.Design.Execution { }
namespace ArtOfTest.WebAii.Controls.Xaml.Wpf.WpfAsserts { }
namespace ArtOfTest.WebAii.Silverlight { }
namespace ArtOfTest.WebAii.Controls.Xaml.Media { }
namespace ArtOfTest.WebAii.Extensions { }
namespace ArtOfTest.WebAii.ObjectModel { }
namespace ArtOfTest.WebAii.Shared.WpfHelpers { }
namespace ArtOfTest.WebAii.Win32 { }
namespace ArtOfTest.WebAii.Win32.Dialogs { }
