using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WetterstationCOM
{
    /// <summary>
    /// Hilfsklasse welche rekursiv alle WinForm-Controls enumeriert bzw
    /// alle ToolStripMenuItems.
    /// </summary>
    static class ControlHelper
    {
        /// <summary>
        /// Rekursive Funktion
        /// </summary>
        public static List<Control> EnumerateControls(Control p_root)
        {
            // The list is filled depth-first in pre-order. The root itself is not included.
            List<Control> control_list = new List<Control>();
            foreach (Control ctrl in p_root.Controls)
            {
                control_list.Add(ctrl);
                // Control.Controls is never null in WinForms, so the recursion stops when a
                // control has no children.
                if (ctrl.Controls != null)
                    EnumerateControlsFurther(ctrl, control_list);      
            }
            return control_list;
        }
        private static void EnumerateControlsFurther(Control p_root, List<Control> p_ctrl_list)
        {
            foreach (Control ctrl in p_root.Controls)
            {
                p_ctrl_list.Add(ctrl);
                if (ctrl.Controls != null)
                    EnumerateControlsFurther(ctrl, p_ctrl_list);            
            }
        }
        /// <summary>
        /// Rekursive Funktion
        /// </summary>
        public static List<ToolStripItem> GetMenuItems(MenuStrip p_menu_strip)
        {
            List<ToolStripItem> item_list = new List<ToolStripItem>();
            // Only menu items are listed; a separator or any other item type in the strip is
            // skipped.
            foreach (ToolStripMenuItem drop_item in p_menu_strip.Items.OfType<ToolStripMenuItem>())
            {
                item_list.Add(drop_item);
                if (drop_item.HasDropDownItems)
                    GetFurtherMenuItems(drop_item, item_list);
            }
            return item_list;
        }
        private static void GetFurtherMenuItems(ToolStripMenuItem p_menu_strip, List<ToolStripItem> p_items)
        {
            // The same applies to dropdown entries: a ToolStripSeparator in a submenu is skipped.
            foreach (ToolStripMenuItem drop_item in p_menu_strip.DropDownItems.OfType<ToolStripMenuItem>())
            {
                p_items.Add(drop_item);
                if (drop_item.HasDropDownItems)
                    GetFurtherMenuItems(drop_item, p_items);
            }
        }
    }
}
