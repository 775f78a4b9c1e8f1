using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml;
using EvnoTec.Internal.Windows;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
    /// <summary>
    /// A content control that supports loading content in the Navigation Page or Radio Galleries dynamically from a specified Uri.
    /// </summary>
    public class ContentSource : ContentControl
    {
        /// <summary>
        /// Static cache shared by every ContentSource. It is created on the first dictionary load
        /// and entries are never removed here.
        /// </summary>
        internal static Dictionary<Uri, ResourceDictionary> UriToResourceDictionaryMap { get; set; }

        /// <summary>
        /// Source and key of the current content. The same-source shortcut in LoadContent compares
        /// against these.
        /// </summary>
        internal Uri UriSourceForCurrentContent;
        internal string StrSourceKeyForCurrentContent;
        /// <summary>
        /// Content binding displaced when content was set directly. RestoreContentSourceBinding
        /// puts it back.
        /// </summary>
        internal Binding BindingForCurrentContent;

        /// <summary>
        /// Inherits lets descendants pick up the value. A change only forces a remeasure; content
        /// is loaded on Loaded or by an explicit LoadContent call.
        /// </summary>
        public static readonly DependencyProperty UriSourceProperty =
            DependencyProperty.Register("UriSource",
            typeof(Uri), typeof(ContentSource),
            new FrameworkPropertyMetadata((Uri)null,
                FrameworkPropertyMetadataOptions.AffectsMeasure |
                FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty AdditionalUriSourcesProperty =
            DependencyProperty.Register("AdditionalUriSources",
            typeof(Collection<Uri>), typeof(ContentSource),
            new FrameworkPropertyMetadata((Collection<Uri>)null,
                FrameworkPropertyMetadataOptions.AffectsMeasure |
                FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty SourceKeyProperty =
            DependencyProperty.Register("SourceKey",
            typeof(string), typeof(ContentSource),
            new FrameworkPropertyMetadata((string)null,
                FrameworkPropertyMetadataOptions.AffectsMeasure |
                FrameworkPropertyMetadataOptions.Inherits));

        public Uri UriSource
        {
            get { return (Uri)GetValue(UriSourceProperty); }
            set { SetValue(UriSourceProperty, value); }
        }

        public Collection<Uri> AdditionalUriSources
        {
            get { return (Collection<Uri>)GetValue(AdditionalUriSourcesProperty); }
            set { SetValue(AdditionalUriSourcesProperty, value); }
        }

        public string SourceKey
        {
            get { return (string)GetValue(SourceKeyProperty); }
            set { SetValue(SourceKeyProperty, value); }
        }

        public ContentSource()
        {
            // Set locally so each instance gets its own non-null collection. A local value also
            // takes precedence over any value inherited from an ancestor.
            AdditionalUriSources = new Collection<Uri>();
            // Loading waits until the control is loaded. Loaded can fire again after
            // re-attachment, and that call hits the same-source shortcut.
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            LoadContent();
            Internal.Windows.ToolTip.WrapText(Content as System.Windows.DependencyObject);
        }

        /// <summary>
        /// Attempt to load content from the UriSource and then from the Uris in the AdditionalUriSources collection in order, and utilize the first one which succeeds to
        /// store the data to the <see cref="ContentControl.Content"/> property.
        /// </summary>
        /// <returns>True if succeeds</returns>
        public bool LoadContent()
        {
            return LoadContent(false);
        }

        /// <summary>
        /// Attempt to load content from the UriSource and then from the Uris in the AdditionalUriSources collection in order, and utilize the first one which succeeds to
        /// store the data to the <see cref="ContentControl.Content"/> property.
        /// </summary>
        /// <param name="reload">True to reload the Content, otherwise false.</param>
        /// <returns>True if succeeds</returns>
        public bool LoadContent(bool reload)
        {
            // UriSource is tried first, then each additional Uri in order. The first success wins
            // and null entries are skipped.
            Uri source = UriSource;
            if (source != null && LoadContent(source, reload))
            {
                return true;
            }

            Collection<Uri> hintSources = AdditionalUriSources;
            if (hintSources != null)
            {
                foreach (Uri hintSource in hintSources)
                {
                    if (hintSource != null && LoadContent(hintSource, reload))
                    {
                        return true;
                    }
                }
            }

            // Every source failed, so the primary source and key are recorded and any saved
            // binding is restored.
            UriSourceForCurrentContent = source;
            StrSourceKeyForCurrentContent = SourceKey;
            RestoreContentSourceBinding();
            return false;
        }

        private bool LoadContent(Uri source, bool bReload)
        {
            string keyInner = SourceKey;
            if (source == null)
            {
                UriSourceForCurrentContent = source;
                StrSourceKeyForCurrentContent = keyInner;
                RestoreContentSourceBinding();
                return false;
            }

            // Content is left as is only when it exists and neither the Uri nor the key changed,
            // unless a reload is requested.
            if (!bReload && (Content != null) &&
                (source == UriSourceForCurrentContent) &&
                (keyInner == StrSourceKeyForCurrentContent))
            {
                // If the source has not changed, we can move the existing
                //  element to the top of the visual tree.
                object content = Content;
                // Assigning the same object directly would be ignored by the property system.
                // Clearing it first forces it to be detached and re-added.
                Content = null;
                Content = content;
                return true;
            }

            bool success = false;
            Binding oldContentBinding = null;
            ContentSource oldContentOwner = null;

            ResourceDictionary resourceDictionary = null;

            // Dictionaries are cached by Uri and parsed once. Any other root is not cached, so it
            // is parsed again on every load.
            if (UriToResourceDictionaryMap != null)
            {
                UriToResourceDictionaryMap.TryGetValue(source, out resourceDictionary);
            }

            if (resourceDictionary == null)
            {
                // Any SystemException from reading or parsing, including XamlParseException,
                // counts as failure for this Uri so the caller moves on to the next one.
                try
                {
                    object rootObject = null;
                    // Absolute file Uris are read as XAML with DTD processing prohibited. Other
                    // Uris, such as pack or relative ones, go through Application.LoadComponent.
                    if (source.IsAbsoluteUri && source.IsFile)
                    {
                        XmlTextReader reader = new XmlTextReader(source.AbsoluteUri);
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        rootObject = XamlReader.Load(reader);
                    }
                    else
                    {
                        rootObject = Application.LoadComponent(source);
                    }

                    // A dictionary root means SourceKey picks the content below. Any other root
                    // becomes the content itself.
                    resourceDictionary = rootObject as ResourceDictionary;

                    if (resourceDictionary == null)
                    {
                        // The binding is captured before Content is assigned, because a local
                        // value replaces it.
                        oldContentBinding = BindingOperations.GetBinding(
                            this, ContentProperty);

                        DependencyObject parentCandidate = rootObject as DependencyObject;
                        if (parentCandidate != null)
                        {
                            // An element has one logical parent. If another ContentSource still
                            // holds it, that one is emptied and its binding restored first.
                            oldContentOwner = LogicalTreeHelper.GetParent(parentCandidate) as ContentSource;
                        }

                        if ((oldContentOwner != null) && (oldContentOwner != this))
                        {
                            oldContentOwner.Content = null;
                            oldContentOwner.RestoreContentSourceBinding();
                        }

                        Content = rootObject;
                        // The key is cleared so the dictionary lookup below is skipped and no key
                        // is recorded for this content.
                        keyInner = null;
                        success = true;
                    }
                    else
                    {
                        if (UriToResourceDictionaryMap == null)
                        {
                            UriToResourceDictionaryMap =
                                new Dictionary<Uri, ResourceDictionary>();
                        }
                        // This is reached only after the lookup missed, so Add never meets an
                        // existing key.
                        UriToResourceDictionaryMap.Add(
                            source, resourceDictionary);
                    }
                }
                catch (SystemException)
                {
                    // no-op
                }
            }

            // Runs for both cached and freshly parsed dictionaries. A null, empty or absent key
            // leaves success false.
            if (resourceDictionary != null &&
                !string.IsNullOrEmpty(keyInner) &&
                resourceDictionary.Contains(keyInner))
            {
                // Indexing can instantiate the resource, so a XAML parse error may surface here.
                // It is treated as a failure.
                try
                {
                    oldContentBinding = BindingOperations.GetBinding(
                        this, ContentProperty);

                    DependencyObject parentCandidate = resourceDictionary[keyInner] as DependencyObject;

                    ContentSource resourceOwner = null;

                    if (parentCandidate != null)
                    {
                        resourceOwner = LogicalTreeHelper.GetParent(parentCandidate) as ContentSource;
                    }

                    if (resourceOwner != null && (resourceOwner != this))
                    {
                        resourceOwner.Content = null;
                        resourceOwner.RestoreContentSourceBinding();
                    }

                    Content = resourceDictionary[keyInner];
                    success = true;
                }
                catch (XamlParseException)
                {
                    // no-op
                }
            }

            // Recorded even on failure, and is what the same-source shortcut compares against.
            UriSourceForCurrentContent = source;
            StrSourceKeyForCurrentContent = keyInner;

            if (success && (oldContentBinding != null))
            {
                // Content was loaded, and is being set manually.
                // Store the old binding, in case we want to restore it at
                // some later time.
                BindingForCurrentContent = oldContentBinding;
            }
            else if (!success)
            {
                // Content was not loaded, so we want to restore the original
                // binding.
                RestoreContentSourceBinding();
            }

            return success;
        }

        // By default Content is BindingMode.Disabled, so if it does not load
        //  its content properly, this should restore normal behavior for
        //  Content.
        private void RestoreContentSourceBinding()
        {
            // Nothing was saved, so nothing is restored. Clearing afterwards means a saved binding
            // is restored at most once.
            if (BindingForCurrentContent == null)
            {
                return;
            }

            BindingOperations.SetBinding(this, ContentProperty, BindingForCurrentContent);
            BindingForCurrentContent = null;
        }
    }
}
