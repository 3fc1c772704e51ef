-- DorneRo database schema (PostgreSQL 15): every schema, table, column, view, sequence and
-- function that the SQL in 001_BellaDex and 004_BusinessLayer uses. Column names and types follow
-- how the code reads and writes them: rows are mapped to objects by column alias through JSON, so a
-- column read into an int property is an integer, a bool one a boolean, amounts are numeric.
-- Columns default to '', 0 or false so that rows written with only some columns read back into
-- non-nullable properties. Load with database/setup.sh (or psql -f schema.sql, then seed.sql).

CREATE SCHEMA IF NOT EXISTS dgii;
CREATE SCHEMA IF NOT EXISTS sis;
CREATE SCHEMA IF NOT EXISTS vtas;
CREATE SCHEMA IF NOT EXISTS pos;
CREATE SCHEMA IF NOT EXISTS caja;

CREATE TABLE bitacora_cuadres (
    accion varchar DEFAULT '',
    cuad_secuencia numeric(18,4) DEFAULT 0,
    terminal varchar DEFAULT '',
    usua_login varchar DEFAULT ''
);

CREATE TABLE bitacora_fact_canceladas (
    caja_cod varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    fecha_hora date,
    items varchar DEFAULT '',
    monto varchar DEFAULT '',
    motivo varchar DEFAULT '',
    secuencia_cuadre varchar DEFAULT '',
    spv_clave varchar DEFAULT '',
    usua_item varchar DEFAULT '',
    usua_login varchar DEFAULT ''
);

CREATE TABLE bitacora_supervisores (
    id serial,
    autorizacion varchar DEFAULT '',
    caja_cod varchar DEFAULT '',
    caja_nombre varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    caje_nombre varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    cuad_secuencia integer DEFAULT 0,
    fecha_hora timestamp,
    spv_codigo varchar DEFAULT '',
    spv_nombre varchar DEFAULT '',
    usua_item integer DEFAULT 0,
    usua_nombre varchar DEFAULT ''
);

CREATE TABLE cab_setup (
    cia_codigo varchar DEFAULT '',
    set_asterisco_consultaclientes boolean DEFAULT false,
    set_asterisco_consultaprod boolean DEFAULT false,
    set_autbonotarpref boolean DEFAULT false,
    set_autorizar_bonos_dev boolean DEFAULT false,
    set_autorizargiftcard boolean DEFAULT false,
    set_buscar_prodexpress integer DEFAULT 0,
    set_buscar_prodexpresspor integer DEFAULT 0,
    set_cambios_apartados boolean DEFAULT false,
    set_cliente_obligatorio_ptoventa boolean DEFAULT false,
    set_controlaperturaturnoscajero boolean DEFAULT false,
    set_controlar_fecha_cuadre boolean DEFAULT false,
    set_crear_clientes_crm boolean DEFAULT false,
    set_depositocierrecaja boolean DEFAULT false,
    set_dias_control_fecha_cuadre integer DEFAULT 0,
    set_elegir_und_ptoventa boolean DEFAULT false,
    set_existencia integer DEFAULT 0,
    set_fechaservidor boolean DEFAULT false,
    set_imprimenomciarollo boolean DEFAULT false,
    set_imprimir_copia_pago_tarjeta boolean DEFAULT false,
    set_imprimirnotaped_fact boolean DEFAULT false,
    set_no_usartecla_mas boolean DEFAULT false,
    set_nofiltrar_fact_espera boolean DEFAULT false,
    set_pedir_nombre_fact_espera boolean DEFAULT false,
    set_pedir_pin_vend_ptoventa boolean DEFAULT false,
    set_pedir_vend_ptoventa boolean DEFAULT false,
    set_pedirmotivo_cancelventa boolean DEFAULT false,
    set_pregunta_imprimir_ptovta boolean DEFAULT false,
    set_sumaritems_ptoventa boolean DEFAULT false,
    set_usar2darefprod boolean DEFAULT false,
    set_usar_unidades_puntoventa boolean DEFAULT false,
    set_usarcodbarraprod boolean DEFAULT false,
    set_uso_teclaf9 integer DEFAULT 0,
    set_valcantidad_fraccion boolean DEFAULT false,
    set_validar_nomnum_ptoventa boolean DEFAULT false,
    set_validavendpvexpress integer DEFAULT 0
);

CREATE TABLE caja.caja_comentarios_fiscales (
    alineado varchar DEFAULT '',
    codigo_barra boolean DEFAULT false,
    codigo_caja varchar DEFAULT '',
    codigo_compania varchar DEFAULT '',
    estilo varchar DEFAULT '',
    identificador varchar DEFAULT '',
    identificador_descripcion varchar DEFAULT '',
    identificador_entidad varchar DEFAULT '',
    identificador_label varchar DEFAULT '',
    orden integer DEFAULT 0,
    tipo_codigo_barra integer DEFAULT 0,
    tipo_comentario varchar DEFAULT ''
);

CREATE TABLE cajavspos (
    caja_cod varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    descripcion varchar DEFAULT ''
);

CREATE TABLE cia_setup (
    cia_codigo varchar DEFAULT '',
    inv_almventaexpress varchar DEFAULT '',
    inv_condicion_dias_apartado integer DEFAULT 0,
    inv_controlaperturaturnosusuarios boolean DEFAULT false,
    inv_eliminaultcero integer DEFAULT 0,
    inv_identpesoe varchar DEFAULT '',
    inv_longcodpeso integer DEFAULT 0,
    inv_longdecpeso integer DEFAULT 0,
    inv_longlibpesoe integer DEFAULT 0,
    inv_porbenmaxpre numeric(18,4) DEFAULT 0,
    inv_porciento_apartado numeric(18,4) DEFAULT 0,
    inv_quitarcerosinicialespeso integer DEFAULT 0,
    inv_tipo_salida_automatica integer DEFAULT 0,
    inv_usabonosdevcont boolean DEFAULT false,
    inv_usapesoelectronico integer DEFAULT 0,
    inv_ventasno numeric(18,4) DEFAULT 0,
    inv_ventassi numeric(18,4) DEFAULT 0,
    sis_nota1 varchar DEFAULT '',
    sis_nota2 varchar DEFAULT '',
    sis_nota7 varchar DEFAULT '',
    sis_nota8 varchar DEFAULT '',
    sis_politica_apartados varchar DEFAULT '',
    sis_politica_cambios varchar DEFAULT '',
    sis_politica_gift_card varchar DEFAULT '',
    sis_politica_notas_credito varchar DEFAULT '',
    sis_politica_regalos varchar DEFAULT ''
);

CREATE TABLE cntrebat (
    activo integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    cueban varchar DEFAULT '',
    id_moneda integer DEFAULT 0,
    nomban varchar DEFAULT ''
);

CREATE TABLE cntrecen (
    centro_direccion varchar DEFAULT '',
    centro_logo varchar DEFAULT '',
    centro_telefonos varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    desccen varchar DEFAULT '',
    numecen varchar DEFAULT ''
);

