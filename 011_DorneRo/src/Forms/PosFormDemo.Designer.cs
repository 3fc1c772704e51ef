using BunifuAnimatorNS;
using BusinessLayer;
using CrystalDecisions.Shared;
using CustomLibrary;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Forms;
using Entities;
using DorneRo.Properties;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class PosFormDemo : BaseForm
    {
        /// <summary>
        /// Builds the main sale screen. Layout is suspended before children are added and resumed
        /// only at the end, so positions from ApplyResources are applied once. Every control is set
        /// to no decoration on all three transitions so the animated side panels slide without
        /// effects on their contents. Most buttons share Func_Click, which must tell them apart by
        /// sender.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            BunifuAnimatorNS.Animation animation1 = new BunifuAnimatorNS.Animation();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PosFormDemo));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            BunifuAnimatorNS.Animation animation2 = new BunifuAnimatorNS.Animation();
            BunifuAnimatorNS.Animation animation3 = new BunifuAnimatorNS.Animation();
            this.transitionManagerOptions = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.lblWeight = new CustomLibrary.Controls.Custom.cLabel();
            this.dgvProducts = new Bunifu.Framework.UI.BunifuCustomDataGrid();
            this.item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HandleTaxes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.programs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpGeneralOptions = new System.Windows.Forms.TableLayoutPanel();
            this.generateGiftcardBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithBankTransferBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnDelete = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnQuantity = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnNcfType = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnDiscount = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnPayWithCash = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnPayWithCard = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithChequeBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.layawayBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnPayWithCredit = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnPayWithDocument = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.activateItemListLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.actionLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.panelTop = new CustomLibrary.Controls.Custom.cPanel();
            this.panelTopLeft = new CustomLibrary.Controls.Custom.cPanel();
            this.progressbarProductSearch = new MetroFramework.Controls.MetroProgressSpinner();
            this.panelSearch = new CustomLibrary.Controls.Custom.cPanel();
            this.searchTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.btnSearchProduct = new System.Windows.Forms.PictureBox();
            this.panelTopRight = new CustomLibrary.Controls.Custom.cPanel();
            this.lblTime = new CustomLibrary.Controls.Custom.cLabel();
            this.dateLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.cashierTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.cashboxTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.lblVersion = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPaidBackAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPaidBack = new CustomLibrary.Controls.Custom.cLabel();
            this.totalAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDiscountAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTaxAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblSubtotalAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDiscount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTax = new CustomLibrary.Controls.Custom.cLabel();
            this.lblSubtotal = new CustomLibrary.Controls.Custom.cLabel();
            this.panelAddCustomer = new CustomLibrary.Controls.Custom.cPanel();
            this.addPreferentialCustomerBtn = new CustomLibrary.Controls.Custom.cButton();
            this.panelCustomerInfo = new CustomLibrary.Controls.Custom.cPanel();
            this.btnDeleteCustomer = new CustomLibrary.Controls.Custom.cButton();
            this.lblCustomerDiscount = new CustomLibrary.Controls.Custom.cLabel();
            this.pbCustomerAvatar = new System.Windows.Forms.PictureBox();
            this.pbDiscount = new System.Windows.Forms.PictureBox();
            this.lblCustomerName = new CustomLibrary.Controls.Custom.cLabel();
            this.lblNcfTypeMessage = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCustomerDocument = new CustomLibrary.Controls.Custom.cLabel();
            this.lblSocialReason = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAvailabeBonus = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCustomerAddress = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAvailablePoints = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCustomerPhone = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAccumulatedPoints = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAccumulatedPointsQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.pbPhone = new System.Windows.Forms.PictureBox();
            this.lblAvailabeBonusQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.pbAddress = new System.Windows.Forms.PictureBox();
            this.lblAvailablePointsQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.logoPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panelRightSideOptions = new CustomLibrary.Controls.Custom.cPanel();
            this.tlpRightSideOptions = new System.Windows.Forms.TableLayoutPanel();
            this.addCustomerBtn = new CustomLibrary.Controls.Custom.cButton();
            this.btnMoreOptions = new CustomLibrary.Controls.Custom.cButton();
            this.btnProductSearch = new CustomLibrary.Controls.Custom.cButton();
            this.btnExit = new CustomLibrary.Controls.Custom.cButton();
            this.btnItemList = new CustomLibrary.Controls.Custom.cButton();
            this.restaurantProductsBtn = new CustomLibrary.Controls.Custom.cButton();
            this.btnNumpad = new CustomLibrary.Controls.Custom.cButton();
            this.btnWeightyProducts = new CustomLibrary.Controls.Custom.cButton();
            this.btnPutOnHold = new CustomLibrary.Controls.Custom.cButton();
            this.btnActivateOnHold = new CustomLibrary.Controls.Custom.cButton();
            this.btnCancel = new CustomLibrary.Controls.Custom.cButton();
            this.btnPrice = new CustomLibrary.Controls.Custom.cButton();
            this.btnCashDrawer = new CustomLibrary.Controls.Custom.cButton();
            this.bottomPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.customerGB = new System.Windows.Forms.GroupBox();
            this.summaryGB = new System.Windows.Forms.GroupBox();
            this.itemsGB = new System.Windows.Forms.GroupBox();
            this.lblProducts = new CustomLibrary.Controls.Custom.cLabel();
            this.lblItemsQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.lblProductsQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.lblItems = new CustomLibrary.Controls.Custom.cLabel();
            this.panelRightSide = new CustomLibrary.Controls.Custom.cPanel();
            this.timerPromo = new System.Windows.Forms.Timer(this.components);
            this.transitionOtherOptions = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.transitionPayWith = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorkerProgress = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.tlpGeneralOptions.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTopLeft.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearchProduct)).BeginInit();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            this.panelAddCustomer.SuspendLayout();
            this.panelCustomerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomerAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).BeginInit();
            this.logoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.panelRightSideOptions.SuspendLayout();
            this.tlpRightSideOptions.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.customerGB.SuspendLayout();
            this.summaryGB.SuspendLayout();
            this.itemsGB.SuspendLayout();
            this.panelRightSide.SuspendLayout();
            this.SuspendLayout();
            // 
            // transitionManagerOptions
            // 
            this.transitionManagerOptions.AnimationType = BunifuAnimatorNS.AnimationType.HorizBlind;
            this.transitionManagerOptions.Cursor = null;
            animation1.AnimateOnlyDifferences = true;
            animation1.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.BlindCoeff")));
            animation1.LeafCoeff = 0F;
            animation1.MaxTime = 1F;
            animation1.MinTime = 0F;
            animation1.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicCoeff")));
            animation1.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation1.MosaicShift")));
            animation1.MosaicSize = 0;
            animation1.Padding = new System.Windows.Forms.Padding(0);
            animation1.RotateCoeff = 0F;
            animation1.RotateLimit = 0F;
            animation1.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.ScaleCoeff")));
            animation1.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation1.SlideCoeff")));
            animation1.TimeCoeff = 0F;
            animation1.TransparencyCoeff = 0F;
            this.transitionManagerOptions.DefaultAnimation = animation1;
            this.transitionManagerOptions.Interval = 8;
            this.transitionManagerOptions.MaxAnimationTime = 300;
            // 
            // lblWeight
            // 
            this.lblWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(87)))), ((int)(((byte)(34)))));
            this.transitionPayWith.SetDecoration(this.lblWeight, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblWeight, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblWeight, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblWeight, "lblWeight");
            this.lblWeight.ForeColor = System.Drawing.Color.Black;
            this.lblWeight.Name = "lblWeight";
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.AllowUserToResizeColumns = false;
            this.dgvProducts.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(246)))));
            this.dgvProducts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvProducts, "dgvProducts");
            this.dgvProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProducts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProducts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProducts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(8);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.item,
            this.reference,
            this.product,
            this.unit,
            this.price,
            this.quantity,
            this.discount,
            this.amount,
            this.HandleTaxes,
            this.programs});
            this.transitionPayWith.SetDecoration(this.dgvProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.dgvProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.dgvProducts, BunifuAnimatorNS.DecorationType.None);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(202)))), ((int)(((byte)(249)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.HeaderBgColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.dgvProducts.HeaderForeColor = System.Drawing.Color.White;
            this.dgvProducts.MultiSelect = false;
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.ReadOnly = true;
            this.dgvProducts.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(222)))), ((int)(((byte)(251)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProducts.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProducts.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvProducts_CellClick);
            this.dgvProducts.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ProductsGrid_RowPrePaint);
            this.dgvProducts.Enter += new System.EventHandler(this.Func_Enter);
            // 
            // item
            // 
            this.item.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.item.DataPropertyName = "detailid";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.item.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.item, "item");
            this.item.Name = "item";
            this.item.ReadOnly = true;
            this.item.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // reference
            // 
            this.reference.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reference.DataPropertyName = "reference";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.reference.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.reference, "reference");
            this.reference.Name = "reference";
            this.reference.ReadOnly = true;
            this.reference.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.reference.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // product
            // 
            this.product.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.product.DataPropertyName = "name";
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.product.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.product, "product");
            this.product.Name = "product";
            this.product.ReadOnly = true;
            this.product.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.product.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // unit
            // 
            this.unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unit.DataPropertyName = "unit";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unit.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.unit, "unit");
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.price.DataPropertyName = "listprice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.price.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.price, "price");
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // quantity
            // 
            this.quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantity.DataPropertyName = "quantity";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.quantity, "quantity");
            this.quantity.Name = "quantity";
            this.quantity.ReadOnly = true;
            this.quantity.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // discount
            // 
            this.discount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.discount.DataPropertyName = "discountpercent";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.discount.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.discount, "discount");
            this.discount.Name = "discount";
            this.discount.ReadOnly = true;
            this.discount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.discount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // amount
            // 
            this.amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amount.DataPropertyName = "subtotal";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.amount.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.amount, "amount");
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HandleTaxes
            // 
            this.HandleTaxes.DataPropertyName = "handletaxes";
            resources.ApplyResources(this.HandleTaxes, "HandleTaxes");
            this.HandleTaxes.Name = "HandleTaxes";
            this.HandleTaxes.ReadOnly = true;
            this.HandleTaxes.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HandleTaxes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // programs
            // 
            this.programs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.programs.DataPropertyName = "ApplicablePrograms";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.programs.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.programs, "programs");
            this.programs.Name = "programs";
            this.programs.ReadOnly = true;
            this.programs.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.programs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tlpGeneralOptions
            // 
            resources.ApplyResources(this.tlpGeneralOptions, "tlpGeneralOptions");
            this.tlpGeneralOptions.Controls.Add(this.generateGiftcardBtn, 1, 5);
            this.tlpGeneralOptions.Controls.Add(this.payWithBankTransferBtn, 0, 5);
            this.tlpGeneralOptions.Controls.Add(this.btnDelete, 0, 0);
            this.tlpGeneralOptions.Controls.Add(this.btnQuantity, 1, 0);
            this.tlpGeneralOptions.Controls.Add(this.btnNcfType, 1, 1);
            this.tlpGeneralOptions.Controls.Add(this.btnDiscount, 0, 1);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCash, 0, 2);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCard, 1, 2);
            this.tlpGeneralOptions.Controls.Add(this.payWithChequeBtn, 0, 3);
            this.tlpGeneralOptions.Controls.Add(this.layawayBtn, 1, 3);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCredit, 1, 4);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithDocument, 0, 4);
            this.transitionPayWith.SetDecoration(this.tlpGeneralOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.tlpGeneralOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.tlpGeneralOptions, BunifuAnimatorNS.DecorationType.None);
            this.tlpGeneralOptions.Name = "tlpGeneralOptions";
            // 
            // generateGiftcardBtn
            // 
            this.generateGiftcardBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.generateGiftcardBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.generateGiftcardBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.generateGiftcardBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.generateGiftcardBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.generateGiftcardBtn, "generateGiftcardBtn");
            this.generateGiftcardBtn.ForeColor = System.Drawing.Color.GhostWhite;
            this.generateGiftcardBtn.Image = global::DorneRo.Properties.Resources.ic_giftcard_white_48;
            this.generateGiftcardBtn.Name = "generateGiftcardBtn";
            this.formToolTip.SetToolTip(this.generateGiftcardBtn, resources.GetString("generateGiftcardBtn.ToolTip"));
            this.generateGiftcardBtn.UseVisualStyleBackColor = false;
            this.generateGiftcardBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // payWithBankTransferBtn
            // 
            this.payWithBankTransferBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.payWithBankTransferBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.payWithBankTransferBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.payWithBankTransferBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.payWithBankTransferBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.payWithBankTransferBtn, "payWithBankTransferBtn");
            this.payWithBankTransferBtn.ForeColor = System.Drawing.Color.GhostWhite;
            this.payWithBankTransferBtn.Image = global::DorneRo.Properties.Resources.ic_bank_transfer_white_48;
            this.payWithBankTransferBtn.Name = "payWithBankTransferBtn";
            this.formToolTip.SetToolTip(this.payWithBankTransferBtn, resources.GetString("payWithBankTransferBtn.ToolTip"));
            this.payWithBankTransferBtn.UseVisualStyleBackColor = false;
            this.payWithBankTransferBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.transitionPayWith.SetDecoration(this.btnDelete, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnDelete, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnDelete, BunifuAnimatorNS.DecorationType.None);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnDelete.Image = global::DorneRo.Properties.Resources.ic_cart_remove_white_48;
            this.btnDelete.Name = "btnDelete";
            this.formToolTip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnQuantity
            // 
            this.btnQuantity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.transitionPayWith.SetDecoration(this.btnQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnQuantity, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnQuantity, "btnQuantity");
            this.btnQuantity.FlatAppearance.BorderSize = 0;
            this.btnQuantity.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnQuantity.Name = "btnQuantity";
            this.formToolTip.SetToolTip(this.btnQuantity, resources.GetString("btnQuantity.ToolTip"));
            this.btnQuantity.UseVisualStyleBackColor = false;
            this.btnQuantity.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnNcfType
            // 
            this.btnNcfType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.transitionPayWith.SetDecoration(this.btnNcfType, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnNcfType, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnNcfType, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnNcfType, "btnNcfType");
            this.btnNcfType.FlatAppearance.BorderSize = 0;
            this.btnNcfType.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnNcfType.Name = "btnNcfType";
            this.formToolTip.SetToolTip(this.btnNcfType, resources.GetString("btnNcfType.ToolTip"));
            this.btnNcfType.UseVisualStyleBackColor = false;
            this.btnNcfType.Click += new System.EventHandler(this.Func_Click);
            this.btnNcfType.Enter += new System.EventHandler(this.Func_Enter);
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.transitionPayWith.SetDecoration(this.btnDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnDiscount, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnDiscount, "btnDiscount");
            this.btnDiscount.FlatAppearance.BorderSize = 0;
            this.btnDiscount.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnDiscount.Name = "btnDiscount";
            this.formToolTip.SetToolTip(this.btnDiscount, resources.GetString("btnDiscount.ToolTip"));
            this.btnDiscount.UseVisualStyleBackColor = false;
            this.btnDiscount.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPayWithCash
            // 
            this.btnPayWithCash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnPayWithCash, "btnPayWithCash");
            this.btnPayWithCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.btnPayWithCash, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPayWithCash, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPayWithCash, BunifuAnimatorNS.DecorationType.None);
            this.btnPayWithCash.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnPayWithCash.Image = global::DorneRo.Properties.Resources.ic_cash_white_48;
            this.btnPayWithCash.Name = "btnPayWithCash";
            this.formToolTip.SetToolTip(this.btnPayWithCash, resources.GetString("btnPayWithCash.ToolTip"));
            this.btnPayWithCash.UseVisualStyleBackColor = false;
            this.btnPayWithCash.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPayWithCard
            // 
            this.btnPayWithCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnPayWithCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.btnPayWithCard, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPayWithCard, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPayWithCard, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnPayWithCard, "btnPayWithCard");
            this.btnPayWithCard.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnPayWithCard.Image = global::DorneRo.Properties.Resources.ic_card_white_48;
            this.btnPayWithCard.Name = "btnPayWithCard";
            this.formToolTip.SetToolTip(this.btnPayWithCard, resources.GetString("btnPayWithCard.ToolTip"));
            this.btnPayWithCard.UseVisualStyleBackColor = false;
            this.btnPayWithCard.Click += new System.EventHandler(this.Func_Click);
            // 
            // payWithChequeBtn
            // 
            this.payWithChequeBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.payWithChequeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.payWithChequeBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.payWithChequeBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.payWithChequeBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.payWithChequeBtn, "payWithChequeBtn");
            this.payWithChequeBtn.ForeColor = System.Drawing.Color.GhostWhite;
            this.payWithChequeBtn.Name = "payWithChequeBtn";
            this.formToolTip.SetToolTip(this.payWithChequeBtn, resources.GetString("payWithChequeBtn.ToolTip"));
            this.payWithChequeBtn.UseVisualStyleBackColor = false;
            this.payWithChequeBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // layawayBtn
            // 
            this.layawayBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.layawayBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.layawayBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.layawayBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.layawayBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.layawayBtn, "layawayBtn");
            this.layawayBtn.ForeColor = System.Drawing.Color.GhostWhite;
            this.layawayBtn.Image = global::DorneRo.Properties.Resources.ic_layaway_white_48;
            this.layawayBtn.Name = "layawayBtn";
            this.formToolTip.SetToolTip(this.layawayBtn, resources.GetString("layawayBtn.ToolTip"));
            this.layawayBtn.UseVisualStyleBackColor = false;
            this.layawayBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPayWithCredit
            // 
            this.btnPayWithCredit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnPayWithCredit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.btnPayWithCredit, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPayWithCredit, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPayWithCredit, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnPayWithCredit, "btnPayWithCredit");
            this.btnPayWithCredit.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnPayWithCredit.Image = global::DorneRo.Properties.Resources.ic_credit_white_48;
            this.btnPayWithCredit.Name = "btnPayWithCredit";
            this.formToolTip.SetToolTip(this.btnPayWithCredit, resources.GetString("btnPayWithCredit.ToolTip"));
            this.btnPayWithCredit.UseVisualStyleBackColor = false;
            this.btnPayWithCredit.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPayWithDocument
            // 
            this.btnPayWithDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnPayWithDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.transitionPayWith.SetDecoration(this.btnPayWithDocument, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPayWithDocument, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPayWithDocument, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnPayWithDocument, "btnPayWithDocument");
            this.btnPayWithDocument.ForeColor = System.Drawing.Color.GhostWhite;
            this.btnPayWithDocument.Image = global::DorneRo.Properties.Resources.ic_document_white_48;
            this.btnPayWithDocument.Name = "btnPayWithDocument";
            this.formToolTip.SetToolTip(this.btnPayWithDocument, resources.GetString("btnPayWithDocument.ToolTip"));
            this.btnPayWithDocument.UseVisualStyleBackColor = false;
            this.btnPayWithDocument.Click += new System.EventHandler(this.Func_Click);
            // 
            // activateItemListLabel
            // 
            resources.ApplyResources(this.activateItemListLabel, "activateItemListLabel");
            this.transitionPayWith.SetDecoration(this.activateItemListLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.activateItemListLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.activateItemListLabel, BunifuAnimatorNS.DecorationType.None);
            this.activateItemListLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.activateItemListLabel.Name = "activateItemListLabel";
            // 
            // actionLabel
            // 
            resources.ApplyResources(this.actionLabel, "actionLabel");
            this.transitionPayWith.SetDecoration(this.actionLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.actionLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.actionLabel, BunifuAnimatorNS.DecorationType.None);
            this.actionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.actionLabel.Name = "actionLabel";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Controls.Add(this.panelTopRight);
            this.transitionOtherOptions.SetDecoration(this.panelTop, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelTop, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelTop, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Validar = false;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Controls.Add(this.progressbarProductSearch);
            this.panelTopLeft.Controls.Add(this.panelSearch);
            this.panelTopLeft.Controls.Add(this.activateItemListLabel);
            this.panelTopLeft.Controls.Add(this.actionLabel);
            this.transitionOtherOptions.SetDecoration(this.panelTopLeft, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelTopLeft, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelTopLeft, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelTopLeft, "panelTopLeft");
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Validar = false;
            // 
            // progressbarProductSearch
            // 
            this.transitionOtherOptions.SetDecoration(this.progressbarProductSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.progressbarProductSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.progressbarProductSearch, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.progressbarProductSearch, "progressbarProductSearch");
            this.progressbarProductSearch.Maximum = 100;
            this.progressbarProductSearch.Name = "progressbarProductSearch";
            this.progressbarProductSearch.UseCustomBackColor = true;
            this.progressbarProductSearch.UseSelectable = true;
            this.progressbarProductSearch.Value = 50;
            // 
            // panelSearch
            // 
            this.panelSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.panelSearch.Controls.Add(this.searchTxt);
            this.panelSearch.Controls.Add(this.btnSearchProduct);
            this.transitionOtherOptions.SetDecoration(this.panelSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelSearch, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Validar = false;
            // 
            // searchTxt
            // 
            this.searchTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.searchTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.searchTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.transitionPayWith.SetDecoration(this.searchTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.searchTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.searchTxt, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.searchTxt, "searchTxt");
            this.searchTxt.ForeColor = System.Drawing.Color.GhostWhite;
            this.searchTxt.Name = "searchTxt";
            this.searchTxt.PlaceHolderText = null;
            this.searchTxt.TabOnEnter = false;
            this.searchTxt.Validated = false;
            this.searchTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // btnSearchProduct
            // 
            this.btnSearchProduct.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSearchProduct, "btnSearchProduct");
            this.transitionPayWith.SetDecoration(this.btnSearchProduct, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnSearchProduct, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnSearchProduct, BunifuAnimatorNS.DecorationType.None);
            this.btnSearchProduct.Name = "btnSearchProduct";
            this.btnSearchProduct.TabStop = false;
            this.btnSearchProduct.Click += new System.EventHandler(this.Func_Click);
            // 
            // panelTopRight
            // 
            this.panelTopRight.Controls.Add(this.lblTime);
            this.panelTopRight.Controls.Add(this.dateLabel);
            this.panelTopRight.Controls.Add(this.cashierTxt);
            this.panelTopRight.Controls.Add(this.cashboxTxt);
            this.panelTopRight.Controls.Add(this.pbUser);
            this.transitionOtherOptions.SetDecoration(this.panelTopRight, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelTopRight, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelTopRight, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelTopRight, "panelTopRight");
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Validar = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblTime, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblTime, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblTime, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.lblTime.Name = "lblTime";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.dateLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.dateLabel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.dateLabel, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.dateLabel.Name = "dateLabel";
            // 
            // cashierTxt
            // 
            this.cashierTxt.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.cashierTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.cashierTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.cashierTxt, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.cashierTxt, "cashierTxt");
            this.cashierTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.cashierTxt.Name = "cashierTxt";
            // 
            // cashboxTxt
            // 
            this.cashboxTxt.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.cashboxTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.cashboxTxt, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.cashboxTxt, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.cashboxTxt, "cashboxTxt");
            this.cashboxTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.cashboxTxt.Name = "cashboxTxt";
            // 
            // pbUser
            // 
            resources.ApplyResources(this.pbUser, "pbUser");
            this.transitionPayWith.SetDecoration(this.pbUser, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbUser, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbUser, BunifuAnimatorNS.DecorationType.None);
            this.pbUser.Name = "pbUser";
            this.pbUser.TabStop = false;
            // 
            // lblVersion
            // 
            this.transitionPayWith.SetDecoration(this.lblVersion, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblVersion, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblVersion, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.lblVersion.Name = "lblVersion";
            // 
            // lblPaidBackAmount
            // 
            this.transitionPayWith.SetDecoration(this.lblPaidBackAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblPaidBackAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblPaidBackAmount, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblPaidBackAmount, "lblPaidBackAmount");
            this.lblPaidBackAmount.ForeColor = System.Drawing.Color.Red;
            this.lblPaidBackAmount.Name = "lblPaidBackAmount";
            // 
            // lblPaidBack
            // 
            resources.ApplyResources(this.lblPaidBack, "lblPaidBack");
            this.transitionPayWith.SetDecoration(this.lblPaidBack, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblPaidBack, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblPaidBack, BunifuAnimatorNS.DecorationType.None);
            this.lblPaidBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPaidBack.Name = "lblPaidBack";
            // 
            // totalAmountLbl
            // 
            this.transitionPayWith.SetDecoration(this.totalAmountLbl, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.totalAmountLbl, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.totalAmountLbl, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.totalAmountLbl, "totalAmountLbl");
            this.totalAmountLbl.ForeColor = System.Drawing.Color.Green;
            this.totalAmountLbl.Name = "totalAmountLbl";
            // 
            // lblDiscountAmount
            // 
            this.transitionPayWith.SetDecoration(this.lblDiscountAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblDiscountAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblDiscountAmount, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblDiscountAmount, "lblDiscountAmount");
            this.lblDiscountAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            // 
            // lblTaxAmount
            // 
            this.transitionPayWith.SetDecoration(this.lblTaxAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblTaxAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblTaxAmount, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblTaxAmount, "lblTaxAmount");
            this.lblTaxAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTaxAmount.Name = "lblTaxAmount";
            // 
            // lblSubtotalAmount
            // 
            this.transitionPayWith.SetDecoration(this.lblSubtotalAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblSubtotalAmount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblSubtotalAmount, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblSubtotalAmount, "lblSubtotalAmount");
            this.lblSubtotalAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSubtotalAmount.Name = "lblSubtotalAmount";
            // 
            // lblDiscount
            // 
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.transitionPayWith.SetDecoration(this.lblDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblDiscount, BunifuAnimatorNS.DecorationType.None);
            this.lblDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDiscount.Name = "lblDiscount";
            // 
            // lblTax
            // 
            resources.ApplyResources(this.lblTax, "lblTax");
            this.transitionPayWith.SetDecoration(this.lblTax, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblTax, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblTax, BunifuAnimatorNS.DecorationType.None);
            this.lblTax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTax.Name = "lblTax";
            // 
            // lblSubtotal
            // 
            resources.ApplyResources(this.lblSubtotal, "lblSubtotal");
            this.transitionPayWith.SetDecoration(this.lblSubtotal, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblSubtotal, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblSubtotal, BunifuAnimatorNS.DecorationType.None);
            this.lblSubtotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSubtotal.Name = "lblSubtotal";
            // 
            // panelAddCustomer
            // 
            this.panelAddCustomer.Controls.Add(this.addPreferentialCustomerBtn);
            this.transitionOtherOptions.SetDecoration(this.panelAddCustomer, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelAddCustomer, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelAddCustomer, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelAddCustomer, "panelAddCustomer");
            this.panelAddCustomer.Name = "panelAddCustomer";
            this.panelAddCustomer.Validar = false;
            // 
            // addPreferentialCustomerBtn
            // 
            this.addPreferentialCustomerBtn.BackColor = System.Drawing.Color.Transparent;
            this.transitionOtherOptions.SetDecoration(this.addPreferentialCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.addPreferentialCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.addPreferentialCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            this.addPreferentialCustomerBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.addPreferentialCustomerBtn.FlatAppearance.BorderSize = 0;
            this.addPreferentialCustomerBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.addPreferentialCustomerBtn, "addPreferentialCustomerBtn");
            this.addPreferentialCustomerBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(152)))), ((int)(((byte)(219)))));
            this.addPreferentialCustomerBtn.Name = "addPreferentialCustomerBtn";
            this.addPreferentialCustomerBtn.UseVisualStyleBackColor = false;
            this.addPreferentialCustomerBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // panelCustomerInfo
            // 
            this.panelCustomerInfo.Controls.Add(this.btnDeleteCustomer);
            this.panelCustomerInfo.Controls.Add(this.lblCustomerDiscount);
            this.panelCustomerInfo.Controls.Add(this.pbCustomerAvatar);
            this.panelCustomerInfo.Controls.Add(this.pbDiscount);
            this.panelCustomerInfo.Controls.Add(this.lblCustomerName);
            this.panelCustomerInfo.Controls.Add(this.lblNcfTypeMessage);
            this.panelCustomerInfo.Controls.Add(this.lblCustomerDocument);
            this.panelCustomerInfo.Controls.Add(this.lblSocialReason);
            this.panelCustomerInfo.Controls.Add(this.lblAvailabeBonus);
            this.panelCustomerInfo.Controls.Add(this.lblCustomerAddress);
            this.panelCustomerInfo.Controls.Add(this.lblAvailablePoints);
            this.panelCustomerInfo.Controls.Add(this.lblCustomerPhone);
            this.panelCustomerInfo.Controls.Add(this.lblAccumulatedPoints);
            this.panelCustomerInfo.Controls.Add(this.lblAccumulatedPointsQuantity);
            this.panelCustomerInfo.Controls.Add(this.pbPhone);
            this.panelCustomerInfo.Controls.Add(this.lblAvailabeBonusQuantity);
            this.panelCustomerInfo.Controls.Add(this.pbAddress);
            this.panelCustomerInfo.Controls.Add(this.lblAvailablePointsQuantity);
            this.transitionOtherOptions.SetDecoration(this.panelCustomerInfo, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelCustomerInfo, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelCustomerInfo, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelCustomerInfo, "panelCustomerInfo");
            this.panelCustomerInfo.Name = "panelCustomerInfo";
            this.panelCustomerInfo.Validar = false;
            // 
            // btnDeleteCustomer
            // 
            this.btnDeleteCustomer.BackColor = System.Drawing.Color.Transparent;
            this.transitionOtherOptions.SetDecoration(this.btnDeleteCustomer, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnDeleteCustomer, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.btnDeleteCustomer, BunifuAnimatorNS.DecorationType.None);
            this.btnDeleteCustomer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnDeleteCustomer.FlatAppearance.BorderSize = 0;
            this.btnDeleteCustomer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDeleteCustomer, "btnDeleteCustomer");
            this.btnDeleteCustomer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDeleteCustomer.Name = "btnDeleteCustomer";
            this.formToolTip.SetToolTip(this.btnDeleteCustomer, resources.GetString("btnDeleteCustomer.ToolTip"));
            this.btnDeleteCustomer.UseVisualStyleBackColor = false;
            this.btnDeleteCustomer.Click += new System.EventHandler(this.Func_Click);
            // 
            // lblCustomerDiscount
            // 
            resources.ApplyResources(this.lblCustomerDiscount, "lblCustomerDiscount");
            this.transitionPayWith.SetDecoration(this.lblCustomerDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblCustomerDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblCustomerDiscount, BunifuAnimatorNS.DecorationType.None);
            this.lblCustomerDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerDiscount.Name = "lblCustomerDiscount";
            // 
            // pbCustomerAvatar
            // 
            resources.ApplyResources(this.pbCustomerAvatar, "pbCustomerAvatar");
            this.transitionPayWith.SetDecoration(this.pbCustomerAvatar, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbCustomerAvatar, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbCustomerAvatar, BunifuAnimatorNS.DecorationType.None);
            this.pbCustomerAvatar.Name = "pbCustomerAvatar";
            this.pbCustomerAvatar.TabStop = false;
            // 
            // pbDiscount
            // 
            resources.ApplyResources(this.pbDiscount, "pbDiscount");
            this.transitionPayWith.SetDecoration(this.pbDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbDiscount, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbDiscount, BunifuAnimatorNS.DecorationType.None);
            this.pbDiscount.Name = "pbDiscount";
            this.pbDiscount.TabStop = false;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblCustomerName, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblCustomerName, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblCustomerName, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.ForeColor = System.Drawing.Color.Green;
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // lblNcfTypeMessage
            // 
            this.lblNcfTypeMessage.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblNcfTypeMessage, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblNcfTypeMessage, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblNcfTypeMessage, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblNcfTypeMessage, "lblNcfTypeMessage");
            this.lblNcfTypeMessage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblNcfTypeMessage.Name = "lblNcfTypeMessage";
            // 
            // lblCustomerDocument
            // 
            this.lblCustomerDocument.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblCustomerDocument, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblCustomerDocument, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblCustomerDocument, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblCustomerDocument, "lblCustomerDocument");
            this.lblCustomerDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerDocument.Name = "lblCustomerDocument";
            // 
            // lblSocialReason
            // 
            this.lblSocialReason.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblSocialReason, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblSocialReason, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblSocialReason, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblSocialReason, "lblSocialReason");
            this.lblSocialReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSocialReason.Name = "lblSocialReason";
            // 
            // lblAvailabeBonus
            // 
            resources.ApplyResources(this.lblAvailabeBonus, "lblAvailabeBonus");
            this.transitionPayWith.SetDecoration(this.lblAvailabeBonus, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAvailabeBonus, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAvailabeBonus, BunifuAnimatorNS.DecorationType.None);
            this.lblAvailabeBonus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAvailabeBonus.Name = "lblAvailabeBonus";
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblCustomerAddress, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblCustomerAddress, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblCustomerAddress, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblCustomerAddress, "lblCustomerAddress");
            this.lblCustomerAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            // 
            // lblAvailablePoints
            // 
            resources.ApplyResources(this.lblAvailablePoints, "lblAvailablePoints");
            this.transitionPayWith.SetDecoration(this.lblAvailablePoints, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAvailablePoints, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAvailablePoints, BunifuAnimatorNS.DecorationType.None);
            this.lblAvailablePoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAvailablePoints.Name = "lblAvailablePoints";
            // 
            // lblCustomerPhone
            // 
            this.lblCustomerPhone.AutoEllipsis = true;
            this.transitionPayWith.SetDecoration(this.lblCustomerPhone, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblCustomerPhone, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblCustomerPhone, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblCustomerPhone, "lblCustomerPhone");
            this.lblCustomerPhone.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCustomerPhone.Name = "lblCustomerPhone";
            // 
            // lblAccumulatedPoints
            // 
            resources.ApplyResources(this.lblAccumulatedPoints, "lblAccumulatedPoints");
            this.transitionPayWith.SetDecoration(this.lblAccumulatedPoints, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAccumulatedPoints, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAccumulatedPoints, BunifuAnimatorNS.DecorationType.None);
            this.lblAccumulatedPoints.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAccumulatedPoints.Name = "lblAccumulatedPoints";
            // 
            // lblAccumulatedPointsQuantity
            // 
            resources.ApplyResources(this.lblAccumulatedPointsQuantity, "lblAccumulatedPointsQuantity");
            this.transitionPayWith.SetDecoration(this.lblAccumulatedPointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAccumulatedPointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAccumulatedPointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.lblAccumulatedPointsQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAccumulatedPointsQuantity.Name = "lblAccumulatedPointsQuantity";
            // 
            // pbPhone
            // 
            resources.ApplyResources(this.pbPhone, "pbPhone");
            this.transitionPayWith.SetDecoration(this.pbPhone, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbPhone, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbPhone, BunifuAnimatorNS.DecorationType.None);
            this.pbPhone.Name = "pbPhone";
            this.pbPhone.TabStop = false;
            // 
            // lblAvailabeBonusQuantity
            // 
            resources.ApplyResources(this.lblAvailabeBonusQuantity, "lblAvailabeBonusQuantity");
            this.transitionPayWith.SetDecoration(this.lblAvailabeBonusQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAvailabeBonusQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAvailabeBonusQuantity, BunifuAnimatorNS.DecorationType.None);
            this.lblAvailabeBonusQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAvailabeBonusQuantity.Name = "lblAvailabeBonusQuantity";
            // 
            // pbAddress
            // 
            resources.ApplyResources(this.pbAddress, "pbAddress");
            this.transitionPayWith.SetDecoration(this.pbAddress, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbAddress, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbAddress, BunifuAnimatorNS.DecorationType.None);
            this.pbAddress.Name = "pbAddress";
            this.pbAddress.TabStop = false;
            // 
            // lblAvailablePointsQuantity
            // 
            resources.ApplyResources(this.lblAvailablePointsQuantity, "lblAvailablePointsQuantity");
            this.transitionPayWith.SetDecoration(this.lblAvailablePointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblAvailablePointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblAvailablePointsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.lblAvailablePointsQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAvailablePointsQuantity.Name = "lblAvailablePointsQuantity";
            // 
            // logoPanel
            // 
            this.logoPanel.Controls.Add(this.pbLogo);
            this.logoPanel.Controls.Add(this.lblWeight);
            this.transitionOtherOptions.SetDecoration(this.logoPanel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.logoPanel, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.logoPanel, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.logoPanel, "logoPanel");
            this.logoPanel.Name = "logoPanel";
            this.logoPanel.Validar = false;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.pbLogo, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.pbLogo, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.pbLogo, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = global::DorneRo.Properties.Resources.cyvinix_logo_new;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            // 
            // panelRightSideOptions
            // 
            this.panelRightSideOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(63)))), ((int)(((byte)(159)))));
            this.panelRightSideOptions.Controls.Add(this.tlpRightSideOptions);
            this.panelRightSideOptions.Controls.Add(this.lblVersion);
            this.transitionOtherOptions.SetDecoration(this.panelRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelRightSideOptions, "panelRightSideOptions");
            this.panelRightSideOptions.Name = "panelRightSideOptions";
            this.panelRightSideOptions.Validar = false;
            // 
            // tlpRightSideOptions
            // 
            resources.ApplyResources(this.tlpRightSideOptions, "tlpRightSideOptions");
            this.tlpRightSideOptions.Controls.Add(this.addCustomerBtn, 0, 10);
            this.tlpRightSideOptions.Controls.Add(this.btnMoreOptions, 0, 0);
            this.tlpRightSideOptions.Controls.Add(this.btnProductSearch, 0, 1);
            this.tlpRightSideOptions.Controls.Add(this.btnExit, 0, 12);
            this.tlpRightSideOptions.Controls.Add(this.btnItemList, 0, 11);
            this.tlpRightSideOptions.Controls.Add(this.restaurantProductsBtn, 0, 2);
            this.tlpRightSideOptions.Controls.Add(this.btnNumpad, 0, 3);
            this.tlpRightSideOptions.Controls.Add(this.btnWeightyProducts, 0, 4);
            this.tlpRightSideOptions.Controls.Add(this.btnPutOnHold, 0, 5);
            this.tlpRightSideOptions.Controls.Add(this.btnActivateOnHold, 0, 6);
            this.tlpRightSideOptions.Controls.Add(this.btnCancel, 0, 7);
            this.tlpRightSideOptions.Controls.Add(this.btnPrice, 0, 9);
            this.tlpRightSideOptions.Controls.Add(this.btnCashDrawer, 0, 8);
            this.transitionPayWith.SetDecoration(this.tlpRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.tlpRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.tlpRightSideOptions, BunifuAnimatorNS.DecorationType.None);
            this.tlpRightSideOptions.Name = "tlpRightSideOptions";
            // 
            // addCustomerBtn
            // 
            this.addCustomerBtn.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.addCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.addCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.addCustomerBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.addCustomerBtn, "addCustomerBtn");
            this.addCustomerBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.addCustomerBtn.FlatAppearance.BorderSize = 0;
            this.addCustomerBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.addCustomerBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.addCustomerBtn.Name = "addCustomerBtn";
            this.formToolTip.SetToolTip(this.addCustomerBtn, resources.GetString("addCustomerBtn.ToolTip"));
            this.addCustomerBtn.UseVisualStyleBackColor = false;
            this.addCustomerBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnMoreOptions
            // 
            this.btnMoreOptions.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnMoreOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnMoreOptions, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnMoreOptions, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnMoreOptions, "btnMoreOptions");
            this.btnMoreOptions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnMoreOptions.FlatAppearance.BorderSize = 0;
            this.btnMoreOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMoreOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnMoreOptions.Name = "btnMoreOptions";
            this.formToolTip.SetToolTip(this.btnMoreOptions, resources.GetString("btnMoreOptions.ToolTip"));
            this.btnMoreOptions.UseVisualStyleBackColor = false;
            this.btnMoreOptions.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnProductSearch
            // 
            this.btnProductSearch.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnProductSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnProductSearch, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnProductSearch, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnProductSearch, "btnProductSearch");
            this.btnProductSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnProductSearch.FlatAppearance.BorderSize = 0;
            this.btnProductSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnProductSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnProductSearch.Image = global::DorneRo.Properties.Resources.ic_product_search_white_50;
            this.btnProductSearch.Name = "btnProductSearch";
            this.formToolTip.SetToolTip(this.btnProductSearch, resources.GetString("btnProductSearch.ToolTip"));
            this.btnProductSearch.UseVisualStyleBackColor = false;
            this.btnProductSearch.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnExit, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnExit, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnExit, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnExit.Name = "btnExit";
            this.formToolTip.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnItemList
            // 
            this.btnItemList.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnItemList, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnItemList, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnItemList, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnItemList, "btnItemList");
            this.btnItemList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnItemList.FlatAppearance.BorderSize = 0;
            this.btnItemList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnItemList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnItemList.Name = "btnItemList";
            this.formToolTip.SetToolTip(this.btnItemList, resources.GetString("btnItemList.ToolTip"));
            this.btnItemList.UseVisualStyleBackColor = false;
            this.btnItemList.Click += new System.EventHandler(this.Func_Click);
            // 
            // restaurantProductsBtn
            // 
            this.restaurantProductsBtn.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.restaurantProductsBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.restaurantProductsBtn, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.restaurantProductsBtn, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.restaurantProductsBtn, "restaurantProductsBtn");
            this.restaurantProductsBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.restaurantProductsBtn.FlatAppearance.BorderSize = 0;
            this.restaurantProductsBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.restaurantProductsBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.restaurantProductsBtn.Image = global::DorneRo.Properties.Resources.ic_restaurant_white_48;
            this.restaurantProductsBtn.Name = "restaurantProductsBtn";
            this.formToolTip.SetToolTip(this.restaurantProductsBtn, resources.GetString("restaurantProductsBtn.ToolTip"));
            this.restaurantProductsBtn.UseVisualStyleBackColor = false;
            this.restaurantProductsBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnNumpad
            // 
            this.btnNumpad.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnNumpad, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnNumpad, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnNumpad, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnNumpad, "btnNumpad");
            this.btnNumpad.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnNumpad.FlatAppearance.BorderSize = 0;
            this.btnNumpad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNumpad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnNumpad.Image = global::DorneRo.Properties.Resources.ic_numpad_white_50;
            this.btnNumpad.Name = "btnNumpad";
            this.formToolTip.SetToolTip(this.btnNumpad, resources.GetString("btnNumpad.ToolTip"));
            this.btnNumpad.UseVisualStyleBackColor = false;
            this.btnNumpad.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnWeightyProducts
            // 
            this.btnWeightyProducts.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnWeightyProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnWeightyProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnWeightyProducts, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnWeightyProducts, "btnWeightyProducts");
            this.btnWeightyProducts.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnWeightyProducts.FlatAppearance.BorderSize = 0;
            this.btnWeightyProducts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWeightyProducts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnWeightyProducts.Image = global::DorneRo.Properties.Resources.ic_scale_white_50;
            this.btnWeightyProducts.Name = "btnWeightyProducts";
            this.formToolTip.SetToolTip(this.btnWeightyProducts, resources.GetString("btnWeightyProducts.ToolTip"));
            this.btnWeightyProducts.UseVisualStyleBackColor = false;
            this.btnWeightyProducts.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPutOnHold
            // 
            this.btnPutOnHold.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnPutOnHold, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPutOnHold, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPutOnHold, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnPutOnHold, "btnPutOnHold");
            this.btnPutOnHold.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnPutOnHold.FlatAppearance.BorderSize = 0;
            this.btnPutOnHold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPutOnHold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPutOnHold.Image = global::DorneRo.Properties.Resources.ic_deadline_white_50;
            this.btnPutOnHold.Name = "btnPutOnHold";
            this.formToolTip.SetToolTip(this.btnPutOnHold, resources.GetString("btnPutOnHold.ToolTip"));
            this.btnPutOnHold.UseVisualStyleBackColor = false;
            this.btnPutOnHold.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnActivateOnHold
            // 
            this.btnActivateOnHold.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnActivateOnHold, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnActivateOnHold, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnActivateOnHold, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnActivateOnHold, "btnActivateOnHold");
            this.btnActivateOnHold.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnActivateOnHold.FlatAppearance.BorderSize = 0;
            this.btnActivateOnHold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnActivateOnHold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnActivateOnHold.Image = global::DorneRo.Properties.Resources.ic_play_white_50;
            this.btnActivateOnHold.Name = "btnActivateOnHold";
            this.formToolTip.SetToolTip(this.btnActivateOnHold, resources.GetString("btnActivateOnHold.ToolTip"));
            this.btnActivateOnHold.UseVisualStyleBackColor = false;
            this.btnActivateOnHold.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnCancel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnCancel, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnCancel, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCancel.Image = global::DorneRo.Properties.Resources.ic_cancel_white_50;
            this.btnCancel.Name = "btnCancel";
            this.formToolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnPrice
            // 
            this.btnPrice.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnPrice, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnPrice, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnPrice, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnPrice, "btnPrice");
            this.btnPrice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnPrice.FlatAppearance.BorderSize = 0;
            this.btnPrice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnPrice.Name = "btnPrice";
            this.formToolTip.SetToolTip(this.btnPrice, resources.GetString("btnPrice.ToolTip"));
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCashDrawer
            // 
            this.btnCashDrawer.BackColor = System.Drawing.Color.Transparent;
            this.transitionPayWith.SetDecoration(this.btnCashDrawer, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.btnCashDrawer, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.btnCashDrawer, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.btnCashDrawer, "btnCashDrawer");
            this.btnCashDrawer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnCashDrawer.FlatAppearance.BorderSize = 0;
            this.btnCashDrawer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCashDrawer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCashDrawer.Name = "btnCashDrawer";
            this.formToolTip.SetToolTip(this.btnCashDrawer, resources.GetString("btnCashDrawer.ToolTip"));
            this.btnCashDrawer.UseVisualStyleBackColor = false;
            this.btnCashDrawer.Click += new System.EventHandler(this.Func_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.customerGB);
            this.bottomPanel.Controls.Add(this.summaryGB);
            this.bottomPanel.Controls.Add(this.itemsGB);
            this.transitionOtherOptions.SetDecoration(this.bottomPanel, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.bottomPanel, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.bottomPanel, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Validar = false;
            // 
            // customerGB
            // 
            this.customerGB.Controls.Add(this.panelAddCustomer);
            this.customerGB.Controls.Add(this.panelCustomerInfo);
            this.transitionPayWith.SetDecoration(this.customerGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.customerGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.customerGB, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.customerGB, "customerGB");
            this.customerGB.Name = "customerGB";
            this.customerGB.TabStop = false;
            // 
            // summaryGB
            // 
            this.summaryGB.Controls.Add(this.lblPaidBackAmount);
            this.summaryGB.Controls.Add(this.lblSubtotal);
            this.summaryGB.Controls.Add(this.lblPaidBack);
            this.summaryGB.Controls.Add(this.lblTax);
            this.summaryGB.Controls.Add(this.totalAmountLbl);
            this.summaryGB.Controls.Add(this.lblDiscount);
            this.summaryGB.Controls.Add(this.lblDiscountAmount);
            this.summaryGB.Controls.Add(this.lblSubtotalAmount);
            this.summaryGB.Controls.Add(this.lblTaxAmount);
            this.transitionPayWith.SetDecoration(this.summaryGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.summaryGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.summaryGB, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.summaryGB, "summaryGB");
            this.summaryGB.Name = "summaryGB";
            this.summaryGB.TabStop = false;
            // 
            // itemsGB
            // 
            this.itemsGB.Controls.Add(this.logoPanel);
            this.itemsGB.Controls.Add(this.lblProducts);
            this.itemsGB.Controls.Add(this.lblItemsQuantity);
            this.itemsGB.Controls.Add(this.lblProductsQuantity);
            this.itemsGB.Controls.Add(this.lblItems);
            this.transitionPayWith.SetDecoration(this.itemsGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.itemsGB, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.itemsGB, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.itemsGB, "itemsGB");
            this.itemsGB.Name = "itemsGB";
            this.itemsGB.TabStop = false;
            // 
            // lblProducts
            // 
            resources.ApplyResources(this.lblProducts, "lblProducts");
            this.transitionPayWith.SetDecoration(this.lblProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblProducts, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblProducts, BunifuAnimatorNS.DecorationType.None);
            this.lblProducts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProducts.Name = "lblProducts";
            // 
            // lblItemsQuantity
            // 
            this.transitionPayWith.SetDecoration(this.lblItemsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblItemsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblItemsQuantity, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblItemsQuantity, "lblItemsQuantity");
            this.lblItemsQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblItemsQuantity.Name = "lblItemsQuantity";
            // 
            // lblProductsQuantity
            // 
            this.transitionPayWith.SetDecoration(this.lblProductsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblProductsQuantity, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblProductsQuantity, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.lblProductsQuantity, "lblProductsQuantity");
            this.lblProductsQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductsQuantity.Name = "lblProductsQuantity";
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.transitionPayWith.SetDecoration(this.lblItems, BunifuAnimatorNS.DecorationType.None);
            this.transitionOtherOptions.SetDecoration(this.lblItems, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.lblItems, BunifuAnimatorNS.DecorationType.None);
            this.lblItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblItems.Name = "lblItems";
            // 
            // panelRightSide
            // 
            this.panelRightSide.Controls.Add(this.tlpGeneralOptions);
            this.transitionOtherOptions.SetDecoration(this.panelRightSide, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this.panelRightSide, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this.panelRightSide, BunifuAnimatorNS.DecorationType.None);
            resources.ApplyResources(this.panelRightSide, "panelRightSide");
            this.panelRightSide.Name = "panelRightSide";
            this.panelRightSide.Validar = false;
            // 
            // timerPromo
            // 
            this.timerPromo.Interval = 10;
            this.timerPromo.Tick += new System.EventHandler(this.Func_Tick);
            // 
            // transitionOtherOptions
            // 
            this.transitionOtherOptions.AnimationType = BunifuAnimatorNS.AnimationType.HorizBlind;
            this.transitionOtherOptions.Cursor = null;
            animation2.AnimateOnlyDifferences = true;
            animation2.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation3.BlindCoeff")));
            animation2.LeafCoeff = 0F;
            animation2.MaxTime = 1F;
            animation2.MinTime = 0F;
            animation2.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation3.MosaicCoeff")));
            animation2.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation3.MosaicShift")));
            animation2.MosaicSize = 0;
            animation2.Padding = new System.Windows.Forms.Padding(0);
            animation2.RotateCoeff = 0F;
            animation2.RotateLimit = 0F;
            animation2.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation3.ScaleCoeff")));
            animation2.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation3.SlideCoeff")));
            animation2.TimeCoeff = 0F;
            animation2.TransparencyCoeff = 0F;
            this.transitionOtherOptions.DefaultAnimation = animation2;
            this.transitionOtherOptions.Interval = 8;
            this.transitionOtherOptions.MaxAnimationTime = 300;
            // 
            // transitionPayWith
            // 
            this.transitionPayWith.AnimationType = BunifuAnimatorNS.AnimationType.HorizBlind;
            this.transitionPayWith.Cursor = null;
            animation3.AnimateOnlyDifferences = true;
            animation3.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation2.BlindCoeff")));
            animation3.LeafCoeff = 0F;
            animation3.MaxTime = 1F;
            animation3.MinTime = 0F;
            animation3.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation2.MosaicCoeff")));
            animation3.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation2.MosaicShift")));
            animation3.MosaicSize = 0;
            animation3.Padding = new System.Windows.Forms.Padding(0);
            animation3.RotateCoeff = 0F;
            animation3.RotateLimit = 0F;
            animation3.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation2.ScaleCoeff")));
            animation3.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation2.SlideCoeff")));
            animation3.TimeCoeff = 0F;
            animation3.TransparencyCoeff = 0F;
            this.transitionPayWith.DefaultAnimation = animation3;
            this.transitionPayWith.Interval = 8;
            this.transitionPayWith.MaxAnimationTime = 300;
            // 
            // PosFormDemo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.panelRightSide);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.panelRightSideOptions);
            this.Controls.Add(this.panelTop);
            this.transitionOtherOptions.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.transitionManagerOptions.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.transitionPayWith.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.KeyPreview = true;
            this.Name = "PosFormDemo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.PosFormDemo_Deactivate);
            this.Load += new System.EventHandler(this.PosFormDemo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.tlpGeneralOptions.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTopLeft.ResumeLayout(false);
            this.panelTopLeft.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearchProduct)).EndInit();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            this.panelAddCustomer.ResumeLayout(false);
            this.panelCustomerInfo.ResumeLayout(false);
            this.panelCustomerInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomerAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).EndInit();
            this.logoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.panelRightSideOptions.ResumeLayout(false);
            this.tlpRightSideOptions.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.customerGB.ResumeLayout(false);
            this.summaryGB.ResumeLayout(false);
            this.summaryGB.PerformLayout();
            this.itemsGB.ResumeLayout(false);
            this.itemsGB.PerformLayout();
            this.panelRightSide.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
