using System;
using System.Resources;
using System.Xml.Serialization;
using System.Globalization;
using System.ComponentModel;
using Autodesk.Windows.Serialization;
using Autodesk.Customization.ComponentModel;
#pragma warning disable 108, 114, 472, 649
#pragma warning disable CS1591
namespace EvnoTec.ZaldeLix.Customization
{
	internal partial class CuiSerializationReader : Autodesk.Customization.ComponentModel.XmlSerializationDataMgd
	{
		/// <summary>
		/// These properties hold element and attribute names. The loaders compare them with
		/// Reader.LocalName by reference, so each must be the very string instance the reader's
		/// name table returns; an equal but distinct string never matches.
		/// </summary>
		internal string ModifiedRev {
			get;
			set;
		}
		
		internal string Revision {
			get;
			set;
		}
		
		internal string MenuGroup {
			get;
			set;
		}
		
		/// <summary>
		/// Item is compared by reference with Reader.NamespaceURI. An attribute is accepted only
		/// when its namespace is this exact instance.
		/// </summary>
		internal string Item {
			get;
			set;
		}
		
		internal string MajorVersion {
			get;
			set;
		}
		
		internal string MinorVersion {
			get;
			set;
		}
		
		internal string UserVersion {
			get;
			set;
		}
		
		internal string UIDName {
			get;
			set;
		}
		
		internal string LocalName {
			get;
			set;
		}
		
		internal string Description {
			get;
			set;
		}
		
		internal string Alias {
			get;
			set;
		}
		
		internal string DefaultDisplayType {
			get;
			set;
		}
		
		internal string DisplayType {
			get;
			set;
		}
		
		internal string Id {
			get;
			set;
		}
		
		internal string KeyTip {
			get;
			set;
		}
		
		internal string LSPFile2 {
			get;
			set;
		}
		
		internal string LSPFiles {
			get;
			set;
		}
		
		internal string PanelId {
			get;
			set;
		}
		
		internal string QuickAccessToolbar {
			get;
			set;
		}
		
		internal string QuickAccessToolbarRoot {
			get;
			set;
		}
		
		internal string QuickAccessToolbarStandardItem {
			get;
			set;
		}
		
		internal string ResizeStyle {
			get;
			set;
		}
		
		internal string Ribbon {
			get;
			set;
		}
		
		internal string RibbonButton {
			get;
			set;
		}
		
		internal string RibbonCommandButton {
			get;
			set;
		}
		
		internal string RibbonControl {
			get;
			set;
		}
		
		internal string RibbonControlBase {
			get;
			set;
		}
		
		internal string RibbonDataBoundDropDown {
			get;
			set;
		}
		
		internal string RibbonPanelSource {
			get;
			set;
		}
		
		internal string RibbonPanelSourceCollection {
			get;
			set;
		}
		
		internal string RibbonPanelSourceReference {
			get;
			set;
		}
		
		internal string RibbonRoot {
			get;
			set;
		}
		
		internal string RibbonSeparator {
			get;
			set;
		}
		
		internal string RibbonSplitButton {
			get;
			set;
		}
		
		internal string RibbonTabSelector {
			get;
			set;
		}
		
		internal string RibbonTabSelectors {
			get;
			set;
		}
		
		internal string RibbonTabSource {
			get;
			set;
		}
		
		internal string RibbonTabSourceCollection {
			get;
			set;
		}
		
		internal string RibbonToggleButton {
			get;
			set;
		}
		
		internal string RibbonWorkspaceCollection {
			get;
			set;
		}
		
		internal string Rule {
			get;
			set;
		}
		
		internal string Tabs {
			get;
			set;
		}
		
		internal string Text {
			get;
			set;
		}
		
		internal string WorkspaceBehavior {
			get;
			set;
		}
		
