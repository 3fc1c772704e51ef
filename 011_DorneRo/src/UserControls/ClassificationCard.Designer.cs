using CustomLibrary.Controls.Custom;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls;

partial class ClassificationCard
{
	private System.ComponentModel.IContainer components = null;
	private cLabel nameLabel;
	private PictureBox pictureBox1;
	private TableLayoutPanel tableLayoutPanel1;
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ClassificationCard));
		nameLabel = new cLabel();
		tableLayoutPanel1 = new TableLayoutPanel();
		pictureBox1 = new PictureBox();
		baseGB = new GroupBox();
		tableLayoutPanel1.SuspendLayout();
		((ISupportInitialize)pictureBox1).BeginInit();
		baseGB.SuspendLayout();
		SuspendLayout();
		// 
		// nameLabel
		// 
		nameLabel.AutoEllipsis = true;
		nameLabel.BackColor = Color.Transparent;
		resources.ApplyResources(nameLabel, "nameLabel");
		nameLabel.ForeColor = Color.FromArgb(180, 50, 50, 50);
		nameLabel.Name = "nameLabel";
		// 
		// tableLayoutPanel1
		// 
		resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
		tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
		tableLayoutPanel1.Controls.Add(nameLabel, 0, 0);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		// 
		// pictureBox1
		// 
		pictureBox1.BackColor = Color.Transparent;
		resources.ApplyResources(pictureBox1, "pictureBox1");
		pictureBox1.Name = "pictureBox1";
		pictureBox1.TabStop = false;
		// 
		// baseGB
		// 
		baseGB.Controls.Add(tableLayoutPanel1);
		resources.ApplyResources(baseGB, "baseGB");
		baseGB.Name = "baseGB";
		baseGB.TabStop = false;
		// 
		// ClassificationCard
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		Controls.Add(baseGB);
		DoubleBuffered = true;
		Name = "ClassificationCard";
		Load += ClassificationCard_Load;
		MouseEnter += Controls_MouseEnter;
		MouseLeave += Controls_MouseLeave;
		tableLayoutPanel1.ResumeLayout(false);
		((ISupportInitialize)pictureBox1).EndInit();
		baseGB.ResumeLayout(false);
		ResumeLayout(false);
	}
}
