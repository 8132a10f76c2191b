/*
 * Windows form whose constructor does nothing but call InitializeComponent.
 */
using System;
using System.Windows.Forms;

namespace scratchconnector
{
    public partial class frmScratchServer : Form
    {
        public frmScratchServer()
        {
            InitializeComponent();
        }
    }
}
