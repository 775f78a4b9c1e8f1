/*
 * Stateless helpers for tree drag-and-drop hit testing, rebinding a CompGrid with row numbering
 * paused, moving list items, ordering integer IDs by dependency, whole-word matching and
 * single-bit edits on Int32 values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Welmedor.PartBuilder.Data.Controller;

namespace Welmedor.PartBuilder.Ctrl
{
    public static class CommonHelper
    {
        internal static Int32 ComputeNext(DataTable dataTable, String fieldName)
        {
            return SPBHelper.ComputeNext(dataTable, fieldName);
        }

        /// <summary>
        /// X and Y are screen coordinates, as drag events give them, so they are converted to
        /// client coordinates first; null means no node lies at that point.
        /// </summary>
        internal static TreeNode GetTargetNode(TreeView treeView1, Int32 X, Int32 Y)
        {
            Point point = treeView1.PointToClient(new Point(X, Y));
            return treeView1.GetNodeAt(point);
        }

        internal static TreeNode GetDragSourceNode(DragEventArgs e)
        {
            return (TreeNode)e.Data.GetData(typeof(TreeNode));
        }

        /// <summary>
        /// Walks from the target up through its ancestors, so true means the target is the dragged
        /// node itself or lies somewhere below it.
        /// </summary>
        internal static Boolean IsDropChild(TreeNode dragNode, TreeNode targetNode)
        {
            Boolean result = false;
            for (TreeNode node = targetNode; node != null; node = node.Parent)
            {
                if (node == dragNode)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Numbering is paused because CompGrid.OnRowsAdded would otherwise renumber on every add
        /// during rebinding; afterwards all rows are numbered once from 0.
        /// </summary>
        internal static void SetDataSource(CompGrid grid, BindingSource bindSource, DataTable dtSource)
        {
            grid.isSetRowNum = false;
            bindSource.DataSource = dtSource;
            // Mono's grid binds its columns only when its own DataSource is set, so it is set again.
            grid.DataSource = null;
            grid.DataSource = bindSource;
            grid.isSetRowNum = true;
            grid.SetRowNum(0);
        }

        /// <summary>
        /// Same pattern as above but binds the table directly, with the row headers also hidden
        /// until numbering is done.
        /// </summary>
        internal static void SetDataSource(CompGrid grid, DataTable dtSource)
        {
            grid.RowHeadersVisible = false;
            grid.isSetRowNum = false;
            grid.DataSource = dtSource;
            grid.isSetRowNum = true;
            grid.SetRowNum(0);
            grid.RowHeadersVisible = true;

        }

        internal static void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp;
            temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        /// <summary>
        /// src、des只能是角标
        /// </summary>
        internal static void SwapList<T>(List<T> list, Int32 src, Int32 des)
        {
            // Moves the item at des to index src and shifts the items between them one place
            // toward des: [a,b,c,d] with src 0 and des 2 becomes [c,a,b,d]. Out-of-range indexes
            // leave the list unchanged.
            if (src == des)
            {
                return;
            }
            if (src < 0 || src >= list.Count)
            {
                return;
            }
            if (des < 0 || des >= list.Count)
            {
                return;
            }
            // step is +1 or -1, the sign of src - des; equal indexes already returned above
            // because they would divide by zero here.
            Int32 step = Math.Abs(des - src) / (src - des);
            for (Int32 i = des; i != src; i += step)
            {
                Swap(list, i, i + step);
            }
        }

        internal static void Swap<T>(List<T> list, Int32 left, Int32 right)
        {
            T temp = list[left];
            list[left] = list[right];
            list[right] = temp;
        }

        /// <summary>
        /// Kahn's algorithm, where each key lists the IDs that must follow it. Every listed ID must
        /// also be a key, or the in-degree lookup throws. {1:[2],2:[3],3:[]} gives [1,2,3]; a cycle
        /// such as {1:[2],2:[1]} leaves IDs unemitted and yields an empty list.
        /// </summary>
        internal static List<Int32> TopologicalSort(SortedDictionary<Int32, List<Int32>> graph) // 拓扑排序 
        {
            List<Int32> sortedList = new List<Int32>();
            Dictionary<Int32, Int32> inDegree = new Dictionary<Int32, Int32>();
            foreach (KeyValuePair<Int32, List<Int32>> pair in graph)
            {
                inDegree[pair.Key] = 0;
            }
            foreach (KeyValuePair<Int32, List<Int32>> pair in graph)
            {
                foreach (Int32 keyId in pair.Value)
                {
                    inDegree[keyId]++;
                }
            }
            Queue<Int32> queue = new Queue<Int32>();
            foreach (KeyValuePair<Int32, Int32> pair in inDegree)
            {
                if (pair.Value == 0)
                {
                    queue.Enqueue(pair.Key);
                }
            }
            while (queue.Count > 0)
            {
                Int32 curID = queue.Dequeue();
                sortedList.Add(curID);
                foreach (Int32 keyId in graph[curID])
                {
                    inDegree[keyId]--;
                    if (inDegree[keyId] == 0)
                    {
                        queue.Enqueue(keyId);
                    }
                }
            }
            if (sortedList.Count != graph.Count)
            {
                return new List<Int32>();
            }
            return sortedList;
        }

        /// <summary>
        /// True as soon as any string in input holds any listed word as a whole word; an empty list
        /// on either side gives false.
        /// </summary>
        internal static Boolean MatchWholeWord(List<String> input, List<String> wordToMatch)
        {
            foreach (var innerInput in input)
            {
                foreach (var outerInput in wordToMatch)
                {
                    if (CommonHelper.MatchWholeWord(innerInput, outerInput))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal static Boolean MatchWholeWord(String input, String wordToMatch)
        {
            // Regex.Escape makes characters such as '.' literal, and \b needs a word boundary on
            // each side: Line1 matches in 'Line1 + 2' but not in 'Line12'.
            String pattern = @"\b" + Regex.Escape(wordToMatch) + @"\b";  //完全匹配
            if (Regex.Matches(input, pattern).Count > 0)
            {
                return true;
            }
            return false;
        }

        #region
        /// <summary>
        /// 将一位二进制整数的第y位（从右向左，右起第一位为第0位，也就是说2的0次方为第0位）设置为1
        /// </summary>
        /// <param name="x">二进制整数</param>
        /// <param name="y">要设置为1的第几位（最大31，正负为第31位），从右向左从0开始</param>
        public static void SetBit(ref Int32 x, int y)
        {
            // Example: x 5 (binary 101) with y 1 gives 7. C# uses only the low five bits of the
            // shift count, so y 32 acts as 0.
            x = x | (1 << y);
        }

        /// <summary>
        /// 将一位二进制整数的第y位（从右向左，右起第一位为第0位，也就是说2的0次方为第0位）设置为0
        /// </summary>
        /// <param name="x">二进制整数</param>
        /// <param name="y">要设置为0的第几位（最大31，正负为第31位），从右向左从0开始</param>
        public static void ClearBit(ref Int32 x, int y)
        {
            // Example: x 7 with y 0 gives 6, and y 31 clears the sign bit.
            x = x & ~(1 << y);
        }
        #endregion
    }
}
