/*
 * Shows one classification as a tile with its trimmed name and an optional image, both filled in
 * on Load. The caller picks the resting background, which the constructor applies to the group box
 * and the mouse-leave handler restores. Hovering over the tile or any nested control turns it
 * gainsboro.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Entities.POS;
using DorneRo.Repository;
using CustomLibrary.Properties;

namespace DorneRo.UserControls;

public partial class ClassificationCard : UserControl
{
	public Classification classification;
	private readonly Color backColor;
	private readonly Color borderColor;

	public ClassificationCard(Classification classification, Color backColor, Color borderColor)
	{
		InitializeComponent();
		WireAllControls(this);

		this.classification = classification;
		baseGB.BackColor = backColor;
		this.backColor = backColor;
		this.borderColor = borderColor;
	}

	private void ClassificationCard_Load(object sender, EventArgs e)
	{
		SetClassification();
	}

	private void SetClassification()
	{
		if (classification is null) return;

		nameLabel.Text = classification.ClassificationName.Trim();
		SetImage();
	}


	private void SetImage()
	{
		// A blank or whitespace-only image name skips loading and leaves the picture box empty.
		if (classification.ImageName.Trim().Length <= 0) return;

		try
		{
			// The image is looked up by its full path under the departments images folder. A null
			// result or any exception leaves the picture box unchanged.
			var fileName = Path.Combine(Settings.Default.DepartmentsImagesPath, classification.ImageName.Trim());
			var image = ImageCache.Get(fileName);
			if (image == null) return;

			pictureBox1.Image = image;
			pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
		}
		catch (Exception) { }
	}


	//Events methods

	
	// Mover el Mouse por todas las secciones del UserControl y todos sus Controles

	// Comienzo -----
	private void WireAllControls(Control cont)
	{
		foreach (Control ctl in cont.Controls)
		{
			ctl.MouseEnter += Controls_MouseEnter;
			ctl.MouseLeave += Controls_MouseLeave;

			if (ctl.HasChildren)
				WireAllControls(ctl);
		}
	}

	private void Controls_MouseEnter(object? sender, EventArgs e)
	{
		baseGB.BackColor = Color.Gainsboro;
	}

	private void Controls_MouseLeave(object? sender, EventArgs e)
	{
		baseGB.BackColor = backColor;
	}
	// Fin ------

}
