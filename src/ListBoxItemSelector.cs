/*
 * Style selector that alternates list rows by container position: even indexes get BlueStyle and
 * odd ones get GrayStyle.
 */
using System.Windows;
using System.Windows.Controls;

namespace ObvoVel
{
    public class ListBoxItemSelector : StyleSelector
    {
        public Style GrayStyle { get; set; } = null;
        public Style BlueStyle { get; set; } = null;

        public override Style SelectStyle(object item, DependencyObject container)
        {
            int itemIndex = ItemsControl.ItemsControlFromItemContainer(container).ItemContainerGenerator.IndexFromContainer(container);

            // Index 0 gives BlueStyle, 1 gives GrayStyle and 2 gives BlueStyle again. A container
            // that is not found gives -1, whose remainder of -1 also picks GrayStyle.
            if (itemIndex%2 != 0)
            {
                return this.GrayStyle;
            }
            else
            {
                return this.BlueStyle;
            }
        }
    }
}
