/*
 * Handlers for picking devices: the menu items show the assigned Vencube list, with checkboxes for
 * mass update, and opening the port dropdown refreshes the ports while IsLoading is set.
 */
using System;
using System.Windows.Forms;
using SerialDLL;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

namespace VenToolWin
{
	public partial class frmVenToolThin : Form
	{
		private void tsmiMassenUpdate_Click(object sender, EventArgs e)
		{
			// The wait cursor stays on until the checkbox list call returns.
			Globals.SetWaitCursor(true);
			ShowAssignedVencubeListWithCheckbox();
			Globals.SetWaitCursor(false);
		}
	    private void CmdChooseVenCube_Click(object sender, System.EventArgs e)
		{
			ShowAssignedVencubeList();
	    }
		private void cmbPorts_DropDown(object sender, System.EventArgs e)
		{
			IsLoading = true;
			GetPorts();
			IsLoading = false;
		}


		private void tsmiTools_Click(object sender, System.EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose releases the components, and only if they were created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

    }
}
