// Stand-in for the outside WPF Toolkit layout assembly (System.Windows.Controls.Layout.Toolkit):
// a small accordion for the account page's campaign list (AccordingPageView). Each item gets
// an AccordionItem whose header toggles it open; one item is open at a time, and the opened and
// closed items are reported through SelectedItemsChanged.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace System.Windows.Controls
{
    public class Accordion : ItemsControl
    {
        /// <summary>Template of the open item's content; the header uses ItemTemplate.</summary>
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(
            "ContentTemplate", typeof(DataTemplate), typeof(Accordion), new PropertyMetadata(null));

        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        /// <summary>The data items whose AccordionItem is open.</summary>
        public IList SelectedItems
        {
            get { return selectedItems; }
        }

        public event NotifyCollectionChangedEventHandler SelectedItemsChanged;

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is AccordionItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AccordionItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var accordionItem = (AccordionItem)element;
            accordionItem.ParentAccordion = this;
            if (accordionItem != item)
            {
                accordionItem.Content = item;
                accordionItem.ContentTemplate = ContentTemplate;
            }
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            var accordionItem = (AccordionItem)element;
            accordionItem.IsSelected = false;
            accordionItem.ParentAccordion = null;
            base.ClearContainerForItemOverride(element, item);
        }

        internal void OnItemSelectedChanged(AccordionItem container, bool isSelected)
        {
            object item = ItemContainerGenerator.ItemFromContainer(container);
            if (item == DependencyProperty.UnsetValue)
            {
                item = container;
            }

            if (isSelected)
            {
                foreach (object other in new ArrayList(selectedItems))
                {
                    var otherContainer = ContainerFor(other);
                    if (otherContainer != null && otherContainer != container)
                    {
                        otherContainer.IsSelected = false;
                    }
                }
                if (!selectedItems.Contains(item))
                {
                    selectedItems.Add(item);
                    RaiseSelectedItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
                }
            }
            else if (selectedItems.Remove(item))
            {
                RaiseSelectedItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item));
            }
        }

        private AccordionItem ContainerFor(object item)
        {
            return item as AccordionItem ?? ItemContainerGenerator.ContainerFromItem(item) as AccordionItem;
        }

        private void RaiseSelectedItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = SelectedItemsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
