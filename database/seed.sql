-- Rows a first start needs, standing in for the back office that fills them in a shop.
-- Company 0001 (its catalog code cia_rdatos is also 0001; the invoice code takes characters 3-4 of
-- the catalog code, so it has 4 characters), cost centre 01, cashbox 01, cashier 01. The cashbox code has
-- 2 characters: the fiscal printers get "00" + the code and take 4 characters.
-- Login: user "ADMIN" (or cashier code "01"), password "1234"; supervisor password "9999".
-- The user's password is stored the way Utilities.Encrypt (004) makes it: each character c becomes
-- the character |c - 250|, so "1234" is stored as 'ÉÈÇÆ'. The supervisor password is compared as
-- typed (SupervisorModel), so it is stored as it is.

INSERT INTO sis_companias (cia_codigo, cia_nombre, cia_direccion, cia_ciudad, cia_telefonos, cia_rnc, cia_status, cia_rdatos, cia_rcxc,
                           cia_visible, cia_webemail, cia_slogan, cia_propietario, cia_facturacionelectronica, cia_multimoneda, cia_multimoneda_fact, id_moneda, id_moneda_local, id_segunda_moneda, cia_expira)
VALUES ('0001', 'DORNERO DEMO SRL', 'C/ Principal #1', 'Santo Domingo', '809-555-0100', '131000001', 'A', '0001', '0001',
        'S', 'ventas@dornero.example', 'Su tienda de confianza', 'Dornero Demo', true, 1, true, 1, 1, 2, '2099-12-31');

INSERT INTO sis_usuarios (usua_item, usua_tipo, usua_cajero, usua_login, usua_clave, usua_nombre, vend_codigo, usua_venta, usu_caja, usua_precio_predet, usua_cambiar_itbis, set_desc_producto)
VALUES (1, 1, '01', 'ADMIN', 'ÉÈÇÆ', 'ADMINISTRADOR', 'V01', 1, '01', '1', 0, false);
INSERT INTO sis_mov_cia (cia_codigo, usua_item, predeterminada, set_factura_consolidada_puntoventa) VALUES ('0001', 1, true, false);

-- general (inv_setgeneral + cab_setup), company (cia_setup) and orders settings
-- GENERALX: position 1 = apply tax (1), position 9 blank = no control of prices under the minimum,
-- positions 26-28 = quotation days (015).
INSERT INTO inv_setgeneral (cia_codigo, generalx, reservar_apartado) VALUES ('0001', '1                        015', false);
INSERT INTO cab_setup (cia_codigo, set_validavendpvexpress, set_usarcodbarraprod, set_imprimenomciarollo, set_existencia, set_buscar_prodexpress, set_buscar_prodexpresspor, set_uso_teclaf9)
VALUES ('0001', 0, true, true, 1, 1, 1, 1);
-- Weight barcodes (EAN-13): prefix 20, a 5-digit product code (inv_longcodpeso 2), the weight in
-- thousandths of a pound (inv_longdecpeso 2: 3 decimals) and the check digit, which the last-digit
-- setting drops; the code's leading zeros are dropped, so 2003001012506 is product 3001, 1.250 LB.
INSERT INTO cia_setup (cia_codigo, inv_almventaexpress, inv_usapesoelectronico, inv_identpesoe, inv_longlibpesoe, inv_longcodpeso, inv_longdecpeso, inv_eliminaultcero,
                       inv_quitarcerosinicialespeso, inv_porciento_apartado, inv_condicion_dias_apartado, sis_nota1, sis_nota2, sis_politica_cambios)
VALUES ('0001', '001', 1, '20', 2, 2, 2, 1, 1, 10, 30, 'Gracias por su compra', 'Vuelva pronto', 'Cambios en 30 dias con su factura');
INSERT INTO inv_conf_pedidos (cia_codigo, manejo_estados, reservar_cantidad) VALUES ('0001', false, false);
INSERT INTO inv_set_secuencias (cia_codigo, sec_ventas, sec_devoluciones, sec_pedidos, sec_cotizaciones, sec_solicitudcotizaciones, sec_apartados) VALUES ('0001', 1, 1, 1, 1, 1, 1);
-- Cash and credit invoices share one code format (2 characters + 8 digits): credit invoices count
-- from 50000001, away from the cash ones.
INSERT INTO inv_sec_ventas (cia_codigo, numcen, sec_contado, sec_credito) VALUES ('0001', '01', 0, 50000000);
INSERT INTO inv_sec_devoluciones (cia_codigo, numcen, sec_devolucion) VALUES ('0001', '01', 1);
INSERT INTO inv_secuencias (cia_codigo, numcen, sec_facturaespera) VALUES ('0001', '01', 0);
INSERT INTO inv_sec_apartado (cia_codigo, numcen, sec_apartado) VALUES ('0001', '01', 1);
-- customers are searched by every field (clie_buscarpor 10, "Todas") for the text typed (condicion_busqueda 3, "Que contenga")
INSERT INTO cxc_set_clientes (cia_codigo, sec_clientes, tip_auto, zon_auto, ven_auto, cob_auto, credito_auto, clie_buscarpor, condicion_busqueda)
VALUES ('0001', 3, '01', '01', 'V01', '01', 'N', 10, 3);
INSERT INTO vtas.configuracion_boletas (cia_codigo, activado, generar_pos) VALUES ('0001', false, false);

