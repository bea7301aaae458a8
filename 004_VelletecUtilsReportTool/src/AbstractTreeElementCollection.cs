/*
 * Keeps tree elements in an untyped list, together with a table of per-node state keyed by id and
 * element type. It also compares two collections by element name. Equals returns true when the
 * collections differ, not when they match.
 */
using System;
using System.Collections;
using System.Data;
using Velletec.Utils.ReportTool.Model;

namespace Velletec.Utils.ReportTool
{
    public class AbstractTreeElementCollection : ArrayList
    {
        public DataTable ExpandedNodes;

        public AbstractTreeElementCollection()
        {
            // The table starts with these four columns and no rows: each node's id, its element
            // type, and its selected and expanded flags.
            ExpandedNodes = new DataTable("Expanded Nodes");
            ExpandedNodes.Columns.Add("id", typeof(Guid));
            ExpandedNodes.Columns.Add("type", typeof(ReportList.ElementType));
            ExpandedNodes.Columns.Add("isSelected", typeof(bool));
            ExpandedNodes.Columns.Add("isExpanded", typeof(bool));
        }


        public bool Equals(AbstractTreeElementCollection elementsColection)
        {
            bool flag = false;

            // A count mismatch sets the result to true at once, and the loop below then exits on
            // its first pass.
            if (Count != elementsColection.Count)
            {
                flag = true;
            }

            foreach (AbstractTreeElement element in this)
            {
                if (flag)
                {
                    break;
                }

                foreach (AbstractTreeElement abstractTreeElement in elementsColection)
                {
                    // Only a pair with equal Id and Type but a different Name sets the result.
                    // With equal counts, an element found in one collection but absent from the
                    // other leaves it false. Every element here is scanned against every element
                    // of the other, so the cost grows with the product of the counts.
                    if (element.Id == abstractTreeElement.Id && element.Type == abstractTreeElement.Type && element.Name != abstractTreeElement.Name)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }
    }
}
