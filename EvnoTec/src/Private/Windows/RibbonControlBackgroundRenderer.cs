using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// Why do we need this:
  /// The Ribbon is split into multiple tabs.  When a tab is rendered for the first time, there
  /// is a lot of rendering that needs to take place (measuring, arranging, styling, layout).
  /// If our app is idle when the user is about to click the tab, then doing all the rendering
  /// for the tab in the background while the app is doing nothing would help the user action
  /// get executed faster.
  /// 
  /// While a queued tab is rendered its control is set to Hidden so that it takes part in
  /// layout without being shown, and afterwards it is collapsed again or its original
  /// visibility binding is restored.
  /// </summary>
  internal class RibbonControlBackgroundRenderer
  {
    #region Constructors
    public RibbonControlBackgroundRenderer(RibbonControl rc)
    {
      if(rc == null)
        throw new ArgumentNullException("rc");

      CurRibbon = rc;
    }
    #endregion Constructors

    #region Data Structures
    /// <summary>
    /// Holds the RibbonTab and its associated TabControl.  
    /// </summary>
    internal struct TabToRender
    {
      public RibbonTab Tab;
      public PanelListScrollViewer TabControl;
    }

    internal delegate void PanelRenderedDelegate(TabToRender tabToRender);
    internal delegate void RenderNextPanelDelegate();

    #endregion Data Structures

    #region Properties
    /// <summary> The owning RibbonControl </summary>
    internal RibbonControl CurRibbon { get; set; }

    /// <summary> The tabs waiting to be rendered in the background </summary>
    internal Queue<TabToRender> RenderQueue { get; set; } = new Queue<TabToRender>();

    /// <summary> The visibility bindings stored while their tabs are being rendered </summary>
    internal Dictionary<FrameworkElement, BindingBase> BindingsDir { get; set; } = new Dictionary<FrameworkElement, BindingBase>();

    /// <summary> A flag to indicate or make the backgroundrenderer rendering or not </summary>
    private bool mbIsEnabled;
    /// <summary> Timer object used for our little backoff </summary>
    internal DispatcherTimer RenderTimer { get; set; }

    /// <summary> Flag to indicate whether we are currently rendering a tab in the background </summary>
    private bool mbIsRendering;

    public bool IsEnabled
    {
      get { return mbIsEnabled; }
      set
      {
        mbIsEnabled = value;

        // Stop rendering if we're currently.
        if(mbIsEnabled == false && IsRendering != false)
          StopRendering();
      }
    }

    public bool CanRenderInBackground
    {
      get
      {
        if(IsEnabled == false)
          return false;

        return (CurRibbon.CurrentAutoHideMode == Internal.Windows.RibbonAutoHideMode.None);
      }
    }

    public bool IsRendering
    {
      get { return mbIsRendering; }
      private set { mbIsRendering = value; }
    }

    #endregion Properties

    #region Methods

    #region Main
    /// <summary>
    /// Safe starter method to start rendering sequence if it hasn't been started
    /// already.  Queue only has a rendered tab dequeued after it has been
    /// rendered.
    /// </summary>
    public void StartRendering()
    {
      // Calling this while a pass is already running does nothing, so the queue is never rebuilt
      // mid-pass.
      if(CanRenderInBackground == false || IsRendering != false)
        return;

      BuildQueue();

      // If our queue has data, kick-off the timer else we're done.
      if(RenderQueue.Count < 1)
        return;

      CurRibbon.FireBackgroundRenderStarting();

      if(RenderTimer == null)
      {
        RenderTimer = new DispatcherTimer();
        // A 100 ms pause between tabs lets pending user input run before the next idle render is
        // posted.
        RenderTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
        RenderTimer.Tick += OnRenderTimerTick;
      }

      RenderTimer.Start();

      // Our renderer is active.
      mbIsRendering = true;
    }

    public void StopRendering()
    {
      if(IsRendering == false)
        return;

      if(RenderTimer != null && RenderTimer.IsEnabled)
        RenderTimer.Stop();

      RenderQueue.Clear();
      // Bindings of a tab hidden mid-render are put back so stopping early leaves no control stuck
      // Hidden.
      RestoreTabVisibilityBindings();

      // Our renderer is no longer active.
      mbIsRendering = false;
    }
    #endregion Main

    #region Queue Maintenance
    /// <summary>
    /// Query the Ribbon element tree for all RibbonTabControls that are not initialized.
    /// If the RibbonTabControl is not measured, add it to the queue.
    /// </summary>
    private void BuildQueue()
    {
      if(CurRibbon == null)
        return;

      // Clear the queue in case there's any left over.
      RenderQueue.Clear();

      // PanelListScrollViewers that have not been initialized will be in the RenderQueue.
      Collection<FrameworkElement> childElements = new Collection<FrameworkElement>();
      RibbonUtil.GetElementsOfType(CurRibbon, typeof(PanelListScrollViewer), childElements);

      foreach(PanelListScrollViewer tabControl in childElements)
      {
        // Only controls not yet measured are queued, so tabs shown before are never rendered
        // again.
        if(tabControl.IsMeasured == false)
        {
          RibbonTab tab = tabControl.DataContext as RibbonTab;
          // The active tab is already laid out, and tabs that cannot activate would never be
          // shown, so both are skipped.
          if(tab != null && tab.IsActive == false && tab.CanActivate == true)
          {
            // Found a TabControl that needs to be rendered - add to RenderQueue
            TabToRender ritr = new TabToRender();
            ritr.Tab = tab;
            ritr.TabControl = tabControl;
            RenderQueue.Enqueue(ritr);
          }
        }
      }
    }
    #endregion Queue Maintenance

    #region Rendering Timers and DispatchOperations
    private void OnRenderTimerTick(object sender, EventArgs e)
    {
      // The timer is stopped on every tick so each tab is posted once; TabRendered restarts it
      // only when more tabs remain queued.
      RenderTimer.Stop();

      // ApplicationIdle priority means the tab is only rendered after all input and layout work
      // has drained.
      CurRibbon.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new RenderNextPanelDelegate(RenderNextTab));
    }

    private void RenderNextTab()
    {
      if(IsEnabled == false || RenderQueue.Count < 1)
        return;

      // First time only, initialize the RibbonTab and then repost the kickoff dispatch
      RibbonTab tab = RenderQueue.Peek().Tab;
      if(tab.IsInitialized == false)
      {
        // Initializing takes one idle slot of its own; the tab is peeked, not dequeued, so the
        // next post picks it up again.
        tab.Initialize();
        CurRibbon.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new RenderNextPanelDelegate(RenderNextTab));
        return;
      }

      bool found = false;
      TabToRender tabToRender = new TabToRender();
      // Peek in the queue to see if it's still a valid tab to render.
      while(RenderQueue.Count > 0)
      {
        tabToRender = RenderQueue.Dequeue();
        tab = tabToRender.Tab;
        if(tab != null && tab.IsActive == false && tabToRender.TabControl.IsMeasured == false && tab.CanActivate == true)
        {
          found = true;
          break;
        }
      }

      if(found == true)
      {
        ChangeTabVisibility(true, tabToRender);
        // Loaded priority runs after the pending measure and arrange, so the tab is hidden again
        // only once its layout is done.
        CurRibbon.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new PanelRenderedDelegate(TabRendered), tabToRender);
      }
      else
      {
        // Reached when every remaining entry was stale; this ends the pass the same way as an
        // empty queue.
        PostRender();
      }
    }

    /// <summary>
    /// Called after the background RenderWork has been peformed.  Now we can
    /// remove the TabToRender from the Queue and let the next Tab render.
    /// </summary>
    private void TabRendered(TabToRender tabToRender)
    {
      ChangeTabVisibility(false, tabToRender);

      // If we have more panels queued up, kickstart the timer
      if(RenderQueue.Count > 0)
      {
        RenderTimer.Start();
      }
      else
        PostRender();
    }

    private void PostRender()
    {
      RenderQueue.Clear();
      RestoreTabVisibilityBindings();

      CurRibbon.FireBackgroundRenderFinished();

      // Clear boolean here to prevent RenderNextPanel prematurely kicking off.
      mbIsRendering = false;
    }
    #endregion Rendering Timers and DispatchOperations

    #region Other

    private void ChangeTabVisibility(bool visible, TabToRender tabToRender)
    {
      RibbonTab tab = tabToRender.Tab;
      if(tab == null)
        return;

      if(visible == false)
      {
        // Restore stored visibility binding if exist, else set to Collapsed
        BindingBase storedBinding;
        if(BindingsDir.TryGetValue(tabToRender.TabControl, out storedBinding) == true)
        {
          BindingOperations.SetBinding(tabToRender.TabControl, UIElement.VisibilityProperty, storedBinding);
          BindingsDir.Remove(tabToRender.TabControl);
        }
        else
          tabToRender.TabControl.Visibility = Visibility.Collapsed;
      }

      // Setting Visibility locally replaces any binding, so the binding is stored first to be put
      // back after rendering.
      if(visible == true)
      {
        // Store current visible binding if exist
        BindingBase newBinding = BindingOperations.GetBindingBase(tabToRender.TabControl, UIElement.VisibilityProperty);
        if(newBinding != null)
          BindingsDir[tabToRender.TabControl] = newBinding;

        // Hidden still takes part in measure and arrange but draws nothing, which is what makes
        // background layout possible.
        tabToRender.TabControl.Visibility = Visibility.Hidden;
      }
    }

    private void RestoreTabVisibilityBindings()
    {
      // SetBinding does not change the dictionary, so walking its keys here is allowed; it is
      // cleared only afterwards.
      foreach(FrameworkElement element in BindingsDir.Keys)
      {
        BindingBase bindingBase;
        if(BindingsDir.TryGetValue(element, out bindingBase) == true)
        {
          BindingOperations.SetBinding(element, FrameworkElement.VisibilityProperty, bindingBase);
        }
      }

      BindingsDir.Clear();
    }
    #endregion Other
    #endregion Methods
  }
}
