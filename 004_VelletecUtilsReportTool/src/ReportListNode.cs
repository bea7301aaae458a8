/*
 * Tree node for one group or report element. The constructor picks the image index and the
 * context-menu label texts by element type, and takes its display text from the element's name. A
 * NameChange subscription keeps Text in sync with the element, and the TreeElement setter moves
 * that subscription to a new element. GetNodes collects the elements behind the child nodes.
 */
using System;
using System.Windows.Forms;
using Velletec.Utils.ReportTool.Model;


namespace Velletec.Utils.ReportTool
{
    public class ReportListNode: TreeNode
    {
        private string _addNodeText;

        private string _editNodeText;

        private string _removeNodeText;

        private string _otherInfoNodeText;

        private AbstractTreeElement _treeElement;

        public ReportListNode(AbstractTreeElement treeElement)
        {

            _treeElement = treeElement;
            // The constructor subscribes without a null check, so a null element throws here,
            // while the setter below accepts null.
            _treeElement.NameChange += new AbstractTreeElementNameEventHandler(_treeElement_NameChange);
            // Groups use image 0 and report nodes image 1. Report nodes get a null add text.
            if (treeElement.Type == ReportList.ElementType.Group)
            {
                ImageIndex = 0;
                _addNodeText = "Dodaj grupę";
                _editNodeText = "Edytuj grupę";
                _removeNodeText = "Usuń grupę";
                _otherInfoNodeText = "Dodaj raport";
            }
            else
            {
                ImageIndex = 1;
                _addNodeText = null;
                _editNodeText = "Edytuj raport";
                _removeNodeText = "Usuń raport";
                _otherInfoNodeText = "Pokaż raport";
            }
            this.Text = treeElement.Name;
        }

        public string AddNodeText
        {
            get
            {
                return _addNodeText;
            }
        }

        public string EditNodeText
        {
            get
            {
                return _editNodeText;
            }
        }

        public string RemoveNodeText
        {
            get
            {
                return _removeNodeText;
            }
        }
        public string OtherInfoNodeText
        {
            get
            {
                return _otherInfoNodeText;
            }
        }

        public AbstractTreeElement TreeElement
        {
            get
            {
                return _treeElement;
            }
            set
            {
                // Unsubscribing first keeps an earlier element from renaming this node after it is
                // replaced.
                if (_treeElement != null)
                    _treeElement.NameChange -= new AbstractTreeElementNameEventHandler(_treeElement_NameChange);
                _treeElement = value;
                if (_treeElement != null)
                    _treeElement.NameChange += new AbstractTreeElementNameEventHandler(_treeElement_NameChange);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public AbstractTreeElementCollection GetNodes()
        {
            // Every child must be a ReportListNode, or the cast throws InvalidCastException.
            // Elements are returned in node order.
            AbstractTreeElementCollection nodes = new AbstractTreeElementCollection();
            foreach (TreeNode tn in this.Nodes)
            {
                AbstractTreeElement ate = ((ReportListNode)tn).TreeElement;
                nodes.Add(ate);
            }
            return nodes;
        }

        private void _treeElement_NameChange(object sender, AbstractTreeElementNameEventArgs e)
        {
            this.Text = e.NewName;
        }
    }
}