-- cost centre, warehouse
INSERT INTO cntrecen (cia_codigo, numecen, desccen, centro_direccion, centro_telefonos) VALUES ('0001', '01', 'PRINCIPAL', 'C/ Principal #1', '809-555-0100');
INSERT INTO sis_usu_centros (cia_codigo, numcen, usua_item) VALUES ('0001', '01', 1);
INSERT INTO inv_almacenes (cia_codigo, alma_codigo, alma_nombre, alma_status) VALUES ('0001', '001', 'ALMACEN PRINCIPAL', 'A');
INSERT INTO sis_usu_almacen (cia_codigo, alma_codigo, usua_item, predeterminado) VALUES ('0001', '001', 1, true);

-- cashier, cashbox and their links to the user; the cash drawer opens through the default printer (caja_cajon_conexion 1), on a fiscal printer drawer 1 (caja_puertoserie)
INSERT INTO inv_cajeros (cia_codigo, caje_codigo, caje_nombre, caje_maxpordesc, caje_solclaveqprodpv, caje_solclavedev, caje_ponerfactespera, caje_quitarfactespera,
                         caje_borrarfactespera, caje_f1_puntoventa, caje_cambiar_cantidad, caje_abrir_cajon, caje_reimpfactura, caje_egreso_caja, caje_cambiar_precio, cajero_status, factura_credito)
VALUES ('0001', '01', 'CAJERO PRINCIPAL', 10, 0, 0, false, false, false, true, false, false, false, false, false, 'A', false);
INSERT INTO inv_cajas (cia_codigo, codigo, caja_cod, caja_nom, impresora, numcen, caja_almacen, caja_imprimefco, caja_imprimefcr, caja_copiasfco, caja_copiasfcr, caja_imprimencf,
                       caja_tiponcfdefault, caja_maxventaespera, caja_fiscal, caja_facturacionelectronica, caja_seccuadreexpress, caja_clientecontado, inv_precioventaexpress, caja_formatoimp,
                       caja_cajon_conexion, caja_pos_conectado_quaberix, caja_puertoserie)
