// Stand-in for Outlook's Application, Inspectors and Inspector (Microsoft.Office.Interop.Outlook):
// in memory, with the Quit and NewInspector events that Outlook raises.
namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ApplicationEvents_11_QuitEventHandler();

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public enum OlItemType
    {
        olMailItem = 0
    }

    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_QuitEventHandler Quit;
    }

    public class Application : ApplicationEvents_11_Event
    {
        private ApplicationEvents_11_QuitEventHandler quit;

        public Inspectors Inspectors { get; } = new Inspectors();

        /// <summary>
        /// The version of this stand-in, as Outlook reports its own.
        /// </summary>
        public string Version => typeof(Application).Assembly.GetName().Version.ToString();

        public object CreateItem(OlItemType ItemType) => new MailItem(this);

        /// <summary>
        /// Ends the session: raises the Quit event of ApplicationEvents_11_Event.
        /// </summary>
        public void Quit() => quit?.Invoke();

        event ApplicationEvents_11_QuitEventHandler ApplicationEvents_11_Event.Quit
        {
            add => quit += value;
            remove => quit -= value;
        }
    }

    public class Inspectors
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        /// <summary>
        /// Opens a window for the item and raises NewInspector, as Outlook does for Display().
        /// </summary>
        internal Inspector Add(object item)
        {
            var inspector = new Inspector(item);
            NewInspector?.Invoke(inspector);
            return inspector;
        }
    }

    public class Inspector
    {
        internal Inspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; }
    }
}