CREATE TABLE cxc_adelantos (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    clie_nombre varchar DEFAULT '',
    id_moneda integer DEFAULT 0,
    mov_autorizado varchar DEFAULT '',
    mov_balance numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_fecha date,
    mov_monto numeric(18,4) DEFAULT 0,
    mov_tasa numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE cxc_bancos (
    banc_codigo varchar DEFAULT '',
    banc_nombre varchar DEFAULT '',
    cia_codigo varchar DEFAULT ''
);

CREATE TABLE cxc_bonos_tarpref (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    codigo varchar DEFAULT '',
    codigo_tarjeta integer DEFAULT 0,
    mov_balance numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_estado varchar DEFAULT '',
    mov_fecha timestamp,
    mov_monto numeric(18,4) DEFAULT 0
);

CREATE TABLE cxc_cliecueban (
    actualizado boolean DEFAULT false,
    ban_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    cli_codigo varchar DEFAULT '',
    cue_estado varchar DEFAULT '',
    cue_numero varchar DEFAULT '',
    cue_predeterminada boolean DEFAULT false
);

CREATE TABLE cxc_cliente_tarpref (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    codigo_tarpref integer DEFAULT 0
);

CREATE TABLE cxc_clientes (
    cia_codigo varchar DEFAULT '',
    clie_autoriza integer DEFAULT 0,
    clie_balance numeric(18,4) DEFAULT 0,
    clie_beeper varchar DEFAULT '',
    clie_cedula varchar DEFAULT '',
    clie_ciudad varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    clie_condiciones integer DEFAULT 0,
    clie_credito varchar DEFAULT '',
    clie_descuento numeric(18,4) DEFAULT 0,
    clie_direccion varchar DEFAULT '',
    clie_empcod varchar DEFAULT '',
    clie_fauto date,
    clie_fax varchar DEFAULT '',
    clie_fup date,
    clie_limite numeric(18,4) DEFAULT 0,
    clie_mail varchar DEFAULT '',
    clie_mup numeric(18,4) DEFAULT 0,
    clie_nombre varchar DEFAULT '',
    clie_precio varchar DEFAULT '',
    clie_propietario varchar DEFAULT '',
    clie_razonsocial varchar DEFAULT '',
    clie_status varchar DEFAULT '',
    clie_telefonos varchar DEFAULT '',
    clie_tpncf varchar DEFAULT '',
    cobr_codigo varchar DEFAULT '',
    cod_tipo_cxc integer DEFAULT 0,
    codigo_tarjeta integer DEFAULT 0,
    id_ciudad numeric(18,4) DEFAULT 0,
    id_pais numeric(18,4) DEFAULT 0,
    id_provincia numeric(18,4) DEFAULT 0,
    id_sector numeric(18,4) DEFAULT 0,
    tipo_cxc varchar DEFAULT '',
    vend_codigo varchar DEFAULT '',
    zona_codigo varchar DEFAULT ''
);

CREATE TABLE cxc_clientes_centro (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE cxc_cobradores (
    cia_codigo varchar DEFAULT '',
    cobr_beeper varchar DEFAULT '',
    cobr_codigo varchar DEFAULT '',
    cobr_comision numeric(18,4) DEFAULT 0,
    cobr_direccion varchar DEFAULT '',
    cobr_nombre varchar DEFAULT '',
    cobr_telefono varchar DEFAULT ''
);

CREATE TABLE cxc_config_tarpref (
    boletas_generadas integer DEFAULT 0,
    bonos_nogeneran_ptos boolean DEFAULT false,
    cant_digitos_id integer DEFAULT 0,
    cantidad_minima integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo_tiptar integer DEFAULT 0,
    desc_fijo boolean DEFAULT false,
    desc_x_subcategoria boolean DEFAULT false,
    devolucion_facturas integer DEFAULT 0,
    diasvenc_bonos integer DEFAULT 0,
    disponibilidad_en_dias boolean DEFAULT false,
    disponibilidad_monacum boolean DEFAULT false,
    equivalencia_ptos integer DEFAULT 0,
    fecha_corte varchar DEFAULT '',
    fecha_disp integer DEFAULT 0,
    generar_descuento boolean DEFAULT false,
    generar_puntos boolean DEFAULT false,
    letras_iniciales varchar DEFAULT '',
    meses_corte integer DEFAULT 0,
    monto_brutoneto integer DEFAULT 0,
    monto_minimo_para_descuento numeric(18,4) DEFAULT 0,
    montofactura numeric(18,4) DEFAULT 0,
    periodo_vencimiento integer DEFAULT 0,
    porc_descfijo numeric(18,4) DEFAULT 0,
    porciento numeric(18,4) DEFAULT 0,
    ptos_boletas integer DEFAULT 0,
    ptos_pagos_saldo integer DEFAULT 0,
    ptos_x_monto boolean DEFAULT false,
    ptos_x_producto boolean DEFAULT false,
    ptos_x_subcategoria boolean DEFAULT false,
    puntos_generados integer DEFAULT 0,
    puntos_o_porc integer DEFAULT 0,
    usar_total_bono boolean DEFAULT false,
    vencimiento_ptos integer DEFAULT 0
);

CREATE TABLE cxc_egresos (
    caja varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    egre_beneficiario varchar DEFAULT '',
    egre_codigo varchar DEFAULT '',
    egre_fecha timestamp,
    egre_monto numeric(18,4) DEFAULT 0,
    egre_nota1 varchar DEFAULT '',
    egre_nota2 varchar DEFAULT '',
    egre_secuenciacuadre numeric(18,4) DEFAULT 0,
    egre_tipo varchar DEFAULT '',
    mov_anticipo varchar DEFAULT '',
    mov_datetime varchar DEFAULT '',
    mov_secuencia integer DEFAULT 0,
    mov_status varchar DEFAULT '',
    mov_usuario varchar DEFAULT '',
    numcen varchar DEFAULT '',
    tipo_codigo varchar DEFAULT ''
);

CREATE TABLE cxc_facturas (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    clie_nombre varchar DEFAULT '',
    fact_balance numeric(18,4) DEFAULT 0,
    fact_balc numeric(18,4) DEFAULT 0,
    fact_bruto numeric(18,4) DEFAULT 0,
    fact_codigo varchar DEFAULT '',
    fact_condiciones numeric(18,4) DEFAULT 0,
    fact_descuento numeric(18,4) DEFAULT 0,
    fact_fecha timestamp,
    fact_fup date,
    fact_itbis numeric(18,4) DEFAULT 0,
    fact_monto numeric(18,4) DEFAULT 0,
    fact_mup numeric(18,4) DEFAULT 0,
    fact_pagare varchar DEFAULT '',
    fact_sistema varchar DEFAULT '',
    fact_tipo varchar DEFAULT '',
    fact_vence timestamp,
    id_moneda integer DEFAULT 0,
    mov_capital numeric(18,4) DEFAULT 0,
    mov_tasa numeric(18,4) DEFAULT 0,
    mov_totbruto numeric(18,4) DEFAULT 0,
    mov_totneto numeric(18,4) DEFAULT 0,
    numcen varchar DEFAULT ''
);

CREATE TABLE cxc_giftcard (
    cia_codigo varchar DEFAULT '',
    codigo_giftcard serial,
    estado_giftcard varchar DEFAULT '',
    numero_giftcard varchar DEFAULT ''
);

CREATE TABLE cxc_mov_head (
    banc_codigock varchar DEFAULT '',
    banc_codigotj varchar DEFAULT '',
    caja varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    clie_direccion varchar DEFAULT '',
    clie_nombre varchar DEFAULT '',
    clie_telefonos varchar DEFAULT '',
    cobr_codigo varchar DEFAULT '',
    codigo_giftcard numeric(18,4) DEFAULT 0,
    depa_codigo varchar DEFAULT '',
    fecha_retencion varchar DEFAULT '',
    giftcard_activa boolean DEFAULT false,
    id_moneda integer DEFAULT 0,
    id_tipomodificacionecf integer DEFAULT 0,
    impuesto_selectivo numeric(18,4) DEFAULT 0,
    isr_percibido numeric(18,4) DEFAULT 0,
    itbis_percibido numeric(18,4) DEFAULT 0,
    itbis_retenido_terceros numeric(18,4) DEFAULT 0,
    mov_apartado varchar DEFAULT '',
    mov_autoriza varchar DEFAULT '',
    mov_balance numeric(18,4) DEFAULT 0,
    mov_balclie numeric(18,4) DEFAULT 0,
    mov_cajero varchar DEFAULT '',
    mov_cheqnum varchar DEFAULT '',
    mov_cheque numeric(18,4) DEFAULT 0,
    mov_cierre varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_codigoseguridadcfe varchar DEFAULT '',
    mov_comision numeric(18,4) DEFAULT 0,
    mov_comprobante varchar DEFAULT '',
    mov_cuenta varchar DEFAULT '',
    mov_cuentack varchar DEFAULT '',
    mov_cuentatj varchar DEFAULT '',
    mov_datetime date,
    mov_descuento numeric(18,4) DEFAULT 0,
    mov_devuelta numeric(18,4) DEFAULT 0,
    mov_efectivo numeric(18,4) DEFAULT 0,
    mov_factncf varchar DEFAULT '',
    mov_fecha timestamp,
    mov_fechacomp date,
    mov_fechafirmaencf varchar DEFAULT '',
    mov_fechancf date,
    mov_fechavencecfe varchar DEFAULT '',
    mov_itbis numeric(18,4) DEFAULT 0,
    mov_monto numeric(18,4) DEFAULT 0,
    mov_mora numeric(18,4) DEFAULT 0,
    mov_ncf varchar DEFAULT '',
    mov_ncfactura varchar DEFAULT '',
    mov_ncfelectronico varchar DEFAULT '',
    mov_nota1 varchar DEFAULT '',
    mov_nota2 varchar DEFAULT '',
    mov_otros numeric(18,4) DEFAULT 0,
    mov_otrosnota varchar DEFAULT '',
    mov_secuencia serial,
    mov_secuenciacuadre numeric(18,4) DEFAULT 0,
    mov_sistema varchar DEFAULT '',
    mov_status varchar DEFAULT '',
    mov_tarjeta numeric(18,4) DEFAULT 0,
    mov_tarjnum varchar DEFAULT '',
    mov_tasa numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    mov_urlncfelectronico varchar DEFAULT '',
    mov_usuario varchar DEFAULT '',
    mov_via_banco integer DEFAULT 0,
    numcen varchar DEFAULT '',
    numcen_factura varchar DEFAULT '',
    numero_giftcard varchar DEFAULT '',
    otros_impuestos numeric(18,4) DEFAULT 0,
    retencion_renta_terceros numeric(18,4) DEFAULT 0,
    tipo_ingreso numeric(18,4) DEFAULT 0
);

CREATE TABLE cxc_mov_item (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    clie_nombre varchar DEFAULT '',
    fact_codigo varchar DEFAULT '',
    fact_numcen varchar DEFAULT '',
    fact_pagare varchar DEFAULT '',
    item_balfactura numeric(18,4) DEFAULT 0,
    item_itbis numeric(18,4) DEFAULT 0,
    item_monto numeric(18,4) DEFAULT 0,
    item_nota varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_fecha date,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE cxc_mov_tarpref (
    balance_ptos integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    codigo_tarjeta integer DEFAULT 0,
    es_suma boolean DEFAULT false,
    mov_codigo varchar DEFAULT '',
    mov_estado varchar DEFAULT '',
    mov_fecha date,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT '',
    ptos_generados integer DEFAULT 0
);

CREATE TABLE cxc_rnc_clientes (
    direccion varchar DEFAULT '',
    nombre varchar DEFAULT '',
    rnc varchar DEFAULT '',
    telefono varchar DEFAULT '',
    tipo_ncf integer DEFAULT 0
);

CREATE TABLE cxc_secuencias (
    cia_codigo varchar DEFAULT '',
    ncfdescri numeric(18,4) DEFAULT 0,
    numcen varchar DEFAULT '',
    sec_adelantos numeric(18,4) DEFAULT 0,
    sec_letra numeric(18,4) DEFAULT 0,
    sec_ncreditos numeric(18,4) DEFAULT 0
);

CREATE TABLE cxc_set_clientes (
    busqueda_interactiva integer DEFAULT 0,
    cant_ck_devuelto integer DEFAULT 0,
    cant_fact_pendiente integer DEFAULT 0,
    cargar_busqueda integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clie_buscarpor integer DEFAULT 0,
    cob_auto varchar DEFAULT '',
    cod_auto varchar DEFAULT '',
    colorear_historialdetallado boolean DEFAULT false,
    cond_auto numeric(18,4) DEFAULT 0,
    condicion_busqueda integer DEFAULT 0,
    credito_auto varchar DEFAULT '',
    desc_auto numeric(18,4) DEFAULT 0,
    id_ciudad integer DEFAULT 0,
    id_pais integer DEFAULT 0,
    id_provincia integer DEFAULT 0,
    id_sector integer DEFAULT 0,
    itbis_auto varchar DEFAULT '',
    lim_auto numeric(18,4) DEFAULT 0,
    msg_auto varchar DEFAULT '',
    ncf_auto integer DEFAULT 0,
    porciento_retencion_gob numeric(18,4) DEFAULT 0,
    sec_clientes integer DEFAULT 0,
    szon_auto varchar DEFAULT '',
    tip_auto varchar DEFAULT '',
    tippre_auto varchar DEFAULT '',
    ven_auto varchar DEFAULT '',
    zon_auto varchar DEFAULT ''
);

CREATE TABLE cxc_tarjeta_pref (
    balance numeric(18,4) DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    codigo_recepcion integer DEFAULT 0,
    codigo_tiptar integer DEFAULT 0,
    estado varchar DEFAULT '',
    fecha_asignacion timestamp,
    id_tarjeta varchar DEFAULT ''
);

CREATE TABLE cxc_tiposdoc (
    cia_codigo varchar DEFAULT '',
    genera_ncf integer DEFAULT 0,
    tdoc_codigo varchar DEFAULT '',
    tdoc_credito varchar DEFAULT '',
    tdoc_debito varchar DEFAULT '',
    tdoc_nombre varchar DEFAULT '',
    tdoc_tipo varchar DEFAULT ''
);

CREATE TABLE cxc_vendedores (
    cia_codigo varchar DEFAULT '',
    vend_clave varchar DEFAULT '',
    vend_codigo varchar DEFAULT '',
    vend_comision numeric(18,4) DEFAULT 0,
    vend_descuento numeric(18,4) DEFAULT 0,
    vend_nombre varchar DEFAULT '',
    vend_pormayor boolean DEFAULT false,
    vend_status numeric(18,4) DEFAULT 0,
    vend_tipoventa integer DEFAULT 0,
    vend_usuario varchar DEFAULT ''
);

CREATE TABLE cxp_facturas (
    cia_codigo varchar DEFAULT '',
    fact_codigo varchar DEFAULT '',
    fact_fecha timestamp,
    fact_ncf varchar DEFAULT '',
    fact_tipo varchar DEFAULT ''
);

-- One table per cashbox (the code builds the name from the cashbox code).
CREATE TABLE dgii.d_secuenciancf_caja_01 (
    id integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    secuencia_actual integer DEFAULT 0,
    secuencia_aviso integer DEFAULT 0,
    secuencia_final integer DEFAULT 0,
    secuencia_inicial integer DEFAULT 0,
    tipo_ncf varchar DEFAULT ''
);

-- One table per NCF type (the code builds the name from the type).
CREATE TABLE dgii.d_secuenciancf_01 (
    id numeric(18,4) DEFAULT 0,
    cantidad_usada integer DEFAULT 0,
    secuencia_actual integer DEFAULT 0,
    secuencia_aviso integer DEFAULT 0,
    secuencia_final integer DEFAULT 0,
    secuencia_inicial integer DEFAULT 0,
    serie varchar DEFAULT ''
);

-- One table per NCF type (the code builds the name from the type).
CREATE TABLE dgii.d_secuenciancf_02 (
    id numeric(18,4) DEFAULT 0,
    cantidad_usada integer DEFAULT 0,
    secuencia_actual integer DEFAULT 0,
    secuencia_aviso integer DEFAULT 0,
    secuencia_final integer DEFAULT 0,
    secuencia_inicial integer DEFAULT 0,
    serie varchar DEFAULT ''
);

-- One table per NCF type (the code builds the name from the type).
CREATE TABLE dgii.d_secuenciancf_04 (
    id numeric(18,4) DEFAULT 0,
    cantidad_usada integer DEFAULT 0,
    secuencia_actual integer DEFAULT 0,
    secuencia_aviso integer DEFAULT 0,
    secuencia_final integer DEFAULT 0,
    secuencia_inicial integer DEFAULT 0,
    serie varchar DEFAULT ''
);

CREATE TABLE dgii.h_secuenciancf (
    id integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    distribuir_por_caja boolean DEFAULT false,
    fecha_emision varchar DEFAULT '',
    fecha_vencimiento timestamp,
    numero_solicitud integer DEFAULT 0
);

CREATE TABLE dgii.secuencia_cfe (
    id integer DEFAULT 0,
    activa boolean DEFAULT false,
    cia_codigo varchar DEFAULT '',
    fecha_vencimiento timestamp,
    secuencia_actual integer DEFAULT 0,
    secuencia_aviso integer DEFAULT 0,
    secuencia_final integer DEFAULT 0,
    secuencia_inicial integer DEFAULT 0,
    serie varchar DEFAULT '',
    tipo varchar DEFAULT ''
);

CREATE TABLE dgii.tipos_modificacionecf (
    id integer DEFAULT 0,
    nombre varchar DEFAULT ''
);

CREATE TABLE formatos_impresion_pos (
    codigo integer DEFAULT 0,
    codigo_proveedor integer DEFAULT 0,
    descripcion varchar DEFAULT '',
    reporte_nombre varchar DEFAULT '',
    tipo integer DEFAULT 0
);

CREATE TABLE inv_almacenes (
    alma_codigo varchar DEFAULT '',
    alma_nombre varchar DEFAULT '',
    alma_status varchar DEFAULT '',
    cia_codigo varchar DEFAULT ''
);

CREATE TABLE inv_aud_pedido (
    cia_codigo varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_estado varchar DEFAULT '',
    numcen varchar DEFAULT '',
    usua_item numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_avances (
    id integer DEFAULT 0,
    avance varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    doc_ciacodigo varchar DEFAULT '',
    doc_numcen varchar DEFAULT '',
    factura varchar DEFAULT '',
    fechaava timestamp,
    fechaft timestamp,
    id_moneda integer DEFAULT 0,
    montoava numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT '',
    tipo varchar DEFAULT ''
);

CREATE TABLE inv_bonificacion_clientes (
    cia_codigo varchar DEFAULT '',
    clie_codigo varchar DEFAULT '',
    codigo_bonificacion integer DEFAULT 0
);

CREATE TABLE inv_bonificacion_det (
    cantidad numeric(18,4) DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    descuento numeric(18,4) DEFAULT 0,
    id_unidad integer DEFAULT 0,
    precio numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT ''
);

CREATE TABLE inv_bonificacion_prod (
    aplica_para_descuento boolean DEFAULT false,
    cantidad_limite numeric(18,4) DEFAULT 0,
    cantidad_usada numeric(18,4) DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clasificacion_bonificacion integer DEFAULT 0,
    codigo integer DEFAULT 0,
    descripcion varchar DEFAULT '',
    id_unidad integer DEFAULT 0,
    mostrar_menu_bre boolean DEFAULT false,
    prod_cantidad numeric(18,4) DEFAULT 0,
    prod_estado integer DEFAULT 0,
    prod_fecha_expira timestamp,
    prod_fecha_inicial timestamp,
    prod_referencia varchar DEFAULT '',
    tipo_oferta integer DEFAULT 0
);

CREATE TABLE inv_bonificacion_tipcxc (
    cia_codigo varchar DEFAULT '',
    codigo_bonificacion integer DEFAULT 0,
    codigo_tipocxc integer DEFAULT 0
);

CREATE TABLE inv_cajas (
    caja_almacen varchar DEFAULT '',
    caja_aplicacobertura integer DEFAULT 0,
    caja_balanzaelectronica integer DEFAULT 0,
    caja_cajon_conexion integer DEFAULT 0,
    caja_clientecontado varchar DEFAULT '',
    caja_cod varchar DEFAULT '',
    caja_codusanota varchar DEFAULT '',
    caja_codusasec varchar DEFAULT '',
    caja_colshojarollo integer DEFAULT 0,
    caja_confimpresion integer DEFAULT 0,
    caja_confnotapie integer DEFAULT 0,
    caja_confsecft integer DEFAULT 0,
    caja_copiasfco integer DEFAULT 0,
    caja_copiasfcr integer DEFAULT 0,
    caja_facturacionelectronica boolean DEFAULT false,
    caja_fiscal integer DEFAULT 0,
    caja_formato_tirilla varchar DEFAULT '',
    caja_formato_voucher varchar DEFAULT '',
    caja_formatoimp varchar DEFAULT '',
    caja_importe_neto integer DEFAULT 0,
    caja_imprimefco integer DEFAULT 0,
    caja_imprimefcr integer DEFAULT 0,
    caja_imprimencf integer DEFAULT 0,
    caja_imprimir_voucher_pos boolean DEFAULT false,
    caja_logofiscal integer DEFAULT 0,
    caja_marcaimpresora integer DEFAULT 0,
    caja_maxventaespera integer DEFAULT 0,
    caja_nom varchar DEFAULT '',
    caja_pago_bono boolean DEFAULT false,
    caja_pago_cheque boolean DEFAULT false,
    caja_pago_deposito boolean DEFAULT false,
    caja_pago_documentos boolean DEFAULT false,
    caja_pago_efectivo boolean DEFAULT false,
    caja_pago_tarjeta boolean DEFAULT false,
    caja_porcientosi numeric(18,4) DEFAULT 0,
    caja_pos_conectado boolean DEFAULT false,
    caja_pos_conectado_quaberix boolean DEFAULT false,
    caja_pos_conectado_visanet boolean DEFAULT false,
    caja_puertofiscal integer DEFAULT 0,
    caja_puertoserie integer DEFAULT 0,
    caja_seccuadreexpress integer DEFAULT 0,
    caja_setcajon integer DEFAULT 0,
    caja_tiponcfdefault integer DEFAULT 0,
    caja_tipoprinter integer DEFAULT 0,
    caja_usadoslineas integer DEFAULT 0,
    caja_usapartado integer DEFAULT 0,
    caja_usardev_dev_bono integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    impresora varchar DEFAULT '',
    inv_precioventaexpress varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE inv_cajas_opciones (
    caja_codigo integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    opc_abrir_cajon boolean DEFAULT false,
    opc_anular_factura boolean DEFAULT false,
    opc_cambia_tipo_ncf boolean DEFAULT false,
    opc_cliente_preferencial boolean DEFAULT false,
    opc_combo_productos boolean DEFAULT false,
    opc_consulta_apartados boolean DEFAULT false,
    opc_cotizacion boolean DEFAULT false,
    opc_devolucion_sinfactura boolean DEFAULT false,
    opc_devolucion_sventa boolean DEFAULT false,
    opc_egreso_caja boolean DEFAULT false,
    opc_giftcard boolean DEFAULT false,
    opc_imprimir_boletas boolean DEFAULT false,
    opc_modificar_factura boolean DEFAULT false,
    opc_operaciones_lector_tarjeta boolean DEFAULT false,
    opc_pedidos boolean DEFAULT false,
    opc_pesar_producto boolean DEFAULT false,
    opc_precuadre_cajero boolean DEFAULT false,
    opc_recarga_electronica boolean DEFAULT false,
    opc_recibo_ingreso boolean DEFAULT false,
    opc_reimprimir_factura boolean DEFAULT false
);

-- One table per cashbox (the code builds the name from the cashbox code).
CREATE TABLE inv_caja01 (
    caja_cod varchar DEFAULT '',
    caja_nota1 varchar DEFAULT '',
    caja_nota2 varchar DEFAULT '',
    caja_nota3 varchar DEFAULT '',
    caja_nota4 varchar DEFAULT '',
    caja_secdevoluciones integer DEFAULT 0,
    caja_secftco integer DEFAULT 0,
    caja_secftcr integer DEFAULT 0,
    cia_codigo varchar DEFAULT ''
);

CREATE TABLE inv_cajeros (
    caje_abrir_cajon boolean DEFAULT false,
    caje_borrarfactespera boolean DEFAULT false,
    caje_cambiar_cantidad boolean DEFAULT false,
    caje_cambiar_precio boolean DEFAULT false,
    caje_codigo varchar DEFAULT '',
    caje_egreso_caja boolean DEFAULT false,
    caje_f1_puntoventa boolean DEFAULT false,
    caje_maxpordesc numeric(18,4) DEFAULT 0,
    caje_nombre varchar DEFAULT '',
    caje_ponerfactespera boolean DEFAULT false,
    caje_quitarfactespera boolean DEFAULT false,
    caje_reimpfactura boolean DEFAULT false,
    caje_solclavedev integer DEFAULT 0,
    caje_solclaveqprodpv integer DEFAULT 0,
    cajero_status varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    factura_credito boolean DEFAULT false
);

CREATE TABLE inv_cajeros_cajas (
    caja_codigo varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    predeterminado boolean DEFAULT false
);

CREATE TABLE inv_clasificacion_impuesto (
    descripcion varchar DEFAULT '',
    fecha_desde date,
    fecha_hasta date,
    id_clasificacion integer DEFAULT 0,
    identificador varchar DEFAULT '',
    itbis numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_claves (
    cia_codigo varchar DEFAULT '',
    clave_codigo varchar DEFAULT '',
    clave_no_puntos boolean DEFAULT false,
    clave_nombre varchar DEFAULT '',
    codigo integer DEFAULT 0
);

CREATE TABLE inv_conf_pedidos (
    cia_codigo varchar DEFAULT '',
    manejo_estados boolean DEFAULT false,
    reservar_cantidad boolean DEFAULT false
);

CREATE TABLE inv_cuadre_monedas (
    caje_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    cuad_codigo varchar DEFAULT '',
    mon_codigo varchar DEFAULT '',
    mon_tasa numeric(18,4) DEFAULT 0,
    monto numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_cuadres (
    caja_cod varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    caje_nombre varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    cuad_apertura_hora varchar DEFAULT '',
    cuad_apertura_usuario varchar DEFAULT '',
    cuad_aperturamanual_caja boolean DEFAULT false,
    cuad_bonos numeric(18,4) DEFAULT 0,
    cuad_bonosc numeric(18,4) DEFAULT 0,
    cuad_cheque numeric(18,4) DEFAULT 0,
    cuad_chequec numeric(18,4) DEFAULT 0,
    cuad_cierre varchar DEFAULT '',
    cuad_cierre_hora date,
    cuad_cierre_pc varchar DEFAULT '',
    cuad_cierre_usuario varchar DEFAULT '',
    cuad_codigo varchar DEFAULT '',
    cuad_creditoc numeric(18,4) DEFAULT 0,
    cuad_cuadrado integer DEFAULT 0,
    cuad_devolucion numeric(18,4) DEFAULT 0,
    cuad_devolucionc numeric(18,4) DEFAULT 0,
    cuad_diferencia numeric(18,4) DEFAULT 0,
    cuad_efectivo numeric(18,4) DEFAULT 0,
    cuad_efectivoc numeric(18,4) DEFAULT 0,
    cuad_egresosc numeric(18,4) DEFAULT 0,
    cuad_fecha timestamp,
    cuad_fondos numeric(18,4) DEFAULT 0,
    cuad_ingresosc numeric(18,4) DEFAULT 0,
    cuad_otrmone numeric(18,4) DEFAULT 0,
    cuad_pc_apertura varchar DEFAULT '',
    cuad_rma numeric(18,4) DEFAULT 0,
    cuad_rmac numeric(18,4) DEFAULT 0,
    cuad_secuencia numeric(18,4) DEFAULT 0,
    cuad_tarjeta numeric(18,4) DEFAULT 0,
    cuad_tarjetac numeric(18,4) DEFAULT 0,
    cuad_vtaconno numeric(18,4) DEFAULT 0,
    cuad_vtaconsi numeric(18,4) DEFAULT 0,
    numcen varchar DEFAULT ''
);

CREATE TABLE inv_departamentos (
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    depa_codigo varchar DEFAULT '',
    depa_imagen varchar DEFAULT '',
    depa_no_bar_restaurant boolean DEFAULT false,
    depa_nombre varchar DEFAULT ''
);

CREATE TABLE inv_desglose_cuadre (
    caje_codigo varchar DEFAULT '',
    cantidad numeric(18,4) DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    cuad_codigo varchar DEFAULT '',
    monto numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_det_ofertas (
    cantidad numeric(18,4) DEFAULT 0,
    cantidad_lim numeric(18,4) DEFAULT 0,
    cantidad_ofe numeric(18,4) DEFAULT 0,
    cantidad_usada numeric(18,4) DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    id_unidad integer DEFAULT 0,
    precio_ofe numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    prod_referencia2 varchar DEFAULT ''
);

CREATE TABLE inv_devvenc (
    cia_codigo varchar DEFAULT '',
    fact_codigo varchar DEFAULT '',
    id_moneda_montodevuelto numeric(18,4) DEFAULT 0,
    itbis_retenido_terceros numeric(18,4) DEFAULT 0,
    monto_devuelto numeric(18,4) DEFAULT 0,
    mov_cliesupln varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_esdevolucion boolean DEFAULT false,
    mov_fecha timestamp,
    mov_monto numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE inv_factura_temporal (
    alma_codigo varchar DEFAULT '',
    aplica_ebt boolean DEFAULT false,
    aplica_wic boolean DEFAULT false,
    cantidad_cabecera numeric(18,4) DEFAULT 0,
    cantidad_combo integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clasif_impuestos integer DEFAULT 0,
    codigo_bonificacion integer DEFAULT 0,
    codigo_oferta integer DEFAULT 0,
    costo_promedio numeric(18,4) DEFAULT 0,
    cuad_secuencia numeric(18,4) DEFAULT 0,
    id_bonificacion integer DEFAULT 0,
    id_unidad integer DEFAULT 0,
    item_autorizado boolean DEFAULT false,
    item_cantidad numeric(18,4) DEFAULT 0,
    item_costo numeric(18,4) DEFAULT 0,
    item_descuento numeric(18,4) DEFAULT 0,
    item_descuentop numeric(18,4) DEFAULT 0,
    item_fecha timestamp,
    item_formato integer DEFAULT 0,
    item_fraccionado boolean DEFAULT false,
    item_identificador varchar DEFAULT '',
    item_imprimir integer DEFAULT 0,
    item_impuesto varchar DEFAULT '',
    item_kit varchar DEFAULT '',
    item_mitbis varchar DEFAULT '',
    item_modificable boolean DEFAULT false,
    item_neto varchar DEFAULT '',
    item_nombre varchar DEFAULT '',
    item_oferta numeric(18,4) DEFAULT 0,
    item_pesado integer DEFAULT 0,
    item_precio numeric(18,4) DEFAULT 0,
    item_precio2 numeric(18,4) DEFAULT 0,
    item_precio2orig numeric(18,4) DEFAULT 0,
    item_precioorig numeric(18,4) DEFAULT 0,
    item_rebajar numeric(18,4) DEFAULT 0,
    item_registro numeric(18,4) DEFAULT 0,
    item_serial serial,
    item_tipo_oferta varchar DEFAULT '',
    item_unidad varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    nombre_kit varchar DEFAULT '',
    porc_desc_config numeric(18,4) DEFAULT 0,
    prod_precio numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    prod_referencia_bonificacion varchar DEFAULT '',
    tipo_oferta integer DEFAULT 0,
    ultimo_costo numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_hist_mone (
    cia_codigo varchar DEFAULT '',
    mon_datetime varchar DEFAULT '',
    mon_factor varchar DEFAULT '',
    mon_fecha date,
    mon_id integer DEFAULT 0,
    mon_tasa numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_kit_head (
    cia_codigo varchar DEFAULT '',
    kit_codigo varchar DEFAULT '',
    kit_costo numeric(18,4) DEFAULT 0,
    kit_fecha timestamp,
    kit_imprim boolean DEFAULT false,
    kit_modificable boolean DEFAULT false,
    kit_nombre varchar DEFAULT '',
    kit_precio numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_kit_item (
    cia_codigo varchar DEFAULT '',
    kit_codigo varchar DEFAULT '',
    prod_cantidad numeric(18,4) DEFAULT 0,
    prod_costo numeric(18,4) DEFAULT 0,
    prod_precio numeric(18,4) DEFAULT 0,
    prod_preciov numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT ''
);

CREATE TABLE inv_mov_detalle_pago (
    banco_codigo varchar DEFAULT '',
    cheque_referencia varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    documento_numero varchar DEFAULT '',
    documento_tipo varchar DEFAULT '',
    monto numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT '',
    pago_manual_tarjeta varchar DEFAULT '',
    tarjeta_nombre varchar DEFAULT '',
    tarjeta_tipo_id varchar DEFAULT '',
    tarjeta_vencimiento varchar DEFAULT ''
);

CREATE TABLE inv_mov_head (
    caja_cod varchar DEFAULT '',
    caje_codigo varchar DEFAULT '',
    cedula varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    codigo_repartidor varchar DEFAULT '',
    codigo_tarpref integer DEFAULT 0,
    contrato varchar DEFAULT '',
    des varchar DEFAULT '',
    det01 varchar DEFAULT '',
    det03 varchar DEFAULT '',
    detalle varchar DEFAULT '',
    fact_codigo varchar DEFAULT '',
    id_moneda integer DEFAULT 0,
    id_tipomodificacionecf integer DEFAULT 0,
    mov_apartado varchar DEFAULT '',
    mov_autorizado varchar DEFAULT '',
    mov_balance numeric(18,4) DEFAULT 0,
    mov_bancoc varchar DEFAULT '',
    mov_bancot varchar DEFAULT '',
    mov_benef varchar DEFAULT '',
    mov_bono_empresarial numeric(18,4) DEFAULT 0,
    mov_bonos numeric(18,4) DEFAULT 0,
    mov_bruto numeric(18,4) DEFAULT 0,
    mov_cheque numeric(18,4) DEFAULT 0,
    mov_cliesupl varchar DEFAULT '',
    mov_cliesuplc varchar DEFAULT '',
    mov_cliesupld varchar DEFAULT '',
    mov_cliesupln varchar DEFAULT '',
    mov_cliesuplr varchar DEFAULT '',
    mov_cliesuplt varchar DEFAULT '',
    mov_cobertura_devolucion numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_codigo_cotizacion varchar DEFAULT '',
    mov_codigoseguridadcfe varchar DEFAULT '',
    mov_comprobantetransf varchar DEFAULT '',
    mov_condiciones numeric(18,4) DEFAULT 0,
    mov_crecon varchar DEFAULT '',
    mov_credito numeric(18,4) DEFAULT 0,
    mov_cuentatransf varchar DEFAULT '',
    mov_datetime varchar DEFAULT '',
    mov_descuento numeric(18,4) DEFAULT 0,
    mov_descuentop numeric(18,4) DEFAULT 0,
    mov_devolucion numeric(18,4) DEFAULT 0,
    mov_devuelta numeric(18,4) DEFAULT 0,
    mov_efectivo numeric(18,4) DEFAULT 0,
    mov_egreso numeric(18,4) DEFAULT 0,
    mov_egresos numeric(18,4) DEFAULT 0,
    mov_factor numeric(18,4) DEFAULT 0,
    mov_fecha timestamp,
    mov_fechaf timestamp,
    mov_fechafirmaencf date,
    mov_fechavencecfe date,
    mov_flete numeric(18,4) DEFAULT 0,
    mov_gasto1 numeric(18,4) DEFAULT 0,
    mov_gasto2 numeric(18,4) DEFAULT 0,
    mov_gasto5 varchar DEFAULT '',
    mov_gasto6 varchar DEFAULT '',
    mov_grupo varchar DEFAULT '',
    mov_impresa boolean DEFAULT false,
    mov_interes varchar DEFAULT '',
    mov_itbis numeric(18,4) DEFAULT 0,
    mov_itbis_retenido boolean DEFAULT false,
    mov_itbisp numeric(18,4) DEFAULT 0,
    mov_moncxp numeric(18,4) DEFAULT 0,
    mov_monto numeric(18,4) DEFAULT 0,
    mov_montod numeric(18,4) DEFAULT 0,
    mov_montoley numeric(18,4) DEFAULT 0,
    mov_ncf varchar DEFAULT '',
    mov_ncfelectronico varchar DEFAULT '',
    mov_ncftp varchar DEFAULT '',
    mov_nif varchar DEFAULT '',
    mov_notas1 varchar DEFAULT '',
    mov_notas2 varchar DEFAULT '',
    mov_numcheq varchar DEFAULT '',
    mov_numtar varchar DEFAULT '',
    mov_orden varchar DEFAULT '',
    mov_pedido varchar DEFAULT '',
    mov_precio varchar DEFAULT '',
    mov_razonsocial varchar DEFAULT '',
    mov_recargo numeric(18,4) DEFAULT 0,
    mov_rma numeric(18,4) DEFAULT 0,
    mov_secuencia serial,
    mov_secuencia_cotizacion integer DEFAULT 0,
    mov_secuencia_pedido integer DEFAULT 0,
    mov_secuenciacuadre numeric(18,4) DEFAULT 0,
    mov_sincronizada boolean DEFAULT false,
    mov_sino varchar DEFAULT '',
    mov_status varchar DEFAULT '',
    mov_tarjeta numeric(18,4) DEFAULT 0,
    mov_tasa numeric(18,4) DEFAULT 0,
    mov_tipo varchar DEFAULT '',
    mov_tipotar varchar DEFAULT '',
    mov_transaccion varchar DEFAULT '',
    mov_transferencia numeric(18,4) DEFAULT 0,
    mov_urlncfelectronico varchar DEFAULT '',
    mov_usuario varchar DEFAULT '',
    nota_credito varchar DEFAULT '',
    numcen varchar DEFAULT '',
    numcen_cotizacion varchar DEFAULT '',
    pedido_numcen varchar DEFAULT '',
    ptos_generados integer DEFAULT 0,
    rzo varchar DEFAULT '',
    tip varchar DEFAULT '',
    tipo_dev_id numeric(18,4) DEFAULT 0,
    vend_codigo varchar DEFAULT ''
);

CREATE TABLE inv_mov_headx (
    cedula varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    codigo_tarpref integer DEFAULT 0,
    id_moneda integer DEFAULT 0,
    mov_atencion varchar DEFAULT '',
    mov_autorizado boolean DEFAULT false,
    mov_balance numeric(18,4) DEFAULT 0,
    mov_bancoc varchar DEFAULT '',
    mov_bruto numeric(18,4) DEFAULT 0,
    mov_cheque numeric(18,4) DEFAULT 0,
    mov_cliesupl varchar DEFAULT '',
    mov_cliesuplc varchar DEFAULT '',
    mov_cliesupld varchar DEFAULT '',
    mov_cliesupln varchar DEFAULT '',
    mov_cliesuplr varchar DEFAULT '',
    mov_cliesuplt varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_condiciones numeric(18,4) DEFAULT 0,
    mov_confirmada boolean DEFAULT false,
    mov_crecon varchar DEFAULT '',
    mov_descuento numeric(18,4) DEFAULT 0,
    mov_descuentop numeric(18,4) DEFAULT 0,
    mov_destino varchar DEFAULT '',
    mov_efectivo numeric(18,4) DEFAULT 0,
    mov_estado varchar DEFAULT '',
    mov_fecha timestamp,
    mov_fechah varchar DEFAULT '',
    mov_flete numeric(18,4) DEFAULT 0,
    mov_itbis numeric(18,4) DEFAULT 0,
    mov_itbisp numeric(18,4) DEFAULT 0,
    mov_monto numeric(18,4) DEFAULT 0,
    mov_monto_abono numeric(18,4) DEFAULT 0,
    mov_ncf varchar DEFAULT '',
    mov_ncftp varchar DEFAULT '',
    mov_notas1 varchar DEFAULT '',
    mov_notas2 varchar DEFAULT '',
    mov_pedido varchar DEFAULT '',
    mov_pormayor varchar DEFAULT '',
    mov_precio varchar DEFAULT '',
    mov_procede varchar DEFAULT '',
    mov_secuencia serial,
    mov_status varchar DEFAULT '',
    mov_tarjeta numeric(18,4) DEFAULT 0,
    mov_tasa numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    mov_usuario varchar DEFAULT '',
    numcen varchar DEFAULT '',
    vend_codigo varchar DEFAULT ''
);

CREATE TABLE inv_mov_item (
    alma_codigo varchar DEFAULT '',
    alma_codigo_orig varchar DEFAULT '',
    cantidad_combo integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    clasif_impuestos integer DEFAULT 0,
    codigo_bonificacion integer DEFAULT 0,
    codigo_oferta integer DEFAULT 0,
    costous numeric(18,4) DEFAULT 0,
    desc_config numeric(18,4) DEFAULT 0,
    fact_codigo varchar DEFAULT '',
    id_unidad integer DEFAULT 0,
    item_cantidad numeric(18,4) DEFAULT 0,
    item_cantrma numeric(18,4) DEFAULT 0,
    item_conduce numeric(18,4) DEFAULT 0,
    item_costo numeric(18,4) DEFAULT 0,
    item_descuento numeric(18,4) DEFAULT 0,
    item_fecha timestamp,
    item_garantia numeric(18,4) DEFAULT 0,
    item_interes numeric(18,4) DEFAULT 0,
    item_itbis numeric(18,4) DEFAULT 0,
    item_itbisp numeric(18,4) DEFAULT 0,
    item_kit varchar DEFAULT '',
    item_lineabonificacion integer DEFAULT 0,
    item_mdgarantia varchar DEFAULT '',
    item_mitbis varchar DEFAULT '',
    item_netcosus numeric(18,4) DEFAULT 0,
    item_neto varchar DEFAULT '',
    item_nombre varchar DEFAULT '',
    item_oferta numeric(18,4) DEFAULT 0,
    item_porc_cobertura_dev numeric(18,4) DEFAULT 0,
    item_porrecargo numeric(18,4) DEFAULT 0,
    item_precio numeric(18,4) DEFAULT 0,
    item_preciov numeric(18,4) DEFAULT 0,
    item_rebajar numeric(18,4) DEFAULT 0,
    item_recargo numeric(18,4) DEFAULT 0,
    item_recibida numeric(18,4) DEFAULT 0,
    item_refprodinv varchar DEFAULT '',
    item_serial serial,
    item_serial_fac numeric(18,4) DEFAULT 0,
    item_tipo_oferta varchar DEFAULT '',
    item_unidad varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_secuencia integer DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    nombre_kit varchar DEFAULT '',
    numcen varchar DEFAULT '',
    porc_desc_config numeric(18,4) DEFAULT 0,
    prod_con_descuento boolean DEFAULT false,
    prod_empaque numeric(18,4) DEFAULT 0,
    prod_precio numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    prod_referencia_bonificacion varchar DEFAULT '',
    ptos_generados integer DEFAULT 0,
    tasa numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_mov_itemx (
    alma_codigo varchar DEFAULT '',
    cantidad_combo integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    codigo_oferta integer DEFAULT 0,
    desc_config numeric(18,4) DEFAULT 0,
    fact_codigo varchar DEFAULT '',
    id_unidad integer DEFAULT 0,
    item_cantidad numeric(18,4) DEFAULT 0,
    item_conduce numeric(18,4) DEFAULT 0,
    item_cosneto numeric(18,4) DEFAULT 0,
    item_descuento numeric(18,4) DEFAULT 0,
    item_fecha timestamp,
    item_itbis numeric(18,4) DEFAULT 0,
    item_itbisp numeric(18,4) DEFAULT 0,
    item_kit varchar DEFAULT '',
    item_marca varchar DEFAULT '',
    item_mitbis varchar DEFAULT '',
    item_nombre varchar DEFAULT '',
    item_precio numeric(18,4) DEFAULT 0,
    item_precio2 numeric(18,4) DEFAULT 0,
    item_rebajar numeric(18,4) DEFAULT 0,
    item_recibida numeric(18,4) DEFAULT 0,
    item_semanap varchar DEFAULT '',
    item_serial integer DEFAULT 0,
    item_status varchar DEFAULT '',
    item_unidad varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_estado varchar DEFAULT '',
    mov_secuencia integer DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    nombre_kit varchar DEFAULT '',
    numcen varchar DEFAULT '',
    porc_desc_config numeric(18,4) DEFAULT 0,
    prod_con_descuento boolean DEFAULT false,
    prod_referencia varchar DEFAULT ''
);

CREATE TABLE inv_mov_mone (
    cia_codigo varchar DEFAULT '',
    mon_codigo varchar DEFAULT '',
    mon_factor varchar DEFAULT '',
    mon_fecha date,
    mon_id integer DEFAULT 0,
    mon_monto numeric(18,4) DEFAULT 0,
    mon_tasa numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE inv_ofertas (
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    descuento numeric(18,4) DEFAULT 0,
    estado varchar DEFAULT '',
    fecha_inicio date,
    fecha_lim date,
    nombre varchar DEFAULT '',
    solo_segundo_producto boolean DEFAULT false,
    tipo varchar DEFAULT '',
    tipo_oferta integer DEFAULT 0
);

CREATE TABLE inv_ofertas_cajas (
    codigo_caja integer DEFAULT 0,
    codigo_oferta integer DEFAULT 0
);

CREATE TABLE inv_ofertas_dias (
    codigo_oferta integer DEFAULT 0,
    dia integer DEFAULT 0
);

CREATE TABLE inv_pedidosc (
    cia_codigo varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_destino varchar DEFAULT '',
    mov_facturar integer DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE inv_productos (
    aplica_ebt boolean DEFAULT false,
    aplica_wic boolean DEFAULT false,
    cia_codigo varchar DEFAULT '',
    cod_clasificacion integer DEFAULT 0,
    cod_familia integer DEFAULT 0,
    cod_subclas integer DEFAULT 0,
    cod_tipo_producto integer DEFAULT 0,
    depa_codigo varchar DEFAULT '',
    id_fabricante varchar DEFAULT '',
    id_grupo varchar DEFAULT '',
    id_marca integer DEFAULT 0,
    id_tipo_producto varchar DEFAULT '',
    id_undpresentacion integer DEFAULT 0,
    id_unidad integer DEFAULT 0,
    prod_2daref varchar DEFAULT '',
    prod_apartado numeric(18,4) DEFAULT 0,
    prod_bene1 numeric(18,4) DEFAULT 0,
    prod_bene2 numeric(18,4) DEFAULT 0,
    prod_bene3 numeric(18,4) DEFAULT 0,
    prod_bene4 numeric(18,4) DEFAULT 0,
    prod_cant_boletas integer DEFAULT 0,
    prod_clasif_impuesto integer DEFAULT 0,
    prod_codbarra varchar DEFAULT '',
    prod_codigo varchar DEFAULT '',
    prod_controlar_seriales boolean DEFAULT false,
    prod_cospromed numeric(18,4) DEFAULT 0,
    prod_cosultimo numeric(18,4) DEFAULT 0,
    prod_digitacant integer DEFAULT 0,
    prod_empaque integer DEFAULT 0,
    prod_existencia numeric(18,4) DEFAULT 0,
    prod_factdebajocosto integer DEFAULT 0,
    prod_facturarsinprecio integer DEFAULT 0,
    prod_formato integer DEFAULT 0,
    prod_fraccionado varchar DEFAULT '',
    prod_imagen1 varchar DEFAULT '',
    prod_inventario varchar DEFAULT '',
    prod_itbis varchar DEFAULT '',
    prod_marca varchar DEFAULT '',
    prod_monto_boletas numeric(18,4) DEFAULT 0,
    prod_neto varchar DEFAULT '',
    prod_netodetalle varchar DEFAULT '',
    prod_nombre varchar DEFAULT '',
    prod_pesado integer DEFAULT 0,
    prod_precio1 numeric(18,4) DEFAULT 0,
    prod_precio2 numeric(18,4) DEFAULT 0,
    prod_precio3 numeric(18,4) DEFAULT 0,
    prod_precio4 numeric(18,4) DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    prod_refprodinv varchar DEFAULT '',
    prod_serial varchar DEFAULT '',
    prod_status varchar DEFAULT '',
    prod_unidad varchar DEFAULT '',
    prod_uso varchar DEFAULT '',
    prod_venta varchar DEFAULT '',
    recno integer DEFAULT 0,
    sdepa_codigo varchar DEFAULT ''
);

CREATE TABLE inv_productos_codbarras (
    cia_codigo varchar DEFAULT '',
    codigo_barra varchar DEFAULT '',
    prod_referencia varchar DEFAULT ''
);

CREATE TABLE inv_productos_puntos (
    codigo_tiptar integer DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    puntos integer DEFAULT 0
);

CREATE TABLE inv_reg_unicoing (
    cia_codigo varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_fecha timestamp,
    mov_ncf varchar DEFAULT ''
);

CREATE TABLE inv_sec_apartado (
    cia_codigo varchar DEFAULT '',
    numcen varchar DEFAULT '',
    sec_apartado numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_sec_devoluciones (
    cia_codigo varchar DEFAULT '',
    numcen varchar DEFAULT '',
    sec_devolucion numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_sec_ventas (
    cia_codigo varchar DEFAULT '',
    numcen varchar DEFAULT '',
    sec_contado numeric(18,4) DEFAULT 0,
    sec_credito numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_secuencias (
    cia_codigo varchar DEFAULT '',
    numcen varchar DEFAULT '',
    sec_facturaespera numeric(18,4) DEFAULT 0
);

CREATE TABLE inv_set_secuencias (
    cia_codigo varchar DEFAULT '',
    sec_apartados integer DEFAULT 0,
    sec_cotizaciones integer DEFAULT 0,
    sec_devoluciones integer DEFAULT 0,
    sec_pedidos integer DEFAULT 0,
    sec_solicitudcotizaciones integer DEFAULT 0,
    sec_ventas integer DEFAULT 0
);

CREATE TABLE inv_setgeneral (
    cia_codigo varchar DEFAULT '',
    generalx varchar DEFAULT '',
    reservar_apartado boolean DEFAULT false
);

CREATE TABLE inv_subdepa_tarpref (
    codigo_tiptar integer DEFAULT 0,
    depa_codigo varchar DEFAULT '',
    puntos integer DEFAULT 0,
    sdepa_codigo varchar DEFAULT ''
);

CREATE TABLE inv_supervisores (
    cia_codigo varchar DEFAULT '',
    spv_anularfactura boolean DEFAULT false,
    spv_anularvoucher boolean DEFAULT false,
    spv_autorizarsalida boolean DEFAULT false,
    spv_borrarfactespera boolean DEFAULT false,
    spv_borraritem boolean DEFAULT false,
    spv_cambiarcantidad boolean DEFAULT false,
    spv_cambiarprecio boolean DEFAULT false,
    spv_cancelarfactura boolean DEFAULT false,
    spv_clave varchar DEFAULT '',
    spv_codigo varchar DEFAULT '',
    spv_descuento boolean DEFAULT false,
    spv_devolvervoucher boolean DEFAULT false,
    spv_diasexpiracion integer DEFAULT 0,
    spv_expiraclave integer DEFAULT 0,
    spv_f1ptoventa boolean DEFAULT false,
    spv_fechaclave date,
    spv_modificarfactura boolean DEFAULT false,
    spv_nombre varchar DEFAULT '',
    spv_porcdescuento numeric(18,4) DEFAULT 0,
    spv_preciocosto boolean DEFAULT false,
    spv_preciominimo boolean DEFAULT false,
    spv_regimenespecial boolean DEFAULT false,
    spv_reimprimirfactura boolean DEFAULT false,
    spv_ventasinexistencia boolean DEFAULT false
);

CREATE TABLE inv_unidades (
    codequivalente_fe integer DEFAULT 0,
    id_unidad integer DEFAULT 0,
    unid_nombre varchar DEFAULT ''
);

CREATE TABLE inv_unidadest (
    cia_codigo varchar DEFAULT '',
    id_unidad integer DEFAULT 0,
    prod_referencia varchar DEFAULT '',
    unid_activa boolean DEFAULT false,
    unid_barra varchar DEFAULT '',
    unid_codigo varchar DEFAULT '',
    unid_factor numeric(18,4) DEFAULT 0,
    unid_fraccionada boolean DEFAULT false,
    unid_nogenera_puntos boolean DEFAULT false,
    unid_precio1 numeric(18,4) DEFAULT 0,
    unid_precio2 numeric(18,4) DEFAULT 0,
    unid_precio3 numeric(18,4) DEFAULT 0,
    unid_precio4 numeric(18,4) DEFAULT 0,
    unid_sumaresta varchar DEFAULT ''
);

CREATE TABLE pos.giftcards (
    giftcards jsonb,
    item_serial numeric(18,4) DEFAULT 0,
    mov_secuencia integer DEFAULT 0
);

CREATE TABLE pos.programa_configuracion (
    accion_falta_wic varchar DEFAULT '',
    aplica_impuesto boolean DEFAULT false,
    aplicar_auto_primero boolean DEFAULT false,
    codigo_estado varchar DEFAULT '',
    codigo_tipo_tarjeta integer DEFAULT 0,
    id_configuracion integer DEFAULT 0,
    permitir_pago_parcial boolean DEFAULT false,
    programa varchar DEFAULT '',
    validar_wic_apl boolean DEFAULT false
);

CREATE TABLE proveedores_vouchers (
    codigo integer DEFAULT 0,
    nombre varchar DEFAULT ''
);

CREATE TABLE sis.configuracion_fe (
    activa boolean DEFAULT false,
    api_key varchar DEFAULT '',
    cantidad_intentos_valida_encf integer DEFAULT 0,
    cia_codigo varchar DEFAULT '',
    endpoint_firmar_cfe varchar DEFAULT '',
    provider_type varchar DEFAULT '',
    username varchar DEFAULT '',
    userpassword varchar DEFAULT ''
);

CREATE TABLE sis_bitacora (
    accion varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    codigo varchar DEFAULT '',
    fecha date,
    hora varchar DEFAULT '',
    id_bitacora serial,
    nombre varchar DEFAULT '',
    numcen varchar DEFAULT '',
    programa varchar DEFAULT '',
    tabla varchar DEFAULT '',
    usuario varchar DEFAULT '',
    usuarion varchar DEFAULT ''
);

CREATE TABLE sis_bitacora_cambios (
    id serial,
    accion varchar DEFAULT '',
    campo varchar DEFAULT '',
    condicion text DEFAULT '',
    fecha timestamp,
    tabla varchar DEFAULT '',
    usua_item smallint DEFAULT 0,
    valor_anterior text DEFAULT '',
    valor_nuevo text DEFAULT ''
);

CREATE TABLE sis_bitacora_detalle (
    cia_codigo varchar DEFAULT '',
    cli_codigo varchar DEFAULT '',
    descuento numeric(18,4) DEFAULT 0,
    fact_codigo varchar DEFAULT '',
    id_bitacora integer DEFAULT 0,
    itbis numeric(18,4) DEFAULT 0,
    monto numeric(18,4) DEFAULT 0,
    mov_codigo varchar DEFAULT '',
    mov_transaccion varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE sis_companias (
    cia_ciudad varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    cia_conectada_pos_cardnet boolean DEFAULT false,
    cia_conectada_pos_quaberix boolean DEFAULT false,
    cia_conectada_pos_visanet boolean DEFAULT false,
    cia_direccion varchar DEFAULT '',
    cia_expira varchar DEFAULT '',
    cia_facturacionelectronica boolean DEFAULT false,
    cia_impresorafiscal integer DEFAULT 0,
    cia_maneja_lotes boolean DEFAULT false,
    cia_metodocosto integer DEFAULT 0,
    cia_multimoneda integer DEFAULT 0,
    cia_multimoneda_fact boolean DEFAULT false,
    cia_nombre varchar DEFAULT '',
    cia_propietario varchar DEFAULT '',
    cia_rcxc varchar DEFAULT '',
    cia_rdatos varchar DEFAULT '',
    cia_rnc varchar DEFAULT '',
    cia_slogan varchar DEFAULT '',
    cia_status varchar DEFAULT '',
    cia_telefonos varchar DEFAULT '',
    cia_usar_seriales boolean DEFAULT false,
    cia_visible varchar DEFAULT '',
    cia_webemail varchar DEFAULT '',
    id_moneda integer DEFAULT 0,
    id_moneda_local integer DEFAULT 0,
    id_segunda_moneda integer DEFAULT 0
);

CREATE TABLE sis_denominaciones (
    codigo integer DEFAULT 0,
    tipo varchar DEFAULT '',
    valor numeric(18,4) DEFAULT 0
);

CREATE TABLE sis_monedas (
    mon_codigo varchar DEFAULT '',
    mon_descripcioncorta varchar DEFAULT '',
    mon_estado varchar DEFAULT '',
    mon_factor varchar DEFAULT '',
    mon_id integer DEFAULT 0,
    mon_moneda_pais boolean DEFAULT false,
    mon_nombre varchar DEFAULT '',
    mon_simbolo varchar DEFAULT '',
    mon_tasa numeric(18,4) DEFAULT 0,
    mon_usarencaja boolean DEFAULT false,
    mon_usarencompra boolean DEFAULT false,
    mon_usarenfacturacion boolean DEFAULT false
);

CREATE TABLE sis_mov_cia (
    cia_codigo varchar DEFAULT '',
    predeterminada boolean DEFAULT false,
    set_factura_consolidada_puntoventa boolean DEFAULT false,
    usua_item integer DEFAULT 0
);

CREATE TABLE sis_relacion_monedas (
    id integer DEFAULT 0,
    fecha timestamp,
    mon_factor varchar DEFAULT '',
    mon_id_destino integer DEFAULT 0,
    mon_id_origen integer DEFAULT 0,
    mon_tasa varchar DEFAULT ''
);

CREATE TABLE sis_tipo_tarjeta (
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    descripcion varchar DEFAULT '',
    nombre_cardnet varchar DEFAULT '',
    nombre_quaberix varchar DEFAULT ''
);

CREATE TABLE sis_tipos_devoluciones (
    tipo_dev_fecha timestamp,
    tipo_dev_id integer DEFAULT 0,
    tipo_dev_nombre varchar DEFAULT '',
    tipo_dev_nota varchar DEFAULT ''
);

CREATE TABLE sis_usu_almacen (
    alma_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    predeterminado boolean DEFAULT false,
    usua_item numeric(18,4) DEFAULT 0
);

CREATE TABLE sis_usu_cajas (
    caja_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    predeterminado boolean DEFAULT false,
    usua_item integer DEFAULT 0
);

CREATE TABLE sis_usu_centros (
    cia_codigo varchar DEFAULT '',
    numcen varchar DEFAULT '',
    usua_item numeric(18,4) DEFAULT 0
);

CREATE TABLE sis_usu_departamento (
    cia_codigo varchar DEFAULT '',
    depa_codigo varchar DEFAULT '',
    usua_item numeric(18,4) DEFAULT 0
);

CREATE TABLE sis_usuarios (
    set_desc_producto boolean DEFAULT false,
    usu_caja varchar DEFAULT '',
    usua_cajero varchar DEFAULT '',
    usua_cambiar_itbis integer DEFAULT 0,
    usua_clave varchar DEFAULT '',
    usua_item integer DEFAULT 0,
    usua_login varchar DEFAULT '',
    usua_nombre varchar DEFAULT '',
    usua_precio_predet varchar DEFAULT '',
    usua_tipo numeric(18,4) DEFAULT 0,
    usua_venta smallint DEFAULT 0,
    vend_codigo varchar DEFAULT ''
);

CREATE TABLE sis_usuarios_activos (
    cia_codigo varchar DEFAULT '',
    codigo integer DEFAULT 0,
    usua_auditar boolean DEFAULT false,
    usua_documento varchar DEFAULT '',
    usua_item integer DEFAULT 0,
    usua_modulo varchar DEFAULT '',
    usua_numcen varchar DEFAULT '',
    usua_programa varchar DEFAULT '',
    usua_sistema varchar DEFAULT '',
    usua_terminal varchar DEFAULT '',
    usua_transaccion varchar DEFAULT '',
    usua_windows varchar DEFAULT ''
);

CREATE TABLE sysforma (
    altocm_rep integer DEFAULT 0,
    anchocm_rep integer DEFAULT 0,
    descripcion_rep varchar DEFAULT '',
    id_forma integer DEFAULT 0,
    nombre_rep varchar DEFAULT '',
    nota_rep varchar DEFAULT '',
    predeterminado boolean DEFAULT false,
    prg_codigo varchar DEFAULT ''
);

CREATE TABLE vouchers_tarjetas (
    anulado boolean DEFAULT false,
    caja_cod varchar DEFAULT '',
    cantidad_cuotas integer DEFAULT 0,
    cerrado boolean DEFAULT false,
    cia_codigo varchar DEFAULT '',
    codigo serial,
    codigo_original integer DEFAULT 0,
    devuelto boolean DEFAULT false,
    fecha_hora timestamp,
    fecha_hora_servidor timestamp DEFAULT now(),
    firma_digital varchar DEFAULT '',
    forma_pago integer DEFAULT 0,
    host integer DEFAULT 0,
    id_comercio bigint DEFAULT 0,
    id_terminal integer DEFAULT 0,
    id_transaccion varchar DEFAULT '',
    identificador_aplicacion varchar DEFAULT '',
    impresion varchar DEFAULT '',
    lote integer DEFAULT 0,
    modo_transaccion varchar DEFAULT '',
    monto_aplicado numeric(18,4) DEFAULT 0,
    monto_itbis numeric(18,4) DEFAULT 0,
    mov_secuencia numeric(18,4) DEFAULT 0,
    mov_transaccion varchar DEFAULT '',
    nombre_propietario varchar DEFAULT '',
    numero_autorizacion varchar DEFAULT '',
    numero_referencia bigint DEFAULT 0,
    numero_tarjeta varchar DEFAULT '',
    proveedor integer DEFAULT 0,
    referencia_recuperacion varchar DEFAULT '',
    tipo_tarjeta varchar DEFAULT '',
    usua_item integer DEFAULT 0,
    usua_nombre varchar DEFAULT '',
    version_aplicacion varchar DEFAULT ''
);

CREATE TABLE vtas.boletas (
    id serial,
    boleta_id bigint DEFAULT 0,
    boleta_numero varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    estado varchar DEFAULT '',
    fecha_asignacion timestamp,
    mov_secuencia integer DEFAULT 0
);

CREATE TABLE vtas.configuracion_boletas (
    activado boolean DEFAULT false,
    cia_codigo varchar DEFAULT '',
    generar_pos boolean DEFAULT false
);

CREATE TABLE vtas.configuracion_cardnet (
    baudrate varchar DEFAULT '',
    caja_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    closuretimeout varchar DEFAULT '',
    databits varchar DEFAULT '',
    ftpdirectory varchar DEFAULT '',
    ismultimerchantenabled varchar DEFAULT '',
    itbis varchar DEFAULT '',
    multimerchantid varchar DEFAULT '',
    parity varchar DEFAULT '',
    portname varchar DEFAULT '',
    readwritetimeout varchar DEFAULT '',
    stopbits varchar DEFAULT ''
);

CREATE TABLE vtas.configuracion_quaberix (
    auth_1 varchar DEFAULT '',
    auth_2 varchar DEFAULT '',
    caja_codigo varchar DEFAULT '',
    cia_codigo varchar DEFAULT '',
    connect_timeout integer DEFAULT 0,
    merchant_id varchar DEFAULT '',
    receive_timeout varchar DEFAULT '',
    send_timeout varchar DEFAULT '',
    terminal_id varchar DEFAULT '',
    url_1 varchar DEFAULT '',
    url_2 varchar DEFAULT ''
);

CREATE TABLE vtas.facturas_tarjetas (
    digitada varchar DEFAULT '',
    monto varchar DEFAULT '',
    mov_secuencia integer DEFAULT 0,
    nombre_tipo varchar DEFAULT '',
    numero_tarjeta varchar DEFAULT '',
    tipo_tarjeta varchar DEFAULT ''
);

CREATE TABLE vtas.h_ventas (
    cia_codigo varchar DEFAULT '',
    mov_codigo varchar DEFAULT '',
    mov_fecha timestamp,
    mov_ncf varchar DEFAULT '',
    numcen varchar DEFAULT ''
);

CREATE TABLE vtas.log_vouchers (
    codigo serial,
    fecha_hora_servidor timestamp DEFAULT now(),
    proveedor integer DEFAULT 0,
    texto varchar DEFAULT '',
    tipo_operacion integer DEFAULT 0,
    tipo_peticion integer DEFAULT 0
);

-- Deals with their product lines, as DealsModel reads them.
CREATE VIEW vinv_ofertas AS
SELECT o.codigo, o.cia_codigo, o.nombre, o.fecha_inicio, o.fecha_lim, o.tipo_oferta, o.estado, o.tipo,
       d.prod_referencia, d.cantidad, p.prod_nombre, d.prod_referencia2, p2.prod_nombre AS prod_nombre2,
       d.cantidad_ofe, d.precio_ofe, d.cantidad_lim, (d.cantidad_lim - d.cantidad_usada) AS cantidad_disp,
       d.id_unidad, COALESCE(u.unid_codigo, p.prod_unidad) AS unid_nombre
FROM inv_ofertas o
INNER JOIN inv_det_ofertas d ON (d.cia_codigo = o.cia_codigo AND d.codigo = o.codigo)
LEFT JOIN inv_productos p ON (p.cia_codigo = d.cia_codigo AND p.prod_referencia = d.prod_referencia)
LEFT JOIN inv_productos p2 ON (p2.cia_codigo = d.cia_codigo AND p2.prod_referencia = d.prod_referencia2)
LEFT JOIN inv_unidadest u ON (u.cia_codigo = d.cia_codigo AND u.prod_referencia = d.prod_referencia AND u.id_unidad = d.id_unidad);

-- Credit and debit note document types.
CREATE VIEW vcxc_tiposnc AS
SELECT cia_codigo, tdoc_codigo, tdoc_nombre, tdoc_tipo, tdoc_debito, tdoc_credito, genera_ncf
FROM cxc_tiposdoc
WHERE tdoc_tipo IN ('NC', 'ND');

-- Generic upsert. ptabla: table; pcampos: SET list; pcondicion: WHERE; pcampos_ins / pvalores:
-- column and value lists for the INSERT. The rows the condition matches are updated (with an
-- empty SET list they are left as they are); when none matches, one row is inserted. The four
-- unnamed arguments are always passed empty. Returns the number of rows updated or inserted.
CREATE FUNCTION fn_editar(ptabla text, pcampos text, p3 text, p4 text, pcondicion text,
                          pcampos_ins text, pvalores text, p8 text, p9 text)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    n integer := 0;
    cond text := COALESCE(NULLIF(TRIM(pcondicion), ''), 'false');
BEGIN
    IF COALESCE(TRIM(pcampos), '') <> '' THEN
        EXECUTE 'UPDATE ' || ptabla || ' SET ' || pcampos || ' WHERE ' || cond;
        GET DIAGNOSTICS n = ROW_COUNT;
    ELSE
        EXECUTE 'SELECT count(*) FROM ' || ptabla || ' WHERE ' || cond INTO n;
        IF n > 0 THEN
            RETURN 0;
        END IF;
    END IF;
    IF n = 0 THEN
        EXECUTE 'INSERT INTO ' || ptabla || ' (' || pcampos_ins || ') VALUES (' || pvalores || ')';
        GET DIAGNOSTICS n = ROW_COUNT;
    END IF;
    RETURN n;
END $$;

-- fn_editar that also records, in sis_bitacora_cambios, who changed what: on update one row per
-- column of pcampos_evaluar whose value changed (old and new value), on insert one row 'I'.
CREATE FUNCTION fn_editar2(ptabla text, pcampos text, p3 text, p4 text, pcondicion text,
                           pcampos_ins text, pvalores text, p8 text, p9 text,
                           pusuario smallint, pcampos_evaluar text)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    n integer := 0;
    cond text := COALESCE(NULLIF(TRIM(pcondicion), ''), 'false');
    antes jsonb;
    despues jsonb;
    campo text;
BEGIN
    EXECUTE 'SELECT jsonb_agg(to_jsonb(t)) FROM ' || ptabla || ' t WHERE ' || cond INTO antes;
    IF antes IS NOT NULL THEN
        IF COALESCE(TRIM(pcampos), '') = '' THEN
            RETURN 0;
        END IF;
        EXECUTE 'UPDATE ' || ptabla || ' SET ' || pcampos || ' WHERE ' || cond;
        GET DIAGNOSTICS n = ROW_COUNT;
        EXECUTE 'SELECT jsonb_agg(to_jsonb(t)) FROM ' || ptabla || ' t WHERE ' || cond INTO despues;
        FOREACH campo IN ARRAY string_to_array(regexp_replace(COALESCE(pcampos_evaluar, ''), '\s', '', 'g'), ',') LOOP
            IF campo <> '' AND (antes->0->>campo) IS DISTINCT FROM (despues->0->>campo) THEN
                INSERT INTO sis_bitacora_cambios (tabla, condicion, usua_item, accion, campo, valor_anterior, valor_nuevo, fecha)
                VALUES (ptabla, pcondicion, pusuario, 'U', campo, antes->0->>campo, despues->0->>campo, now());
            END IF;
        END LOOP;
        RETURN n;
    END IF;
    EXECUTE 'INSERT INTO ' || ptabla || ' (' || pcampos_ins || ') VALUES (' || pvalores || ')';
    GET DIAGNOSTICS n = ROW_COUNT;
    INSERT INTO sis_bitacora_cambios (tabla, condicion, usua_item, accion, campo, valor_anterior, valor_nuevo, fecha)
    VALUES (ptabla, pcondicion, pusuario, 'I', '', '', pvalores, now());
    RETURN n;
END $$;

-- Voids an invoice: marks the header '*' and zeroes its balance.
CREATE FUNCTION fn_inv_anularfactura(pid integer)
RETURNS TABLE (InvoiceId integer, CompanyCode varchar, InvoiceCode varchar, Status varchar) LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY UPDATE inv_mov_head h SET mov_status = '*', mov_balance = 0 WHERE h.mov_secuencia = pid
        RETURNING h.mov_secuencia, h.cia_codigo, h.mov_codigo, h.mov_status;
END $$;

-- Marks an invoice as printed.
CREATE FUNCTION fn_marcar_factura_impresa(pcia varchar, pcodigo varchar, pnumcen varchar)
RETURNS TABLE (InvoiceId integer, CompanyCode varchar, InvoiceCode varchar) LANGUAGE sql AS $$
    UPDATE inv_mov_head h SET mov_impresa = true
    WHERE h.cia_codigo = pcia AND h.mov_transaccion = '3' AND h.mov_codigo = pcodigo AND h.numcen = pnumcen
    RETURNING h.mov_secuencia, h.cia_codigo, h.mov_codigo;
$$;

-- Refreshes the sales summary row of an invoice (NCF, date, tax) in vtas.h_ventas.
CREATE FUNCTION vtas.fn_actualiza_impuestos_vtas(pcia varchar, pdocumento varchar, pnumcen varchar)
RETURNS TABLE (CompanyCode varchar, DocumentCode varchar, CostCenterCode varchar) LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM vtas.h_ventas v WHERE v.cia_codigo = pcia AND v.mov_codigo = pdocumento AND v.numcen = pnumcen;
    INSERT INTO vtas.h_ventas (cia_codigo, mov_codigo, numcen, mov_fecha, mov_ncf)
    SELECT h.cia_codigo, h.mov_codigo, h.numcen, h.mov_fecha, COALESCE(NULLIF(h.mov_ncfelectronico, ''), h.mov_ncf)
    FROM inv_mov_head h
    WHERE h.cia_codigo = pcia AND h.mov_transaccion = '3' AND h.mov_codigo = pdocumento AND h.numcen = pnumcen AND h.mov_status <> '*';
    RETURN QUERY SELECT pcia, pdocumento, pnumcen;
END $$;

-- Resolves a search text to a product: by code, reference, second reference, barcode
-- (inv_productos_codbarras) or unit barcode (inv_unidadest, vbarra true), in that order. The
-- column that matched comes back in vcampo_busqueda; vcantidad is the units the code stands for.
CREATE FUNCTION fn_inv_buscar_producto(pcia varchar, pcriterio varchar)
RETURNS TABLE (vreferencia varchar, vunidad varchar, vbarra boolean, vcantidad integer, vcampo_busqueda varchar) LANGUAGE sql AS $$
    SELECT r.referencia, r.unidad, r.barra, r.cantidad, r.campo FROM (
        SELECT 1 AS orden, p.prod_referencia AS referencia, p.prod_unidad AS unidad, false AS barra, 1 AS cantidad, 'prod_codigo'::varchar AS campo
        FROM inv_productos p WHERE p.cia_codigo = pcia AND p.prod_codigo = pcriterio
        UNION ALL
        SELECT 2, p.prod_referencia, p.prod_unidad, false, 1, 'prod_referencia' FROM inv_productos p
        WHERE p.cia_codigo = pcia AND p.prod_referencia = pcriterio
        UNION ALL
        SELECT 3, p.prod_referencia, p.prod_unidad, false, 1, 'prod_2daref' FROM inv_productos p
        WHERE p.cia_codigo = pcia AND p.prod_2daref = pcriterio AND pcriterio <> ''
        UNION ALL
        SELECT 4, b.prod_referencia, p.prod_unidad, false, 1, 'codigo_barra' FROM inv_productos_codbarras b
        INNER JOIN inv_productos p ON (p.cia_codigo = b.cia_codigo AND p.prod_referencia = b.prod_referencia)
        WHERE b.cia_codigo = pcia AND b.codigo_barra = pcriterio
        UNION ALL
        SELECT 5, u.prod_referencia, u.unid_codigo, true, u.unid_factor::integer, 'unid_barra' FROM inv_unidadest u
        WHERE u.cia_codigo = pcia AND u.unid_barra = pcriterio AND pcriterio <> ''
    ) r
    ORDER BY r.orden
    LIMIT 1;
$$;

-- Checks that the stock covers the quantity asked for; an empty message means it does. Quantities
-- this document already holds (poriginal: lines of an invoice being edited, preservada: stock
-- reserved for it) count as available to it. Products without inventory control always pass.
CREATE FUNCTION fn_inv_valida_existencia(pcia varchar, preferencia varchar, pcantidad numeric, poriginal numeric, preservada numeric, palmacen varchar)
RETURNS TABLE (vmensaje varchar) LANGUAGE sql AS $$
    SELECT CASE
        WHEN p.prod_referencia IS NULL THEN ('El producto ' || preferencia || ' no existe')::varchar
        WHEN p.prod_inventario = 'N' THEN ''::varchar
        WHEN p.prod_existencia + COALESCE(poriginal, 0) + COALESCE(preservada, 0) >= pcantidad THEN ''::varchar
        ELSE ('Sin existencia para el producto ' || TRIM(p.prod_referencia) || ' - ' || TRIM(p.prod_nombre) || '. Existencia: '
              || (p.prod_existencia + COALESCE(poriginal, 0) + COALESCE(preservada, 0))::numeric(14,2) || ', cantidad: ' || pcantidad::numeric(14,2))::varchar
    END
    FROM (SELECT 1) x LEFT JOIN inv_productos p ON (p.cia_codigo = pcia AND p.prod_referencia = preferencia);
$$;

-- Refuses credit to a customer with overdue receivables: returns a message when any invoice
-- of the customer has a balance and is past its due date.
CREATE FUNCTION fn_valida_facturas_vencidas(pcia varchar, pcliente varchar, pfecha date, pnueva smallint)
RETURNS TABLE (x_mensaje varchar) LANGUAGE sql AS $$
    SELECT CASE WHEN count(*) = 0 THEN ''::varchar
                ELSE ('El cliente tiene ' || count(*) || ' factura(s) vencida(s) por ' || SUM(f.fact_balance)::numeric(14,2))::varchar END
    FROM cxc_facturas f
    WHERE f.cia_codigo = pcia AND f.clie_codigo = pcliente AND f.fact_balance > 0 AND f.fact_vence::date < pfecha;
$$;

-- Amount of post-dated cheques (advances dated after the invoice date) applied to an invoice.
CREATE FUNCTION fn_revisa_monto_ckfuturos(pcia varchar, pfactura varchar, pcia_doc varchar, pfecha date, ppagare varchar)
RETURNS TABLE (vmonto_futuro numeric) LANGUAGE sql AS $$
    SELECT COALESCE(SUM(a.montoava), 0)::numeric FROM inv_avances a
    WHERE a.cia_codigo = pcia AND a.factura = pfactura AND a.fechaava::date > pfecha;
$$;

-- Bonification lines that apply to a product bought in the given quantity and unit on a date.
CREATE FUNCTION public.fn_inv_revisa_bonificacion_und(pcia varchar, preferencia varchar, pcantidad numeric, pfecha varchar,
                                                      palmacen varchar, pcliente varchar, pfactura integer, punidad integer)
RETURNS SETOF record LANGUAGE sql AS $$
    SELECT o.codigo, o.tipo_oferta::smallint, o.prod_cantidad::numeric(14,2), TRIM(d.prod_referencia)::varchar(19),
           (d.cantidad * floor(pcantidad / NULLIF(o.prod_cantidad, 0)))::numeric(14,2), d.precio::numeric(14,2),
           d.id_unidad, COALESCE(u.unid_codigo, p.prod_unidad)::varchar(10), o.codigo, p.prod_marca::varchar(45), p.prod_uso::varchar(20),
           palmacen::varchar(3), p.prod_nombre::varchar(50), p.prod_codigo::varchar(6), p.depa_codigo::varchar(6), p.prod_formato::smallint,
           COALESCE(u.unid_factor, 1)::numeric(14,2), d.descuento::numeric(8,2)
    FROM inv_bonificacion_prod o
    INNER JOIN inv_bonificacion_det d ON (d.cia_codigo = o.cia_codigo AND d.codigo = o.codigo)
    INNER JOIN inv_productos p ON (p.cia_codigo = d.cia_codigo AND p.prod_referencia = d.prod_referencia)
    LEFT JOIN inv_unidadest u ON (u.cia_codigo = d.cia_codigo AND u.prod_referencia = d.prod_referencia AND u.id_unidad = d.id_unidad)
    WHERE o.cia_codigo = pcia AND o.prod_referencia = preferencia AND o.prod_estado = 1
      AND (COALESCE(o.id_unidad, 0) = 0 OR o.id_unidad = punidad)
      AND pcantidad >= o.prod_cantidad AND o.cantidad_usada < o.cantidad_limite
      AND NULLIF(pfecha, '')::date BETWEEN o.prod_fecha_inicial::date AND o.prod_fecha_expira::date;
$$;

-- Units of a deal used so far and still available for a product.
CREATE FUNCTION balance_oferta(pcia varchar, poferta integer, preferencia varchar)
RETURNS TABLE (vusados numeric, vdisponible numeric) LANGUAGE sql AS $$
    SELECT COALESCE(SUM(d.cantidad_usada), 0), COALESCE(SUM(d.cantidad_lim - d.cantidad_usada), 0)
    FROM inv_det_ofertas d
    WHERE d.cia_codigo = pcia AND d.codigo = poferta AND (d.prod_referencia = preferencia OR d.prod_referencia2 = preferencia);
$$;

-- The discount deal (tipo_oferta 2) active today for a product on a cashbox, if any.
CREATE FUNCTION revisa_oferta_descuento(pcia varchar, pcaja varchar, preferencia varchar, pcliente varchar, pfecha date,
                                        pcatalogo varchar, pcantidad numeric, punidad integer)
RETURNS TABLE (xdescuento numeric, xcodigo integer, xsolosegundoproducto boolean) LANGUAGE sql AS $$
    WITH best AS (
    SELECT o.descuento, o.codigo, o.solo_segundo_producto
    FROM inv_ofertas o
    INNER JOIN inv_det_ofertas d ON (d.cia_codigo = o.cia_codigo AND d.codigo = o.codigo)
    WHERE o.cia_codigo = pcatalogo AND o.tipo_oferta = 2 AND o.estado = 'A'
      AND d.prod_referencia = preferencia AND (COALESCE(d.id_unidad, 0) = 0 OR d.id_unidad = punidad) AND pcantidad >= d.cantidad
      AND pfecha BETWEEN o.fecha_inicio AND COALESCE(o.fecha_lim, pfecha)
      AND (NOT EXISTS (SELECT 1 FROM inv_ofertas_cajas oc WHERE oc.codigo_oferta = o.codigo)
           OR EXISTS (SELECT 1 FROM inv_ofertas_cajas oc INNER JOIN inv_cajas c ON c.codigo = oc.codigo_caja
                      WHERE oc.codigo_oferta = o.codigo AND c.caja_cod = pcaja))
    ORDER BY o.descuento DESC
    LIMIT 1)
    -- With no deal the caller still reads one row: no discount.
    SELECT * FROM best
    UNION ALL SELECT 0::numeric, 0, false WHERE NOT EXISTS (SELECT 1 FROM best);
$$;

-- Points balance of a loyalty card on a date: available points, and points not yet available.
CREATE FUNCTION cxc_balance_tarpref(pcia varchar, ptarjeta integer, pfecha date)
RETURNS TABLE (vbalance integer, vno_disponibles integer) LANGUAGE sql AS $$
    SELECT COALESCE(SUM(CASE WHEN m.mov_fecha <= pfecha THEN (CASE WHEN m.es_suma THEN 1 ELSE -1 END) * m.ptos_generados ELSE 0 END), 0)::integer,
           COALESCE(SUM(CASE WHEN m.mov_fecha > pfecha THEN (CASE WHEN m.es_suma THEN 1 ELSE -1 END) * m.ptos_generados ELSE 0 END), 0)::integer
    FROM cxc_mov_tarpref m
    WHERE m.cia_codigo = pcia AND m.codigo_tarjeta = ptarjeta AND m.mov_estado <> '*';
$$;

-- Tax percent of a product on a date (px_itbis) from the tax class it belongs to (the class row valid
-- on that date); products without tax ('N') give 0. No secondary tax is kept, so py_itbis is 0.
CREATE FUNCTION fac_impuestoproductos(pcia varchar, preferencia varchar, pfecha date)
RETURNS SETOF record LANGUAGE sql AS $$
    SELECT CASE WHEN p.prod_itbis = 'N' THEN 0 ELSE COALESCE(t.itbis, 0) END::numeric(6,3), 0::numeric(6,3)
    FROM inv_productos p
    LEFT JOIN inv_clasificacion_impuesto t ON (t.id_clasificacion = p.prod_clasif_impuesto AND pfecha BETWEEN t.fecha_desde AND t.fecha_hasta)
    WHERE p.cia_codigo = pcia AND p.prod_referencia = preferencia;
$$;

-- Ticket (boleta) numbers handed out by TicketsModel.
CREATE SEQUENCE vtas.boletas_numero_seq;

