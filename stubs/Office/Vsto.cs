// Stands in for the VSTO runtime the add-in is built on (Microsoft.Office.Tools,
// Microsoft.Office.Tools.Outlook, Microsoft.Office.Tools.Ribbon and
// Microsoft.VisualStudio.Tools.Applications.Runtime): the add-in base class with its load
// lifecycle, the factory, the task pane collection and the per-window ribbon collections.
// Written from what ThisAddIn, AddInGlobals and RibbonContextCollection call. The host loads the
// add-in as VSTO does, through public entry points: RunStartup, RequestRibbon and RunShutdown.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// The add-in's lifecycle. The host calls RunStartup (Initialize, InitializeDataBindings,
    /// FinishInitialization: the add-in raises Startup there through OnStartup), then
    /// RequestRibbon, and RunShutdown at the end (OnShutdown raises Shutdown).
    /// </summary>
    public abstract class AddInBase : ISupportInitialize
    {
        private readonly IServiceProvider _serviceProvider;
        private IRibbonExtensibility _ribbon;

        /// <summary>
        /// serviceProvider hands out the host items by type (the Outlook Application) and,
        /// optionally, an IDataHost.
        /// </summary>
        protected AddInBase(IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The data cache the host offers, or null when it offers none.</summary>
        protected IDataHost DataHost => _serviceProvider?.GetService(typeof(IDataHost)) as IDataHost;

        /// <summary>Host: loads the add-in in VSTO's order; Startup is raised at the end.</summary>
        public void RunStartup()
        {
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
        }

        /// <summary>
        /// Host: the add-in's ribbon object, created once through CreateRibbonExtensibilityObject
        /// (null when the add-in has none). Call after RunStartup.
        /// </summary>
        public IRibbonExtensibility RequestRibbon()
        {
            return _ribbon ?? (_ribbon = CreateRibbonExtensibilityObject());
        }

        /// <summary>Host: unloads the add-in; Shutdown is raised.</summary>
        public void RunShutdown()
        {
            OnShutdown();
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        /// <summary>
        /// The host item of the given type, from the service provider; throws when the host does
        /// not provide it.
        /// </summary>
        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            var item = _serviceProvider?.GetService(type);
            if (item == null)
            {
                throw new InvalidOperationException("The host provides no " + type.FullName + " for \"" + primaryCookie + "\".");
            }
            return (T)item;
        }
    }

    /// <summary>
    /// The cache of data bound to the add-in; the add-in only reads it when the host offers one.
    /// </summary>
    public interface IDataHost
    {
        bool IsCacheInitialized { get; }

        void FillCachedData(object hostItem);

        void StartCaching(object hostItem, string dataMember);

        void StopCaching(object hostItem, string dataMember);

        bool IsCached(object hostItem, string dataMember);

        bool NeedsFill(object hostItem, string dataMember);
    }

    /// <summary>
    /// The add-in's custom task panes. This add-in adds none, so there is nothing to initialise
    /// or dispose beyond the calls themselves.
    /// </summary>
    public class CustomTaskPaneCollection : ISupportInitialize, IDisposable
    {
        internal CustomTaskPaneCollection()
        {
        }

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

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.Office.Tools.Ribbon;

    /// <summary>
    /// The base of an Outlook add-in; the generated ThisAddIn constructor passes its factory and
    /// service provider here.
    /// </summary>
    public abstract class OutlookAddInBase : AddInBase
    {
        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(serviceProvider, primaryCookie, identifier)
        {
        }
    }

    /// <summary>
    /// Makes the runtime objects the generated code asks for.
    /// </summary>
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return _ribbonFactory;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider,
            string primaryCookie, string identifier, object containerComponent)
        {
            return new CustomTaskPaneCollection();
        }
    }

    /// <summary>
    /// A form region of the add-in (the add-in declares none).
    /// </summary>
    public interface IFormRegion
    {
    }

    /// <summary>
    /// The add-in's form regions, as the generated code collects them from GetFormRegions.
    /// </summary>
    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list)
        {
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    /// <summary>
    /// The add-in's ribbons, with one collection per window (context): GetRibbonContextCollection
    /// makes a window's collection on first use, through T's constructor taking the factory.
    /// </summary>
    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;
        private readonly Dictionary<object, RibbonCollectionBase> _contexts = new Dictionary<object, RibbonCollectionBase>();

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            _factory = factory;
        }

        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            lock (_contexts)
            {
                if (!_contexts.TryGetValue(context, out var collection))
                {
                    collection = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, new object[] { _factory }, null);
                    _contexts[context] = collection;
                }
                return (T)collection;
            }
        }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>
    /// Marks the class VSTO loads as the add-in.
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
