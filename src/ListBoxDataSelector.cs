/*
 * Template selector that ignores the item and always returns DefaultTemplate, which stays null
 * until it is assigned.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvoVel
{
    public class ListBoxDataSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; } = null;

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return DefaultTemplate;
        }
    }
}
