/*
 * Copies the rows that belong to one part in a source SPB database into a destination SPB
 * database, and attaches them to an existing destination part row. Each method reads the source
 * rows through a Get helper keyed by the source part ID. It copies them column by column into a
 * new typed DataTable, replaces PartID with destPartRow.PartID, and saves the table through a
 * TableAdapter aimed at the destination. The methods share no state, and each builds its own table
 * and adapter.
 */
using System.Data.SQLite;
using System.Xml.Serialization;
using Welmedor.PartBuilder.Data.DataSetModelTableAdapters;

namespace Welmedor.PartBuilder.Data.Controller
{
    public static partial class SPBHelper
    {

        private static void PastePartPrptys(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var sourcePartProptysDt = GetPartPrptys(sourceSPB, partId);
            var destPrtProptysDt = new DataSetModel.ZWPartPrptysDataTable();
            foreach (var row in sourcePartProptysDt)
            {
                var newRow = destPrtProptysDt.NewZWPartPrptysRow();
                // ItemArray copies every column value, key columns included, so PartID is the only
                // value that changes. For example, rows from source part 7 pasted onto destination
                // part 42 keep every value except PartID, which becomes 42.
                newRow.ItemArray = row.ItemArray;
                // This must come after the ItemArray assignment, because that assignment would
                // otherwise overwrite PartID with the source part's ID.
                newRow.PartID = destPartRow.PartID;
                destPrtProptysDt.AddZWPartPrptysRow(newRow);
            }
            var ta = new DataSetModelTableAdapters.ZWPartPrptysTableAdapter();
            // The connection string is set before Update so the writes go to destSPB and not to
            // the adapter's default database.
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            // Each row was created with New and Add, so it is in the Added state and Update
            // inserts it into the destination.
            ta.Update(destPrtProptysDt);
        }


        private static void PastePartViews(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var sourcePartViewsDt = GetPartViews(sourceSPB, partId);
            var destPartViewsDt = new DataSetModel.ZWPartViewsDataTable();
            foreach (var row in sourcePartViewsDt)
            {
                var newRow = destPartViewsDt.NewZWPartViewsRow();
                newRow.ItemArray = row.ItemArray;
                newRow.PartID = destPartRow.PartID;
                destPartViewsDt.AddZWPartViewsRow(newRow);
            }
            var ta = new DataSetModelTableAdapters.ZWPartViewsTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destPartViewsDt);

        }

        private static void PastePartEntities(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var partEntities = GetPartEntity(sourceSPB, partId);
            var destPartEntities = new DataSetModel.ZWPartEntitiesDataTable();
            foreach (var row in partEntities)
            {
                var newRow = destPartEntities.NewZWPartEntitiesRow();
                newRow.ItemArray = row.ItemArray;
                newRow.PartID = destPartRow.PartID;
                destPartEntities.AddZWPartEntitiesRow(newRow);
            }
            var ta = new DataSetModelTableAdapters.ZWPartEntitiesTableAdapter();
            ta.Connection.ConnectionString = GetConnectionString(destSPB);
            ta.Update(destPartEntities);
        }

        private static void PastePartViewEntities(string sourceSPB, int partId, string destSPB, DataSetModel.ZWPartsRow destPartRow)
        {
            var partViews = GetPartViews(sourceSPB, partId);
            // If the view table is missing or empty, this method writes nothing.
            if (partViews != null && partViews.Rows.Count > 0)
            {
                foreach (var view in partViews)
                {
                    // View entities are fetched for each source view row, so the work runs once
                    // per view of the part.
                    var viewEntities = GetPartViewEntityByView(sourceSPB, view);
                    var destViewEntities = new DataSetModel.ZWPartViewEntitiesDataTable();
                    foreach (var row in viewEntities)
                    {
                        var newRow = destViewEntities.NewZWPartViewEntitiesRow();
                        newRow.ItemArray = row.ItemArray;
                        newRow.PartID = destPartRow.PartID;
                        destViewEntities.AddZWPartViewEntitiesRow(newRow);
                    }
                    // Each view gets its own table, adapter and Update call, so its rows are saved
                    // before the next view is read.
                    var ta = new DataSetModelTableAdapters.ZWPartViewEntitiesTableAdapter();
                    ta.Connection.ConnectionString = GetConnectionString(destSPB);
                    ta.Update(destViewEntities);
                }
            }
        }
    }
}
