// Part of the VSTO runtime stand-in: loads an add-in into the stand-in Outlook the way the
// runtime does (creates the startup class, initialises it, raises Startup; on Outlook's quit,
// Shutdown).
using System;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OutlookModel = Microsoft.Office.Interop.Outlook;

namespace Microsoft.Office.Tools.Outlook
{
    public static class AddInRuntime
    {
        public static OutlookAddInBase Load(Assembly addInAssembly, OutlookModel.Application application)
        {
            var startupType = addInAssembly.GetTypes()
                .Single(t => t.GetCustomAttribute<StartupObjectAttribute>() != null && typeof(OutlookAddInBase).IsAssignableFrom(t));
            var serviceProvider = new HostServiceProvider(application);
            var addIn = (OutlookAddInBase)Activator.CreateInstance(startupType, new RuntimeFactory(), serviceProvider);
            // The add-in is stopped when the stub's Quit is raised, unlike Outlook since 2010,
            // which by default does not signal add-ins that it is shutting down.
            addIn.Start();
            ((OutlookModel.ApplicationEvents_11_Event)application).Quit += addIn.Stop;
            return addIn;
        }

        private class RuntimeFactory : Factory
        {
            public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent)
                => new CustomTaskPaneCollection();
        }

        private class HostServiceProvider : IServiceProvider
        {
            private readonly OutlookModel.Application application;

            public HostServiceProvider(OutlookModel.Application application)
            {
                this.application = application;
            }

            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(application) ? application : null;
        }
    }
}
