/*
 * Orders rows of a self-referencing table by their depth in the parent chain and decides whether a
 * connection matches the manager's own. SortSelfReferenceRows sorts with SelfReferenceComparer,
 * which calls GetRoot on both rows to find each row's top ancestor and its distance from it. Rows
 * under the same root are ordered by depth, with the direction set by childFirst. Rows under
 * different roots are ordered by their roots' positions in the table.
 */
namespace Welmedor.PartBuilder.Data.DataSetModelTableAdapters {
    using System;
    
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    public partial class TableAdapterManager : System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected virtual void SortSelfReferenceRows(System.Data.DataRow[] rows, System.Data.DataRelation relation, bool childFirst) {
            // With childFirst false, roots (distance 0) come before their descendants; with true,
            // the deepest rows come first.
            System.Array.Sort(rows, new SelfReferenceComparer(relation, childFirst));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected virtual bool MatchTableAdapterConnection(System.Data.IDbConnection inputConnection) {
            // When the manager's _connection field is set, any input connection is accepted
            // without comparison.
            if ((this._connection != null)) {
                return true;
            }
            // A missing connection on either side counts as a match.
            if (((this.Connection == null) 
                        || (inputConnection == null))) {
                return true;
            }
            // The ordinal comparison is exact, so connection strings that differ only in case or
            // spacing do not match.
            if (string.Equals(this.Connection.ConnectionString, inputConnection.ConnectionString, System.StringComparison.Ordinal)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        ///Update Order Option
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public enum UpdateOrderOption {
            
            InsertUpdateDelete = 0,
            
            UpdateInsertDelete = 1,
        }
        
        /// <summary>
        ///Used to sort self-referenced table's rows
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private class SelfReferenceComparer : object, global::System.Collections.Generic.IComparer<System.Data.DataRow> {
            
            private System.Data.DataRelation _relation;

            /// <summary>
            /// Holds -1 or 1 and multiplies the depth comparison, reversing the order when children
            /// should come first.
            /// </summary>
            private int _childFirst;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SelfReferenceComparer(System.Data.DataRelation relation, bool childFirst) {
                this._relation = relation;
                if (childFirst) {
                    this._childFirst = -1;
                }
                else {
                    this._childFirst = 1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private System.Data.DataRow GetRoot(System.Data.DataRow row, out int distance) {
                System.Data.DataRow root = row;
                distance = 0;
                
                // Track visited rows to prevent infinite loop if a cycle in the table exists.
                System.Collections.Generic.IDictionary<System.Data.DataRow, System.Data.DataRow> visitedRows = new System.Collections.Generic.Dictionary<System.Data.DataRow, System.Data.DataRow>();
                visitedRows[row] = row;
                
                System.Data.DataRow parentRow = row.GetParentRow(this._relation, System.Data.DataRowVersion.Default);
                while ((parentRow != null) 
                            && (visitedRows.ContainsKey(parentRow) == false)) {
                    distance = (distance + 1);
                    root = parentRow;
                    visitedRows[parentRow] = parentRow;
                    parentRow = parentRow.GetParentRow(this._relation, System.Data.DataRowVersion.Default);
                }
                
                // When current values give no parent, the walk is retried with Original versions,
                // so a row whose parent link was changed or cleared is still placed by its earlier
                // chain.
                if ((distance == 0)) {
                    // If a root record was not found using current row versions, then try the Original version.
                    visitedRows.Clear();
                    visitedRows[row] = row;
                    parentRow = row.GetParentRow(this._relation, System.Data.DataRowVersion.Original);
                    while ((parentRow != null) 
                                && (visitedRows.ContainsKey(parentRow) == false)) {
                        distance = (distance + 1);
                        root = parentRow;
                        visitedRows[parentRow] = parentRow;
                        parentRow = parentRow.GetParentRow(this._relation, System.Data.DataRowVersion.Original);
                    }
                }
                return root;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int Compare(System.Data.DataRow row1, System.Data.DataRow row2) {
                if ((object.ReferenceEquals(row1, row2) == true)) {
                    return 0;
                }
                // A null row sorts before any non-null row.
                if ((row1 == null)) {
                    return -1;
                }
                if ((row2 == null)) {
                    return 1;
                }
                // Find the distance from the root
                int distance1 = 0;
                System.Data.DataRow root1 = this.GetRoot(row1, out distance1);
                int distance2 = 0;
                System.Data.DataRow root2 = this.GetRoot(row2, out distance2);
                // With childFirst false, distances 0 and 2 give 1×(-1) = -1, so the root sorts
                // first; with childFirst true the result is 1. Equal distances under one root
                // return 0.
                if ((object.ReferenceEquals(root1, root2) == true)) {
                    // If the record are part of the same hierarchy then compare
                    // the distance from the root
                    return (this._childFirst * distance1.CompareTo(distance2));
                }
                else {
                    // If the record belong to different hierarchies then compare
                    // rows index in their related tables
                    if ((root1.Table.Rows.IndexOf(root1) < root2.Table.Rows.IndexOf(root2))) {
                        return -1;
                    }
                    else {
                        return 1;
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
