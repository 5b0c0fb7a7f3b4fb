/*
 * Shows a modal tree loaded from the Builds table and returns the chosen node's full path, or an
 * empty string if the form closes with nothing selected. Enter, double-click and the context menu
 * item each store the selected node's path in bRet and close, and ShowMe reads bRet after
 * ShowDialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    public partial class FrmBuilds : MySkins.MyForm
    {
        public FrmBuilds()
        {
            InitializeComponent();
            clsmain.SetGUILag(this);
            clsmain.SetContextMenuStrip(RBMnu, this.Name);
        }

        /// <summary>
        /// Stays empty unless a node is selected when one of the three handlers closes the form.
        /// </summary>
        string bRet = "";

        private void TreeDepart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.TreeDepart.SelectedNode != null)
                    bRet = this.TreeDepart.SelectedNode.FullPath;
                Close();
            }
        }

        /// <summary>
        /// bRet is read inside the using block, before the form is disposed.
        /// </summary>
        public static string ShowMe(IWin32Window owner)
        {
            string Err = "";
            using (FrmBuilds fr = new FrmBuilds())
            {
                DataTable B = ClsDataBase.LoadData(fr, "select * from Builds", 0, ref Err);
                ClsBuildsTB.ShowTrees(fr.TreeDepart, B);
                fr.ShowDialog(owner);
                return fr.bRet;
            }
        }

        private void MunOk_Click(object sender, EventArgs e)
        {
            if (this.TreeDepart.SelectedNode != null)
                bRet = this.TreeDepart.SelectedNode.FullPath;
            Close();
        }

        private void TreeDepart_DoubleClick(object sender, EventArgs e)
        {
            if (this.TreeDepart.SelectedNode != null) bRet = this.TreeDepart.SelectedNode.FullPath;
            Close();
        }

    }
}
