// Stand-in for the VSTO runtime types that ThisAddIn.Designer.cs uses
// (Microsoft.Office.Tools.Outlook, Microsoft.Office.Tools,
// Microsoft.VisualStudio.Tools.Applications.Runtime): enough to run an add-in's lifecycle.
using System;

namespace Microsoft.Office.Tools.Outlook
{
    public interface Factory
    {
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }

    public abstract class OutlookAddInBase
    {
        private readonly IServiceProvider serviceProvider;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>
        /// This host keeps no cached data for add-ins, so there is no data host.
        /// </summary>
        protected ICachedDataHost DataHost => null;

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)serviceProvider.GetService(type);

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }

        /// <summary>
        /// The order in which the runtime starts an add-in.
        /// </summary>
        internal void Start()
        {
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
        }

        internal void Stop() => OnShutdown();
    }
}

namespace Microsoft.Office.Tools
{
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }

        void FillCachedData(object hostItem);

        void StartCaching(object hostItem, string memberName);

        void StopCaching(object hostItem, string memberName);

        bool IsCached(object hostItem, string memberName);

        bool NeedsFill(object hostItem, string memberName);
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>
    /// Marks the class the runtime creates when it loads the add-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}
