/*
 * Shows one card reader operation as a card. The constructor stores the operation, and the Load
 * event copies its fields into the labels through SetData. The group box is highlighted while the
 * card has focus or the mouse is over it or over any nested control.
 */
using Entities.POS;
using DorneRo.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls;

public partial class CardReaderOperationCard : UserControl
{
	public CardReaderOperation cardReaderOperation;

	public CardReaderOperationCard(CardReaderOperation cardReaderOperation)
	{
		InitializeComponent();
		// Runs after InitializeComponent so that the child labels already exist when the hover
		// handlers are attached.
		WireAllControls(this);

		this.cardReaderOperation = cardReaderOperation;
	}

	private void CardReaderOperationCard_Load(object sender, EventArgs e)
	{
		SetData();
	}

	private void SetData()
	{
		if (cardReaderOperation is null) return;

		// The date is shown as day-month-year with a four-digit year, followed by the Hour text.
		lblDate.Text = cardReaderOperation.Date.ToString("dd-MM-yyyy") + " " + cardReaderOperation.Hour;
		lblCardNumber.Text = cardReaderOperation.CardNumber;
		lblOwner.Text = cardReaderOperation.Owner;
		lblCashbox.Text = cardReaderOperation.Cashbox;
		lblCardType.Text = cardReaderOperation.CardType; ;
		lblAmount.Text = "$ " + cardReaderOperation.Amount.ToString(repository.AmountDecimalFormat);
		lblAuthNumber.Text = string.IsNullOrEmpty(cardReaderOperation.AuthNumber) ? "" : "Aut # " + cardReaderOperation.AuthNumber;
		// A lot number of 12 shows "Lot # 12", while zero or a negative number shows nothing.
		lblLotNumber.Text = cardReaderOperation.LotNumber > 0 ? $"Lot # {cardReaderOperation.LotNumber}" : "";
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
		// Keeps the highlight while the card is focused, so moving the mouse away does not undo
		// the color set by the Enter handler.
		if (!this.Focused)
			baseGB.BackColor = Color.White;
	}
	// Fin ------

}
