/*
 * Child window that lists synchronisation results in a grid and keeps the newest row in view. On
 * load, if the grid's source is an observable collection of result records, a handler scrolls to
 * the last item on each collection change. Hiding the window detaches that handler, and showing it
 * again reattaches it. The NonShared policy creates a new instance per import.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Business;
using System;
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Views.ProgressBar
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public partial class UploadProgressBarView : WPF.Common.Controls.ChildWindow
    {

        public UploadProgressBarView()
        {
            InitializeComponent();
            

            this.Loaded += (a, b) =>
            {
                // The type test skips the subscription when the source is unset or of another
                // type, so the grid does not autoscroll in that case.
                if (gridDis.ItemsSource is System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)
                {
                    System.Collections.ObjectModel.ObservableCollection<SychroResultInfo> resultItems = ((System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)gridDis.ItemsSource);
                    resultItems.CollectionChanged += GridItems_CollectionChanged;//滚动条自动滚到底部
                }

                // Registered inside Loaded, so visibility changes before the first load are not
                // tracked.
                this.IsVisibleChanged += (a2, b2) =>//当隐藏窗体时，解绑事件
                {
                    if (this.Visibility == Visibility.Hidden)
                    {
                        if (gridDis.ItemsSource is System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)
                        {
                            System.Collections.ObjectModel.ObservableCollection<SychroResultInfo> resultItems = ((System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)gridDis.ItemsSource);
                            resultItems.CollectionChanged -= GridItems_CollectionChanged;//滚动条自动滚到底部
                        }
                    }
                    else if (this.Visibility == Visibility.Visible)
                    {
                        // Collapsed matches neither branch, so the subscription is left as it was
                        // in that state.
                        if (gridDis.ItemsSource is System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)
                        {
                            System.Collections.ObjectModel.ObservableCollection<SychroResultInfo> resultItems = ((System.Collections.ObjectModel.ObservableCollection<SychroResultInfo>)gridDis.ItemsSource);
                            resultItems.CollectionChanged += GridItems_CollectionChanged;//滚动条自动滚到底部
                        }
                    }
                
                
                };
                
                this.StateChanged += (c, d) =>
                {
                };
            };
        }

        private void GridItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)//滚动条自动滚到底部
        {
            try
            {
                // Scrolls to the item at index Count - 1; for an empty grid that index is -1, and
                // the exception thrown there is caught and ignored below.
                gridDis.ScrollIntoView(gridDis.Items.GetItemAt(gridDis.Items.Count - 1));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has no body, so state changes of the window trigger nothing here.
        /// </summary>
        private void ChildWindow_StateChanged(object sender, EventArgs e)
        {
        }
    }
}