		/// <summary>
		/// Slot 0 of paramsRead tracks Revision, slot 1 UIDName and slot 2 Id. Only the first
		/// occurrence of each is kept. Attributes other than these are passed over without calling
		/// UnknownNode.
		/// </summary>
		private QuickAccessToolbarStandardItem LoadQuickAccessToolbarStandardItem(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(QuickAccessToolbarStandardItem, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			QuickAccessToolbarStandardItem o = new QuickAccessToolbarStandardItem();
			bool[] paramsRead = new bool[3];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[1] && (object)Reader.LocalName == (object)UIDName) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.ElementID = Reader.Value;
					paramsRead[1] = true;
				}
				else {
					if ((((!paramsRead[2] && (object)Reader.LocalName == (object)Id) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						o.Id = Reader.Value;
						paramsRead[2] = true;
					}
				}
			}
			// After the attribute loop the reader sits on an attribute, where IsEmptyElement is
			// always false, so it must return to the element first.
			Reader.MoveToElement();
			// A self-closed element carries only attributes. Skip consumes it, and the object is
			// returned without any revision.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					// Only the first Revision element is taken. A later one fails the slot check,
					// is not ModifiedRev, and goes to UnknownNode.
					if ((((!paramsRead[0] && (object)Reader.LocalName == (object)Revision))))
                    {
                        // Files older than PostRioFileVer keep Revision as the serialized
                        // revision. Newer files store it as the compatibility revision instead.
                        if (CUIParser.CurrentFileVersion < PostRioFileVer)
                        {
							o.SerializedRevision = LoadRevision(false, true);
							paramsRead[0] = true;
                        }
                        else
                        {
                            o.CompatibilityRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
					}
					else {
						// ModifiedRev has no slot guard, so the last one wins. In files older than
						// PostRioFileVer it also overwrites a Revision read before it, and vice
						// versa.
						if ((((object)Reader.LocalName == (object)ModifiedRev))) {
							o.SerializedRevision = LoadRevision(false, true);
						}
						else {
							UnknownNode((System.Object)o);
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				// Skips whitespace and comments so the loop test sees an element or the closing
				// tag.
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Reads the same attributes and revision elements as LoadQuickAccessToolbarStandardItem,
		/// with the same slot layout.
		/// </summary>
		private RibbonControlBase LoadRibbonControlBase(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonControlBase, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			RibbonControlBase o = new RibbonControlBase();
			bool[] paramsRead = new bool[3];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[1] && (object)Reader.LocalName == (object)UIDName) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.ElementID = Reader.Value;
					paramsRead[1] = true;
				}
				else {
					if ((((!paramsRead[2] && (object)Reader.LocalName == (object)Id) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						o.Id = Reader.Value;
						paramsRead[2] = true;
					}
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((((!paramsRead[0] && (object)Reader.LocalName == (object)Revision))))
                    {
                        if (CUIParser.CurrentFileVersion < PostRioFileVer)
                        {
                            o.SerializedRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
                        else
                        {
                            o.CompatibilityRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
					}
					else {
						if ((((object)Reader.LocalName == (object)ModifiedRev))) {
							o.SerializedRevision = LoadRevision(false, true);
						}
						else {
							UnknownNode((System.Object)o);
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Fills dbRibbonRoot.RibbonTabSources in place rather than returning a collection. When
		/// the null check returns early, the root is left unchanged.
		/// </summary>
		private void LoadRibbonTabSourceCollection(bool bCanNull, bool bCheckXsi, RibbonRoot dbRibbonRoot) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonPanelSourceCollection, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((IsXmlnsAttribute(Reader.Name) == false)) {
					// The collection element takes no attributes of its own; any non-xmlns
					// attribute is reported against the target collection.
					UnknownNode((System.Object)dbRibbonRoot.RibbonTabSources);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((object)Reader.LocalName == (object)RibbonTabSource) {
						RibbonTabSource tabSource = LoadRibbonTabSource(false, true, dbRibbonRoot.MenuGroup);
						// An incompatible tab source is still read through, so the reader
						// advances, but it is not added.
						if (tabSource.IsCompatible)
							dbRibbonRoot.RibbonTabSources.Add(tabSource);
					}
					else {
						UnknownNode((System.Object)dbRibbonRoot.RibbonTabSources);
					}
				}
				else {
					UnknownNode((System.Object)dbRibbonRoot.RibbonTabSources);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
		}
		
		private RibbonTabSource LoadRibbonTabSource(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonTabSource, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			RibbonTabSource o = new RibbonTabSource();
			// Slot 0 tracks Revision, and slots 1 to 6 track the six attributes in the order they
			// are tested below.
			bool[] paramsRead = new bool[10];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[1] && (object)Reader.LocalName == (object)UIDName) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.ElementID = Reader.Value;
					paramsRead[1] = true;
				}
				else {
					if ((((!paramsRead[2] && (object)Reader.LocalName == (object)KeyTip) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						o.KeyTip = Reader.Value;
						paramsRead[2] = true;
					}
					else {
						if ((((!paramsRead[3] && (object)Reader.LocalName == (object)DefaultDisplayType) 
									&& (object)Reader.NamespaceURI == (object)Item))) {
							// LoadDefaultDisplay never throws; an unrecognized value becomes
							// DoNotAddToWorkspace.
							o.DefaultDisplay = LoadDefaultDisplay(Reader.Value);
							paramsRead[3] = true;
						}
						else {
							if ((((!paramsRead[4] && (object)Reader.LocalName == (object)Text) 
										&& (object)Reader.NamespaceURI == (object)Item))) {
								o.Text = Reader.Value;
								paramsRead[4] = true;
							}
							else {
								if ((((!paramsRead[5] && (object)Reader.LocalName == (object)DisplayType) 
											&& (object)Reader.NamespaceURI == (object)Item))) {
									o.DisplayType = LoadRibbonContextualTabDisplayType(Reader.Value);
									paramsRead[5] = true;
								}
								else {
									if ((((!paramsRead[6] && (object)Reader.LocalName == (object)WorkspaceBehavior) 
												&& (object)Reader.NamespaceURI == (object)Item))) {
										o.WorkspaceBehavior = LoadWorkspaceBehavior(Reader.Value);
										paramsRead[6] = true;
									}
									else {
										if ((IsXmlnsAttribute(Reader.Name) == false)) {
											UnknownNode((System.Object)o);
										}
									}
								}
							}
						}
					}
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((((!paramsRead[0] && (object)Reader.LocalName == (object)Revision))))
                    {
                        if (CUIParser.CurrentFileVersion < PostRioFileVer)
                        {
                            o.SerializedRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
                        else
                        {
                            o.CompatibilityRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
					}
					else {
						if ((((object)Reader.LocalName == (object)ModifiedRev))) {
							o.SerializedRevision = LoadRevision(false, true);
						}
						else {
							if ((((object)Reader.LocalName == (object)Alias))) {
								// Aliases are unguarded and repeatable; every Alias element is
								// appended in document order. ReadElementString consumes the whole
								// element.
								o.Aliases.Add(Reader.ReadElementString());
							}
							else {
								if ((((object)Reader.LocalName == (object)LocalName))) {
									// LocalName has no slot guard, so a later LocalName element
									// replaces an earlier one.
									o.SerializedName = LoadXlateString(false, false);
								}
								else {
									if ((((object)Reader.LocalName == (object)RibbonPanelSourceReference))) {
										RibbonPanelSourceReference panelReference = LoadRibbonPanelSourceReference(false, true, dbMenuGroup);
										// A panel reference that is not compatible is consumed and
										// dropped.
										if (panelReference.IsCompatible)
											o.Items.Add(panelReference);
									}
									else {
										UnknownNode((System.Object)o);
									}
								}
							}
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Matching is case-insensitive and culture-invariant. A null or unrecognized value maps to
		/// DoNotAddToWorkspace, the same as the explicit value.
		/// </summary>
		private DefaultDisplay LoadDefaultDisplay(string sText) {
			if ((string.Compare(sText, "AddToWorkspace", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return DefaultDisplay.AddToWorkspace;
			}
			if ((string.Compare(sText, "DoNotAddToWorkspace", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return DefaultDisplay.DoNotAddToWorkspace;
			}
			return DefaultDisplay.DoNotAddToWorkspace;
		}
		
		/// <summary>
		/// Both Full and FullWithFocus map to Full, and any unrecognized or null value falls back
		/// to Full. For example, "fullwithfocus" yields Full.
		/// </summary>
		private ContextualTabDisplayType LoadRibbonContextualTabDisplayType(string sText) {
			if ((string.Compare(sText, "Full", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return ContextualTabDisplayType.Full;
			}
			if ((string.Compare(sText, "FullWithFocus", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return ContextualTabDisplayType.Full;
			}
			if ((string.Compare(sText, "FullWithoutFocus", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return ContextualTabDisplayType.FullWithoutFocus;
			}
			if ((string.Compare(sText, "Merged", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return ContextualTabDisplayType.Merged;
			}
			return ContextualTabDisplayType.Full;
		}
		
		/// <summary>
		/// Unrecognized or null text falls back to AddTabOnly, so an unknown value cannot be told
		/// apart from an explicit AddTabOnly after loading.
		/// </summary>
		private TabWorkspaceBehavior LoadWorkspaceBehavior(string sText) {
			if ((string.Compare(sText, "AddTabOnly", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return TabWorkspaceBehavior.AddTabOnly;
			}
			if ((string.Compare(sText, "MergeOrAddTab", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return TabWorkspaceBehavior.MergeOrAddTab;
			}
			if ((string.Compare(sText, "MergeTabOnly", true, System.Globalization.CultureInfo.InvariantCulture) == 0)) {
				return TabWorkspaceBehavior.MergeTabOnly;
			}
			return TabWorkspaceBehavior.AddTabOnly;
		}
		
		private RibbonPanelSourceReference LoadRibbonPanelSourceReference(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonPanelSourceReference, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			RibbonPanelSourceReference o = new RibbonPanelSourceReference();
			bool[] paramsRead = new bool[4];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[1] && (object)Reader.LocalName == (object)PanelId) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.PanelId = Reader.Value;
					paramsRead[1] = true;
				}
				else {
					if ((((!paramsRead[2] && (object)Reader.LocalName == (object)UIDName) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						o.ElementID = Reader.Value;
						paramsRead[2] = true;
					}
					else {
						if ((((!paramsRead[3] && (object)Reader.LocalName == (object)ResizeStyle) 
									&& (object)Reader.NamespaceURI == (object)Item))) {
							o.ResizeStyle = LoadRibbonPanelResizeStyle(Reader.Value);
							paramsRead[3] = true;
						}
						else {
							if ((IsXmlnsAttribute(Reader.Name) == false)) {
								UnknownNode((System.Object)o);
							}
						}
					}
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((((!paramsRead[0] && (object)Reader.LocalName == (object)Revision))))
                    {
                        if (CUIParser.CurrentFileVersion < PostRioFileVer)
                        {
                            o.SerializedRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
                        else
                        {
                            o.CompatibilityRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
					}
					else {
						if ((((object)Reader.LocalName == (object)ModifiedRev))) {
							o.SerializedRevision = LoadRevision(false, true);
						}
						else {
							UnknownNode((System.Object)o);
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// Unlike the other enum readers, this match is exact and case-sensitive. Any other value,
		/// including null or "default", throws.
		/// </summary>
		private RibbonPanelResizeStyle LoadRibbonPanelResizeStyle(string sText) {
			switch (sText) {
				case "Default": return RibbonPanelResizeStyle.Default;
				case "NoCollapse": return RibbonPanelResizeStyle.NoCollapse;
				case "CollapseLast": return RibbonPanelResizeStyle.CollapseLast;
				default:
					throw CreateUnknownConstantException(sText, typeof(RibbonPanelResizeStyle));
			}
		}
		
		/// <summary>
		/// Fills dbRibbonRoot.RibbonTabSelectors in place. A selector that is not compatible is
		/// read and then discarded.
		/// </summary>
		private void LoadRibbonTabSelectors(bool bCanNull, bool bCheckXsi, RibbonRoot dbRibbonRoot) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonTabSelectors, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((IsXmlnsAttribute(Reader.Name) == false)) {
					UnknownNode((System.Object)dbRibbonRoot.RibbonTabSelectors);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((object)Reader.LocalName == (object)RibbonTabSelector) {
						RibbonTabSelector tabSelector = LoadRibbonTabSelector(false, true, dbRibbonRoot.MenuGroup);
						if (tabSelector.IsCompatible)
							dbRibbonRoot.RibbonTabSelectors.Add(tabSelector);
					}
					else {
						UnknownNode((System.Object)dbRibbonRoot.RibbonTabSelectors);
					}
				}
				else {
					UnknownNode((System.Object)dbRibbonRoot.RibbonTabSelectors);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
		}
		
		private RibbonTabSelector LoadRibbonTabSelector(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(RibbonTabSelector, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			RibbonTabSelector o = new RibbonTabSelector();
			// Slot 0 tracks Revision, slot 1 Rule, slot 2 UIDName and slot 3 Tabs.
			bool[] paramsRead = new bool[5];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[1] && (object)Reader.LocalName == (object)Rule) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.Rule = Reader.Value;
					paramsRead[1] = true;
				}
				else {
					if ((((!paramsRead[2] && (object)Reader.LocalName == (object)UIDName) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						o.ElementID = Reader.Value;
						paramsRead[2] = true;
					}
					else {
						if ((((!paramsRead[3] && (object)Reader.LocalName == (object)Tabs) 
									&& (object)Reader.NamespaceURI == (object)Item))) {
							o.RibbonSelectorTabs = Reader.Value;
							paramsRead[3] = true;
						}
						else {
							if ((IsXmlnsAttribute(Reader.Name) == false)) {
								UnknownNode((System.Object)o);
							}
						}
					}
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((((!paramsRead[0] && (object)Reader.LocalName == (object)Revision))))
                    {
                        if (CUIParser.CurrentFileVersion < PostRioFileVer)
                        {
                            o.SerializedRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
                        else
                        {
                            o.CompatibilityRevision = LoadRevision(false, true);
                            paramsRead[0] = true;
                        }
					}
					else {
						if ((((object)Reader.LocalName == (object)ModifiedRev))) {
							o.SerializedRevision = LoadRevision(false, true);
						}
						else {
							UnknownNode((System.Object)o);
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		/// <summary>
		/// This xsi check compares only the type name, by reference. An element with no xsi:type
		/// passes, and the namespace of the type is never checked.
		/// </summary>
		private void LoadQuickAccessToolbarRoot(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if (((xsiTypeName != null) 
							&& ((object)xsiTypeName.Name != (object)QuickAccessToolbarRoot))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((IsXmlnsAttribute(Reader.Name) == false)) {
					UnknownNode((System.Object)dbMenuGroup.QuickAccessToolbars);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((object)Reader.LocalName == (object)QuickAccessToolbar) {
						QuickAccessToolbar toolbar = LoadQATToolbar(false, true, dbMenuGroup);
						// Toolbars that are not compatible are consumed but never added to
						// dbMenuGroup.QuickAccessToolbars.
						if (toolbar.IsCompatible)
							dbMenuGroup.QuickAccessToolbars.Add(toolbar);
					}
					else {
						UnknownNode((System.Object)dbMenuGroup.QuickAccessToolbars);
					}
				}
				else {
					UnknownNode((System.Object)dbMenuGroup.QuickAccessToolbars);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
		}
		
		private QuickAccessToolbar LoadQATToolbar(bool bCanNull, bool bCheckXsi, MenuGroup dbMenuGroup) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if (((xsiTypeName != null) 
							&& ((object)xsiTypeName.Name != (object)QuickAccessToolbar))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// dbMem is taken from the new toolbar up front, so the ribbon items below are added
			// straight into o.RibbonItems.
			QuickAccessToolbar o = new QuickAccessToolbar();
			RibbonItemCollection dbMem = o.RibbonItems;
			// Slot 0 tracks UIDName, slot 1 ModifiedRev, slot 2 LocalName and slot 3 Description.
			// Unlike the other loaders, a second ModifiedRev here goes to UnknownNode.
			bool[] paramsRead = new bool[4];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[0] && (object)Reader.LocalName == (object)UIDName) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					o.ElementID = Reader.Value;
					paramsRead[0] = true;
				}
				else {
					if ((IsXmlnsAttribute(Reader.Name) == false)) {
						UnknownNode((System.Object)o);
					}
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((((!paramsRead[1] && (object)Reader.LocalName == (object)ModifiedRev))))
					{
						o.SerializedRevision = LoadRevision(false, true);
						paramsRead[1] = true;
					}
					else {
						if ((((object)Reader.LocalName == (object)Alias))) {
							o.Aliases.Add(Reader.ReadElementString());
						}
						else {
							if ((((!paramsRead[2] && (object)Reader.LocalName == (object)LocalName))))
							{
								o.SerializedName = LoadXlateString(false, true);
								paramsRead[2] = true;
							}
							else {
								if ((((!paramsRead[3] && (object)Reader.LocalName == (object)Description))))
								{
									o.SerializedDescription = LoadXlateString(false, true);
									paramsRead[3] = true;
								}
								else {
									// Each of these element names selects a ribbon item type.
									// LoadRibbonItem receives the name to choose which one to
									// build.
									if ((((((((((((((object)Reader.LocalName == (object)QuickAccessToolbarStandardItem) 
															|| ((object)Reader.LocalName == (object)RibbonToggleButton)) 
															|| ((object)Reader.LocalName == (object)RibbonCommandButton)) 
															|| ((object)Reader.LocalName == (object)RibbonButton)) 
															|| ((object)Reader.LocalName == (object)RibbonSplitButton)) 
															|| ((object)Reader.LocalName == (object)RibbonSeparator)) 
															|| ((object)Reader.LocalName == (object)RibbonControl)) 
															|| ((object)Reader.LocalName == (object)RibbonDataBoundDropDown)))))))
									{
										if ((dbMem == null)) {
											Reader.Skip();
										}
										RibbonItem ribbonItem = LoadRibbonItem(Reader.LocalName, false, true, dbMenuGroup);
										// A null item and an incompatible item are both dropped
										// after being read.
										if (((ribbonItem != null) 
													&& ribbonItem.IsCompatible)) {
											dbMem.Add(ribbonItem);
										}
									}
									else {
										UnknownNode((System.Object)o);
									}
								}
							}
						}
					}
				}
				else {
					UnknownNode((System.Object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}
		
		private void LoadLSPFiles(bool bCanNull, bool bCheckXsi, LspFileCollection obj) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if (((xsiTypeName != null) 
							&& ((object)xsiTypeName.Name != (object)LSPFiles))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Entries are appended in document order, and a null value is never added.
			bool[] paramsRead = new bool[1];
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((IsXmlnsAttribute(Reader.Name) == false)) {
					UnknownNode((System.Object)obj);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((object)Reader.LocalName == (object)LSPFile2) {
						string value = LoadLSPFile(false, true);
						if (value != null) {
							obj.Add(value);
						}
					}
					else {
						UnknownNode((System.Object)obj);
					}
				}
				else {
					UnknownNode((System.Object)obj);
				}
				Reader.MoveToContent();
				// After MoveToContent, a self-closed element is consumed here before the name
				// check. An empty entry that follows another child therefore adds nothing to obj.
				if (Reader.IsEmptyElement) {
					Reader.Skip();
				}
			}
			ReadEndElement();
		}
		
		private string LoadLSPFile(bool bCanNull, bool bCheckXsi) {
			if (bCanNull && ReadNull()) {
				return null;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if (((xsiTypeName != null) 
							&& ((object)xsiTypeName.Name != (object)LSPFile2))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Reads the text and moves past the end tag. An XmlException is thrown if the element
			// contains child elements.
			return Reader.ReadElementContentAsString();
		}
		
		private void LoadLegacyRibbon(bool bCanNull, bool bCheckXsi, RibbonRoot obj) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(Ribbon, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Slots 2, 3 and 4 track MajorVersion, MinorVersion and UserVersion.
			bool[] paramsRead = new bool[5];
			// The Revision is created only when at least one version attribute is present. With
			// none, obj.SerializedRevision keeps whatever it held before.
			Revision revision = null;
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((((!paramsRead[2] && (object)Reader.LocalName == (object)MajorVersion) 
							&& (object)Reader.NamespaceURI == (object)Item))) {
					if ((revision == null)) {
						revision = new Revision();
					}
					// XmlConvert.ToInt32 throws on text that is not an integer or that overflows
					// Int32.
					revision.SerializedMajorVersion = System.Xml.XmlConvert.ToInt32(Reader.Value);
					paramsRead[2] = true;
				}
				else {
					if ((((!paramsRead[3] && (object)Reader.LocalName == (object)MinorVersion) 
								&& (object)Reader.NamespaceURI == (object)Item))) {
						if ((revision == null)) {
							revision = new Revision();
						}
						revision.SerializedMinorVersion = System.Xml.XmlConvert.ToInt32(Reader.Value);
						paramsRead[3] = true;
					}
					else {
						if ((((!paramsRead[4] && (object)Reader.LocalName == (object)UserVersion) 
									&& (object)Reader.NamespaceURI == (object)Item))) {
							if ((revision == null)) {
								revision = new Revision();
							}
							revision.SerializedUserVersion = System.Xml.XmlConvert.ToInt32(Reader.Value);
							paramsRead[4] = true;
						}
						else {
							if ((IsXmlnsAttribute(Reader.Name) == false)) {
								UnknownNode((System.Object)obj);
							}
						}
					}
				}
			}
			if ((revision != null)) {
				obj.SerializedRevision = revision;
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					// The legacy names are string literals compared by value, so they do not
					// depend on name-table instances.
					if ((Reader.LocalName == "RibbonContent")) {
						if (!Reader.IsEmptyElement) {
							Reader.ReadStartElement();
							while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
								if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
									if ((Reader.LocalName == "RibbonContent.PanelSources")) {
										// The wrapper element must hold nothing but the
										// collection, apart from whitespace. Otherwise
										// ReadEndElement throws, because the reader is not on the
										// wrapper's end tag.
										Reader.ReadStartElement();
										if ((Reader.LocalName == "RibbonPanelSourceCollection")) {
											LoadLegacyRibbonPanelSourceCollection("RibbonPanelSourceCollection", false, true, obj);
										}
										Reader.ReadEndElement();
									}
									else {
										if ((Reader.LocalName == "RibbonContent.ContextualTabSets")) {
											Reader.ReadStartElement();
											// Contextual tab sets are not loaded. Skip discards
											// the wrapper's single child unread.
											Reader.Skip();
											Reader.ReadEndElement();
										}
										else {
											if ((Reader.LocalName == "RibbonContent.Workspaces")) {
												Reader.ReadStartElement();
												// Workspaces are loaded only when the menu group,
												// its customization section and its workspace
												// collection all exist.
												if (((Reader.LocalName == "RibbonWorkspaceCollection") 
															&& (((obj.MenuGroup != null) 
																&& (obj.MenuGroup.CustomizationSection != null)) 
																&& (obj.MenuGroup.CustomizationSection.Workspaces != null)))) {
													LoadLegacyRibbonWorkspaceCollection("RibbonWorkspaceCollection", false, true, obj.MenuGroup.CustomizationSection.Workspaces);
												}
												Reader.ReadEndElement();
											}
											else {
												if ((Reader.LocalName == "RibbonContent.RibbonItemMetaDataCollection")) {
													Reader.ReadStartElement();
													// Legacy metadata is gathered into
													// LegacyRibbonMetaDataItems and applied only once
													// the whole ribbon has been read.
													LoadLegacyRibbonItemMetaDataCollection("RibbonItemMetaDataCollection", false, true, LegacyRibbonMetaDataItems);
													Reader.ReadEndElement();
												}
												else {
													if ((Reader.LocalName == "RibbonContent.TabSources")) {
														Reader.ReadStartElement();
														if (((object)Reader.LocalName == (object)"RibbonTabSourceCollection")) {
															LoadLegacyRibbonTabSourceCollection("RibbonTabSourceCollection", false, true, obj);
														}
														Reader.ReadEndElement();
													}
													else {
														UnknownNode((System.Object)obj);
													}
												}
											}
										}
									}
								}
								else {
									UnknownNode((System.Object)obj);
								}
								Reader.MoveToContent();
							}
							Reader.ReadEndElement();
						}
						else {
							// An empty RibbonContent element holds no sections and is just
							// consumed.
							Reader.Skip();
						}
					}
					else {
						UnknownNode((System.Object)obj);
					}
				}
				else {
					UnknownNode((System.Object)obj);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			// This runs after ReadEndElement, so it sees every panel source and every metadata
			// item read above.
			PostProcessLegacyRibbonControls();
		}
		
		/// <summary>
		/// Legacy panel sources are kept whenever they are non-null; no IsCompatible check is made
		/// here.
		/// </summary>
		private void LoadLegacyRibbonPanelSourceCollection(string name, bool bCanNull, bool bCheckXsi, RibbonRoot dbRibbonRoot) {
			if (bCanNull && ReadNull()) {
				return;
			}
			if (bCheckXsi) {
				System.Xml.XmlQualifiedName xsiTypeName = GetXsiType();
				if ((Extensions.IsNotA(name, xsiTypeName))) {
					throw CreateUnknownTypeException(xsiTypeName);
				}
			}
			// Read attributes
			while ((Reader.MoveToNextAttribute())) {
				if ((IsXmlnsAttribute(Reader.Name) == false)) {
					UnknownNode((System.Object)dbRibbonRoot.RibbonPanelSources);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
				if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
					if ((Reader.LocalName == "RibbonPanelSource")) {
						RibbonPanelSource panelSource = LoadLegacyRibbonPanelSource("RibbonPanelSource", false, true, dbRibbonRoot.MenuGroup);
						if ((panelSource != null)) {
							dbRibbonRoot.RibbonPanelSources.Add(panelSource);
						}
					}
					else {
						UnknownNode((System.Object)dbRibbonRoot.RibbonPanelSources);
					}
				}
				else {
					UnknownNode((System.Object)dbRibbonRoot.RibbonPanelSources);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
		}
	}
}
#pragma warning restore 108, 114, 472, 649
#pragma warning restore CS1591
