using CustomLibrary.Controls.Custom;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls;

partial class CardReaderOperationCard
{
	private System.ComponentModel.IContainer components = null;
	private PictureBox pbCustomer;
	private cLabel lblOwner;
	private cLabel lblAmount;
	private cLabel lblDate;
	private cLabel lblCardNumber;
	private cLabel lblCardType;
	private cLabel lblCashbox;
	private cLabel lblLotNumber;
	private cLabel lblAuthNumber;
	private GroupBox baseGB;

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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CardReaderOperationCard));
		lblLotNumber = new cLabel();
		lblAuthNumber = new cLabel();
		lblCardType = new cLabel();
		lblCashbox = new cLabel();
		lblCardNumber = new cLabel();
		pbCustomer = new PictureBox();
		lblDate = new cLabel();
		lblOwner = new cLabel();
		lblAmount = new cLabel();
		baseGB = new System.Windows.Forms.GroupBox();
		((ISupportInitialize)pbCustomer).BeginInit();
		baseGB.SuspendLayout();
		SuspendLayout();
		// 
		// lblLotNumber
		// 
		lblLotNumber.AutoEllipsis = true;
		resources.ApplyResources(lblLotNumber, "lblLotNumber");
		lblLotNumber.ForeColor = Color.FromArgb(64, 64, 64);
		lblLotNumber.Name = "lblLotNumber";
		// 
		// lblAuthNumber
		// 
		lblAuthNumber.AutoEllipsis = true;
		resources.ApplyResources(lblAuthNumber, "lblAuthNumber");
		lblAuthNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lblAuthNumber.Name = "lblAuthNumber";
		// 
		// lblCardType
		// 
		lblCardType.AutoEllipsis = true;
		resources.ApplyResources(lblCardType, "lblCardType");
		lblCardType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lblCardType.Name = "lblCardType";
		// 
		// lblCashbox
		// 
		lblCashbox.AutoEllipsis = true;
		resources.ApplyResources(lblCashbox, "lblCashbox");
		lblCashbox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lblCashbox.Name = "lblCashbox";
		// 
		// lblCardNumber
		// 
		lblCardNumber.AutoEllipsis = true;
		resources.ApplyResources(lblCardNumber, "lblCardNumber");
		lblCardNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lblCardNumber.Name = "lblCardNumber";
		// 
		// pbCustomer
		// 
		pbCustomer.BackColor = Color.Transparent;
		resources.ApplyResources(pbCustomer, "pbCustomer");
		pbCustomer.Name = "pbCustomer";
		pbCustomer.TabStop = false;
		// 
		// lblDate
		// 
		resources.ApplyResources(lblDate, "lblDate");
		lblDate.ForeColor = Color.FromArgb(64, 64, 64);
		lblDate.Name = "lblDate";
		// 
		// lblOwner
		// 
		lblOwner.AutoEllipsis = true;
		resources.ApplyResources(lblOwner, "lblOwner");
		lblOwner.ForeColor = Color.FromArgb(64, 64, 64);
		lblOwner.Name = "lblOwner";
		// 
		// lblAmount
		// 
		lblAmount.AutoEllipsis = true;
		resources.ApplyResources(lblAmount, "lblAmount");
		lblAmount.ForeColor = Color.FromArgb(67, 160, 71);
		lblAmount.Name = "lblAmount";
		// 
		// baseGB
		// 
		baseGB.Controls.Add(lblLotNumber);
		baseGB.Controls.Add(lblCardNumber);
		baseGB.Controls.Add(lblAuthNumber);
		baseGB.Controls.Add(lblAmount);
		baseGB.Controls.Add(lblCardType);
		baseGB.Controls.Add(lblOwner);
		baseGB.Controls.Add(lblCashbox);
		baseGB.Controls.Add(lblDate);
		baseGB.Controls.Add(pbCustomer);
		resources.ApplyResources(baseGB, "baseGB");
		baseGB.Name = "baseGB";
		baseGB.TabStop = false;
		// 
		// CardReaderOperationCard
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		Controls.Add(baseGB);
		DoubleBuffered = true;
		Name = "CardReaderOperationCard";
		Load += CardReaderOperationCard_Load;
		Enter += CustomerCard_Enter;
		Leave += CustomerCard_Leave;
		MouseEnter += Controls_MouseEnter;
		MouseLeave += Controls_MouseLeave;
		((ISupportInitialize)pbCustomer).EndInit();
		baseGB.ResumeLayout(false);
		ResumeLayout(false);
	}
}
