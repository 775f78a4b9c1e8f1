namespace Welmedor.PartBuilder.Ctrl.Entity
{
    partial class UCAllEntity
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAllEntity));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLine = new System.Windows.Forms.TabPage();
            this.ucEntityLine1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityLine();
            this.tabPageCircle = new System.Windows.Forms.TabPage();
            this.ucEntityCircle1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityCircle();
            this.tabPageArc = new System.Windows.Forms.TabPage();
            this.ucEntityArc1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityArc();
            this.tabPageEllipse = new System.Windows.Forms.TabPage();
            this.ucEntityEllipse1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityEllipse();
            this.tabPagePolyline2D = new System.Windows.Forms.TabPage();
            this.ucEntityPolyline2D1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityPolyline2D();
            this.tabPagePolyline3D = new System.Windows.Forms.TabPage();
            this.ucEntityPolyline3D1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityPolyline3D();
            this.tabPageText = new System.Windows.Forms.TabPage();
            this.ucEntityText1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityText();
            this.tabPageMtext = new System.Windows.Forms.TabPage();
            this.ucEntityMtext1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityMtext();
            this.tabPageAttribute = new System.Windows.Forms.TabPage();
            this.ucEntityAttribute1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityAttribute();
            this.tabPageBlockDefine = new System.Windows.Forms.TabPage();
            this.ucEntityBlockDefine1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityBlockDefine();
            this.tabPageInsert = new System.Windows.Forms.TabPage();
            this.ucEntityInsert1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityInsert();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.ucEntityGroup1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityGroup();
            this.tabPageHatch = new System.Windows.Forms.TabPage();
            this.ucEntityHatch1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityHatch();
            this.tabPageDimLeader = new System.Windows.Forms.TabPage();
            this.ucEntityDimLeader1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimLeader();
            this.tabPageDimRotated = new System.Windows.Forms.TabPage();
            this.ucEntityDimRotated1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimRotated();
            this.tabPageDimAligned = new System.Windows.Forms.TabPage();
            this.ucEntityDimAligned1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimAligned();
            this.tabPageDimDiametric = new System.Windows.Forms.TabPage();
            this.ucEntityDimDiametric1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimDiametric();
            this.tabPageDimRadial = new System.Windows.Forms.TabPage();
            this.ucEntityDimRadial1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimRadial();
            this.tabPageDim3PointAngular = new System.Windows.Forms.TabPage();
            this.ucEntityDim3PointAngular1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDim3PointAngular();
            this.tabPageDim2LineAngular = new System.Windows.Forms.TabPage();
            this.ucEntityDim2LineAngular1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDim2LineAngular();
            this.tabPageDimOrdinate = new System.Windows.Forms.TabPage();
            this.ucEntityDimOrdinate1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityDimOrdinate();
            this.tabPageMove = new System.Windows.Forms.TabPage();
            this.ucEntityMove1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityTransformMove();
            this.tabPagePolarArray = new System.Windows.Forms.TabPage();
            this.ucEntityPolarArray1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityArrayPolar();
            this.tabPageRectArray = new System.Windows.Forms.TabPage();
            this.ucEntityRectArray1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityArrayRect();
            this.tabPageRotate = new System.Windows.Forms.TabPage();
            this.ucEntityRotate1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityTransformRotate();
            this.tabPageMirror = new System.Windows.Forms.TabPage();
            this.ucEntityMirror1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityTransformMirror();
            this.tabPageBasePart = new System.Windows.Forms.TabPage();
            this.ucEntityChildPart1 = new Welmedor.PartBuilder.Ctrl.Entity.UCEntityChildPart();
            this.tabControl1.SuspendLayout();
            this.tabPageLine.SuspendLayout();
            this.tabPageCircle.SuspendLayout();
            this.tabPageArc.SuspendLayout();
            this.tabPageEllipse.SuspendLayout();
            this.tabPagePolyline2D.SuspendLayout();
            this.tabPagePolyline3D.SuspendLayout();
            this.tabPageText.SuspendLayout();
            this.tabPageMtext.SuspendLayout();
            this.tabPageAttribute.SuspendLayout();
            this.tabPageBlockDefine.SuspendLayout();
            this.tabPageInsert.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.tabPageHatch.SuspendLayout();
            this.tabPageDimLeader.SuspendLayout();
            this.tabPageDimRotated.SuspendLayout();
            this.tabPageDimAligned.SuspendLayout();
            this.tabPageDimDiametric.SuspendLayout();
            this.tabPageDimRadial.SuspendLayout();
            this.tabPageDim3PointAngular.SuspendLayout();
            this.tabPageDim2LineAngular.SuspendLayout();
            this.tabPageDimOrdinate.SuspendLayout();
            this.tabPageMove.SuspendLayout();
            this.tabPagePolarArray.SuspendLayout();
            this.tabPageRectArray.SuspendLayout();
            this.tabPageRotate.SuspendLayout();
            this.tabPageMirror.SuspendLayout();
            this.tabPageBasePart.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageLine);
            this.tabControl1.Controls.Add(this.tabPageCircle);
            this.tabControl1.Controls.Add(this.tabPageArc);
            this.tabControl1.Controls.Add(this.tabPageEllipse);
            this.tabControl1.Controls.Add(this.tabPagePolyline2D);
            this.tabControl1.Controls.Add(this.tabPagePolyline3D);
            this.tabControl1.Controls.Add(this.tabPageText);
            this.tabControl1.Controls.Add(this.tabPageMtext);
            this.tabControl1.Controls.Add(this.tabPageAttribute);
            this.tabControl1.Controls.Add(this.tabPageBlockDefine);
            this.tabControl1.Controls.Add(this.tabPageInsert);
            this.tabControl1.Controls.Add(this.tabPageGroup);
            this.tabControl1.Controls.Add(this.tabPageHatch);
            this.tabControl1.Controls.Add(this.tabPageDimLeader);
            this.tabControl1.Controls.Add(this.tabPageDimRotated);
            this.tabControl1.Controls.Add(this.tabPageDimAligned);
            this.tabControl1.Controls.Add(this.tabPageDimDiametric);
            this.tabControl1.Controls.Add(this.tabPageDimRadial);
            this.tabControl1.Controls.Add(this.tabPageDim3PointAngular);
            this.tabControl1.Controls.Add(this.tabPageDim2LineAngular);
            this.tabControl1.Controls.Add(this.tabPageDimOrdinate);
            this.tabControl1.Controls.Add(this.tabPageMove);
            this.tabControl1.Controls.Add(this.tabPagePolarArray);
            this.tabControl1.Controls.Add(this.tabPageRectArray);
            this.tabControl1.Controls.Add(this.tabPageRotate);
            this.tabControl1.Controls.Add(this.tabPageMirror);
            this.tabControl1.Controls.Add(this.tabPageBasePart);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageLine
            // 
            resources.ApplyResources(this.tabPageLine, "tabPageLine");
            this.tabPageLine.Controls.Add(this.ucEntityLine1);
            this.tabPageLine.Name = "tabPageLine";
            this.tabPageLine.UseVisualStyleBackColor = true;
            // 
            // ucEntityLine1
            // 
            resources.ApplyResources(this.ucEntityLine1, "ucEntityLine1");
            this.ucEntityLine1.Name = "ucEntityLine1";
            // 
            // tabPageCircle
            // 
            resources.ApplyResources(this.tabPageCircle, "tabPageCircle");
            this.tabPageCircle.Controls.Add(this.ucEntityCircle1);
            this.tabPageCircle.Name = "tabPageCircle";
            this.tabPageCircle.UseVisualStyleBackColor = true;
            // 
            // ucEntityCircle1
            // 
            resources.ApplyResources(this.ucEntityCircle1, "ucEntityCircle1");
            this.ucEntityCircle1.Name = "ucEntityCircle1";
            // 
            // tabPageArc
            // 
            resources.ApplyResources(this.tabPageArc, "tabPageArc");
            this.tabPageArc.Controls.Add(this.ucEntityArc1);
            this.tabPageArc.Name = "tabPageArc";
            this.tabPageArc.UseVisualStyleBackColor = true;
            // 
            // ucEntityArc1
            // 
            resources.ApplyResources(this.ucEntityArc1, "ucEntityArc1");
            this.ucEntityArc1.Name = "ucEntityArc1";
            // 
            // tabPageEllipse
            // 
            resources.ApplyResources(this.tabPageEllipse, "tabPageEllipse");
            this.tabPageEllipse.Controls.Add(this.ucEntityEllipse1);
            this.tabPageEllipse.Name = "tabPageEllipse";
            this.tabPageEllipse.UseVisualStyleBackColor = true;
            // 
            // ucEntityEllipse1
            // 
            resources.ApplyResources(this.ucEntityEllipse1, "ucEntityEllipse1");
            this.ucEntityEllipse1.Name = "ucEntityEllipse1";
            // 
            // tabPagePolyline2D
            // 
            resources.ApplyResources(this.tabPagePolyline2D, "tabPagePolyline2D");
            this.tabPagePolyline2D.Controls.Add(this.ucEntityPolyline2D1);
            this.tabPagePolyline2D.Name = "tabPagePolyline2D";
            this.tabPagePolyline2D.UseVisualStyleBackColor = true;
            // 
            // ucEntityPolyline2D1
            // 
            resources.ApplyResources(this.ucEntityPolyline2D1, "ucEntityPolyline2D1");
            this.ucEntityPolyline2D1.Name = "ucEntityPolyline2D1";
            // 
            // tabPagePolyline3D
            // 
            resources.ApplyResources(this.tabPagePolyline3D, "tabPagePolyline3D");
            this.tabPagePolyline3D.Controls.Add(this.ucEntityPolyline3D1);
            this.tabPagePolyline3D.Name = "tabPagePolyline3D";
            this.tabPagePolyline3D.UseVisualStyleBackColor = true;
            // 
            // ucEntityPolyline3D1
            // 
            resources.ApplyResources(this.ucEntityPolyline3D1, "ucEntityPolyline3D1");
            this.ucEntityPolyline3D1.Name = "ucEntityPolyline3D1";
            // 
            // tabPageText
            // 
            resources.ApplyResources(this.tabPageText, "tabPageText");
            this.tabPageText.Controls.Add(this.ucEntityText1);
            this.tabPageText.Name = "tabPageText";
            this.tabPageText.UseVisualStyleBackColor = true;
            // 
            // ucEntityText1
            // 
            resources.ApplyResources(this.ucEntityText1, "ucEntityText1");
            this.ucEntityText1.Name = "ucEntityText1";
            this.ucEntityText1.PartID = 0;
            this.ucEntityText1.SPBFile = "";
            // 
            // tabPageMtext
            // 
            resources.ApplyResources(this.tabPageMtext, "tabPageMtext");
            this.tabPageMtext.Controls.Add(this.ucEntityMtext1);
            this.tabPageMtext.Name = "tabPageMtext";
            this.tabPageMtext.UseVisualStyleBackColor = true;
            // 
            // ucEntityMtext1
            // 
            resources.ApplyResources(this.ucEntityMtext1, "ucEntityMtext1");
            this.ucEntityMtext1.Name = "ucEntityMtext1";
            this.ucEntityMtext1.PartID = 0;
            this.ucEntityMtext1.SPBFile = "";
            // 
            // tabPageAttribute
            // 
            resources.ApplyResources(this.tabPageAttribute, "tabPageAttribute");
            this.tabPageAttribute.Controls.Add(this.ucEntityAttribute1);
            this.tabPageAttribute.Name = "tabPageAttribute";
            this.tabPageAttribute.UseVisualStyleBackColor = true;
            // 
            // ucEntityAttribute1
            // 
            resources.ApplyResources(this.ucEntityAttribute1, "ucEntityAttribute1");
            this.ucEntityAttribute1.Name = "ucEntityAttribute1";
            // 
            // tabPageBlockDefine
            // 
            resources.ApplyResources(this.tabPageBlockDefine, "tabPageBlockDefine");
            this.tabPageBlockDefine.Controls.Add(this.ucEntityBlockDefine1);
            this.tabPageBlockDefine.Name = "tabPageBlockDefine";
            this.tabPageBlockDefine.UseVisualStyleBackColor = true;
            // 
            // ucEntityBlockDefine1
            // 
            resources.ApplyResources(this.ucEntityBlockDefine1, "ucEntityBlockDefine1");
            this.ucEntityBlockDefine1.Name = "ucEntityBlockDefine1";
            // 
            // tabPageInsert
            // 
            resources.ApplyResources(this.tabPageInsert, "tabPageInsert");
            this.tabPageInsert.Controls.Add(this.ucEntityInsert1);
            this.tabPageInsert.Name = "tabPageInsert";
            this.tabPageInsert.UseVisualStyleBackColor = true;
            // 
            // ucEntityInsert1
            // 
            resources.ApplyResources(this.ucEntityInsert1, "ucEntityInsert1");
            this.ucEntityInsert1.Name = "ucEntityInsert1";
            this.ucEntityInsert1.PartID = 0;
            this.ucEntityInsert1.SPBFile = "";
            // 
            // tabPageGroup
            // 
            resources.ApplyResources(this.tabPageGroup, "tabPageGroup");
            this.tabPageGroup.Controls.Add(this.ucEntityGroup1);
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            // 
            // ucEntityGroup1
            // 
            resources.ApplyResources(this.ucEntityGroup1, "ucEntityGroup1");
            this.ucEntityGroup1.Name = "ucEntityGroup1";
            this.ucEntityGroup1.PartID = 0;
            this.ucEntityGroup1.SPBFile = null;
            // 
            // tabPageHatch
            // 
            resources.ApplyResources(this.tabPageHatch, "tabPageHatch");
            this.tabPageHatch.Controls.Add(this.ucEntityHatch1);
            this.tabPageHatch.Name = "tabPageHatch";
            this.tabPageHatch.UseVisualStyleBackColor = true;
            // 
            // ucEntityHatch1
            // 
            resources.ApplyResources(this.ucEntityHatch1, "ucEntityHatch1");
            this.ucEntityHatch1.Name = "ucEntityHatch1";
            this.ucEntityHatch1.PartID = -1;
            this.ucEntityHatch1.SPBFile = "";
            // 
            // tabPageDimLeader
            // 
            resources.ApplyResources(this.tabPageDimLeader, "tabPageDimLeader");
            this.tabPageDimLeader.Controls.Add(this.ucEntityDimLeader1);
            this.tabPageDimLeader.Name = "tabPageDimLeader";
            this.tabPageDimLeader.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimLeader1
            // 
            resources.ApplyResources(this.ucEntityDimLeader1, "ucEntityDimLeader1");
            this.ucEntityDimLeader1.Name = "ucEntityDimLeader1";
            // 
            // tabPageDimRotated
            // 
            resources.ApplyResources(this.tabPageDimRotated, "tabPageDimRotated");
            this.tabPageDimRotated.Controls.Add(this.ucEntityDimRotated1);
            this.tabPageDimRotated.Name = "tabPageDimRotated";
            this.tabPageDimRotated.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimRotated1
            // 
            resources.ApplyResources(this.ucEntityDimRotated1, "ucEntityDimRotated1");
            this.ucEntityDimRotated1.EntityId = 0;
            this.ucEntityDimRotated1.EntityType = 0;
            this.ucEntityDimRotated1.Name = "ucEntityDimRotated1";
            this.ucEntityDimRotated1.PartId = -1;
            this.ucEntityDimRotated1.SPBFile = "";
            // 
            // tabPageDimAligned
            // 
            resources.ApplyResources(this.tabPageDimAligned, "tabPageDimAligned");
            this.tabPageDimAligned.Controls.Add(this.ucEntityDimAligned1);
            this.tabPageDimAligned.Name = "tabPageDimAligned";
            this.tabPageDimAligned.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimAligned1
            // 
            resources.ApplyResources(this.ucEntityDimAligned1, "ucEntityDimAligned1");
            this.ucEntityDimAligned1.EntityId = 0;
            this.ucEntityDimAligned1.EntityType = 0;
            this.ucEntityDimAligned1.Name = "ucEntityDimAligned1";
            this.ucEntityDimAligned1.PartId = -1;
            this.ucEntityDimAligned1.SPBFile = "";
            // 
            // tabPageDimDiametric
            // 
            resources.ApplyResources(this.tabPageDimDiametric, "tabPageDimDiametric");
            this.tabPageDimDiametric.Controls.Add(this.ucEntityDimDiametric1);
            this.tabPageDimDiametric.Name = "tabPageDimDiametric";
            this.tabPageDimDiametric.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimDiametric1
            // 
            resources.ApplyResources(this.ucEntityDimDiametric1, "ucEntityDimDiametric1");
            this.ucEntityDimDiametric1.EntityId = -1;
            this.ucEntityDimDiametric1.EntityType = -1;
            this.ucEntityDimDiametric1.Name = "ucEntityDimDiametric1";
            this.ucEntityDimDiametric1.PartId = -1;
            this.ucEntityDimDiametric1.SPBFile = "";
            // 
            // tabPageDimRadial
            // 
            resources.ApplyResources(this.tabPageDimRadial, "tabPageDimRadial");
            this.tabPageDimRadial.Controls.Add(this.ucEntityDimRadial1);
            this.tabPageDimRadial.Name = "tabPageDimRadial";
            this.tabPageDimRadial.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimRadial1
            // 
            resources.ApplyResources(this.ucEntityDimRadial1, "ucEntityDimRadial1");
            this.ucEntityDimRadial1.EntityId = -1;
            this.ucEntityDimRadial1.EntityType = -1;
            this.ucEntityDimRadial1.Name = "ucEntityDimRadial1";
            this.ucEntityDimRadial1.PartId = -1;
            this.ucEntityDimRadial1.SPBFile = "";
            // 
            // tabPageDim3PointAngular
            // 
            resources.ApplyResources(this.tabPageDim3PointAngular, "tabPageDim3PointAngular");
            this.tabPageDim3PointAngular.Controls.Add(this.ucEntityDim3PointAngular1);
            this.tabPageDim3PointAngular.Name = "tabPageDim3PointAngular";
            this.tabPageDim3PointAngular.UseVisualStyleBackColor = true;
            // 
            // ucEntityDim3PointAngular1
            // 
            resources.ApplyResources(this.ucEntityDim3PointAngular1, "ucEntityDim3PointAngular1");
            this.ucEntityDim3PointAngular1.EntityId = 0;
            this.ucEntityDim3PointAngular1.EntityType = 0;
            this.ucEntityDim3PointAngular1.Name = "ucEntityDim3PointAngular1";
            this.ucEntityDim3PointAngular1.PartId = -1;
            this.ucEntityDim3PointAngular1.SPBFile = "";
            // 
            // tabPageDim2LineAngular
            // 
            resources.ApplyResources(this.tabPageDim2LineAngular, "tabPageDim2LineAngular");
            this.tabPageDim2LineAngular.Controls.Add(this.ucEntityDim2LineAngular1);
            this.tabPageDim2LineAngular.Name = "tabPageDim2LineAngular";
            this.tabPageDim2LineAngular.UseVisualStyleBackColor = true;
            // 
            // ucEntityDim2LineAngular1
            // 
            resources.ApplyResources(this.ucEntityDim2LineAngular1, "ucEntityDim2LineAngular1");
            this.ucEntityDim2LineAngular1.EntityId = 0;
            this.ucEntityDim2LineAngular1.EntityType = 0;
            this.ucEntityDim2LineAngular1.Name = "ucEntityDim2LineAngular1";
            this.ucEntityDim2LineAngular1.PartId = -1;
            this.ucEntityDim2LineAngular1.SPBFile = "";
            // 
            // tabPageDimOrdinate
            // 
            resources.ApplyResources(this.tabPageDimOrdinate, "tabPageDimOrdinate");
            this.tabPageDimOrdinate.Controls.Add(this.ucEntityDimOrdinate1);
            this.tabPageDimOrdinate.Name = "tabPageDimOrdinate";
            this.tabPageDimOrdinate.UseVisualStyleBackColor = true;
            // 
            // ucEntityDimOrdinate1
            // 
            resources.ApplyResources(this.ucEntityDimOrdinate1, "ucEntityDimOrdinate1");
            this.ucEntityDimOrdinate1.EntityId = 0;
            this.ucEntityDimOrdinate1.EntityType = 0;
            this.ucEntityDimOrdinate1.Name = "ucEntityDimOrdinate1";
            this.ucEntityDimOrdinate1.PartId = -1;
            this.ucEntityDimOrdinate1.SPBFile = "";
            // 
            // tabPageMove
            // 
            resources.ApplyResources(this.tabPageMove, "tabPageMove");
            this.tabPageMove.Controls.Add(this.ucEntityMove1);
            this.tabPageMove.Name = "tabPageMove";
            this.tabPageMove.UseVisualStyleBackColor = true;
            // 
            // ucEntityMove1
            // 
            resources.ApplyResources(this.ucEntityMove1, "ucEntityMove1");
            this.ucEntityMove1.Name = "ucEntityMove1";
            this.ucEntityMove1.PartID = 0;
            this.ucEntityMove1.SPBFile = null;
            // 
            // tabPagePolarArray
            // 
            resources.ApplyResources(this.tabPagePolarArray, "tabPagePolarArray");
            this.tabPagePolarArray.Controls.Add(this.ucEntityPolarArray1);
            this.tabPagePolarArray.Name = "tabPagePolarArray";
            this.tabPagePolarArray.UseVisualStyleBackColor = true;
            // 
            // ucEntityPolarArray1
            // 
            resources.ApplyResources(this.ucEntityPolarArray1, "ucEntityPolarArray1");
            this.ucEntityPolarArray1.Name = "ucEntityPolarArray1";
            this.ucEntityPolarArray1.PartID = 0;
            this.ucEntityPolarArray1.SPBFile = null;
            // 
            // tabPageRectArray
            // 
            resources.ApplyResources(this.tabPageRectArray, "tabPageRectArray");
            this.tabPageRectArray.Controls.Add(this.ucEntityRectArray1);
            this.tabPageRectArray.Name = "tabPageRectArray";
            this.tabPageRectArray.UseVisualStyleBackColor = true;
            // 
            // ucEntityRectArray1
            // 
            resources.ApplyResources(this.ucEntityRectArray1, "ucEntityRectArray1");
            this.ucEntityRectArray1.Name = "ucEntityRectArray1";
            this.ucEntityRectArray1.PartID = 0;
            this.ucEntityRectArray1.SPBFile = null;
            // 
            // tabPageRotate
            // 
            resources.ApplyResources(this.tabPageRotate, "tabPageRotate");
            this.tabPageRotate.Controls.Add(this.ucEntityRotate1);
            this.tabPageRotate.Name = "tabPageRotate";
            this.tabPageRotate.UseVisualStyleBackColor = true;
            // 
            // ucEntityRotate1
            // 
            resources.ApplyResources(this.ucEntityRotate1, "ucEntityRotate1");
            this.ucEntityRotate1.Name = "ucEntityRotate1";
            this.ucEntityRotate1.PartID = 0;
            this.ucEntityRotate1.SPBFile = null;
            // 
            // tabPageMirror
            // 
            resources.ApplyResources(this.tabPageMirror, "tabPageMirror");
            this.tabPageMirror.Controls.Add(this.ucEntityMirror1);
            this.tabPageMirror.Name = "tabPageMirror";
            this.tabPageMirror.UseVisualStyleBackColor = true;
            // 
            // ucEntityMirror1
            // 
            resources.ApplyResources(this.ucEntityMirror1, "ucEntityMirror1");
            this.ucEntityMirror1.Name = "ucEntityMirror1";
            this.ucEntityMirror1.PartID = 0;
            this.ucEntityMirror1.SPBFile = null;
            // 
            // tabPageBasePart
            // 
            resources.ApplyResources(this.tabPageBasePart, "tabPageBasePart");
            this.tabPageBasePart.Controls.Add(this.ucEntityChildPart1);
            this.tabPageBasePart.Name = "tabPageBasePart";
            this.tabPageBasePart.UseVisualStyleBackColor = true;
            // 
            // ucEntityChildPart1
            // 
            resources.ApplyResources(this.ucEntityChildPart1, "ucEntityChildPart1");
            this.ucEntityChildPart1.DictBasePartInputPara = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("ucEntityChildPart1.DictBasePartInputPara")));
            this.ucEntityChildPart1.DictPointId2Name = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("ucEntityChildPart1.DictPointId2Name")));
            this.ucEntityChildPart1.DictSelView = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("ucEntityChildPart1.DictSelView")));
            this.ucEntityChildPart1.DictStructureId2Name = ((System.Collections.Generic.Dictionary<int, string>)(resources.GetObject("ucEntityChildPart1.DictStructureId2Name")));
            this.ucEntityChildPart1.EntityId = 0;
            this.ucEntityChildPart1.GradesPoints = ((System.Collections.Specialized.StringCollection)(resources.GetObject("ucEntityChildPart1.GradesPoints")));
            this.ucEntityChildPart1.GradesStructure = ((System.Collections.Specialized.StringCollection)(resources.GetObject("ucEntityChildPart1.GradesStructure")));
            this.ucEntityChildPart1.INIFileName = "";
            this.ucEntityChildPart1.Name = "ucEntityChildPart1";
            this.ucEntityChildPart1.PartId = 0;
            this.ucEntityChildPart1.PartName = "";
            this.ucEntityChildPart1.RefPartId = 0;
            this.ucEntityChildPart1.SPBFile = "";
            // 
            // UCAllEntity
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCAllEntity";
            this.tabControl1.ResumeLayout(false);
            this.tabPageLine.ResumeLayout(false);
            this.tabPageCircle.ResumeLayout(false);
            this.tabPageArc.ResumeLayout(false);
            this.tabPageEllipse.ResumeLayout(false);
            this.tabPagePolyline2D.ResumeLayout(false);
            this.tabPagePolyline3D.ResumeLayout(false);
            this.tabPageText.ResumeLayout(false);
            this.tabPageMtext.ResumeLayout(false);
            this.tabPageAttribute.ResumeLayout(false);
            this.tabPageBlockDefine.ResumeLayout(false);
            this.tabPageInsert.ResumeLayout(false);
            this.tabPageGroup.ResumeLayout(false);
            this.tabPageHatch.ResumeLayout(false);
            this.tabPageDimLeader.ResumeLayout(false);
            this.tabPageDimRotated.ResumeLayout(false);
            this.tabPageDimAligned.ResumeLayout(false);
            this.tabPageDimDiametric.ResumeLayout(false);
            this.tabPageDimRadial.ResumeLayout(false);
            this.tabPageDim3PointAngular.ResumeLayout(false);
            this.tabPageDim2LineAngular.ResumeLayout(false);
            this.tabPageDimOrdinate.ResumeLayout(false);
            this.tabPageMove.ResumeLayout(false);
            this.tabPagePolarArray.ResumeLayout(false);
            this.tabPageRectArray.ResumeLayout(false);
            this.tabPageRotate.ResumeLayout(false);
            this.tabPageMirror.ResumeLayout(false);
            this.tabPageBasePart.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageLine;
        private System.Windows.Forms.TabPage tabPageCircle;
        private UCEntityLine ucEntityLine1;
        private System.Windows.Forms.TabPage tabPageArc;
        private System.Windows.Forms.TabPage tabPageEllipse;
        private System.Windows.Forms.TabPage tabPagePolyline2D;
        private System.Windows.Forms.TabPage tabPagePolyline3D;
        private System.Windows.Forms.TabPage tabPageText;
        private System.Windows.Forms.TabPage tabPageMtext;
        private System.Windows.Forms.TabPage tabPageAttribute;
        private System.Windows.Forms.TabPage tabPageBlockDefine;
        private System.Windows.Forms.TabPage tabPageInsert;
        private System.Windows.Forms.TabPage tabPageGroup;
        private System.Windows.Forms.TabPage tabPageHatch;
        private System.Windows.Forms.TabPage tabPageDimLeader;
        private System.Windows.Forms.TabPage tabPageDimRotated;
        private System.Windows.Forms.TabPage tabPageDimAligned;
        private System.Windows.Forms.TabPage tabPageDimDiametric;
        private System.Windows.Forms.TabPage tabPageDimRadial;
        private System.Windows.Forms.TabPage tabPageDim3PointAngular;
        private System.Windows.Forms.TabPage tabPageDim2LineAngular;
        private System.Windows.Forms.TabPage tabPageDimOrdinate;
        private System.Windows.Forms.TabPage tabPageMove;
        private System.Windows.Forms.TabPage tabPagePolarArray;
        private System.Windows.Forms.TabPage tabPageRectArray;
        private System.Windows.Forms.TabPage tabPageRotate;
        private System.Windows.Forms.TabPage tabPageMirror;
        private System.Windows.Forms.TabPage tabPageBasePart;
        private UCEntityCircle ucEntityCircle1;
        private UCEntityArc ucEntityArc1;
        private UCEntityEllipse ucEntityEllipse1;
        private UCEntityPolyline2D ucEntityPolyline2D1;
        private UCEntityPolyline3D ucEntityPolyline3D1;
        private UCEntityText ucEntityText1;
        private UCEntityMtext ucEntityMtext1;
        private UCEntityAttribute ucEntityAttribute1;
        private UCEntityBlockDefine ucEntityBlockDefine1;
        private UCEntityInsert ucEntityInsert1;
        private UCEntityGroup ucEntityGroup1;
        private UCEntityHatch ucEntityHatch1;
        private UCEntityDimLeader ucEntityDimLeader1;
        private UCEntityDimRotated ucEntityDimRotated1;
        private UCEntityDimAligned ucEntityDimAligned1;
        private UCEntityDimDiametric ucEntityDimDiametric1;
        private UCEntityDimRadial ucEntityDimRadial1;
        private UCEntityDim3PointAngular ucEntityDim3PointAngular1;
        private UCEntityDim2LineAngular ucEntityDim2LineAngular1;
        private UCEntityDimOrdinate ucEntityDimOrdinate1;
        private UCEntityTransformMove ucEntityMove1;
        private UCEntityArrayPolar ucEntityPolarArray1;
        private UCEntityArrayRect ucEntityRectArray1;
        private UCEntityTransformRotate ucEntityRotate1;
        private UCEntityTransformMirror ucEntityMirror1;
        private UCEntityChildPart ucEntityChildPart1;
    }
}
