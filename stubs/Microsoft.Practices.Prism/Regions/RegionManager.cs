// Stand-in for Prism 4's region manager: the RegionName attached property that XAML hosts set,
// the region collection, view registration, and navigation to views exported under a name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        RegionCollection Regions { get; }

        IRegionManager AddToRegion(string regionName, object view);

        /// <summary>
        /// Shows the view named by the URI ("ViewName?key=value") in the region.
        /// </summary>
        void RequestNavigate(string regionName, Uri source);
    }

    public static class RegionManagerExtensions
    {
        /// <summary>
        /// Creates a view of the type (through the ServiceLocator) in the named region, now if the
        /// region exists, otherwise when its host appears. As in Prism, the registration is global:
        /// the manager it is called on is not used, so it may be null (an import not filled yet).
        /// </summary>
        public static IRegionManager RegisterViewWithRegion(this IRegionManager regionManager, string regionName, Type viewType)
        {
            RegionManager.RegisterView(regionName, viewType);
            return regionManager;
        }
    }

    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// Set on a ContentControl or ItemsControl in XAML to make it the host of the named region.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        private static readonly object Sync = new object();
        // The manager that XAML hosts register with: the first one created (the bootstrapper's).
        private static RegionManager hostManager;
        private static readonly List<DependencyObject> PendingHosts = new List<DependencyObject>();

        // The view types registered for each region name, for every manager.
        private static readonly Dictionary<string, List<Type>> Registrations = new Dictionary<string, List<Type>>();

        private readonly RegionCollection regions = new RegionCollection();

        public RegionManager()
        {
            DependencyObject[] pending = null;
            lock (Sync)
            {
                if (hostManager == null)
                {
                    hostManager = this;
                    pending = PendingHosts.ToArray();
                    PendingHosts.Clear();
                }
            }
            if (pending != null)
            {
                foreach (DependencyObject element in pending)
                {
                    AttachHost(element, GetRegionName(element));
                }
            }
        }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public RegionCollection Regions
        {
            get { return regions; }
        }

        public IRegionManager AddToRegion(string regionName, object view)
        {
            Regions[regionName].Add(view);
            return this;
        }

        internal static void RegisterView(string regionName, Type viewType)
        {
            List<Type> types;
            if (!Registrations.TryGetValue(regionName, out types))
            {
                types = new List<Type>();
                Registrations.Add(regionName, types);
            }
            types.Add(viewType);
            RegionManager manager = hostManager;
            if (manager != null && manager.regions.ContainsRegionWithName(regionName))
            {
                manager.regions[regionName].Add(ServiceLocator.Current.GetInstance(viewType));
            }
        }

        public void RequestNavigate(string regionName, Uri source)
        {
            var app = Application.Current;
            if (app != null && !app.Dispatcher.CheckAccess())
            {
                app.Dispatcher.Invoke(new Action(() => RequestNavigate(regionName, source)));
                return;
            }
            if (!regions.ContainsRegionWithName(regionName))
            {
                // Nothing hosts the region (yet), so there is nowhere to show the view.
                return;
            }
            Region region = regions[regionName];
            var context = new NavigationContext(source);
            string target = source.OriginalString;
            int mark = target.IndexOf('?');
            if (mark >= 0)
            {
                target = target.Substring(0, mark);
            }
            string shortName = target.Substring(target.LastIndexOf('/') + 1);

            object view = region.Views.FirstOrDefault(v =>
                (target == region.GetViewName(v) || v.GetType().Name == shortName || v.GetType().FullName == target)
                && IsNavigationTarget(v, context));
            if (view == null)
            {
                view = ServiceLocator.Current.GetInstance(typeof(object), target);
                region.Add(view, target);
            }
            foreach (object active in region.ActiveViews)
            {
                if (!ReferenceEquals(active, view))
                {
                    ForEachNavigationAware(active, n => n.OnNavigatedFrom(context));
                }
            }
            region.Activate(view);
            ForEachNavigationAware(view, n => n.OnNavigatedTo(context));
        }

        /// <summary>
        /// An existing view takes the navigation unless it (or, failing that, its DataContext)
        /// declines.
        /// </summary>
        private static bool IsNavigationTarget(object view, NavigationContext context)
        {
            var aware = view as INavigationAware;
            if (aware == null && view is FrameworkElement)
            {
                aware = ((FrameworkElement)view).DataContext as INavigationAware;
            }
            return aware == null || aware.IsNavigationTarget(context);
        }

        private static void ForEachNavigationAware(object view, Action<INavigationAware> action)
        {
            var aware = view as INavigationAware;
            if (aware != null)
            {
                action(aware);
            }
            var element = view as FrameworkElement;
            if (element != null)
            {
                var contextAware = element.DataContext as INavigationAware;
                if (contextAware != null && !ReferenceEquals(contextAware, aware))
                {
                    action(contextAware);
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(element) || e.NewValue == null)
            {
                return;
            }
            RegionManager manager;
            lock (Sync)
            {
                manager = hostManager;
                if (manager == null)
                {
                    PendingHosts.Add(element);
                    return;
                }
            }
            manager.AttachHost(element, (string)e.NewValue);
        }

        private void AttachHost(DependencyObject element, string regionName)
        {
            bool created;
            Region region = regions.GetOrCreate(regionName, out created);
            region.Host = element;
            List<Type> types;
            if (created && Registrations.TryGetValue(regionName, out types))
            {
                // A view that is created here may register more views.
                foreach (Type viewType in types.ToArray())
                {
                    region.Add(ServiceLocator.Current.GetInstance(viewType));
                }
            }
        }
    }
}
