/*
 * A teal row holding one label, built entirely by InitializeComponent.
 */
using CustomLibrary.Controls.Custom;
using System.Windows.Forms;

namespace DorneRo.UserControls;

public partial class CostCenterRow : UserControl
{
	public CostCenterRow()
	{
		InitializeComponent();
	}
}
