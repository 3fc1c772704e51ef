using CustomLibrary.Controls.Custom;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls;

partial class CostCenterRow
{
	private IContainer components = null;
	private cLabel cLabel1;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CostCenterRow));
		cLabel1 = new cLabel();
		SuspendLayout();
		// 
		// cLabel1
		// 
		cLabel1.AutoEllipsis = true;
		resources.ApplyResources(cLabel1, "cLabel1");
		cLabel1.ForeColor = Color.GhostWhite;
		cLabel1.Name = "cLabel1";
		// 
		// CostCenterRow
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.FromArgb(0, 150, 136);
		Controls.Add(cLabel1);
		Name = "CostCenterRow";
		ResumeLayout(false);
	}
}