VALUES ('0001', 1, '01', 'CAJA 01', 'DorneRo', '01', '001', 1, 1, 1, 1, 1, 2, 10, 0, false, 0, '', '1', 'inv_r_express_factura', 1, true, 1);
INSERT INTO inv_cajas_opciones (cia_codigo, caja_codigo) VALUES ('0001', 1);
-- the cashbox's Quaberix terminal (the cashbox is connected to it above); the local settings screen sets it up
INSERT INTO vtas.configuracion_quaberix (cia_codigo, caja_codigo, merchant_id, terminal_id, url_1, url_2, auth_1, auth_2, connect_timeout, send_timeout, receive_timeout)
VALUES ('0001', '01', '000000001', '00000001', '127.0.0.1', '127.0.0.1', 'dornero', 'dornero', 30, '30', '30');
INSERT INTO inv_caja01 (cia_codigo, caja_cod, caja_nota1, caja_nota2, caja_secftco, caja_secftcr, caja_secdevoluciones)
VALUES ('0001', '01', 'Gracias por su compra', '', 0, 50000000, 0);
INSERT INTO sis_usu_cajas (usua_item, cia_codigo, caja_codigo, predeterminado) VALUES (1, '0001', '01', true);
INSERT INTO inv_cajeros_cajas (cia_codigo, caje_codigo, caja_codigo, predeterminado) VALUES ('0001', '01', '01', true);
-- card terminal operations offered on cashbox 01 (the tags of the card form's buttons)
INSERT INTO cajavspos (cia_codigo, caja_cod, descripcion)
VALUES ('0001', '01', 'COBRAR'), ('0001', '01', 'CONSULTAR TARJETA'), ('0001', '01', 'COBRO DIFERIDO'),
       ('0001', '01', 'VENTA TPAGO'), ('0001', '01', 'LEALTAD'), ('0001', '01', 'CONSULTAR ULTIMA TRANSACCION');
-- card voucher suppliers, numbered as Cashbox.VoucherSupplierId numbers them
INSERT INTO proveedores_vouchers (codigo, nombre) VALUES (1, 'CARDNET'), (2, 'QUABERIX');
-- card voucher formats of CardNet (provider 1) and Quaberix (provider 2): sale (type 1), refund (2), closure (3) and
-- annulment (4), as the card operation dialog asks for them; each names a file in 011_DorneRo/Reports
INSERT INTO formatos_impresion_pos (codigo, reporte_nombre, tipo, descripcion, codigo_proveedor)
VALUES (1, 'inv_r_express_voucher', 1, 'Voucher de tarjeta', 1), (2, 'inv_r_express_voucher', 1, 'Voucher de tarjeta', 2),
       (3, 'inv_r_express_voucher', 2, 'Voucher de devolución', 1), (4, 'inv_r_express_voucher', 2, 'Voucher de devolución', 2),
       (5, 'inv_r_express_voucher', 3, 'Voucher de cierre', 1), (6, 'inv_r_express_voucher', 3, 'Voucher de cierre', 2),
       (7, 'inv_r_express_voucher', 4, 'Voucher de anulación', 1), (8, 'inv_r_express_voucher', 4, 'Voucher de anulación', 2);
INSERT INTO sysforma (id_forma, prg_codigo, descripcion_rep, nombre_rep, nota_rep, predeterminado) VALUES (1, 'POS', 'Formato factura', 'inv_r_express_factura.RPT', '', true);

-- seller and supervisor (password "9999")
INSERT INTO cxc_vendedores (cia_codigo, vend_codigo, vend_nombre, vend_comision, vend_status, vend_clave) VALUES ('0001', 'V01', 'VENDEDOR MOSTRADOR', 1, 1, '1111');
INSERT INTO inv_supervisores (cia_codigo, spv_codigo, spv_nombre, spv_clave, spv_borraritem, spv_modificarfactura, spv_anularfactura, spv_descuento, spv_cambiarprecio,
                              spv_porcdescuento, spv_ventasinexistencia, spv_borrarfactespera, spv_preciominimo, spv_preciocosto, spv_f1ptoventa, spv_cambiarcantidad,
                              spv_reimprimirfactura, spv_autorizarsalida, spv_cancelarfactura, spv_expiraclave, spv_anularvoucher, spv_devolvervoucher, spv_fechaclave)
VALUES ('0001', 'S01', 'SUPERVISOR', '9999', true, true, true, true, true, 50, true, true, true, true, true, true, true, true, true, 0, true, true, CURRENT_DATE);

-- currencies
INSERT INTO sis_monedas (mon_id, mon_codigo, mon_nombre, mon_estado, mon_tasa, mon_simbolo, mon_factor, mon_moneda_pais, mon_usarencaja, mon_usarencompra, mon_usarenfacturacion, mon_descripcioncorta)
VALUES (1, 'DOP', 'PESO DOMINICANO', 'A', 1, 'RD', '*', true, true, true, true, 'DOP'),
       (2, 'USD', 'DOLAR ESTADOUNIDENSE', 'A', 60.5, 'US', '*', false, true, true, true, 'USD');
INSERT INTO sis_denominaciones (codigo, tipo, valor) VALUES (1, 'B', 2000), (2, 'B', 1000), (3, 'B', 500), (4, 'B', 200), (5, 'B', 100), (6, 'B', 50), (7, 'M', 25), (8, 'M', 10), (9, 'M', 5), (10, 'M', 1);

-- tax classes (ITBIS 18%, reduced 16%, exempt)
INSERT INTO inv_clasificacion_impuesto (id_clasificacion, descripcion, identificador, fecha_desde, fecha_hasta, itbis)
VALUES (1, 'ITBIS 18%', 'G', '2000-01-01', '2099-12-31', 18),
       (2, 'ITBIS 16%', 'R', '2000-01-01', '2099-12-31', 16),
       (3, 'EXENTO', 'E', '2000-01-01', '2099-12-31', 0);

-- products with barcodes, prices and stock; prod_itbis 'S' taxed, 'N' exempt (the sale reads 'N' as no tax);
-- prod_neto 'N' is a net price that takes no discount
INSERT INTO inv_departamentos (cia_codigo, codigo, depa_codigo, depa_nombre) VALUES ('0001', 1, '01', 'COLMADO'), ('0001', 2, '02', 'BEBIDAS');
INSERT INTO inv_unidades (id_unidad, unid_nombre) VALUES (1, 'UND'), (2, 'PACA'), (3, 'LB');
INSERT INTO inv_productos (cia_codigo, recno, prod_codigo, prod_referencia, prod_nombre, prod_marca, prod_unidad, id_unidad, prod_codbarra, depa_codigo, sdepa_codigo,
                           prod_itbis, prod_clasif_impuesto, prod_inventario, prod_status, prod_venta, prod_neto, prod_fraccionado, prod_existencia,
                           prod_cospromed, prod_cosultimo, prod_precio1, prod_precio2, prod_precio3, prod_precio4)
VALUES ('0001', 1, '000001', '1001', 'ARROZ SELECTO 5 LB', 'SELECTO', 'UND', 1, '7460000000011', '01', '01', 'S', 1, 'S', 'S', 'S', 'N', 'N', 100, 150, 150, 225, 220, 215, 210),
       ('0001', 2, '000002', '1002', 'ACEITE DE SOJA 1 LT', 'CRISOL', 'UND', 1, '7460000000028', '01', '01', 'S', 1, 'S', 'S', 'S', 'S', 'N', 50, 180, 180, 260, 255, 250, 245),
       ('0001', 3, '000003', '2001', 'AGUA PURIFICADA 20 OZ', 'PLANETA AZUL', 'UND', 1, '7460000000035', '02', '01', 'N', 3, 'S', 'S', 'S', 'N', 'N', 240, 12, 12, 25, 25, 25, 25),
       ('0001', 4, '000004', '2002', 'REFRESCO COLA 2 LT', 'COLA', 'UND', 1, '7460000000042', '02', '01', 'S', 1, 'S', 'S', 'S', 'N', 'N', 60, 70, 70, 110, 105, 100, 100);
-- 1003 is SNAP/EBT eligible, 3001 is sold by weight, GIFTCARD is the gift card sold at any amount
INSERT INTO inv_productos (cia_codigo, recno, prod_codigo, prod_referencia, prod_nombre, prod_marca, prod_unidad, id_unidad, prod_codbarra, depa_codigo, sdepa_codigo,
                           prod_itbis, prod_clasif_impuesto, prod_inventario, prod_status, prod_venta, prod_neto, prod_fraccionado, prod_existencia,
                           prod_cospromed, prod_cosultimo, prod_precio1, prod_precio2, prod_precio3, prod_precio4, aplica_ebt, prod_pesado)
VALUES ('0001', 5, '000005', '1003', 'LECHE EN POLVO 360 G', 'LA VAQUITA', 'UND', 1, '7460000000059', '01', '01', 'S', 1, 'S', 'S', 'S', 'N', 'N', 80, 200, 200, 300, 295, 290, 285, true, 0),
       ('0001', 6, '000006', '3001', 'QUESO DE FREIR (LB)', 'GEO', 'LB', 3, '', '01', '01', 'S', 1, 'S', 'S', 'S', 'N', 'S', 150, 120, 120, 180, 180, 180, 180, false, 1),
       ('0001', 7, '000007', 'GIFTCARD', 'TARJETA DE REGALO', '', 'UND', 1, '', '01', '01', 'N', 3, 'N', 'S', 'S', 'N', 'N', 0, 0, 0, 0, 0, 0, 0, false, 0);
INSERT INTO inv_productos_codbarras (cia_codigo, prod_referencia, codigo_barra)
VALUES ('0001', '1001', '7460000000011'), ('0001', '1002', '7460000000028'), ('0001', '2001', '7460000000035'), ('0001', '2002', '7460000000042'), ('0001', '1003', '7460000000059');
-- the user's departments (restaurant product search)
INSERT INTO sis_usu_departamento (cia_codigo, depa_codigo, usua_item) VALUES ('0001', '01', 1), ('0001', '02', 1);
INSERT INTO inv_unidadest (cia_codigo, prod_referencia, id_unidad, unid_codigo, unid_barra, unid_precio1, unid_precio2, unid_precio3, unid_precio4, unid_factor, unid_activa)
VALUES ('0001', '2001', 2, 'PACA', '7460000000134', 280, 280, 280, 280, 12, true);
-- combo C01 (Alt+Y on the sale screen): a bag of rice and a cola, RD$320.00
INSERT INTO inv_kit_head (cia_codigo, kit_codigo, kit_nombre, kit_fecha, kit_precio, kit_modificable, kit_imprim) VALUES ('0001', 'C01', 'COMBO ARROZ Y REFRESCO', '2024-01-01', 320, true, true);
INSERT INTO inv_kit_item (cia_codigo, kit_codigo, prod_referencia, prod_cantidad, prod_precio, prod_preciov) VALUES ('0001', 'C01', '1001', 1, 190.678, 225), ('0001', 'C01', '2002', 1, 80.5085, 95);

-- customers (B01 needs an RNC; the others buy with B02)
INSERT INTO cxc_clientes (cia_codigo, clie_codigo, clie_nombre, clie_razonsocial, clie_cedula, clie_direccion, clie_ciudad, clie_telefonos, clie_mail,
                          clie_tpncf, clie_status, clie_limite, clie_balance, clie_descuento, clie_condiciones, vend_codigo, tipo_cxc, clie_credito)
VALUES ('0001', '000001', 'CLIENTE CONTADO', 'CLIENTE CONTADO', '', 'Santo Domingo', 'Santo Domingo', '', '', '02', 'A', 0, 0, 0, 0, 'V01', '01', 'N'),
       ('0001', '000002', 'FERRETERIA EL MARTILLO SRL', 'FERRETERIA EL MARTILLO SRL', '101000002', 'Av. Duarte #20', 'Santiago', '809-555-0200', 'compras@martillo.example', '01', 'A', 50000, 0, 0, 30, 'V01', '01', 'N'),
       ('0001', '000003', 'JUAN PEREZ', 'JUAN PEREZ', '00100000001', 'C/ 2 #5', 'Santo Domingo', '809-555-0300', 'juan@correo.example', '02', 'A', 10000, 0, 5, 15, 'V01', '01', 'N');
INSERT INTO cxc_clientes_centro (cia_codigo, clie_codigo, numcen) VALUES ('0001', '000001', '01'), ('0001', '000002', '01'), ('0001', '000003', '01');
INSERT INTO cxc_rnc_clientes (rnc, nombre, direccion, telefono, tipo_ncf) VALUES ('101000002', 'FERRETERIA EL MARTILLO SRL', 'Av. Duarte #20', '809-555-0200', 1);
-- loyalty card 7000000001 of JUAN PEREZ; its type 1 earns a point for each RD$100 of a cash sale's net amount
INSERT INTO cxc_config_tarpref (cia_codigo, codigo_tiptar, generar_puntos, puntos_o_porc, ptos_x_monto, montofactura, puntos_generados, monto_brutoneto)
VALUES ('0001', 1, true, 1, true, 100, 1, 2);
INSERT INTO cxc_tarjeta_pref (cia_codigo, codigo, id_tarjeta, codigo_tiptar, estado, clie_codigo, fecha_asignacion) VALUES ('0001', 1, '7000000001', 1, 'A', '000003', '2024-01-01');
UPDATE cxc_clientes SET codigo_tarjeta = 1 WHERE cia_codigo = '0001' AND clie_codigo = '000003';

-- NCF ranges: B01 (credito fiscal), B02 (consumo), B04 (notas de credito), company-wide and for cashbox 01
INSERT INTO dgii.h_secuenciancf (id, cia_codigo, numero_solicitud, fecha_emision, fecha_vencimiento, distribuir_por_caja)
VALUES (1, '0001', 1001, '2024-01-01', '2099-12-31', false),
       (2, '0001', 1002, '2024-01-01', '2099-12-31', false),
       (3, '0001', 1003, '2024-01-01', '2099-12-31', false);
INSERT INTO dgii.d_secuenciancf_01 (id, serie, secuencia_inicial, secuencia_final, secuencia_actual, secuencia_aviso, cantidad_usada) VALUES (1, 'B', 1, 5000, 1, 50, 0);
INSERT INTO dgii.d_secuenciancf_02 (id, serie, secuencia_inicial, secuencia_final, secuencia_actual, secuencia_aviso, cantidad_usada) VALUES (2, 'B', 1, 50000, 1, 100, 0);
INSERT INTO dgii.d_secuenciancf_04 (id, serie, secuencia_inicial, secuencia_final, secuencia_actual, secuencia_aviso, cantidad_usada) VALUES (3, 'B', 1, 5000, 1, 50, 0);
INSERT INTO dgii.d_secuenciancf_caja_01 (id, cia_codigo, tipo_ncf, secuencia_inicial, secuencia_final, secuencia_actual, secuencia_aviso)
VALUES (1, '0001', '01', 1, 5000, 0, 50), (2, '0001', '02', 1, 50000, 0, 100), (3, '0001', '04', 1, 5000, 0, 50);

-- e-CF: the company's signing service (the local stand-in on port 5080) and e-NCF ranges
INSERT INTO sis.configuracion_fe (cia_codigo, provider_type, endpoint_firmar_cfe, username, userpassword, api_key, activa, cantidad_intentos_valida_encf)
VALUES ('0001', 'Etaxcore', 'http://127.0.0.1:5080/api/ecf', 'dornero', 'dornero', 'local-key', true, 3);
INSERT INTO dgii.secuencia_cfe (id, cia_codigo, tipo, serie, secuencia_inicial, secuencia_final, secuencia_actual, secuencia_aviso, fecha_vencimiento, activa)
VALUES (1, '0001', '31', 'E', 1, 10000, 0, 100, '2099-12-31', true),
       (2, '0001', '32', 'E', 1, 100000, 0, 100, '2099-12-31', true),
       (3, '0001', '34', 'E', 1, 10000, 0, 100, '2099-12-31', true);
INSERT INTO dgii.tipos_modificacionecf (id, nombre) VALUES (1, 'Anulacion'), (2, 'Correccion de texto'), (3, 'Correccion de montos'), (4, 'Reemplazo de NCF');

-- return types, card types, credit note types
INSERT INTO sis_tipos_devoluciones (tipo_dev_id, tipo_dev_nombre, tipo_dev_nota, tipo_dev_fecha) VALUES (1, 'DEVOLUCION', '', '2024-01-01');
INSERT INTO sis_tipo_tarjeta (cia_codigo, codigo, descripcion, nombre_cardnet, nombre_quaberix) VALUES ('0001', 1, 'VISA', 'VISA', 'VISA'), ('0001', 2, 'MASTERCARD', 'MASTERCARD', 'MASTERCARD'),
       ('0001', 3, 'EBT', 'EBT', 'EBT');
-- the SNAP/EBT program: eligible lines paid without their tax, partial payments allowed, card type EBT
INSERT INTO pos.programa_configuracion (id_configuracion, programa, codigo_estado, aplica_impuesto, aplicar_auto_primero, permitir_pago_parcial, validar_wic_apl, accion_falta_wic, codigo_tipo_tarjeta)
VALUES (1, 'SNAP/EBT', '', false, false, true, false, '', 3);
-- banks (card, cheque) and the company's bank accounts (transfers)
INSERT INTO cxc_bancos (cia_codigo, banc_codigo, banc_nombre) VALUES ('0001', '01', 'BANCO NACIONAL DEMO'), ('0001', '02', 'BANCO DEL CARIBE DEMO');
INSERT INTO cntrebat (cia_codigo, cueban, nomban, id_moneda, activo) VALUES ('0001', '100-200300-1', 'BANCO NACIONAL DEMO', 1, 1), ('0001', '200-400500-2', 'BANCO DEL CARIBE DEMO', 2, 1);
INSERT INTO cxc_tiposdoc (cia_codigo, tdoc_codigo, tdoc_nombre, tdoc_tipo, tdoc_debito, tdoc_credito, genera_ncf) VALUES ('0001', 'NC', 'NOTA DE CREDITO', 'NC', '', 'S', 1);
INSERT INTO cxc_cobradores (cia_codigo, cobr_codigo, cobr_nombre) VALUES ('0001', '01', 'COBRADOR OFICINA');
INSERT INTO cxc_secuencias (cia_codigo, numcen, sec_adelantos, sec_ncreditos, sec_letra, ncfdescri) VALUES ('0001', '01', 1, 2, 0, 0);
-- a credit note of customer 000003 with RD$500.00 left to use (the first of the credit note sequence)
INSERT INTO cxc_mov_head (cia_codigo, mov_transaccion, mov_codigo, mov_fecha, clie_codigo, clie_nombre, mov_monto, mov_balance, numcen, id_moneda, mov_tasa, caja, mov_status)
VALUES ('0001', 'NC', '0100000001', '2024-01-15', '000003', 'JUAN PEREZ', 500, 500, '01', 1, 1, '01', '');
