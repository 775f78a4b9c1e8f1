/*
 * Copies the per-type data rows of one part from a source SPB store into a destination SPB store,
 * attaching every copied row to the destination part's PartID. PastePartEntitiesDatas reads the
 * part's entity list with GetPartEntity, chooses a typed table by each entity's EntityType, reads
 * the matching rows with a Get… helper and hands each row to the paired Update… helper for the
 * destination store. Polylines, groups, hatches, leaders and transforms also carry a child point
 * list or entity ID list, which is read after the header row and, in most of these cases, with a
 * list ID taken from that header row. Base part entities collect the IDs of the parts they refer
 * to, remapping them by part name when the two stores differ, and that collection is the method's
 * result.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Welmedor.PartBuilder.Data.Controller
{
    public static partial class SPBHelper
    {
        //Paste Part Entities Datas
        private static List<int> PastePartEntitiesDatas(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            // Source rows are found through partId, but every written row takes
            // destPartRow.PartID, and nothing else from destPartRow is used. For example, pasting
            // source part 7 into destination part 12 writes rows whose PartID is 12 and whose
            // other columns still hold part 7's values. The two stores may also be the same, which
            // makes this a copy of a part within one store.
            DataSetModel.ZWPartEntitiesDataTable sourceEntities = GetPartEntity(sourceSPB, partId);
            // A null entity table is the only way this method returns null. An empty table runs no
            // iterations and returns an empty list, so a caller can tell a missing table apart
            // from a part with no references.
            if (sourceEntities == null)
            {
                return null;
            }
            // Filled only by type 27 entities, in the order they are met, with one entry per base
            // part row written. Two entities that reference the same part both add it, so the list
            // can hold duplicates.
            List<int> refPartIds = new List<int>();
            // Entities are handled one at a time, and each Update call is made before the next
            // entity is read. If a later step throws, the rows already passed to Update for
            // earlier entities are not undone by this method.
            foreach (DataSetModel.ZWPartEntitiesRow entityRow in sourceEntities)
            {
                // entityId is passed to the group, leader and dimension style getters, which take
                // part and entity IDs. Most other getters receive the whole entityRow instead.
                int entityId = entityRow.EntityID;
                // EntityType selects which typed table holds this entity's data. Only the values
                // in the case labels are handled. Any other value, including gaps such as 9 and
                // 10, reaches default and copies nothing for that entity.
                int entityType = entityRow.EntityType;

                // The ZWPartEntities rows themselves are only read here. This switch writes the
                // per-type rows and their child lists, not the entries of the entity list.
                switch (entityType)
                {
                    // Type 1 copies one row of the ZWEnt_Line table and has no child list.
                    case 1:
                        DataSetModel.ZWEnt_LineDataTable objLineDT = GetEntityLine(sourceSPB, entityRow);
                        // Exactly one row is required. A null result, an empty table or several
                        // rows all skip the copy without any error, and the destination then gets
                        // no line data for this entity.
                        if (objLineDT != null && objLineDT.Rows.Count == 1)
                        {
                            // With the count fixed at one, this loop runs once. Every single-row
                            // copy below has the same shape.
                            foreach (DataRow lineRow in objLineDT)
                            {
                                // A fresh one-row table is built, so UpdateLine receives only this
                                // row and none of the source table's rows. Every copy in this
                                // method builds its own table in the same way, so n rows copied
                                // means n Update calls.
                                DataSetModel.ZWEnt_LineDataTable lDT = new DataSetModel.ZWEnt_LineDataTable();
                                // The source row belongs to the source table, and a DataRow can
                                // belong to only one table. A new detached row is therefore
                                // created with this table's schema and filled by value, not added
                                // directly.
                                DataSetModel.ZWEnt_LineRow toLineRow = lDT.NewZWEnt_LineRow();
                                // Assigning ItemArray copies every column value by position, so
                                // the source and target tables must have the same column order. A
                                // value that doesn't fit its target column's type makes the
                                // assignment throw out of the whole method.
                                toLineRow.ItemArray = lineRow.ItemArray;
                                // PartID is set after the ItemArray copy because the copy would
                                // otherwise leave the source part's ID in place. All other columns
                                // keep their source values, including any entity ID the row holds.
                                // No renumbering happens anywhere in this method.
                                toLineRow.PartID = destPartRow.PartID;
                                // Adding the row puts it in the table passed to UpdateLine with
                                // the Added row state. The row must be added before the Update
                                // call is made.
                                lDT.AddZWEnt_LineRow(toLineRow);
                                // UpdateLine writes the one-row table to the destination store.
                                // How an existing destination row with the same key is treated is
                                // decided inside UpdateLine, not here.
                                UpdateLine(destSPB, lDT);
                            }
                        }
                        break;
                    // Type 2 follows the same steps for one ZWEnt_Circle row written through
                    // UpdateCircle.
                    case 2:
                        DataSetModel.ZWEnt_CircleDataTable objCircleDT = GetEntityCircle(sourceSPB, entityRow);
                        // As with lines, anything other than exactly one circle row copies nothing
                        // for this entity.
                        if (objCircleDT != null && objCircleDT.Rows.Count == 1)
                        {
                            foreach (DataRow circleRow in objCircleDT)
                            {
                                DataSetModel.ZWEnt_CircleDataTable cDT = new DataSetModel.ZWEnt_CircleDataTable();
                                DataSetModel.ZWEnt_CircleRow toCircleRow = cDT.NewZWEnt_CircleRow();
                                toCircleRow.ItemArray = circleRow.ItemArray;
                                // Only the owning part changes; every other circle column keeps
                                // its source value.
                                toCircleRow.PartID = destPartRow.PartID;
                                cDT.AddZWEnt_CircleRow(toCircleRow);
                                UpdateCircle(destSPB, cDT);
                            }
                        }
                        break;
                    // Type 3 copies one ZWEnt_Arc row in the same way.
                    case 3:
                        DataSetModel.ZWEnt_ArcDataTable objArcDT = GetEntityArc(sourceSPB, entityRow);
                        // A missing or duplicated arc row leaves this entity without arc data in
                        // the destination.
                        if (objArcDT != null && objArcDT.Rows.Count == 1)
                        {
                            foreach (DataRow arcRow in objArcDT)
                            {
                                DataSetModel.ZWEnt_ArcDataTable aDT = new DataSetModel.ZWEnt_ArcDataTable();
                                DataSetModel.ZWEnt_ArcRow toArcRow = aDT.NewZWEnt_ArcRow();
                                toArcRow.ItemArray = arcRow.ItemArray;
                                toArcRow.PartID = destPartRow.PartID;
                                aDT.AddZWEnt_ArcRow(toArcRow);
                                UpdateArc(destSPB, aDT);
                            }
                        }
                        break;
                    // Type 4 copies one ZWEnt_Ellipse row in the same way.
                    case 4:
                        DataSetModel.ZWEnt_EllipseDataTable objEllipseDT = GetEntityEllipse(sourceSPB, entityRow);
                        if (objEllipseDT != null && objEllipseDT.Rows.Count == 1)
                        {
                            foreach (DataRow ellipseRow in objEllipseDT)
                            {
                                DataSetModel.ZWEnt_EllipseDataTable eDT = new DataSetModel.ZWEnt_EllipseDataTable();
                                DataSetModel.ZWEnt_EllipseRow toEllipseRow = eDT.NewZWEnt_EllipseRow();
                                toEllipseRow.ItemArray = ellipseRow.ItemArray;
                                toEllipseRow.PartID = destPartRow.PartID;
                                eDT.AddZWEnt_EllipseRow(toEllipseRow);
                                UpdateEllipse(destSPB, eDT);
                            }
                        }
                        break;
                    // Type 5 copies a 2D polyline header row and then its point list, in that
                    // order.
                    case 5:
                        // The point list ID starts at -1 and is changed only inside the loop
                        // below, from the source header row.
                        int polyline2dPointListId = -1;
                        DataSetModel.ZWEnt_2dPolylineDataTable objPolyline2dDT = GetEntity2dPolyline(sourceSPB, entityRow);
                        if (objPolyline2dDT != null && objPolyline2dDT.Rows.Count == 1)
                        {
                            foreach (DataRow poly2dRow in objPolyline2dDT)
                            {
                                // The list ID is read from column index 3 by position, not by
                                // column name, so a change in column order changes which value is
                                // used. The cell is formatted to text and parsed: a cell holding
                                // 15 gives 15. A cell that isn't an integer, such as a null cell
                                // that formats as empty text, makes int.Parse throw, and nothing
                                // here catches the exception. The ID is the source store's value
                                // and is not remapped.
                                polyline2dPointListId = int.Parse(string.Format("{0}", poly2dRow[3]));
                                DataSetModel.ZWEnt_2dPolylineDataTable p2dDT = new DataSetModel.ZWEnt_2dPolylineDataTable();
                                DataSetModel.ZWEnt_2dPolylineRow toPolyline2dRow = p2dDT.NewZWEnt_2dPolylineRow();
                                toPolyline2dRow.ItemArray = poly2dRow.ItemArray;
                                toPolyline2dRow.PartID = destPartRow.PartID;
                                p2dDT.AddZWEnt_2dPolylineRow(toPolyline2dRow);
                                // The header row is written before its points, and the point rows
                                // below keep the same list ID, so header and points still match in
                                // the destination.
                                Update2dPolyline(destSPB, p2dDT);
                            }
                        }
                        // The point list is looked up even when the polyline row was skipped. In
                        // that case polyline2dPointListId is still -1.
                        DataSetModel.ZWPartPointIdListDataTable objPartPointIdList1dt = GetPartPointsList(sourceSPB, entityRow.PartID, entityRow.EntityID, polyline2dPointListId);
                        // Point rows are not limited to one. Every row returned is copied, and an
                        // empty table writes nothing.
                        if (objPartPointIdList1dt != null)
                        {
                            foreach (DataRow ldrow in objPartPointIdList1dt)
                            {
                                // Each point row gets its own one-row table and its own
                                // UpdatePartPointsList call.
                                DataSetModel.ZWPartPointIdListDataTable ppldt1 = new DataSetModel.ZWPartPointIdListDataTable();
                                DataSetModel.ZWPartPointIdListRow topplrow1 = ppldt1.NewZWPartPointIdListRow();
                                topplrow1.ItemArray = ldrow.ItemArray;
                                // Only PartID is rewritten. The list ID in each point row keeps
                                // its source value, which is the same value the header row above
                                // kept.
                                topplrow1.PartID = destPartRow.PartID;
                                ppldt1.AddZWPartPointIdListRow(topplrow1);
                                UpdatePartPointsList(destSPB, ppldt1);
                            }
                        }
                        break;
                    // Type 6 repeats type 5 for 3D polylines: the ZWEnt_3dPolyline header row
                    // first, then its point list.
                    case 6:
                        int polyline3dPointListId = -1;
                        DataSetModel.ZWEnt_3dPolylineDataTable objPolyline3dDT = GetEntity3dPolyline(sourceSPB, entityRow);
                        if (objPolyline3dDT != null && objPolyline3dDT.Rows.Count == 1)
                        {
                            foreach (DataRow poly3dRow in objPolyline3dDT)
                            {
                                // As with 2D polylines, the list ID comes from column index 3 of
                                // the source row and is parsed from its text form, with the same
                                // exception on a non-integer cell.
                                polyline3dPointListId = int.Parse(string.Format("{0}", poly3dRow[3]));
                                DataSetModel.ZWEnt_3dPolylineDataTable p3dDT = new DataSetModel.ZWEnt_3dPolylineDataTable();
                                DataSetModel.ZWEnt_3dPolylineRow toPolyline3dRow = p3dDT.NewZWEnt_3dPolylineRow();
                                toPolyline3dRow.ItemArray = poly3dRow.ItemArray;
                                toPolyline3dRow.PartID = destPartRow.PartID;
                                p3dDT.AddZWEnt_3dPolylineRow(toPolyline3dRow);
                                Update3dPolyline(destSPB, p3dDT);
                            }
                        }
                        // This lookup runs even when the 3D polyline row was skipped, using polyline3dPointListId
                        // as it stands.
                        DataSetModel.ZWPartPointIdListDataTable objPartPointIdList2dt = GetPartPointsList(sourceSPB, entityRow.PartID, entityRow.EntityID, polyline3dPointListId);
                        if (objPartPointIdList2dt != null)
                        {
                            // Every returned point row is copied, each through its own one-row
                            // table.
                            foreach (DataRow ldrow in objPartPointIdList2dt)
                            {
                                DataSetModel.ZWPartPointIdListDataTable ppldt2 = new DataSetModel.ZWPartPointIdListDataTable();
                                DataSetModel.ZWPartPointIdListRow topplrow2 = ppldt2.NewZWPartPointIdListRow();
                                topplrow2.ItemArray = ldrow.ItemArray;
                                topplrow2.PartID = destPartRow.PartID;
                                ppldt2.AddZWPartPointIdListRow(topplrow2);
                                UpdatePartPointsList(destSPB, ppldt2);
                            }
                        }
                        break;
                    // Type 7 copies one ZWEnt_Text row and has no child list.
                    case 7:
                        DataSetModel.ZWEnt_TextDataTable objTextDT = GetEntityText(sourceSPB, entityRow);
                        // Zero or several text rows for the entity skip the copy silently.
                        if (objTextDT != null && objTextDT.Rows.Count == 1)
                        {
                            foreach (DataRow txtRow in objTextDT)
                            {
                                DataSetModel.ZWEnt_TextDataTable tDT = new DataSetModel.ZWEnt_TextDataTable();
                                DataSetModel.ZWEnt_TextRow toTextRow = tDT.NewZWEnt_TextRow();
                                toTextRow.ItemArray = txtRow.ItemArray;
                                toTextRow.PartID = destPartRow.PartID;
                                tDT.AddZWEnt_TextRow(toTextRow);
                                UpdateText(destSPB, tDT);
                            }
                        }
                        break;
                    // Type 8 copies one ZWEnt_MText row in the same way as type 7.
                    case 8:
                        DataSetModel.ZWEnt_MTextDataTable objMTextDT = GetEntityMText(sourceSPB, entityRow);
                        if (objMTextDT != null && objMTextDT.Rows.Count == 1)
                        {
                            foreach (DataRow mTxtRow in objMTextDT)
                            {
                                DataSetModel.ZWEnt_MTextDataTable mtDT = new DataSetModel.ZWEnt_MTextDataTable();
                                DataSetModel.ZWEnt_MTextRow toTextRow = mtDT.NewZWEnt_MTextRow();
                                toTextRow.ItemArray = mTxtRow.ItemArray;
                                toTextRow.PartID = destPartRow.PartID;
                                mtDT.AddZWEnt_MTextRow(toTextRow);
                                UpdateMText(destSPB, mtDT);
                            }
                        }
                        break;
                    // Type 11 copies one ZWEnt_BlkRef row. No child list is read for it in this
                    // method.
                    case 11:
                        DataSetModel.ZWEnt_BlkRefDataTable objBlkRefDT = GetEntityBlkRef(sourceSPB, entityRow);
                        if (objBlkRefDT != null && objBlkRefDT.Rows.Count == 1)
                        {
                            foreach (DataRow blkRefRow in objBlkRefDT)
                            {
                                DataSetModel.ZWEnt_BlkRefDataTable brDT = new DataSetModel.ZWEnt_BlkRefDataTable();
                                DataSetModel.ZWEnt_BlkRefRow toBlkRefRow = brDT.NewZWEnt_BlkRefRow();
                                toBlkRefRow.ItemArray = blkRefRow.ItemArray;
                                toBlkRefRow.PartID = destPartRow.PartID;
                                brDT.AddZWEnt_BlkRefRow(toBlkRefRow);
                                UpdateBlkRef(destSPB, brDT);
                            }
                        }
                        break;
                    // Type 12 copies a group's parameter row and then its entity ID list.
                    case 12:
                        // This value is set from the copied group row. It stays -1 when no group
                        // row is copied, and GetPartEntityIdList below is still called with that
                        // -1.
                        int groupEntityListId = -1;
                        // This getter takes entityRow.PartID, the part recorded on the entity row,
                        // rather than the partId argument. It also takes entityId rather than the
                        // whole row.
                        DataSetModel.ZWEnt_GroupDataTable objGroupPara = GetPartGropuPara(sourceSPB, entityRow.PartID, entityId);
                        if (objGroupPara != null && objGroupPara.Rows.Count == 1)
                        {
                            foreach (DataRow legrow in objGroupPara)
                            {
                                // Unlike the polylines, the group's list ID is read from column
                                // index 2. It is parsed from text, so a non-integer cell throws.
                                groupEntityListId = int.Parse(string.Format("{0}", legrow[2]));
                                DataSetModel.ZWEnt_GroupDataTable gDT = new DataSetModel.ZWEnt_GroupDataTable();
                                DataSetModel.ZWEnt_GroupRow toGroupRow = gDT.NewZWEnt_GroupRow();
                                toGroupRow.ItemArray = legrow.ItemArray;
                                toGroupRow.PartID = destPartRow.PartID;
                                gDT.AddZWEnt_GroupRow(toGroupRow);
                                UpdateGroup(destSPB, gDT);
                            }
                        }
                        // The ID list lookup uses both the entity ID and the group's list ID.
                        // Every row it returns is copied, whatever the count.
                        DataSetModel.ZWEntityIdListDataTable objIDListPG3 = GetPartEntityIdList(sourceSPB, entityRow.PartID, entityRow.EntityID, groupEntityListId);
                        if (objIDListPG3 != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow idListPG3 in objIDListPG3)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = idListPG3.ItemArray;
                                // Only PartID changes. The entity IDs listed in each row keep
                                // their source values, with no remapping.
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 13 copies one hatch row and then an entity ID list.
                    case 13:
                        DataSetModel.ZWEnt_HatchDataTable objHatchDT = GetEntityHatch(sourceSPB, entityRow);
                        if (objHatchDT != null && objHatchDT.Rows.Count == 1)
                        {
                            foreach (DataRow hatchRow in objHatchDT)
                            {
                                DataSetModel.ZWEnt_HatchDataTable hDT = new DataSetModel.ZWEnt_HatchDataTable();
                                DataSetModel.ZWEnt_HatchRow toHatchRow = hDT.NewZWEnt_HatchRow();
                                toHatchRow.ItemArray = hatchRow.ItemArray;
                                toHatchRow.PartID = destPartRow.PartID;
                                hDT.AddZWEnt_HatchRow(toHatchRow);
                                UpdateHatch(destSPB, hDT);
                            }
                        }
                        // The hatch's ID list is looked up by part and entity only, with no list
                        // ID argument. It is therefore copied even when the hatch row itself was
                        // skipped.
                        DataSetModel.ZWEntityIdListDataTable objIDListHatch = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                  entityRow.EntityID);
                        if (objIDListHatch != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow idListHatch in objIDListHatch)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = idListHatch.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 14 copies a leader's parameter row, then an entity ID list, then a
                    // point list.
                    case 14:
                        // This starts at 0 rather than the -1 used by the other cases. When no
                        // leader row is copied, the point list lookup below is made with 0.
                        int leaderPointListId = 0;
                        // Like the group getter, this takes entityRow.PartID and entityId instead
                        // of the entity row.
                        DataSetModel.ZWEnt_LeaderDataTable objLeaderPara = GetPartLeaderPara(sourceSPB, entityRow.PartID, entityId);
                        if (objLeaderPara != null && objLeaderPara.Rows.Count == 1)
                        {
                            foreach (DataRow legrow in objLeaderPara)
                            {
                                // The leader's point list ID comes from column index 2 of the
                                // source leader row.
                                leaderPointListId = int.Parse(string.Format("{0}", legrow[2]));
                                DataSetModel.ZWEnt_LeaderDataTable lDT = new DataSetModel.ZWEnt_LeaderDataTable();
                                DataSetModel.ZWEnt_LeaderRow toLeaderRow = lDT.NewZWEnt_LeaderRow();
                                toLeaderRow.ItemArray = legrow.ItemArray;
                                toLeaderRow.PartID = destPartRow.PartID;
                                lDT.AddZWEnt_LeaderRow(toLeaderRow);
                                UpdateLeader(destSPB, lDT);
                            }
                        }
                        // A leader carries two child lists. This one is keyed only by the entity,
                        // and the point list below uses leaderPointListId.
                        DataSetModel.ZWEntityIdListDataTable objIDListLeader = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                   entityRow.EntityID);
                        if (objIDListLeader != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow idListLeader in objIDListLeader)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = idListLeader.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        // This lookup uses leaderPointListId, so its argument depends on whether a
                        // single leader row was found above.
                        DataSetModel.ZWPartPointIdListDataTable objPartPointIdList4 = GetPartPointsList(sourceSPB, entityRow.PartID, entityRow.EntityID, leaderPointListId);
                        if (objPartPointIdList4 != null)
                        {
                            // Each returned point row is copied on its own, keeping its source
                            // list ID.
                            foreach (DataRow ldrow in objPartPointIdList4)
                            {
                                DataSetModel.ZWPartPointIdListDataTable ppldt4 = new DataSetModel.ZWPartPointIdListDataTable();
                                DataSetModel.ZWPartPointIdListRow topplrow4 = ppldt4.NewZWPartPointIdListRow();
                                topplrow4.ItemArray = ldrow.ItemArray;
                                topplrow4.PartID = destPartRow.PartID;
                                ppldt4.AddZWPartPointIdListRow(topplrow4);
                                UpdatePartPointsList(destSPB, ppldt4);
                            }
                        }
                        break;
                    // Type 15 copies three tables in turn: the rotated dimension row, the shared
                    // dimension text row and the shared dimension style row.
                    case 15:
                        DataSetModel.ZWEnt_DimRotatedDataTable objDimRotatedDT = GetEntityDimRotated(sourceSPB, entityRow);
                        if (objDimRotatedDT != null && objDimRotatedDT.Rows.Count == 1)
                        {
                            foreach (DataRow dimRotatedRow in objDimRotatedDT)
                            {
                                DataSetModel.ZWEnt_DimRotatedDataTable drDT = new DataSetModel.ZWEnt_DimRotatedDataTable();
                                DataSetModel.ZWEnt_DimRotatedRow toDimRotatedRow = drDT.NewZWEnt_DimRotatedRow();
                                toDimRotatedRow.ItemArray = dimRotatedRow.ItemArray;
                                toDimRotatedRow.PartID = destPartRow.PartID;
                                drDT.AddZWEnt_DimRotatedRow(toDimRotatedRow);
                                UpdateDimRotated(destSPB, drDT);
                            }
                        }
                        // Each of the three copies has its own exactly-one-row check. Text and
                        // style are still copied when the dimension row itself was skipped, and
                        // the dimension row is kept when either of them is missing.
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT != null && objDimCommonTextDT.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        // The style getter takes the part and entity IDs, while the text getter
                        // above takes the entity row. Both read from the source store.
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT != null && objDimCommonStyleDT.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 16 repeats the type 15 sequence with ZWEnt_DimAligned in place of the
                    // rotated dimension table. The text and style copies are unchanged.
                    case 16:
                        DataSetModel.ZWEnt_DimAlignedDataTable objDimAlignedDT = GetEntityDimAligned(sourceSPB, entityRow);
                        if (objDimAlignedDT != null && objDimAlignedDT.Rows.Count == 1)
                        {
                            foreach (DataRow dimAlignedRow in objDimAlignedDT)
                            {
                                DataSetModel.ZWEnt_DimAlignedDataTable adDT = new DataSetModel.ZWEnt_DimAlignedDataTable();
                                DataSetModel.ZWEnt_DimAlignedRow toDimAlignedRow = adDT.NewZWEnt_DimAlignedRow();
                                toDimAlignedRow.ItemArray = dimAlignedRow.ItemArray;
                                toDimAlignedRow.PartID = destPartRow.PartID;
                                adDT.AddZWEnt_DimAlignedRow(toDimAlignedRow);
                                UpdateDimAligned(destSPB, adDT);
                            }
                        }
                        // The text and style rows are read and written exactly as in type 15, each
                        // needing a single source row.
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT2 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT2 != null && objDimCommonTextDT2.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT2)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT2 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT2 != null && objDimCommonStyleDT2.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT2)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 17 repeats the same three-step sequence with ZWEnt_DimDiametric as the
                    // first table.
                    case 17:
                        DataSetModel.ZWEnt_DimDiametricDataTable objDiametricDT = GetEntityDimDiametric(sourceSPB, entityRow);
                        if (objDiametricDT != null && objDiametricDT.Rows.Count == 1)
                        {
                            foreach (DataRow dmRow in objDiametricDT)
                            {
                                DataSetModel.ZWEnt_DimDiametricDataTable objDimDTb = new DataSetModel.ZWEnt_DimDiametricDataTable();
                                DataSetModel.ZWEnt_DimDiametricRow toObjDMRow = objDimDTb.NewZWEnt_DimDiametricRow();
                                toObjDMRow.ItemArray = dmRow.ItemArray;
                                toObjDMRow.PartID = destPartRow.PartID;
                                objDimDTb.AddZWEnt_DimDiametricRow(toObjDMRow);
                                UpdateDimDiametric(destSPB, objDimDTb);
                            }
                        }
                        // As in the other dimension cases, the text row is copied independently of
                        // the diametric row above.
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT3 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT3 != null && objDimCommonTextDT3.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT3)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT3 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT3 != null && objDimCommonStyleDT3.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT3)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 18 repeats the sequence with ZWEnt_DimRadial as the first table.
                    case 18:
                        DataSetModel.ZWEnt_DimRadialDataTable objRadialDT = GetEntityDimRadial(sourceSPB, entityRow);
                        if (objRadialDT != null && objRadialDT.Rows.Count == 1)
                        {
                            foreach (DataRow dmRow in objRadialDT)
                            {
                                DataSetModel.ZWEnt_DimRadialDataTable objDimDTb = new DataSetModel.ZWEnt_DimRadialDataTable();
                                DataSetModel.ZWEnt_DimRadialRow toObjDMRow = objDimDTb.NewZWEnt_DimRadialRow();
                                toObjDMRow.ItemArray = dmRow.ItemArray;
                                toObjDMRow.PartID = destPartRow.PartID;
                                objDimDTb.AddZWEnt_DimRadialRow(toObjDMRow);
                                UpdateDimRadial(destSPB, objDimDTb);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT4 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT4 != null && objDimCommonTextDT4.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT4)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT4 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT4 != null && objDimCommonStyleDT4.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT4)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 19 repeats the sequence with ZWEnt_Dim3PointAngular as the first table.
                    case 19:
                        DataSetModel.ZWEnt_Dim3PointAngularDataTable obj3PointAngularDT = GetEntityDim3PointAngular(sourceSPB, entityRow);
                        if (obj3PointAngularDT != null && obj3PointAngularDT.Rows.Count == 1)
                        {
                            foreach (DataRow dmRow in obj3PointAngularDT)
                            {
                                DataSetModel.ZWEnt_Dim3PointAngularDataTable objDimDTb = new DataSetModel.ZWEnt_Dim3PointAngularDataTable();
                                DataSetModel.ZWEnt_Dim3PointAngularRow toObjDMRow = objDimDTb.NewZWEnt_Dim3PointAngularRow();
                                toObjDMRow.ItemArray = dmRow.ItemArray;
                                toObjDMRow.PartID = destPartRow.PartID;
                                objDimDTb.AddZWEnt_Dim3PointAngularRow(toObjDMRow);
                                UpdateDim3PointAngular(destSPB, objDimDTb);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT5 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT5 != null && objDimCommonTextDT5.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT5)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT5 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT5 != null && objDimCommonStyleDT5.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT5)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 20 repeats the sequence with ZWEnt_Dim2LineAngular as the first table.
                    case 20:
                        DataSetModel.ZWEnt_Dim2LineAngularDataTable obj2LineAngularDT = GetEntityDim2LineAngular(sourceSPB, entityRow);
                        if (obj2LineAngularDT != null && obj2LineAngularDT.Rows.Count == 1)
                        {
                            foreach (DataRow dmRow in obj2LineAngularDT)
                            {
                                DataSetModel.ZWEnt_Dim2LineAngularDataTable objDimDTb = new DataSetModel.ZWEnt_Dim2LineAngularDataTable();
                                DataSetModel.ZWEnt_Dim2LineAngularRow toObjDMRow = objDimDTb.NewZWEnt_Dim2LineAngularRow();
                                toObjDMRow.ItemArray = dmRow.ItemArray;
                                toObjDMRow.PartID = destPartRow.PartID;
                                objDimDTb.AddZWEnt_Dim2LineAngularRow(toObjDMRow);
                                UpdateDim2LineAngular(destSPB, objDimDTb);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT6 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT6 != null && objDimCommonTextDT6.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT6)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT6 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT6 != null && objDimCommonStyleDT6.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT6)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 21 repeats the sequence with ZWEnt_DimOrdinate as the first table. It
                    // is the last of the dimension cases that share the text and style copies.
                    case 21:
                        DataSetModel.ZWEnt_DimOrdinateDataTable objOrdinateDT = GetEntityDimOrdinate(sourceSPB, entityRow);
                        if (objOrdinateDT != null && objOrdinateDT.Rows.Count == 1)
                        {
                            foreach (DataRow dmRow in objOrdinateDT)
                            {
                                DataSetModel.ZWEnt_DimOrdinateDataTable objDimDTb = new DataSetModel.ZWEnt_DimOrdinateDataTable();
                                DataSetModel.ZWEnt_DimOrdinateRow toObjDMRow = objDimDTb.NewZWEnt_DimOrdinateRow();
                                toObjDMRow.ItemArray = dmRow.ItemArray;
                                toObjDMRow.PartID = destPartRow.PartID;
                                objDimDTb.AddZWEnt_DimOrdinateRow(toObjDMRow);
                                UpdateDimOrdinate(destSPB, objDimDTb);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonTextDataTable objDimCommonTextDT7 = GetEntityDimCommonText(sourceSPB, entityRow);
                        if (objDimCommonTextDT7 != null && objDimCommonTextDT7.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonTextRow in objDimCommonTextDT7)
                            {
                                DataSetModel.ZWEnt_DimCommonTextDataTable dctDT = new DataSetModel.ZWEnt_DimCommonTextDataTable();
                                DataSetModel.ZWEnt_DimCommonTextRow toDimCommonTextRow = dctDT.NewZWEnt_DimCommonTextRow();
                                toDimCommonTextRow.ItemArray = dimCommonTextRow.ItemArray;
                                toDimCommonTextRow.PartID = destPartRow.PartID;
                                dctDT.AddZWEnt_DimCommonTextRow(toDimCommonTextRow);
                                UpdateDimCommonText(destSPB, dctDT);
                            }
                        }
                        DataSetModel.ZWEnt_DimCommonStyleDataTable objDimCommonStyleDT7 = GetEntityDimCommonStyle(sourceSPB, entityRow.PartID, entityId);
                        if (objDimCommonStyleDT7 != null && objDimCommonStyleDT7.Rows.Count == 1)
                        {
                            foreach (DataRow dimCommonStyleRow in objDimCommonStyleDT7)
                            {
                                DataSetModel.ZWEnt_DimCommonStyleDataTable dcsDT = new DataSetModel.ZWEnt_DimCommonStyleDataTable();
                                DataSetModel.ZWEnt_DimCommonStyleRow toDimCommonStyleRow = dcsDT.NewZWEnt_DimCommonStyleRow();
                                toDimCommonStyleRow.ItemArray = dimCommonStyleRow.ItemArray;
                                toDimCommonStyleRow.PartID = destPartRow.PartID;
                                dcsDT.AddZWEnt_DimCommonStyleRow(toDimCommonStyleRow);
                                UpdateDimCommonStyle(destSPB, dcsDT);
                            }
                        }
                        break;
                    // Type 22 copies a move transform row and then its entity ID list.
                    case 22:
                        // This is set from column index 2 of the copied move row. It stays -1 when
                        // that row is skipped, and the list lookup still runs with it.
                        int moveEntityListId = -1;
                        DataSetModel.ZWEntTrans_MoveDataTable objMoveDT = GetEntityTrans_Move(sourceSPB, entityRow);
                        if (objMoveDT != null && objMoveDT.Rows.Count == 1)
                        {
                            foreach (DataRow moveRow in objMoveDT)
                            {
                                // The list ID is parsed from the cell's text like the other list
                                // IDs. For a cell holding 4, the value 4 is passed as the last
                                // argument to GetPartEntityIdList below.
                                moveEntityListId = int.Parse(string.Format("{0}", moveRow[2]));
                                DataSetModel.ZWEntTrans_MoveDataTable tfrmDT = new DataSetModel.ZWEntTrans_MoveDataTable();
                                DataSetModel.ZWEntTrans_MoveRow toTrfmRow = tfrmDT.NewZWEntTrans_MoveRow();
                                toTrfmRow.ItemArray = moveRow.ItemArray;
                                toTrfmRow.PartID = destPartRow.PartID;
                                tfrmDT.AddZWEntTrans_MoveRow(toTrfmRow);
                                UpdateTrans_Move(destSPB, tfrmDT);
                            }
                        }
                        // Unlike the hatch and leader lookups, the transform cases pass the list
                        // ID taken from their header row.
                        DataSetModel.ZWEntityIdListDataTable objIDListMove = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                 entityRow.EntityID, moveEntityListId);
                        if (objIDListMove != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow moveidListRow in objIDListMove)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = moveidListRow.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 23 copies a polar array transform row and then its entity ID list, in
                    // the same order as type 22.
                    case 23:
                        // This is set from column index 2 of the polar array row. It stays -1 if
                        // that row is not copied.
                        int polarArrayEntityListId = -1;
                        DataSetModel.ZWEntTrans_PolarArrayDataTable objPolarArrayDT = GetEntityTrans_PolarArray(sourceSPB, entityRow);
                        if (objPolarArrayDT != null && objPolarArrayDT.Rows.Count == 1)
                        {
                            foreach (DataRow polarArrayRow in objPolarArrayDT)
                            {
                                polarArrayEntityListId = int.Parse(string.Format("{0}", polarArrayRow[2]));
                                DataSetModel.ZWEntTrans_PolarArrayDataTable tfrmDT = new DataSetModel.ZWEntTrans_PolarArrayDataTable();
                                DataSetModel.ZWEntTrans_PolarArrayRow toTrfmRow = tfrmDT.NewZWEntTrans_PolarArrayRow();
                                toTrfmRow.ItemArray = polarArrayRow.ItemArray;
                                toTrfmRow.PartID = destPartRow.PartID;
                                tfrmDT.AddZWEntTrans_PolarArrayRow(toTrfmRow);
                                UpdateTrans_PolarArray(destSPB, tfrmDT);
                            }
                        }
                        // The ID list is fetched even when the array row was skipped, using polarArrayEntityListId
                        // as it stands.
                        DataSetModel.ZWEntityIdListDataTable objIDListPolarArray = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                       entityRow.EntityID, polarArrayEntityListId);
                        if (objIDListPolarArray != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow parrayidListRow in objIDListPolarArray)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = parrayidListRow.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 24 copies a rectangular array transform row and its entity ID list in
                    // the same way.
                    case 24:
                        int rectArrayEntityListId = -1;
                        DataSetModel.ZWEntTrans_RectArrayDataTable objRectArrayDT = GetEntityTrans_RectArray(sourceSPB, entityRow);
                        if (objRectArrayDT != null && objRectArrayDT.Rows.Count == 1)
                        {
                            foreach (DataRow rectArrayRow in objRectArrayDT)
                            {
                                // The list ID again comes from column index 2 and is parsed from
                                // its text form.
                                rectArrayEntityListId = int.Parse(string.Format("{0}", rectArrayRow[2]));
                                DataSetModel.ZWEntTrans_RectArrayDataTable tfrmDT = new DataSetModel.ZWEntTrans_RectArrayDataTable();
                                DataSetModel.ZWEntTrans_RectArrayRow toTrfmRow = tfrmDT.NewZWEntTrans_RectArrayRow();
                                toTrfmRow.ItemArray = rectArrayRow.ItemArray;
                                toTrfmRow.PartID = destPartRow.PartID;
                                tfrmDT.AddZWEntTrans_RectArrayRow(toTrfmRow);
                                UpdateTrans_RectArray(destSPB, tfrmDT);
                            }
                        }
                        // As many list rows as are returned are copied. The header row, by
                        // contrast, needs exactly one.
                        DataSetModel.ZWEntityIdListDataTable objIDListRectArray = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                      entityRow.EntityID, rectArrayEntityListId);
                        if (objIDListRectArray != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow rectaridListRow in objIDListRectArray)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = rectaridListRow.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 25 copies a rotate transform row and its entity ID list in the same
                    // way.
                    case 25:
                        int rotateEntityListId = -1;
                        DataSetModel.ZWEntTrans_RotateDataTable objRotateDT = GetEntityTrans_Rotate(sourceSPB, entityRow);
                        if (objRotateDT != null && objRotateDT.Rows.Count == 1)
                        {
                            foreach (DataRow rotateRow in objRotateDT)
                            {
                                // The rotate row's list ID comes from column index 2, like the
                                // other transforms.
                                rotateEntityListId = int.Parse(string.Format("{0}", rotateRow[2]));
                                DataSetModel.ZWEntTrans_RotateDataTable trfmDT = new DataSetModel.ZWEntTrans_RotateDataTable();
                                DataSetModel.ZWEntTrans_RotateRow toTrfmRow = trfmDT.NewZWEntTrans_RotateRow();
                                toTrfmRow.ItemArray = rotateRow.ItemArray;
                                toTrfmRow.PartID = destPartRow.PartID;
                                trfmDT.AddZWEntTrans_RotateRow(toTrfmRow);
                                UpdateTrans_Rotate(destSPB, trfmDT);
                            }
                        }
                        DataSetModel.ZWEntityIdListDataTable objIDListRotate = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                   entityRow.EntityID, rotateEntityListId);
                        if (objIDListRotate != null)
                        {
                            foreach (DataSetModel.ZWEntityIdListRow rotIdListRow in objIDListRotate)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = rotIdListRow.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 26 copies a mirror transform row and its entity ID list in the same
                    // way.
                    case 26:
                        int mirrorEntityListId = -1;
                        DataSetModel.ZWEntTrans_MirrorDataTable objMirrorDT = GetEntityTrans_Mirror(sourceSPB, entityRow);
                        if (objMirrorDT != null && objMirrorDT.Rows.Count == 1)
                        {
                            foreach (DataRow mirrorRow in objMirrorDT)
                            {
                                mirrorEntityListId = int.Parse(string.Format("{0}", mirrorRow[2]));
                                DataSetModel.ZWEntTrans_MirrorDataTable tfrmDT = new DataSetModel.ZWEntTrans_MirrorDataTable();
                                DataSetModel.ZWEntTrans_MirrorRow toTrfmRow = tfrmDT.NewZWEntTrans_MirrorRow();
                                toTrfmRow.ItemArray = mirrorRow.ItemArray;
                                toTrfmRow.PartID = destPartRow.PartID;
                                tfrmDT.AddZWEntTrans_MirrorRow(toTrfmRow);
                                UpdateTrans_Mirror(destSPB, tfrmDT);
                            }
                        }
                        DataSetModel.ZWEntityIdListDataTable objIDListMirror = GetPartEntityIdList(sourceSPB, entityRow.PartID,
                                                                                                   entityRow.EntityID, mirrorEntityListId);
                        if (objIDListMirror != null)
                        {
                            // Each mirror list row is copied on its own, with only PartID changed.
                            foreach (DataSetModel.ZWEntityIdListRow idlistmirror in objIDListMirror)
                            {
                                DataSetModel.ZWEntityIdListDataTable eidlstTable = new DataSetModel.ZWEntityIdListDataTable();
                                DataSetModel.ZWEntityIdListRow toEIdListRow = eidlstTable.NewZWEntityIdListRow();
                                toEIdListRow.ItemArray = idlistmirror.ItemArray;
                                toEIdListRow.PartID = destPartRow.PartID;
                                eidlstTable.AddZWEntityIdListRow(toEIdListRow);
                                UpdateEntityIdList(destSPB, eidlstTable);
                            }
                        }
                        break;
                    // Type 27 copies a base part reference and is the only case that adds to
                    // refPartIds.
                    case 27:
                        DataSetModel.ZWEntBasePartDataTable objBasePartDT = GetEntityBasePart(sourceSPB, entityRow);
                        // Only a single base part row is accepted. With zero or several rows, both
                        // the write and the ID collection are skipped, though the input parameter
                        // and view rows below are still copied.
                        if (objBasePartDT != null && objBasePartDT.Rows.Count == 1)
                        {
                            foreach (DataSetModel.ZWEntBasePartRow basePartRow in objBasePartDT)
                            {
                                // Plain string equality decides whether part IDs can be reused.
                                // Within one store a referenced part ID stays valid as it is;
                                // across stores the referenced part has to be found again by name.
                                // Two different strings that reach the same store take the
                                // cross-store branch.
                                if (sourceSPB == destSPB)
                                {//current SPB
                                    // The referenced part ID is read from column index 2 and
                                    // recorded. The written row keeps every copied column
                                    // unchanged except PartID.
                                    int refPartId = int.Parse(string.Format("{0}", basePartRow[2]));
                                    refPartIds.Add(refPartId);
                                    DataSetModel.ZWEntBasePartDataTable bpsDT = new DataSetModel.ZWEntBasePartDataTable();
                                    DataSetModel.ZWEntBasePartRow topartrow = bpsDT.NewZWEntBasePartRow();
                                    topartrow.ItemArray = basePartRow.ItemArray;
                                    topartrow.PartID = destPartRow.PartID;
                                    bpsDT.AddZWEntBasePartRow(topartrow);
                                    UpdateBasePart(destSPB, bpsDT);
                                }
                                else
                                {//cross SPBs, map ref_id
                                    // Across stores, the part ID in column index 2 belongs to the
                                    // source store. It is turned into that part's name in the
                                    // source and then looked up by name in the destination.
                                    int otherRefPartId = int.Parse(string.Format("{0}", basePartRow[2]));
                                    DataSetModel.ZWPartsRow refSourcePartRow = GetPartsRow(sourceSPB, otherRefPartId);
                                    if (refSourcePartRow != null)
                                    {
                                        // For example, column index 2 holds 5, source part 5 is
                                        // named Bracket, and the destination part named Bracket
                                        // has PartID 40. The copied row then gets RefPartID 40,
                                        // and 40 is added to refPartIds. The part name is the only
                                        // link between the two stores.
                                        DataSetModel.ZWPartsRow refDestPartRow = GetPartsRow(destSPB, refSourcePartRow.Name);
                                        // If the source part or a destination part with that name
                                        // isn't found, the base part row is neither written nor
                                        // recorded, and no error is raised.
                                        if (refDestPartRow != null)
                                        {
                                            otherRefPartId = refDestPartRow.PartID;
                                            refPartIds.Add(otherRefPartId);
                                            DataSetModel.ZWEntBasePartDataTable bpsDT = new DataSetModel.ZWEntBasePartDataTable();
                                            DataSetModel.ZWEntBasePartRow topartrow = bpsDT.NewZWEntBasePartRow();
                                            topartrow.ItemArray = basePartRow.ItemArray;
                                            topartrow.PartID = destPartRow.PartID;
                                            // RefPartID is set after the ItemArray copy so that
                                            // the mapped destination ID replaces the source one.
                                            topartrow.RefPartID = otherRefPartId;
                                            bpsDT.AddZWEntBasePartRow(topartrow);
                                            UpdateBasePart(destSPB, bpsDT);
                                        }
                                    }
                                }
                            }
                        }
                        // Input parameter rows are copied for any count of one or more. This copy
                        // runs whether or not the base part row above was written.
                        DataSetModel.ZWEntBasePartInputParaDataTable objBasePartInputPara = GetEntityBasePartInputPara(sourceSPB, entityRow);
                        if (objBasePartInputPara != null && objBasePartInputPara.Rows.Count >= 1)
                        {
                            foreach (DataSetModel.ZWEntBasePartInputParaRow inputParaRow in objBasePartInputPara)
                            {
                                DataSetModel.ZWEntBasePartInputParaDataTable bpipDT = new DataSetModel.ZWEntBasePartInputParaDataTable();
                                DataSetModel.ZWEntBasePartInputParaRow topartrow = bpipDT.NewZWEntBasePartInputParaRow();
                                topartrow.ItemArray = inputParaRow.ItemArray;
                                topartrow.PartID = destPartRow.PartID;
                                bpipDT.AddZWEntBasePartInputParaRow(topartrow);
                                UpdateBasePartInputPara(destSPB, bpipDT);
                            }
                        }
                        DataSetModel.ZWEntBasePartSelViewDataTable objBasePartSelView = GetEntityBasePartSelView(sourceSPB, entityRow);
                        // With the null check passed, an empty table loops zero times. Otherwise
                        // every returned view row is copied, each through its own one-row table.
                        if (objBasePartSelView != null && objBasePartSelView.Rows.Count >= 0)
                        {
                            foreach (DataSetModel.ZWEntBasePartSelViewRow selViewRow in objBasePartSelView)
                            {
                                DataSetModel.ZWEntBasePartSelViewDataTable selViewDT = new DataSetModel.ZWEntBasePartSelViewDataTable();
                                DataSetModel.ZWEntBasePartSelViewRow topartrow = selViewDT.NewZWEntBasePartSelViewRow();
                                topartrow.ItemArray = selViewRow.ItemArray;
                                topartrow.PartID = destPartRow.PartID;
                                selViewDT.AddZWEntBasePartSelViewRow(topartrow);
                                UpdateBasePartSelView(destSPB, selViewDT);
                            }
                        }
                        break;
                    // Types without a case are skipped without error, and the loop moves on to the
                    // next entity.
                    default:
                        break;
                }
            }
            // Only type 27 entities add to this list, so a part with no base part rows returns an
            // empty, non-null list.
            return refPartIds;
        }
    }
}
