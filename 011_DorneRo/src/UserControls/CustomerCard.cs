/*
 * Shows one customer as a card whose labels are filled from the stored customer on Load. The group
 * box turns gainsboro on focus or when the mouse is over the card or any nested control. It
 * returns to white when focus leaves, and on mouse leave only when the card is not focused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entities.POS;
using DorneRo.Strings;

namespace DorneRo.UserControls;
public partial class CustomerCard : UserControl
{
	public Customer customer;

	public CustomerCard(Customer customer)
	{
		InitializeComponent();
		WireAllControls(this);

		this.customer = customer;
	}

	private void CustomerCard_Load(object sender, EventArgs e)
	{
		SetData();
	}

	private void SetData()
	{
		if (customer is null) return;

		// A code of " C01 " gives "[C01] " followed by the trimmed name.
		nameLabel.Text = "[" + customer.CustomerCode.Trim() + "] " + customer.Name.Trim();
		// The RNC line appears only when the trimmed RNC is not empty.
		rncLabel.Text = customer.Rnc.Trim().Length > 0 ? "RNC: " + customer.Rnc.Trim() : "";
		addressLabel.Text = customer.FullAddress;
		phoneLabel.Text = customer.Phones.Trim();
		balanceLabel.Text = "$ " + customer.Balance.ToString(repository.AmountDecimalFormat);
	}

	//Events methods

	// Cambiar el color de fondo al hacer Enter y al Retirarse del UserControl
	private void CustomerCard_Enter(object sender, EventArgs e)
	{
		baseGB.BackColor = Color.Gainsboro;
	}

	private void CustomerCard_Leave(object sender, EventArgs e)
	{
		baseGB.BackColor = Color.White;
	}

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
		if (!this.Focused)
			baseGB.BackColor = Color.White;
	}
	// Fin ------

}
