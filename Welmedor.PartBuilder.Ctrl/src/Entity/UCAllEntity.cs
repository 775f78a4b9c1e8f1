/*
 * Shows an editor for one selected entity by choosing among a fixed set of per-type editor
 * controls, each of which sits alone on its own tab page. The tree's entity type, cast to
 * EntityTypeEnum, picks both the editor and the tab page. ShowEntity and OnAddEntity store that
 * editor in currentEntity, and the delete, save and SaveEntity calls then forward to whatever
 * editor is stored there. An editor must be picked first; until then those forwarding calls do
 * nothing. Each editor does the real loading and saving, so this control only routes calls and
 * switches which single tab is visible.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Ctrl.Entity;

namespace Welmedor.PartBuilder.Ctrl.Entity
{
    public partial class UCAllEntity : UserControl
    {
        /// <summary>
        /// InitializeComponent creates every editor and tab page once and adds all of them to
        /// tabControl1. ShowEntity then keeps only one page visible by removing the pages and
        /// re-adding one.
        /// </summary>
        public UCAllEntity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The editor that receives forwarded calls. It is set by ShowEntity and OnAddEntity, and
        /// it is null after ShowEntity meets a null row or an unmatched type. It is public, so code
        /// outside this class can read or replace it.
        /// </summary>
        public UCEntityBase currentEntity;
        /// <summary>
        /// Builds the visible state from scratch on each call. It clears the choice and the tabs,
        /// adds back the one page for the entity type, and then lets that editor fill itself from
        /// entityNodeInfo.
        /// </summary>
        internal void ShowEntity(EntityTreeNodeInfo entityNodeInfo)
        {
            // This reset makes an unmatched type or a null row leave no editor chosen. Later
            // delete and save calls are then skipped instead of going to the editor for the
            // previous entity.
            currentEntity = null;
            // With no row there is nothing to edit, so all tabs are hidden and the method returns
            // with currentEntity still null.
            if (entityNodeInfo.entityRow == null)
            {
                tabControl1.TabPages.Clear();
                return;
            }
            // Clearing only removes the pages from the tab control. The fields still hold the same
            // page and editor objects, so each case can add its page back, and the editor keeps
            // whatever state it had.
            tabControl1.TabPages.Clear();
            // The stored integer is cast without a check. A value outside the listed cases falls
            // through the switch, which leaves the tab control empty and currentEntity null.
            switch ((EntityTypeEnum)entityNodeInfo.entityRow.EntityType)
            {
                case EntityTypeEnum.Line:
                    currentEntity = ucEntityLine1;
                    tabControl1.TabPages.Add(tabPageLine);
                    break;
                case EntityTypeEnum.Circle:
                    currentEntity = ucEntityCircle1;
                    tabControl1.TabPages.Add(tabPageCircle);
                    break;
                case EntityTypeEnum.Arc:
                    currentEntity = ucEntityArc1;
                    tabControl1.TabPages.Add(tabPageArc);
                    break;
                case EntityTypeEnum.Ellipse:
                    currentEntity = ucEntityEllipse1;
                    tabControl1.TabPages.Add(tabPageEllipse);
                    break;
                case EntityTypeEnum.Polyline2D:
                    currentEntity = ucEntityPolyline2D1;
                    tabControl1.TabPages.Add(tabPagePolyline2D);
                    break;
                case EntityTypeEnum.Polyline3D:
                    currentEntity = ucEntityPolyline3D1;
                    tabControl1.TabPages.Add(tabPagePolyline3D);
                    break;
                case EntityTypeEnum.Text:
                    currentEntity = ucEntityText1;
                    tabControl1.TabPages.Add(tabPageText);
                    break;
                case EntityTypeEnum.Mtext:
                    currentEntity = ucEntityMtext1;
                    tabControl1.TabPages.Add(tabPageMtext);
                    break;
                case EntityTypeEnum.Attribute:
                    currentEntity = ucEntityAttribute1;
                    tabControl1.SelectedTab = tabPageAttribute;
                    tabControl1.TabPages.Add(tabPageAttribute);
                    break;
                case EntityTypeEnum.BlockDefine:
                    currentEntity = ucEntityBlockDefine1;
                    tabControl1.TabPages.Add(tabPageBlockDefine);
                    break;
                case EntityTypeEnum.Insert:
                    currentEntity = ucEntityInsert1;
                    tabControl1.TabPages.Add(tabPageInsert);
                    break;
                case EntityTypeEnum.Group:
                    currentEntity = ucEntityGroup1;
                    tabControl1.TabPages.Add(tabPageGroup);
                    break;
                case EntityTypeEnum.Hatch:
                    currentEntity = ucEntityHatch1;
                    tabControl1.TabPages.Add(tabPageHatch);
                    break;
                case EntityTypeEnum.DimLeader:
                    currentEntity = ucEntityDimLeader1;
                    tabControl1.TabPages.Add(tabPageDimLeader);
                    break;
                case EntityTypeEnum.DimRotated:
                    currentEntity = ucEntityDimRotated1;
                    tabControl1.TabPages.Add(tabPageDimRotated);
                    break;
                case EntityTypeEnum.DimAligned:
                    currentEntity = ucEntityDimAligned1;
                    tabControl1.TabPages.Add(tabPageDimAligned);
                    break;
                case EntityTypeEnum.DimDiametric:
                    currentEntity = ucEntityDimDiametric1;
                    tabControl1.TabPages.Add(tabPageDimDiametric);
                    break;
                case EntityTypeEnum.DimRadial:
                    currentEntity = ucEntityDimRadial1;
                    tabControl1.TabPages.Add(tabPageDimRadial);
                    break;
                case EntityTypeEnum.Dim3PointAngular:
                    currentEntity = ucEntityDim3PointAngular1;
                    tabControl1.TabPages.Add(tabPageDim3PointAngular);
                    break;
                case EntityTypeEnum.Dim2LineAngular:
                    currentEntity = ucEntityDim2LineAngular1;
                    tabControl1.TabPages.Add(tabPageDim2LineAngular);
                    break;
                case EntityTypeEnum.DimOrdinate:
                    currentEntity = ucEntityDimOrdinate1;
                    tabControl1.TabPages.Add(tabPageDimOrdinate);
                    break;
                case EntityTypeEnum.Move:
                    currentEntity = ucEntityMove1;
                    tabControl1.TabPages.Add(tabPageMove);
                    break;
                case EntityTypeEnum.PolarArray:
                    currentEntity = ucEntityPolarArray1;
                    tabControl1.TabPages.Add(tabPagePolarArray);
                    break;
                case EntityTypeEnum.RectArray:
                    currentEntity = ucEntityRectArray1;
                    tabControl1.TabPages.Add(tabPageRectArray);
                    break;
                case EntityTypeEnum.Rotate:
                    currentEntity = ucEntityRotate1;
                    tabControl1.TabPages.Add(tabPageRotate);
                    break;
                case EntityTypeEnum.Mirror:
                    currentEntity = ucEntityMirror1;
                    tabControl1.TabPages.Add(tabPageMirror);
                    break;
                case EntityTypeEnum.ChildPart:
                    currentEntity = ucEntityChildPart1;
                    tabControl1.TabPages.Add(tabPageBasePart);
                    break;

            }
            // The editor's ShowEntity runs only after its page is back in the tab control. A null
            // here means no case matched.
            if (currentEntity != null)
            {
                currentEntity.ShowEntity(entityNodeInfo);
            }
        }

        /// <summary>
        /// Picks the editor for a newly added entity and passes the event on to it. Unlike
        /// ShowEntity, it leaves the tab pages as they are.
        /// </summary>
        internal void OnAddEntity(object sender,CompEntityTreeByType.EntityEventArg e)
        {
            // currentEntity is not cleared before this switch. If the type matches no case, the
            // editor chosen by an earlier call keeps the value and receives the add event. For
            // example, after a Circle is shown, an unmatched type reaches ucEntityCircle1.
            switch ((EntityTypeEnum)e.entityRow.EntityType)
            {
                case EntityTypeEnum.Line:
                    currentEntity = ucEntityLine1;
                    break;
                case EntityTypeEnum.Circle:
                    currentEntity = ucEntityCircle1;
                    break;
                case EntityTypeEnum.Arc:
                    currentEntity = ucEntityArc1;
                    break;
                case EntityTypeEnum.Ellipse:
                    currentEntity = ucEntityEllipse1;
                    break;
                case EntityTypeEnum.Polyline2D:
                    currentEntity = ucEntityPolyline2D1;
                    break;
                case EntityTypeEnum.Polyline3D:
                    currentEntity = ucEntityPolyline3D1;
                    break;
                case EntityTypeEnum.Text:
                    currentEntity = ucEntityText1;
                    break;
                case EntityTypeEnum.Mtext:
                    currentEntity = ucEntityMtext1;
                    break;
                case EntityTypeEnum.Attribute:
                    currentEntity = ucEntityAttribute1;
                    tabControl1.SelectedTab = tabPageAttribute;
                    break;
                case EntityTypeEnum.BlockDefine:
                    currentEntity = ucEntityBlockDefine1;
                    break;
                case EntityTypeEnum.Insert:
                    currentEntity = ucEntityInsert1;
                    break;
                case EntityTypeEnum.Group:
                    currentEntity = ucEntityGroup1;
                    break;
                case EntityTypeEnum.Hatch:
                    currentEntity = ucEntityHatch1;
                    break;
                case EntityTypeEnum.DimLeader:
                    currentEntity = ucEntityDimLeader1;
                    break;
                case EntityTypeEnum.DimRotated:
                    currentEntity = ucEntityDimRotated1;
                    break;
                case EntityTypeEnum.DimAligned:
                    currentEntity = ucEntityDimAligned1;
                    break;
                case EntityTypeEnum.DimDiametric:
                    currentEntity = ucEntityDimDiametric1;
                    break;
                case EntityTypeEnum.DimRadial:
                    currentEntity = ucEntityDimRadial1;
                    break;
                case EntityTypeEnum.Dim3PointAngular:
                    currentEntity = ucEntityDim3PointAngular1;
                    break;
                case EntityTypeEnum.Dim2LineAngular:
                    currentEntity = ucEntityDim2LineAngular1;
                    break;
                case EntityTypeEnum.DimOrdinate:
                    currentEntity = ucEntityDimOrdinate1;
                    break;
                case EntityTypeEnum.Move:
                    currentEntity = ucEntityMove1;
                    break;
                case EntityTypeEnum.PolarArray:
                    currentEntity = ucEntityPolarArray1;
                    break;
                case EntityTypeEnum.RectArray:
                    currentEntity = ucEntityRectArray1;
                    break;
                case EntityTypeEnum.Rotate:
                    currentEntity = ucEntityRotate1;
                    break;
                case EntityTypeEnum.Mirror:
                    currentEntity = ucEntityMirror1;
                    break;
                case EntityTypeEnum.ChildPart:
                    currentEntity = ucEntityChildPart1;
                    break;

            }
            // This is null only if nothing has ever chosen an editor, or if ShowEntity last
            // cleared the choice and no case matched here.
            if (currentEntity != null)
            {
                currentEntity.OnAddEntity(sender,e);
            }
        }

        /// <summary>
        /// Sends the delete event to the editor picked by the last ShowEntity or OnAddEntity,
        /// without looking at the entity type in e. If no editor is chosen, nothing happens.
        /// </summary>
        internal void OnDeleteEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            if (currentEntity != null)
            {
                currentEntity.OnDeleteEntity(sender,e);
            }
        }

        /// <summary>
        /// Like OnDeleteEntity, this goes to the current editor whatever type e carries. Any
        /// exception here reaches the caller, while SaveEntity catches its own.
        /// </summary>
        internal void OnSaveEntity(object sender, CompEntityTreeByType.EntityEventArg e)
        {
            if (currentEntity != null)
            {
                currentEntity.OnSaveEntity(sender, e);
            }
        }

        /// <summary>
        /// Saves through whichever editor was chosen last. The entity it saves is the one that
        /// editor was given by ShowEntity or OnAddEntity.
        /// </summary>
        internal void SaveEntity()
        {
            // Any exception from the editor's save is shown in a message box. It is a no-op
            // when no editor is chosen.
            try
            {
                if (currentEntity != null)
                {
                    currentEntity.SaveEntity();
                }
            }
            catch (Exception ex)
            {
                // Exception.ToString includes the exception type, message and stack trace, so the
                // user sees the full trace text. The exception is not rethrown.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
