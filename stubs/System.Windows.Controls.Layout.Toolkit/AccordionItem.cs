// Stand-in for the outside WPF Toolkit layout assembly (System.Windows.Controls.Layout.Toolkit):
// the item container of Accordion: a header button that opens or closes the item's content.
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace System.Windows.Controls
{
    public class AccordionItem : HeaderedContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            "IsSelected", typeof(bool), typeof(AccordionItem),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsSelectedChanged));

        public AccordionItem()
        {
            Template = CreateTemplate();
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        internal Accordion ParentAccordion { get; set; }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (AccordionItem)d;
            if (item.ParentAccordion != null)
            {
                item.ParentAccordion.OnItemSelectedChanged(item, (bool)e.NewValue);
            }
        }

        // Header as a toggle button bound to IsSelected, content shown only while selected.
        private static ControlTemplate CreateTemplate()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));

            var header = new FrameworkElementFactory(typeof(ToggleButton));
            header.SetValue(ToggleButton.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch);
            header.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(HeaderProperty));
            header.SetValue(ContentControl.ContentTemplateProperty, new TemplateBindingExtension(HeaderTemplateProperty));
            header.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSelected")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = BindingMode.TwoWay,
            });
            panel.AppendChild(header);

            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetBinding(UIElement.VisibilityProperty, new Binding("IsSelected")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter(),
            });
            panel.AppendChild(content);

            return new ControlTemplate(typeof(AccordionItem)) { VisualTree = panel };
        }
    }
}
