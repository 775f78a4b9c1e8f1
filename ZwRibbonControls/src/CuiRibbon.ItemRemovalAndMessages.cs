/*
 * Tears down a ribbon's element tree by recursively emptying tabs, groups and nested item
 * containers, and forwards the control's tab count and messaging. RemoveAllItem works depth first,
 * emptying each child before clearing the container that holds it, and returns after the first
 * type test that matches. SendMessage and PostMessage hand their arguments unchanged to the shared
 * m_MsgCenter.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Xml.XPath;
using ZwRibbonBase;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.Controls.ZwRibbon;

namespace ZwRibbonControls
{
    /// <summary>
    /// CuiRibbon.xaml 的交互逻辑
    /// </summary>
    public partial class CuiRibbon : UserControl, IRibbonUI, IZwWpfMsg
    {
        /// <summary>
        /// Elements that match no branch, such as plain leaf controls, are left untouched. ui must
        /// not be null, because a null fails every is test and then reaches GetType.
        /// </summary>
        private void RemoveAllItem(FrameworkElement ui)
        {
            if (ui is EvnoTec.Controls.ZwRibbon.Ribbon)
            {
                // Each tab is recursed into before Items.Clear, while it is still reachable from
                // the collection. The foreach cast requires every item to be a RibbonTab.
                foreach (RibbonTab tab in (ui as EvnoTec.Controls.ZwRibbon.Ribbon).Items)
                {
                    RemoveAllItem(tab);
                }
                (ui as EvnoTec.Controls.ZwRibbon.Ribbon).Items.Clear();
                return;
            }
            if (ui is RibbonTab)
            {
                foreach (RibbonGroup group in (ui as RibbonTab).Items)
                {
                    RemoveAllItem(group);
                }
                (ui as RibbonTab).Items.Clear();
                return;
            }
            if (ui is RibbonGroup)
            {
                foreach (FrameworkElement item in (ui as RibbonGroup).Items)
                {
                    RemoveAllItem(item);
                }
                (ui as RibbonGroup).Items.Clear();
                return;
            }

            // IsSubclassOf is false for ComboBoxBase itself, so only derived types are cleared
            // here, and their entries are dropped without recursion.
            if (ui.GetType().IsSubclassOf(typeof(ComboBoxBase)))
            {
                (ui as ComboBoxBase).Items.Clear();
                return;
            }
            if (ui.GetType().IsSubclassOf(typeof(ListBoxBase)))
            {
                (ui as ListBoxBase).Items.Clear();
                return;
            }

            if (ui is ItemsControl)
            {
                // Every item is cast to FrameworkElement and emptied before the collection itself
                // is cleared.
                foreach (FrameworkElement item in (ui as ItemsControl).Items)
                {
                    if ((ui is ItemsControl) || (ui is Panel))
                    {
                        RemoveAllItem(item);
                    }
                }
                (ui as ItemsControl).Items.Clear();
                return;
            }
            // A Panel is reached only when ui is not an ItemsControl, and its Children are emptied
            // the same way.
            if (ui is Panel)
            {
                foreach (FrameworkElement item in (ui as Panel).Children)
                {
                    if ((ui is ItemsControl) || (ui is Panel))
                    {
                        RemoveAllItem(item);
                    }
                }
                (ui as Panel).Children.Clear();
                return;
            }
        }

        public void CurrentWSSaveAs(string sWsName)
        {
        }

        public int GetTabCount()
        {
            return m_TabCount;
        }

        public void SendMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            // Sender, target, id and both parameters pass through to the message center as given.
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(Object sender, Object oTarget, MsgType nId, Object wParam, Object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }
    }
}
