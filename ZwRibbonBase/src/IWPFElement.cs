/*
 * Common contract for ribbon WPF elements. Each one wraps a FrameworkElement and knows its parent.
 * Its children are keyed by MyDictionaryKey. It also carries a command, data and an update
 * delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonBase
{
    /// <summary>
    /// WPF/RibbonItem element
    /// </summary>
    public interface IWPFElement
    {
        String UID { get; }

        IWPFElement Parent { get; }

        FrameworkElement FrameworkElm { get;  }

        EnumControlType ControlType { get; }

        ICommand Command { get; set; }

        DGUpdateData UPDelegate { get; set; }

        object Data { get; set; }

        void RefreshData();

        void UpdateUIStyle();

        IWPFElement AddChildElement(IWPFElement child);

        IWPFElement GetChildElement(MyDictionaryKey mykey);

        IWPFElement RemoveChildElement(MyDictionaryKey mykey);

        /// <summary>
        /// Children can be removed either by key or by passing the element itself.
        /// </summary>
        IWPFElement RemoveChildElement(IWPFElement wpfElm);

        void ClearAllChildElement();

        System.Collections.IEnumerable ChildElements { get;  }

        int NumbOfChildren { get; }

        MenuItem ContextMenu { get; set; }
    }
}
