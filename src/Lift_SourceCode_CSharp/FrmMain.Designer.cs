using System.Windows.Forms;

namespace Lift
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private int SelTabIndex;
        private System.Windows.Forms.DataGridView DGRegUser;
        private System.Windows.Forms.DataGridView GridUserInfo0;
        private System.Windows.Forms.TextBox TxtCmpName;
        private System.Windows.Forms.CheckBox CkAlarm;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
