/*
 * Builds a tree of WPF elements for a ribbon-style UI and keeps each element's child list in step
 * with the real WPF container that shows it. WpfElementData stores an element's UID, control type,
 * parent and FrameworkElement, plus a lazily created child dictionary. Adding or removing a child
 * also inserts or removes that child's FrameworkElement in this element's ItemsControl items,
 * Panel children or CuiRibbon inner ribbon items. ZwWpfElement implements IWPFElement by
 * forwarding all tree operations to one WpfElementData, keeps its own Data object and pushes
 * ZwWpfHelp colors into its resource dictionary. ZwTooltip and ZwCUIWorkSpace only hold property
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using RaltaRen;
using ZwRibbonBase;

using EvnoTec.Controls.ZwRibbon;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;
using RibbonMenuItem = EvnoTec.Controls.ZwRibbon.RibbonMenuItem;

namespace RalreLix
{
#region Implement WpfElementData/ZwWpfElement/ZwTooltip/ZwCUIWorkSpace
  #region WpfElementData
  /// <summary>
  /// Shared state behind an IWPFElement; its Data and UPDelegate setters discard the value and
  /// their getters return null.
  /// </summary>
  public class WpfElementData
  {
    protected IWPFElement mParentElment;
    protected System.Windows.FrameworkElement mFrameworkElement;
    protected string mUID;
    protected EnumControlType mCtrlType;
    protected ICommand mCmd;
    /// <summary>
    /// Stays null until ChildrenDict is first read, so an element that never has children never
    /// allocates a dictionary.
    /// </summary>
    protected Dictionary<MyDictionaryKey, IWPFElement> mChildren = null;
    /// <summary>
    /// Only a RibbonMenuItem can be held here; the ContextMenu setter turns any other MenuItem into
    /// null.
    /// </summary>
    protected RibbonMenuItem mContextMenu = null;

    public WpfElementData(string uid, EnumControlType ctrlType, IWPFElement parentElm,
      System.Windows.FrameworkElement frameworkElm)
    {
      this.mUID = uid;
      this.mCtrlType = ctrlType;
      this.mParentElment = parentElm;
      this.mFrameworkElement = frameworkElm;
    }

    public System.Windows.FrameworkElement FrameworkElm
    {
      get { return this.mFrameworkElement; }
    }

    public EnumControlType ControlType
    {
      get { return this.mCtrlType; }
    }

    public ICommand Command
    {
      set { this.mCmd = value; }
      get { return this.mCmd; }
    }

    public DGUpdateData UPDelegate
    {
      set { }
      get { return null; }
    }

    public string UID
    {
      get { return this.mUID; }
    }

    public IWPFElement Parent
    {
      get { return mParentElment; }
    }

    public System.Object Data
    {
      set { }
      get { return null; }
    }

    /// <summary>
    /// Creates the dictionary on first access; every public child operation except
    /// ClearAllChildElement goes through this property.
    /// </summary>
    protected Dictionary<MyDictionaryKey, IWPFElement> ChildrenDict
    {
      get
      {
        if (this.mChildren == null)
        {
          mChildren = new Dictionary<MyDictionaryKey, IWPFElement>();
        }
        return this.mChildren;
      }
    }

    /// <summary>
    /// Keys combine the child's UID with its FrameworkElement, so two children with the same UID
    /// but different elements are separate entries. A null child or one with an empty UID returns
    /// null and adds nothing. If the key already exists, nothing is added or attached, and the
    /// existing entry is returned instead of the argument.
    /// </summary>
    public IWPFElement AddChildElement(IWPFElement child)
    {
      if (child == null || string.IsNullOrEmpty(child.UID))
        return null;
      IWPFElement value = null;
      MyDictionaryKey key = new MyDictionaryKey(child.UID, child.FrameworkElm);
      if (!this.ChildrenDict.ContainsKey(key))
      {
        ChildrenDict.Add(key, child);
        value = ChildrenDict[key];

        // The child is attached visually only when both it and this element have a
        // FrameworkElement; otherwise it exists only in the dictionary.
        if (value != null && value.FrameworkElm != null && this.FrameworkElm != null)
        {
          if (this.FrameworkElm is ItemsControl)
          {
            (this.FrameworkElm as ItemsControl).Items.Add(value.FrameworkElm);
            // When the child's Data is a CuiObject, its tag is passed to
            // RibbonControlManager.ItemInitialize as a RibbonItem, or as null if the tag is some
            // other type. This happens only for ItemsControl and Panel parents.
            CuiObject cuiObj = value.Data as CuiObject;
            if (cuiObj != null) RibbonControlManager.ItemInitialize(cuiObj.getTag() as RibbonItem);
          }
          else if (this.FrameworkElm is Panel)
          {
            (this.FrameworkElm as Panel).Children.Add(value.FrameworkElm);
            CuiObject cOject = value.Data as CuiObject;
            if (cOject != null) RibbonControlManager.ItemInitialize(cOject.getTag() as RibbonItem);
          }
          else if(this.FrameworkElm is ZwRibbonControls.CuiRibbon)
          {
            (this.FrameworkElm as ZwRibbonControls.CuiRibbon)._ribbon.Items.Add(value.FrameworkElm);
          }
        }
      }
      // Returns either the child just stored or the element already registered under the same key.
      return ChildrenDict[key];
    }

    /// <summary>
    /// Returns null for a null key, a key with an empty UID or a key with no entry, because
    /// TryGetValue leaves arg null on a miss.
    /// </summary>
    public IWPFElement GetChildElement(MyDictionaryKey myKey)
    {
      if (myKey == null) return null;

      if (string.IsNullOrEmpty(myKey.UID))
        return null;
      IWPFElement arg = null;
      ChildrenDict.TryGetValue(myKey, out arg);

      return arg;
    }

    /// <summary>
    /// Walks the dictionary's enumeration order until the counter matches. With three children,
    /// index 2 returns the third one enumerated, while index 3 or -1 never matches and returns
    /// null.
    /// </summary>
    public IWPFElement GetChildElement(int index)
    {
      IWPFElement childElm = null;

      int i = 0;
      foreach (KeyValuePair<MyDictionaryKey, IWPFElement> item in ChildrenDict)
      {
        if (i == index)
        {
          childElm = item.Value;
          break;
        }
        i++;
      }
      return childElm;
    }

    /// <summary>
    /// Removes the dictionary entry first, then detaches the FrameworkElement from the same kind of
    /// container AddChildElement used. Returns the removed element, or null when the key is invalid
    /// or not present.
    /// </summary>
    public IWPFElement RemoveChildElement(MyDictionaryKey myKey)
    {
      if (myKey == null) return null;

      if (string.IsNullOrEmpty(myKey.UID))
        return null;
      IWPFElement value = null;
      if (ChildrenDict.TryGetValue(myKey, out value))
      {
        ChildrenDict.Remove(myKey);
        if (value != null && value.FrameworkElm != null && this.FrameworkElm != null)
        {
          if (this.FrameworkElm is ItemsControl)
          {
            (this.FrameworkElm as ItemsControl).Items.Remove(value.FrameworkElm);
          }
          else if (this.FrameworkElm is Panel)
          {
            (this.FrameworkElm as Panel).Children.Remove(value.FrameworkElm);
          }
          else if(this.FrameworkElm is ZwRibbonControls.CuiRibbon)
          {
            ZwRibbonControls.CuiRibbon rib = this.FrameworkElm as ZwRibbonControls.CuiRibbon;
            // Detaching from the inner ribbon is skipped when its _ribbon is null.
            if(rib._ribbon != null)
            {
              rib._ribbon.Items.Remove(value.FrameworkElm);
            }
          }
        }
      }


      return value;
    }

    /// <summary>
    /// Rebuilds the key from the element's UID and FrameworkElement, matching how AddChildElement
    /// keyed it.
    /// </summary>
    public IWPFElement RemoveChildElement(IWPFElement wpfElm)
    {
      if (wpfElm == null || string.IsNullOrEmpty(wpfElm.UID))
        return null;

      return RemoveChildElement(new MyDictionaryKey(wpfElm.UID, wpfElm.FrameworkElm));
    }

    /// <summary>
    /// Empties only the dictionary; FrameworkElements already placed in the WPF container stay
    /// there. Reading the field directly avoids creating an empty dictionary.
    /// </summary>
    public void ClearAllChildElement()
    {
      if (this.mChildren != null)
      {
        this.mChildren.Clear();
      }
    }

    /// <summary>
    /// Returns the dictionary's Values collection, which reflects later adds and removes.
    /// </summary>
    public System.Collections.IEnumerable ChildElements
    {
      get
      {
        return ChildrenDict.Values;
      }
    }

    public int NumbOfChildren
    {
      get { return ChildrenDict.Count; }
    }

    /// <summary>
    /// The getter returns the stored RibbonMenuItem; the setter uses an as-cast, so a plain
    /// MenuItem is stored as null.
    /// </summary>
    public System.Windows.Controls.MenuItem ContextMenu
    {
      get { return mContextMenu; }
      set { this.mContextMenu = value as RibbonMenuItem; }
    }
  }
  #endregion

  #region ZwWpfElement
  /// <summary>
  /// Concrete IWPFElement that delegates identity and all child handling to a WpfElementData. It
  /// stores Data itself, because WpfElementData.Data always yields null, and AddChildElement reads
  /// a child's Data to find a CuiObject.
  /// </summary>
  public class ZwWpfElement : IWPFElement
  {
    protected object mData;
    protected WpfElementData mElmData;

    public ZwWpfElement(string uid, EnumControlType ctrlType, IWPFElement parentElm,
      System.Windows.FrameworkElement frameworkElm)
    {
      mElmData = new WpfElementData(uid, ctrlType, parentElm, frameworkElm);
    }

    #region property
    public System.Windows.FrameworkElement FrameworkElm
    {
      get { return mElmData.FrameworkElm; }
    }

    public EnumControlType ControlType
    {
      get { return mElmData.ControlType; }
    }

    public ICommand Command
    {
      set { mElmData.Command = value; }
      get { return mElmData.Command; }
    }

    public DGUpdateData UPDelegate
    {
      set { }
      get { return null; }
    }

    public string UID
    {
      get { return mElmData.UID; }
    }

    public IWPFElement Parent
    {
      get { return mElmData.Parent; }
    }
    #endregion

    #region method
    /// <summary>
    /// Intentionally empty; refreshing has no effect for this element type.
    /// </summary>
    public void RefreshData()
    {

    }

    #region virtual
    /// <summary>
    /// Copies the current ZwWpfHelp static colors into this element's Resources under fixed keys,
    /// so styles that reference those keys pick them up. Color.FromRgb always gives alpha 255, so
    /// any transparency in the source colors is dropped.
    /// </summary>
    public virtual void UpdateUIStyle()
    {
      // These five keys receive raw Color values rather than brushes.
      FrameworkElm.Resources["ControlBackgroundColor"] =
        System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonBkgColor.R,
        ZwWpfHelp.mRibbonButtonBkgColor.G,
        ZwWpfHelp.mRibbonButtonBkgColor.B);

      FrameworkElm.Resources["ControlForegroundColor"] =
        System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonForgColor.R,
        ZwWpfHelp.mRibbonButtonForgColor.G,
        ZwWpfHelp.mRibbonButtonForgColor.B);

      FrameworkElm.Resources["ControlTextForground"] =
        System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonMenuForgColor.R,
        ZwWpfHelp.mRibbonMenuForgColor.G,
        ZwWpfHelp.mRibbonMenuForgColor.B);

      FrameworkElm.Resources["ControlMouseOver"] =
        System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonHoverHLBkgColor.R,
        ZwWpfHelp.mRibbonButtonHoverHLBkgColor.G, ZwWpfHelp.mRibbonButtonHoverHLBkgColor.B);

      FrameworkElm.Resources["ControlMousePress"] =
        System.Windows.Media.Color.FromRgb(ZwWpfHelp.mRibbonButtonSelectedBkgColor.R,
        ZwWpfHelp.mRibbonButtonSelectedBkgColor.G, ZwWpfHelp.mRibbonButtonSelectedBkgColor.B);


      // From here on, most keys receive SolidColorBrush objects, each built from one ZwWpfHelp
      // color.
      System.Windows.Media.SolidColorBrush scBrushForg = 
          new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
            ZwWpfHelp.mRibbonButtonForgColor.R,
            ZwWpfHelp.mRibbonButtonForgColor.G,
            ZwWpfHelp.mRibbonButtonForgColor.B));
      FrameworkElm.Resources["CustomControlForegroundColorBrush"] = scBrushForg;

      System.Windows.Media.SolidColorBrush scBrush1 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
        ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.R,
        ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.G,
        ZwWpfHelp.mRibbonListCtrlItemBkgSelectColor.B));

      FrameworkElm.Resources["ItemSelected"] = scBrush1;

      System.Windows.Media.SolidColorBrush scBrush2 = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
      ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.R,
      ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.G,
      ZwWpfHelp.mRibbonListCtrlItemBkgHoverColor.B));
      FrameworkElm.Resources["ItemMouseOver"] = scBrush2;

      FrameworkElm.Resources["ItemMouseOverBorder"] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(
       ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.R,
       ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.G,
        ZwWpfHelp.mRibbonListCtrlItemBorderHoverColor.B));

      // scBrush5 holds a Color. It is stored raw under ControlBorderColor and wrapped in a brush
      // under ControlBorderColorBrush, so both keys share the same RGB.
      System.Windows.Media.Color  scBrush5 = System.Windows.Media.Color.FromRgb(
     ZwWpfHelp.mRibbonButtonBorderBkgColor.R,
     ZwWpfHelp.mRibbonButtonBorderBkgColor.G,
     ZwWpfHelp.mRibbonButtonBorderBkgColor.B);
      FrameworkElm.Resources["ControlBorderColor"] = scBrush5;

      FrameworkElm.Resources["ControlBorderColorBrush"] = new System.Windows.Media.SolidColorBrush(scBrush5);

      FrameworkElm.Resources["ListItemBkgBrush"] = new System.Windows.Media.
        SolidColorBrush(System.Windows.Media.Color.FromRgb(
        ZwWpfHelp.mRibbonListCtrlItemBkgColor.R,
        ZwWpfHelp.mRibbonListCtrlItemBkgColor.G,
        ZwWpfHelp.mRibbonListCtrlItemBkgColor.B));

      FrameworkElm.Resources["ComboCtrlForegBrush"] = new System.Windows.Media.
        SolidColorBrush(System.Windows.Media.Color.FromRgb(
        ZwWpfHelp.mRibbonComboCtrForgColor.R,
        ZwWpfHelp.mRibbonComboCtrForgColor.G,
        ZwWpfHelp.mRibbonComboCtrForgColor.B));
    }
    #endregion

    #endregion

    #region implement IWPFElement
    /// <summary>
    /// Virtual so subclasses can supply their own payload; it is typically a CuiObject whose tag
    /// AddChildElement passes to ribbon item initialization.
    /// </summary>
    public virtual object Data
    {
      get { return mData; }
      set { mData = value; }
    }

    /// <summary>
    /// This method and the members below forward to mElmData, so ZwWpfElement inherits its key,
    /// duplicate and null rules.
    /// </summary>
    public IWPFElement AddChildElement(IWPFElement child)
    {
      return mElmData.AddChildElement(child);
    }

    public IWPFElement GetChildElement(MyDictionaryKey myKey)
    {
      return mElmData.GetChildElement(myKey);
    }

    public IWPFElement GetChildElement(int index)
    {
      return mElmData.GetChildElement(index);
    }

    public IWPFElement RemoveChildElement(MyDictionaryKey myKey)
    {
      return mElmData.RemoveChildElement(myKey);
    }

    public IWPFElement RemoveChildElement(IWPFElement wpfElm)
    {
      return mElmData.RemoveChildElement(wpfElm);
    }

    public void ClearAllChildElement()
    {
      mElmData.ClearAllChildElement();
    }

    public System.Collections.IEnumerable ChildElements
    {
      get
      {
        return mElmData.ChildElements;
      }
    }

    public int NumbOfChildren
    {
      get
      {
        return mElmData.NumbOfChildren;
      }
    }

    /// <summary>
    /// Forwarding keeps WpfElementData's rule that only a RibbonMenuItem survives assignment.
    /// </summary>
    public System.Windows.Controls.MenuItem ContextMenu
    {
      get { return mElmData.ContextMenu; }
      set
      {
        mElmData.ContextMenu = value;
      }
    }
    #endregion
  }
  #endregion

  #region ZwTooltip
  /// <summary>
  /// Plain holder for tooltip texts and help topic. ExpandImages ignores assignments, and nothing
  /// here sets mExpandImages.
  /// </summary>
  public class ZwTooltip : IWPFToolTip
  {
    protected string mTitle;
    protected string mText;
    protected string mExpandText;
    protected List<string> mExpandImages;
    protected string mHelpTopic;

    #region method: Title Text ExpandText ExpandImage HelpTopic
    public string Title
    {
      get{ return mTitle; }
      set { mTitle = value; }
    }

    public string Text
    {
      get { return mText; }
      set { mText = value; }
    }

    public string ExpandText
    {
      get { return mExpandText; }
      set { mExpandText = value;}
    }

    public List<string> ExpandImages
    {
      get { return mExpandImages; }
      set { }
    }

    public string HelpTopic
    {
      get { return mHelpTopic; }
      set { mHelpTopic = value; }
    }
    #endregion
  }
  #endregion

  #region ZwCUIWorkSpace
  /// <summary>
  /// Holds the ribbon menu for a workspace; the setter stores any value, including null, with no
  /// checks.
  /// </summary>
  public class ZwCUIWorkSpace : ICUIWorkSpace
  {
    protected IRibbonMenu mRibbonMenu;
    public ZwCUIWorkSpace()
    { }

    public IRibbonMenu RibbonMenu
    {
      set
      {
        mRibbonMenu = value;
      }
      get { return mRibbonMenu; }
    }
    }
  #endregion
#endregion

}
