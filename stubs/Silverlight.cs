// Stand-in for the Silverlight runtime, the browser plug-in and the page: only the types and
// members the application and its XAML use. XAML loading is handed on to Portable.Xaml; nothing
// is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Portable.Xaml;
using Portable.Xaml.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Charting")]

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    [RuntimeNameProperty("Name")]
    public class FrameworkElement : UIElement
    {
        // Set by Application.LoadComponent on the root of a loaded XAML file.
        internal INameScope NameScope;

        public string Name { get; set; }

        public object DataContext { get; set; }

        /// <summary>
        /// Only a root given a name scope by LoadComponent finds names here, and any other element
        /// returns null. Silverlight searches the name scope the element belongs to.
        /// </summary>
        public object FindName(string name)
        {
            return this.NameScope?.FindName(name);
        }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>();

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // The locator reads "/Assembly;component/File.xaml"; the file is embedded under its name.
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            Assembly assembly = Assembly.Load(parts[0]);
            XamlSchemaContext context = new XamlSchemaContext(new[] { assembly });
            using (Stream stream = assembly.GetManifestResourceStream(parts[1]))
            {
                XamlObjectWriter writer = new XamlObjectWriter(context, new XamlObjectWriterSettings { RootObjectInstance = component });
                XamlServices.Transform(new XamlXmlReader(stream, context), writer);
                if (component is FrameworkElement element)
                {
                    element.NameScope = writer.RootNameScope;
                }
            }
        }

        // The plug-in's part: start, run the dispatcher's queue, then exit.
        public void Run()
        {
            this.Invoke(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            while (Deployment.Current.Dispatcher.Count > 0)
            {
                this.Invoke(Deployment.Current.Dispatcher.Dequeue());
            }
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        private void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher : Queue<Action>
    {
        /// <summary>
        /// This only queues the action and returns nothing, unlike Silverlight, which returns a
        /// DispatcherOperation. The action runs on the calling thread when Application.Run drains
        /// the queue.
        /// </summary>
        public void BeginInvoke(Action a)
        {
            this.Enqueue(a);
        }
    }
}

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    // {Binding Path}: the page's DataContext is the source; the target follows its PropertyChanged.
    public class Binding : MarkupExtension
    {
        public Binding(string path)
        {
            this.Path = path;
        }

        public string Path { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            IProvideValueTarget target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            IRootObjectProvider root = (IRootObjectProvider)serviceProvider.GetService(typeof(IRootObjectProvider));
            object targetObject = target.TargetObject;
            PropertyInfo property = (PropertyInfo)target.TargetProperty;
            object source = ((FrameworkElement)root.RootObject).DataContext;
            // Unlike Silverlight, the source is the root's DataContext, taken once when the XAML
            // is read. A null source value keeps the property's current value instead of setting
            // null.
            Func<object> read = () => source.GetType().GetProperty(this.Path).GetValue(source) ?? property.GetValue(targetObject);
            if (source is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == this.Path)
                    {
                        property.SetValue(targetObject, read());
                    }
                };
            }
            return read();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // No script engine here: the script goes to standard error, as the browser's error
        // console would show it.
        public void Eval(string code)
        {
            Console.Error.WriteLine(code);
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
