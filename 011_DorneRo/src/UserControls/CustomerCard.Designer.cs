using CustomLibrary.Controls.Custom;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls;

partial class CustomerCard
{
	private System.ComponentModel.IContainer components = null;
	private PictureBox pictureBox1;
	private PictureBox pictureBox2;
	private PictureBox pictureBox3;
	private cLabel phoneLabel;
	private cLabel addressLabel;
	private cLabel nameLabel;
	private cLabel balanceLabel;
	private cLabel rncLabel;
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerCard));
		pictureBox1 = new PictureBox();
		pictureBox2 = new PictureBox();
		rncLabel = new cLabel();
		pictureBox3 = new PictureBox();
		nameLabel = new cLabel();
		balanceLabel = new cLabel();
		addressLabel = new cLabel();
		phoneLabel = new cLabel();
		baseGB = new GroupBox();
		((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
		((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
		baseGB.SuspendLayout();
		SuspendLayout();
		// 
		// pictureBox1
		// 
		pictureBox1.BackColor = Color.Transparent;
		resources.ApplyResources(pictureBox1, "pictureBox1");
		pictureBox1.Name = "pictureBox1";
		pictureBox1.TabStop = false;
		// 
		// pictureBox2
		// 
		resources.ApplyResources(pictureBox2, "pictureBox2");
		pictureBox2.Name = "pictureBox2";
		pictureBox2.TabStop = false;
		// 
		// rncLabel
		// 
		resources.ApplyResources(rncLabel, "rncLabel");
		rncLabel.ForeColor = Color.FromArgb(64, 64, 64);
		rncLabel.Name = "rncLabel";
		// 
		// pictureBox3
		// 
		resources.ApplyResources(pictureBox3, "pictureBox3");
		pictureBox3.Name = "pictureBox3";
		pictureBox3.TabStop = false;
		// 
		// nameLabel
		// 
		nameLabel.AutoEllipsis = true;
		resources.ApplyResources(nameLabel, "nameLabel");
		nameLabel.ForeColor = Color.FromArgb(64, 64, 64);
		nameLabel.Name = "nameLabel";
		// 
		// balanceLabel
		// 
		balanceLabel.AutoEllipsis = true;
		resources.ApplyResources(balanceLabel, "balanceLabel");
		balanceLabel.ForeColor = Color.FromArgb(67, 160, 71);
		balanceLabel.Name = "balanceLabel";
		// 
		// addressLabel
		// 
		addressLabel.AutoEllipsis = true;
		resources.ApplyResources(addressLabel, "addressLabel");
		addressLabel.ForeColor = Color.FromArgb(64, 64, 64);
		addressLabel.Name = "addressLabel";
		// 
		// phoneLabel
		// 
		resources.ApplyResources(phoneLabel, "phoneLabel");
		phoneLabel.ForeColor = Color.FromArgb(64, 64, 64);
		phoneLabel.Name = "phoneLabel";
		// 
		// baseGB
		// 
		baseGB.Controls.Add(pictureBox1);
		baseGB.Controls.Add(pictureBox2);
		baseGB.Controls.Add(rncLabel);
		baseGB.Controls.Add(phoneLabel);
		baseGB.Controls.Add(pictureBox3);
		baseGB.Controls.Add(addressLabel);
		baseGB.Controls.Add(nameLabel);
		baseGB.Controls.Add(balanceLabel);
		resources.ApplyResources(baseGB, "baseGB");
		baseGB.Name = "baseGB";
		baseGB.TabStop = false;
		// 
		// CustomerCard
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		Controls.Add(baseGB);
		DoubleBuffered = true;
		Name = "CustomerCard";
		Load += CustomerCard_Load;
		Enter += CustomerCard_Enter;
		Leave += CustomerCard_Leave;
		MouseEnter += Controls_MouseEnter;
		MouseLeave += Controls_MouseLeave;
		((ISupportInitialize)pictureBox1).EndInit();
		((ISupportInitialize)pictureBox2).EndInit();
		((ISupportInitialize)pictureBox3).EndInit();
		baseGB.ResumeLayout(false);
		ResumeLayout(false);
	}
}
