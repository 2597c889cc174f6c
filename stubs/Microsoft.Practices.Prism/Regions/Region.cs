// Stand-in for Prism 4's regions: a named place in the UI that holds views and shows the active
// ones in its host control (ContentControl: the one active view; Selector, e.g. TabControl: all
// views, the active one selected; other ItemsControls: all views, all active).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Practices.Prism.Regions
{
    public class Region
    {
        private readonly ObservableCollection<object> views = new ObservableCollection<object>();
        private readonly Dictionary<string, object> namedViews = new Dictionary<string, object>();
        private readonly List<object> activeViews = new List<object>();
        private DependencyObject host;
        private bool syncingSelection;

        internal Region(string name)
        {
            Name = name;
            Views = new ReadOnlyObservableCollection<object>(views);
        }

        public string Name { get; private set; }

        public ReadOnlyObservableCollection<object> Views { get; private set; }

        internal IList<object> ActiveViews
        {
            get { return activeViews.ToArray(); }
        }

        /// <summary>
        /// One view active at a time (ContentControl, Selector), or all views (other ItemsControls).
        /// </summary>
        private bool SingleActive
        {
            get { return !(host is ItemsControl) || host is Selector; }
        }

        public void Add(object view)
        {
            Add(view, null);
        }

        public void Add(object view, string viewName)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            if (views.Contains(view))
            {
                return;
            }
            if (viewName != null)
            {
                namedViews[viewName] = view;
            }
            views.Add(view);
            if (!SingleActive || activeViews.Count == 0)
            {
                Activate(view);
            }
        }

        public object GetView(string viewName)
        {
            object view;
            return viewName != null && namedViews.TryGetValue(viewName, out view) ? view : null;
        }

        internal string GetViewName(object view)
        {
            foreach (var pair in namedViews)
            {
                if (ReferenceEquals(pair.Value, view))
                {
                    return pair.Key;
                }
            }
            return null;
        }

        public void Activate(object view)
        {
            if (!views.Contains(view))
            {
                throw new ArgumentException("The view is not in region " + Name + ".", "view");
            }
            if (SingleActive)
            {
                foreach (object other in activeViews.ToArray())
                {
                    if (!ReferenceEquals(other, view))
                    {
                        Deactivate(other);
                    }
                }
            }
            if (!activeViews.Contains(view))
            {
                activeViews.Add(view);
                SetActiveAware(view, true);
            }
            ShowActive();
        }

        public void Deactivate(object view)
        {
            if (activeViews.Remove(view))
            {
                SetActiveAware(view, false);
                ShowActive();
            }
        }

        /// <summary>
        /// The control that shows this region's views; a new host takes them over from the old one.
        /// </summary>
        internal DependencyObject Host
        {
            get { return host; }
            set
            {
                if (ReferenceEquals(host, value))
                {
                    return;
                }
                Detach();
                host = value;
                if (host is Selector)
                {
                    ((Selector)host).SelectionChanged += OnHostSelectionChanged;
                }
                if (host is ItemsControl)
                {
                    ((ItemsControl)host).ItemsSource = views;
                }
                if (SingleActive && activeViews.Count > 1)
                {
                    // A single-view host keeps only the most recently activated view active.
                    Activate(activeViews[activeViews.Count - 1]);
                }
                else if (!SingleActive)
                {
                    foreach (object view in views)
                    {
                        if (!activeViews.Contains(view))
                        {
                            activeViews.Add(view);
                            SetActiveAware(view, true);
                        }
                    }
                }
                ShowActive();
            }
        }

        private void Detach()
        {
            if (host is Selector)
            {
                ((Selector)host).SelectionChanged -= OnHostSelectionChanged;
            }
            if (host is ItemsControl)
            {
                ((ItemsControl)host).ItemsSource = null;
            }
            else if (host is ContentControl)
            {
                ((ContentControl)host).Content = null;
            }
        }

        private void ShowActive()
        {
            object current = activeViews.Count > 0 ? activeViews[activeViews.Count - 1] : null;
            if (host is Selector)
            {
                syncingSelection = true;
                try
                {
                    ((Selector)host).SelectedItem = current;
                }
                finally
                {
                    syncingSelection = false;
                }
            }
            else if (host is ContentControl)
            {
                ((ContentControl)host).Content = current;
            }
        }

        private void OnHostSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the host's own selection counts, not one bubbling up from inside a view.
            if (syncingSelection || !ReferenceEquals(e.OriginalSource, sender))
            {
                return;
            }
            object selected = ((Selector)sender).SelectedItem;
            if (selected != null && views.Contains(selected))
            {
                Activate(selected);
            }
        }

        private static void SetActiveAware(object view, bool isActive)
        {
            var aware = view as IActiveAware;
            if (aware != null)
            {
                aware.IsActive = isActive;
            }
            var element = view as FrameworkElement;
            if (element != null)
            {
                var contextAware = element.DataContext as IActiveAware;
                if (contextAware != null && !ReferenceEquals(contextAware, aware))
                {
                    contextAware.IsActive = isActive;
                }
            }
        }
    }

    /// <summary>
    /// The regions of a region manager, by name.
    /// </summary>
    public class RegionCollection
    {
        private readonly Dictionary<string, Region> regions = new Dictionary<string, Region>();

        public Region this[string regionName]
        {
            get
            {
                Region region;
                if (!regions.TryGetValue(regionName, out region))
                {
                    throw new KeyNotFoundException("No region named " + regionName + " has been created.");
                }
                return region;
            }
        }

        public bool ContainsRegionWithName(string regionName)
        {
            return regions.ContainsKey(regionName);
        }

        internal Region GetOrCreate(string regionName, out bool created)
        {
            Region region;
            created = !regions.TryGetValue(regionName, out region);
            if (created)
            {
                region = new Region(regionName);
                regions.Add(regionName, region);
            }
            return region;
        }
    }
}
