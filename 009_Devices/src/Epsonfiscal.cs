/*
 * Drives a fiscal printer through a native serial protocol library, with each printer command
 * exposed as a method that returns a result code. Every command follows the same path. AgregaCampo
 * queues a two-character command code, an extension field and any parameters. EjecutaComando sends
 * the frame, polls until the link reports completion or the time-out passes, and maps reply field
 * 4 to a code through FiscalHelper; query methods then read further reply fields, from field 6 on,
 * into members. The control strings and the error table are filled only by Initialize, which
 * AbrirPuerto runs, so AbrirPuerto must come before any command. The reply buffer, error text and
 * parsed totals are instance state shared by every method, and a barcode queued by
 * LineaComentarioTextoEnriquecido is sent only by the next CerrarCF.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Devices
{
/// <summary>
/// Holds the state of one printer link: the control-code strings, the shared reply buffer and its
/// length, and the values parsed from the last reply of each query. Most command methods pass on
/// the code EjecutaComando produced, or -1 when the link itself reported an error, and leave the
/// matching text in Error.
/// </summary>
public class Epsonfiscal
{
    /// <summary>
    /// Sets nothing up. The control strings stay null and the error table entries stay null until
    /// Initialize runs, which AbrirPuerto calls. Concatenating null strings yields empty text in
    /// C#, so a command built before that would queue empty code fields rather than throw.
    /// </summary>
    public Epsonfiscal()
    {
    }

    /// <summary>
    /// Entry points of the native protocol library, used as a queue-then-send cycle.
    /// AddMessageField appends one field to the outgoing frame and SendSerialMessage starts the
    /// exchange. GetCommunicationState is polled for completion and GetLastCommError reports a link
    /// failure. GetFieldCounter and GetMessageField read the reply.
    /// </summary>
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int OpenSerialPort(short iserialPort, int lBaudRate);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int CloseSerialPort();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int SendSerialMessage();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int ResendSerialMessage();
    /// <summary>
    /// Takes the field as a NUL-terminated byte array plus its length; in this class AgregaCampo is
    /// the caller and builds both.
    /// </summary>
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int AddMessageField(byte[] szField, int lFieldLength);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int AddMessageFieldEx(string szField, long lFieldLength, long lFieldType, bool bSeparator);
    /// <summary>
    /// Copies reply field lAnswerField into the caller's byte buffer, with lFieldLength going in as
    /// the buffer size. Every read in this class passes a 36-byte space-filled buffer from
    /// SizedEmptyString, except one 40-byte read in ObtenerDatosFiscalizacion. The bytes are turned
    /// back into text with ByteToString.
    /// </summary>
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetMessageField(byte[] szField, ref int lFieldLength, int lAnswerField);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetMessageFieldEx(string szField, long ifieldLength, long lAnswerField, long lType);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetFieldCounter();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetCommunicationState();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetLastCommError();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetSentFrame(string szBuffer, long lBufferLength);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern int GetReceivedFrame(string szBuffer, long lBufferLength);
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern void PurgeMessage();
    [DllImport(@"EpsonFiscalProtocol.dll")]
    public static extern string GetApiversion(string szversion);
    /// <summary>
    /// Code from the last EjecutaComando, as FiscalHelper maps it. It is reset to 0 at the start of
    /// each command, so after a link error, when EjecutaComando returns -1, it still reads 0 and
    /// only Error carries the cause.
    /// </summary>
    public int UltimoError { get; set; }

    /// <summary>
    /// Checks the port number, opens the serial link and then runs Initialize, whatever the open
    /// returned. The raw OpenSerialPort result is returned; -1 means the port number was rejected
    /// before any call to the library.
    /// </summary>
    public int AbrirPuerto(Int16 numPuerto, int i_Velocidad)
    {
        if (numPuerto < 1) { Error = "Puerto incorrecto."; return -1; }
        // Accepts ports 1 to 99 inclusive. For example 0 and 100 both set the same Error text and
        // return -1 without calling the library and without running Initialize, so the control
        // strings stay unset on that path.
        if (!Enumerable.Range(1, 99).Contains(numPuerto)) { Error = "Puerto incorrecto."; return -1; }
        // Zero picks 9600 baud; any other value, negative ones included, goes to the library
        // unchanged.
        if (i_Velocidad == 0) { i_Velocidad = 9600; }
        int x = OpenSerialPort(numPuerto, i_Velocidad);
        // Only results above 1 get an error text: codes 2 to 15 have their own messages and
        // anything higher gets the unknown-error text. Error is not cleared when the open
        // succeeds, so it can still hold text from an earlier failure.
        if (x > 1)
        {
            string sErrores = "";
            switch (x)
            {
                case 1:
                    sErrores = "Puerto Serial abierto.";
                    break;
                case 2:
                    sErrores = "Puerto Serial en uso por otra aplicación.";
                    break;
                case 3:
                    sErrores = "Puerto Serial Cerrado";
                    break;
                case 4:
                    sErrores = "Puerto Serial utilizado en la apertura inválido o inexistente.";
                    break;
                case 5:
                    sErrores = "Velocidad del Puerto Serial inválido o no soportada.";
                    break;
                case 6:
                    sErrores = "Time-out de comunicación.";
                    break;
                case 7:
                    sErrores = "Error en envío de datos.";
                    break;
                case 8:
                    sErrores = "Impresora desconectada u offline.";
                    break;
                case 9:
                    sErrores = "Límite del buffer de envío de datos alcanzado.";
                    break;
                case 10:
                    sErrores = "Formato del campo de entrada al buffer de comandos inválido.";
                    break;
                case 11:
                    sErrores = "Campo de respuesta solicitado inválido.";
                    break;
                case 12:
                    sErrores = "Campo de respuesta inexistente.";
                    break;
                case 13:
                    sErrores = "Tipo de campo de respuesta inválido.";
                    break;
                case 14:
                    sErrores = "Parámetro pasado función inválido.";
                    break;
                case 15:
                    sErrores = "Error interno de la Librería.";
                    break;
                default:
                    sErrores = "Error desconocido.";
                    break;
            }

            // The message goes on its own line after the prefix, e.g. a result of 6 gives the
            // prefix, a line break, then the time-out text.
            Error = "Ocurrio el siguiente error: " + Environment.NewLine + sErrores;
        }
        // Runs whether or not the port opened, so after any call that passed the port checks the
        // control strings and error table exist.
        this.Initialize();
        return x;
    }
    /// <summary>
    /// Returns the library's close result unchanged. It sets no Error text, and the control strings
    /// stay filled for a later AbrirPuerto.
    /// </summary>
    public int CerrarPuerto() { return CloseSerialPort(); }
    /// <summary>
    /// Sends status query 0x00 0x01 and reads reply fields 6 to 9 into EstatusImpresora,
    /// EstatusFiscal, Respuesta and CodigoRespuesta. Each field goes through Convert.ToInt32, which
    /// throws FormatException when a field decodes to empty or non-digit text. A failed query can
    /// therefore raise instead of returning its code.
    /// </summary>
    public int ObtenerEstado()
    {
        // Every command starts with its two-byte code as one field, then a two-byte extension
        // field, here 0x00 0x00.
        this.saux = this.h0 + this.h1;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int ret = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        // Field 6, fld_xnumber, is the first data field of the reply; the next three are read at
        // offsets 1 to 3 from it.
        this.EstatusImpresora = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.EstatusFiscal = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.Respuesta = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        this.CodigoRespuesta = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        return ret;
    }

    /// <summary>
    /// Sends 0x02 0x0A and reads reply fields 6 to 9 and 11 to 15. Text fields are kept as
    /// returned. The others are parsed with Convert.ToInt32 and so need digits in the reply.
    /// </summary>
    public int ObtenerCaracteristicasFiscales()
    {
        this.saux = this.h2 + this.ha;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.nombreVersion = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.idPais = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.versionFWHigh = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        this.versionFWLow = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        // Offset 5 follows offset 3 directly, so reply field 10 is never read.
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 5);
        this.Doevents();
        this.idMecanismoImpresion = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 6);
        this.Doevents();
        this.nombreMecanismoImpresion = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 7);
        this.Doevents();
        this.infoMF = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 8);
        this.Doevents();
        this.infoSD = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 9);
        this.Doevents();
        this.infoMT = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        return num;
    }

    /// <summary>
    /// Sends 0x04 0x02 and keeps reply fields 6 and 7 as text in Serial and Inventario. Nothing is
    /// parsed here, so an empty reply leaves empty strings instead of throwing.
    /// </summary>
    public int ObtenerDatosSerializacion()
    {
        string str1 = this.h4 + this.h2;
        this.AgregaCampo(str1);
        string str2 = this.h0 + this.h0;
        this.AgregaCampo(str2);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.Serial = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.Inventario = Epsonfiscal.ByteToString(this.sCampoFiscal);
        return num;
    }

    /// <summary>
    /// Only clears the private date and time strings; no field is queued and no command is sent.
    /// </summary>
    public void ConfigurarFechaHora()
    {
        this.sfecha = "";
        this.shora = "";
    }

    /// <summary>
    /// Sends 0x05 0x02 and stores reply field 6 in Fecha and field 7 in Hora as text. Both are
    /// cleared first and then reassigned whatever EjecutaComando returned, so the result code is
    /// what tells whether they came from a good reply. Fecha is also written by
    /// ObtenerDatosFiscalizacion.
    /// </summary>
    public int ObtenerFechaHora()
    {
        this.Fecha = "";
        this.Hora = "";
        long num = 0;
        this.saux = this.h5 + this.h2;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num2 = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.Fecha = Epsonfiscal.ByteToString(this.sCampoFiscal);
        if (num > 0L)
            return (int)num;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.Hora = Epsonfiscal.ByteToString(this.sCampoFiscal);
        return num2;
    }

    /// <summary>
    /// Sends 0x05 0x07 and reads 18 reply fields, 6 to 23: razonSocial, numRNC, linearesolucion,
    /// two line limits, a flag, ITBIS_1 to ITBIS_10, a percentage and a date. It then derives lModo
    /// from the flag and the percentage.
    /// </summary>
    public int ObtenerDatosFiscalizacion()
    {
        this.saux = this.h5 + this.h7;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.Doevents();
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.razonSocial = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.numRNC = Epsonfiscal.ByteToString(this.sCampoFiscal);
        // This one read gets a 40-byte buffer instead of 36, so up to 40 bytes of this field come
        // back.
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(40);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.linearesolucion = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        this.maxlineasdocnofiscal = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 4);
        this.Doevents();
        this.maxlineasdocfiscal = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 5);
        this.Doevents();
        // Field 11 is kept only in this local; it decides lModo at the end.
        string str1 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 6);
        this.Doevents();
        // Fields 12 to 21 fill ITBIS_1 to ITBIS_10 as unparsed text.
        this.ITBIS_1 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 7);
        this.Doevents();
        this.ITBIS_2 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 8);
        this.Doevents();
        this.ITBIS_3 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 9);
        this.Doevents();
        this.ITBIS_4 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 10);
        this.Doevents();
        this.ITBIS_5 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 11);
        this.Doevents();
        this.ITBIS_6 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 12);
        this.Doevents();
        this.ITBIS_7 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 13);
        this.Doevents();
        this.ITBIS_8 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 14);
        this.Doevents();
        this.ITBIS_9 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 15);
        this.Doevents();
        this.ITBIS_10 = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 16);
        this.Doevents();
        // The division is integer division on the parsed value, so a reply of "1000" stores 10 and
        // any reply from "0" to "99" stores 0.
        this.porciento_ley = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 17);
        this.Doevents();
        // Overwrites any Fecha that ObtenerFechaHora left, using reply field 23.
        this.Fecha = Epsonfiscal.ByteToString(this.sCampoFiscal);
        // lModo becomes 2 when field 11 reads exactly "S", otherwise 0 when the percentage is
        // positive, otherwise 1. For example flag "N" with "1800" gives 18 and so 0, while flag
        // "N" with "50" gives 0 and so 1.
        if (str1 == "S")
        {
            this.lModo = 2;
            return num;
        }
        if (this.porciento_ley > 0)
        {
            this.lModo = 0;
            return num;
        }
        this.lModo = 1;
        return num;
    }

    /// <summary>
    /// Returns 0 without queuing or sending anything.
    /// </summary>
    public int ObtenerModoDeConfiguracion()
    {
        return 0;
    }

    /// <summary>
    /// Feeds paper with command 0x07 0x01, extension 0x00 0x00 and the line count as decimal text.
    /// A count of 0 is sent as 1, while a negative count goes out as text such as "-2".
    /// </summary>
    public int AvanzarPapel(int iLineasAvanzar)
    {
        if (iLineasAvanzar == 0)
            iLineasAvanzar = 1;
        this.saux = this.h7 + this.h1;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(Convert.ToString(iLineasAvanzar).Trim());
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x07 0x07 with extension 0x00 0x00 for iTipo 0 or 0x00 0x01 for iTipo 1. Any other
    /// value sends the code field alone, with no extension.
    /// </summary>
    public int AbrirGaveta(long iTipo)
    {
        this.saux = this.h7 + this.h7;
        this.AgregaCampo(this.saux);
        if (iTipo == 0L)
        {
            this.saux = this.h0 + this.h0;
            this.AgregaCampo(this.saux);
        }
        if (iTipo == 1L)
        {
            this.saux = this.h0 + this.h1;
            this.AgregaCampo(this.saux);
        }
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends command 0x08 0x01 and reads no reply fields; the result is returned as EjecutaComando
    /// gave it.
    /// </summary>
    public int ReporteZ(long iTipo)
    {
        string sMessage = this.h8 + this.h1;
        this.AgregaCampo(sMessage);
        // iTipo 0, 1 and 2 select extension 0x00 0x00, 0x00 0x01 and 0x00 0x02, and every other
        // value falls back to 0x00 0x00.
        switch (iTipo)
        {
            case 0:
                sMessage = this.h0 + this.h0;
                break;
            case 1:
                sMessage = this.h0 + this.h1;
                break;
            case 2:
                sMessage = this.h0 + this.h2;
                break;
            default:
                sMessage = this.h0 + this.h0;
                break;
        }
        this.AgregaCampo(sMessage);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Same shape as ReporteZ, with command 0x08 0x05 and the fixed extension 0x00 0x00.
    /// </summary>
    public int ReporteX()
    {
        string sMessage = this.h8 + this.h5;
        this.AgregaCampo(sMessage);
        sMessage = this.h0 + this.h0;
        this.AgregaCampo(sMessage);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x08 0x0A and fills the infJornada and infjornada members from reply fields 6 to 28
    /// and 32. iTipo 0 or 1 picks extension 0x00 0x00 or 0x00 0x01, and other values send no
    /// extension. Counts are parsed as int and amounts arrive as whole hundredths.
    /// </summary>
    public int InformacionJornadaFiscal(int iTipo)
    {
        this.saux = this.h8 + this.ha;
        this.AgregaCampo(this.saux);
        if (iTipo == 0)
        {
            this.saux = this.h0 + this.h0;
            this.AgregaCampo(this.saux);
        }
        if (iTipo == 1)
        {
            this.saux = this.h0 + this.h1;
            this.AgregaCampo(this.saux);
        }
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.infJornada_FechaApertura = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.infJornada_HoraApertura = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.infJornada_NumZ = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        // Convert.ToInt32 throws FormatException for empty or non-digit text and OverflowException
        // above 2147483647. Either one stops the remaining reads, and the members after it keep
        // their old values.
        this.infJornada_CantDocVenta = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 4);
        this.Doevents();
        this.infJornada_CantDocNoVenta = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 5);
        this.Doevents();
        this.infJornada_CantDocCancelado = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 6);
        this.Doevents();
        this.infJornada_nifInicial = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 7);
        this.Doevents();
        this.infJornada_nifFinal = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 8);
        this.Doevents();
        this.infJornada_TotalVentasConsumidorFinal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 9);
        this.Doevents();
        this.infJornada_TotalITBISVentasConsumidorFinal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 10);
        this.Doevents();
        this.infJornada_TotalVentasCreditoFiscal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 11);
        this.Doevents();
        this.infJornada_TotalITBISVentasCreditoFiscal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 12);
        this.Doevents();
        this.infJornada_TotalVentasNC_ConsumidorFinal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 13);
        this.Doevents();
        this.infJornada_TotalITBISVentasNC_ConsumidorFinal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 14);
        this.Doevents();
        this.infJornada_TotalVentasNC_CreditoFiscal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 15);
        this.Doevents();
        this.infJornada_TotalITBISVentasNC_CreditoFiscal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 16);
        this.Doevents();
        this.infjornada_totaldescuentossubtotal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 17);
        this.Doevents();
        this.infjornada_totalrecargossubtotal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 18);
        this.Doevents();
        this.infjornada_totaldescuentositems = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 19);
        this.Doevents();
        this.infjornada_totalrecargositems = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        // Both totals add the subtotal-level and item-level amounts from fields 22 to 25, so these
        // two lines must stay after those four reads.
        this.infjornada_totalrecargos = this.infjornada_totalrecargossubtotal + this.infjornada_totalrecargositems;
        this.infJornada_TotalDescuentos = this.infjornada_totaldescuentossubtotal + this.infjornada_totaldescuentositems;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 20);
        this.Doevents();
        this.infjornada_totalpagado = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 21);
        this.Doevents();
        this.infJornada_TotalDonaciones = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 22);
        this.Doevents();
        this.infjornada_totaldeley = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        // Offsets 23 to 25 are skipped; the cancelled-document count comes from reply field 32.
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 26);
        this.Doevents();
        this.infjornada_documentoscancelados = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        return num;
    }

    /// <summary>
    /// Z closing report over a date range. A blank end date reuses the start date, so a single day
    /// can be requested; a null end date throws on Trim. After the request is accepted the loop
    /// keeps asking for the next block, command 0x09 0x20, until reply field 7 reads "N" or a
    /// continuation command fails. A final
    /// 0x09 '!' command then ends the report.
    /// </summary>
    public int InformeCierreZPorRangoFecha(long iTipo, string fechaInicio, string fechaFin)
    {
        if (fechaFin.Trim() == "")
        {
            fechaFin = fechaInicio;
        }

        // Request code is 0x09 0x01. iTipo 0, 1 and 2 select extensions 0x00 0x01, 0x00 0x03 and
        // 0x00 0x05, with 0x00 0x01 for any other value. The start and end dates follow as given.
        var sMessage = this.h9 + this.h1;
        this.AgregaCampo(sMessage);
        switch (iTipo)
        {
            case 0:
                sMessage = this.h0 + this.h1;
                break;
            case 1:
                sMessage = this.h0 + this.h3;
                break;
            case 2:
                sMessage = this.h0 + this.h5;
                break;
            default:
                sMessage = this.h0 + this.h1;
                break;
        }
        this.AgregaCampo(sMessage);
        this.AgregaCampo(fechaInicio);
        this.AgregaCampo(fechaFin);
        int num1 = this.EjecutaComando();
        // If the first request fails its code is returned at once, and neither the block loop nor
        // the closing 0x09 '!' command is sent.
        if (num1 != 0)
            return num1;
        string str2 = "S";
        do
        {
            sMessage = Convert.ToString('\t') + Convert.ToString(' ');
            this.AgregaCampo(sMessage);
            sMessage = Convert.ToString('\0') + Convert.ToString('\0');
            this.AgregaCampo(sMessage);
            num1 = this.EjecutaComando();
            this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
            int lFieldLength = 36;
            // Reads reply field 7 by absolute index rather than from fld_xnumber, into a fresh
            // 36-byte buffer with a local length.
            Epsonfiscal.GetMessageField(this.sCampoFiscal, ref lFieldLength, 7);
            // Any text other than exactly "N", an empty field included, keeps the loop running for
            // as long as each continuation succeeds.
            str2 = Epsonfiscal.ByteToString(this.sCampoFiscal) == "N" ? "N" : "S";
        }
        while (str2 == "S" && num1 == 0);
        sMessage = Convert.ToString('\t') + Convert.ToString('!');
        this.AgregaCampo(sMessage);
        sMessage = Convert.ToString('\0') + Convert.ToString('\0');
        this.AgregaCampo(sMessage);
        // The returned code is that of the closing command. A continuation that failed inside the
        // loop is therefore not reported once the close succeeds.
        return this.EjecutaComando();
    }

    /// <summary>
    /// Same request, block loop and close as InformeCierreZPorRangoFecha, with command 0x09 0x02
    /// and numbers in place of dates.
    /// </summary>
    public int InformeCierreZPorRangoNum(long iTipo, string NumInicio, string NumFin)
    {
        // Only an exactly empty NumFin is replaced by NumInicio; a blank such as " " is sent
        // trimmed to empty. A null NumInicio or NumFin throws at the Trim below, because
        // Convert.ToString returns a null string unchanged.
        if (NumFin == "")
            NumFin = NumInicio;
        string sMessage1 = this.h9 + this.h2;
        this.AgregaCampo(sMessage1);
        // iTipo 1 selects 0x00 0x03; 0 and every other value select 0x00 0x01.
        switch (iTipo)
        {
            case 0:
                sMessage1 = this.h0 + this.h1;
                break;
            case 1:
                sMessage1 = this.h0 + this.h3;
                break;
            default:
                sMessage1 = this.h0 + this.h1;
                break;
        }
        this.AgregaCampo(sMessage1);
        this.AgregaCampo(Convert.ToString(NumInicio).Trim());
        this.AgregaCampo(Convert.ToString(NumFin).Trim());
        int num = this.EjecutaComando();
        // As in the date version, a failed request returns before the loop and before the closing
        // command.
        if (num != 0)
            return num;
        string str2 = "S";
        do
        {
            sMessage1 = Convert.ToString('\t') + Convert.ToString(' ');
            this.AgregaCampo(sMessage1);
            sMessage1 = Convert.ToString('\0') + Convert.ToString('\0');
            this.AgregaCampo(sMessage1);
            num = this.EjecutaComando();
            this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
            int lFieldLength = 36;
            Epsonfiscal.GetMessageField(this.sCampoFiscal, ref lFieldLength, 7);
            str2 = Epsonfiscal.ByteToString(this.sCampoFiscal) == "N" ? "N" : "S";
        }
        while (str2 == "S" && num == 0);
        string sMessage2 = Convert.ToString('\t') + Convert.ToString('!');
        this.AgregaCampo(sMessage2);
        string sMessage3 = Convert.ToString('\0') + Convert.ToString('\0');
        this.AgregaCampo(sMessage3);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x09 'Q' with one two-byte extension field. The first byte is 0x00, 0x01 or 0x02 for
    /// iTipo 0, 1 or anything else, and the second is always 0x01, so iTipo 5 sends 0x02 0x01. The
    /// dates go as given, with no paging loop and no closing command.
    /// </summary>
    public int InformeTransaccionesPorRangoFecha(long iTipo, string fechaInicio, string fechaFin)
    {
        string sMessage1 = this.h9 + Convert.ToString('Q');
        this.AgregaCampo(sMessage1);
        string sMessage2;
        switch (iTipo)
        {
            case 0:
                sMessage2 = this.h0;
                break;
            case 1:
                sMessage2 = this.h1;
                break;
            default:
                sMessage2 = this.h2;
                break;
        }
        this.AgregaCampo(sMessage2 + this.h1);
        this.AgregaCampo(fechaInicio);
        this.AgregaCampo(fechaFin);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Same as the date variant with command 0x09 'R': any non-zero iTipo gives 0x01 0x01 and zero
    /// gives 0x00 0x01. NumInicio and NumFin are sent as given, without the trimming or empty-end
    /// substitution that the Z range reports apply.
    /// </summary>
    public int InformeTransaccionesPorRangoNum(long iTipo, string NumInicio, string NumFin)
    {
        string sMessage1 = this.h9 + Convert.ToString('R');
        this.AgregaCampo(sMessage1);
        string sMessage2 = iTipo != 0L ? this.h1 : this.h0;
        this.AgregaCampo(sMessage2 + this.h1);
        this.AgregaCampo(NumInicio);
        this.AgregaCampo(NumFin);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Returns 0 without queuing or sending anything; AbrirCFC is the method here that sends
    /// command 0x0A 0x01.
    /// </summary>
    public int AbrirCF(
      long iTipo,
      int iLogo,
      string sSucursal,
      string sCaja,
      string sNcf,
      string srazonsocial,
      string sRnc,
      string sNcfRef)
    {
        return 0;
    }

    /// <summary>
    /// Sends command 0x0A 0x01 with a packed type byte, the logo fields, sSucursal, sCaja, sNcf,
    /// srazonsocial cut to 40 characters, sRnc and sNcfRef. On success it refreshes the
    /// infComprobante members through InformacionComprobanteFiscal, which sends a second command.
    /// </summary>
    public int AbrirCFC(
      long Cantidad,
      long iTipo,
      int iLogo,
      string sSucursal,
      string sCaja,
      string sNcf,
      string srazonsocial,
      string sRnc,
      string sNcfRef)
    {
        string sMessage = this.ha + this.h1;
        this.AgregaCampo(sMessage);
        int num1 = 0;
        int num2 = 0;
        // Cantidad above 3 is capped at 3. Values 1, 2 and 3 give 64, 128 or 192, and 0 or a
        // negative value gives 0.
        if (Cantidad > 3L)
            Cantidad = 3L;
        switch (Cantidad - 1L)
        {
            case 0:
                num2 = 64;
                break;
            case 1:
                num2 = 128;
                break;
            case 2:
                num2 = 192;
                break;
        }
        // The second byte is that value plus iTipo. For example Cantidad 2 and iTipo 1 give 128 +
        // 1 = 129, sent as character U+0081 after a 0x00 byte.
        this.AgregaCampo(this.h0 + (char)(num1 + num2 + iTipo));
        this.AgregaCampo(Convert.ToString(iLogo));
        // A non-zero iLogo is followed by a "0" field and a zero one by an empty field, so the
        // field count is the same either way.
        string sMessage1 = iLogo != 0 ? "0" : "";
        this.AgregaCampo(sMessage1);
        this.AgregaCampo(sSucursal);
        this.AgregaCampo(sCaja);
        this.AgregaCampo(sNcf);
        // At most 40 characters are sent; a null srazonsocial throws NullReferenceException at
        // Trim.
        int length = Math.Min(40, srazonsocial.Trim().Length);
        this.AgregaCampo(srazonsocial.Substring(0, length));
        this.AgregaCampo(sRnc);
        this.AgregaCampo(sNcfRef);
        // The result is captured before InformacionComprobanteFiscal runs, because that call
        // replaces UltimoError, Error and the reply buffer; its own result is discarded.
        long num4 = (long)this.EjecutaComando();
        if (num4 == 0L)
            this.InformacionComprobanteFiscal();
        return (int)num4;
    }

    /// <summary>
    /// Sends item command 0x0A 0x02 with an extension chosen by iTipo 0 to 5, nine description
    /// lines, the main description, quantity, price and rate. The receipt summary is refreshed
    /// through InformacionComprobanteFiscal after every call, even a failed one, and the item's own
    /// result is returned.
    /// </summary>
    public int ItemCF(
      long iTipo,
      string sDescripcion1,
      string sDescripcion2,
      string sDescripcion3,
      string sDescripcion4,
      string sDescripcion5,
      string sDescripcion6,
      string sDescripcion7,
      string sDescripcion8,
      string sDescripcion9,
      string sDescripcion,
      int lCantidad,
      int lPrecio,
      int iTasa)
    {
        string sMessage1 = this.ha + this.h2;
        this.AgregaCampo(sMessage1);
        switch (iTipo)
        {
            case 0:
                sMessage1 = this.h0 + this.h0;
                break;
            case 1:
                sMessage1 = this.h0 + this.h1;
                break;
            case 2:
                sMessage1 = this.h0 + this.h2;
                break;
            case 3:
                sMessage1 = this.h0 + this.h3;
                break;
            case 4:
                sMessage1 = this.h0 + this.h4;
                break;
            case 5:
                sMessage1 = this.h0 + this.h5;
                break;
        }
        // A non-empty main description gets an ESC 0x01 prefix; an empty one is sent empty, with
        // no prefix.
        if (sDescripcion != "")
            sDescripcion = Convert.ToString('\x001B') + Convert.ToString('\x0001') + sDescripcion;
        this.AgregaCampo(sMessage1);
        this.AgregaCampo(sDescripcion1);
        this.AgregaCampo(sDescripcion2);
        this.AgregaCampo(sDescripcion3);
        this.AgregaCampo(sDescripcion4);
        this.AgregaCampo(sDescripcion5);
        this.AgregaCampo(sDescripcion6);
        this.AgregaCampo(sDescripcion7);
        this.AgregaCampo(sDescripcion8);
        this.AgregaCampo(sDescripcion9);
        this.AgregaCampo(sDescripcion);
        // Quantity is multiplied by 10 and sent as decimal text, so lCantidad 3 goes out as "30";
        // price and rate are sent unscaled.
        string sMessage2 = Convert.ToString(lCantidad * 10).Trim();
        this.AgregaCampo(sMessage2);
        this.AgregaCampo(Convert.ToString(lPrecio).Trim());
        this.AgregaCampo(Convert.ToString(iTasa).Trim());
        int num = this.EjecutaComando();
        this.InformacionComprobanteFiscal();
        return num;
    }

    /// <summary>
    /// Sends 0x0A 0x03 and reads the running subtotal from reply field 6. SubtotalParcial is zeroed
    /// first and set only when the field has text, so an empty reply leaves 0 instead of throwing
    /// as the other parses do.
    /// </summary>
    public int SubtotalCF()
    {
        this.SubtotalParcial = 0M;
        this.saux = this.ha + this.h3;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        string str = Epsonfiscal.ByteToString(this.sCampoFiscal);
        if (!string.IsNullOrEmpty(str))
            this.SubtotalParcial = (Decimal)(Convert.ToInt32(str) / 100);
        this.InformacionComprobanteFiscal();
        return num;
    }

    /// <summary>
    /// Sends 0x0A 0x04 with extension 0x00 0x01 for any non-zero iTipo and 0x00 0x00 for zero, then
    /// the description and the amount as decimal text, e.g. lMonto 250 sends "250". The receipt
    /// summary is refreshed afterwards whatever the result.
    /// </summary>
    public int DesRecGlobal(long iTipo, string sDescripcion, long lMonto)
    {
        this.saux = this.ha + this.h4;
        this.AgregaCampo(this.saux);
        this.saux = iTipo != 0L ? this.h0 + this.h1 : this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        this.AgregaCampo(sDescripcion);
        this.AgregaCampo(Convert.ToString(lMonto).Trim());
        int num = this.EjecutaComando();
        this.InformacionComprobanteFiscal();
        return num;
    }

    /// <summary>
    /// Sends payment command 0x0A 0x05 with the form number, amount and three description lines. It
    /// then reads pago and cambio from reply fields 6 and 7 and refreshes the receipt summary.
    /// </summary>
    public int PagoCF(
      long iTipo,
      int iforma,
      Decimal lMonto,
      string sDescripcion1,
      string sDescripcion2,
      string sDescripcion3)
    {
        this.saux = this.ha + this.h5;
        this.AgregaCampo(this.saux);
        // Any non-zero iTipo selects 0x00 0x01; zero selects 0x00 0x00.
        this.saux = iTipo != 0L ? this.h0 + this.h1 : this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        this.AgregaCampo(Convert.ToString(iforma).Trim());
        // Convert.ToString formats the Decimal with the current culture, so 12.5 is sent as "12.5"
        // where the point is the decimal separator and as "12,5" where the comma is.
        this.AgregaCampo(Convert.ToString(lMonto).Trim());
        this.AgregaCampo(sDescripcion1);
        this.AgregaCampo(sDescripcion2);
        this.AgregaCampo(sDescripcion3);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        // The cast to Decimal comes before the division, so a field "12345" gives pago 123.45.
        this.pago = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.cambio = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.InformacionComprobanteFiscal();
        // A result of 4112 is turned into 0 after the summary refresh, so callers see 0 for that
        // code; every other code is returned as it is.
        if (num == 4112)
            num = 0;
        return num;
    }

    /// <summary>
    /// Sends 0x0A 0x06 with extension 0x00 0x01 and three numbered pairs "1", "2" and "3", each
    /// followed by a text field. The text after "1" carries the barcode queued by
    /// LineaComentarioTextoEnriquecido, if there is one. It then reads nif, montoTotal and cambio
    /// from reply fields 6 to 8.
    /// </summary>
    public int CerrarCF()
    {
        this.saux = this.ha + this.h6;
        this.AgregaCampo(this.saux);
        string sMessage1 = this.h0 + this.h1;
        this.AgregaCampo(sMessage1);
        this.AgregaCampo("1");
        if (this.codigo_barra != "")
        {
            // The barcode field is the prefix ESC 0x80 'E' 0x00 0x00 '2' 0x00 followed by the
            // trimmed code text; LineaDNF_TextoEnriquecido builds the same prefix.
            string sMessage2 = Convert.ToString('\x001B') + Convert.ToString('\x0080') + Convert.ToString('E') + Convert.ToString('\0') + Convert.ToString('\0') + Convert.ToString('2') + Convert.ToString('\0') + this.codigo_barra.Trim();
            this.AgregaCampo(sMessage2);
        }
        else
            this.AgregaCampo("");
        this.AgregaCampo("2");
        this.AgregaCampo("");
        this.AgregaCampo("3");
        this.AgregaCampo("");
        int num = this.EjecutaComando();
        // The queued barcode is cleared right after the send, whether or not it succeeded, so it
        // goes out with at most one CerrarCF and has to be queued again before a retry.
        this.codigo_barra = "";
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.nif = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.montoTotal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.cambio = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        return num;
    }

    /// <summary>
    /// Sends three commands in turn, 0x0A 0x07, 0x09 '"' and 0x09 'r', each with extension 0x00
    /// 0x00. Each step accepts 0, 257 or 258. Anything else returns -1 at once, so later steps are
    /// not sent and the specific code is left only in UltimoError and Error. When all three pass
    /// the method returns 0, whichever accepted code they gave.
    /// </summary>
    public int CancelarCF()
    {
        this.saux = this.ha + this.h7;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        if (num != 0 && num != 257 && num != 258)
            return -1;
        this.saux = this.h9 + Convert.ToString('"');
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        num = this.EjecutaComando();
        if (num != 0 && num != 257 && num != 258)
            return -1;
        this.saux = this.h9 + Convert.ToString('r');
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        num = this.EjecutaComando();
        if (num != 0 && num != 257 && num != 258)
            return -1;
        return 0;
    }

    /// <summary>
    /// Sends 0x0A 0x0A and fills the infComprobante members from reply fields 6 to 12, 22 and 23.
    /// AbrirCFC, ItemCF, SubtotalCF, DesRecGlobal and PagoCF call it and discard its result.
    /// </summary>
    public int InformacionComprobanteFiscal()
    {
        this.saux = this.ha + this.ha;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        // Substring(0, 16) throws ArgumentOutOfRangeException when the field text, already trimmed
        // by ByteToString, is shorter than 16 characters, for example when the field is empty.
        this.infComprobante_nif = Epsonfiscal.ByteToString(this.sCampoFiscal).Substring(0, 16);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.infComprobante_TipoDoc = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        // Amounts here are stored as the raw integers of the reply, without the division by 100
        // that InformacionPago applies.
        this.infComprobante_TotalNeto = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        this.infComprobante_TotalBruto = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 4);
        this.Doevents();
        this.infComprobante_TotalITBIS = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 5);
        this.Doevents();
        this.infcomprobante_cantitems = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 6);
        this.Doevents();
        this.infComprobante_CantItemExentos = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        // Derived rather than read: 5 items of which 2 are exempt store 3. Fields 13 to 21 are
        // skipped before the state field.
        this.infComprobante_CantItemConITBIS = this.infcomprobante_cantitems - this.infComprobante_CantItemExentos;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 16);
        this.Doevents();
        this.infComprobante_Estado = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 17);
        this.Doevents();
        this.infcomprobante_montoley = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal));
        return num;
    }

    /// <summary>
    /// Sends 0x0A 0x0C and reads reply fields 6 to 9, then every second field from 11 to 31. Each
    /// value is cast to Decimal before dividing by 100, so "12345" becomes 123.45.
    /// </summary>
    public int InformacionPago()
    {
        this.saux = this.ha + this.hc;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.infPago_TotalPago = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.infPago_MontoDonaciones = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.infPago_MontoAPagar = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 3);
        this.Doevents();
        this.infPago_MontoCambio = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 5);
        this.Doevents();
        this.infPago_MontoEfectivo = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 7);
        this.Doevents();
        this.infPago_MontoCheque = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 9);
        this.Doevents();
        this.infPago_MontoTC = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 11);
        this.Doevents();
        this.infPago_MontoTD = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 13);
        this.Doevents();
        this.infPago_MontoTP = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 15);
        this.Doevents();
        this.infPago_MontoCupon = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 17);
        this.Doevents();
        this.infPago_MontoOtros_1 = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 19);
        this.Doevents();
        this.infPago_MontoOtros_2 = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 21);
        this.Doevents();
        this.infPago_MontoOtros_3 = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 23);
        this.Doevents();
        this.infPago_MontoOtros_4 = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 25);
        this.Doevents();
        this.infPago_MontoNC = (Decimal)Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        return num;
    }

    /// <summary>
    /// Returns 0 without queuing or sending anything.
    /// </summary>
    public int DonacionesCF(long iTipo, string Descripcion, long monto)
    {
        return 0;
    }

    /// <summary>
    /// Sends comment command 0x0A 0x12 with extension 0x00 0x00 and the text as given.
    /// </summary>
    public int LineaComentario(string lineaComen)
    {
        string str = this.ha + this.h12;
        this.AgregaCampo(str);
        this.AgregaCampo(this.h0 + this.h0);
        this.AgregaCampo(lineaComen);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends the same comment command as LineaComentario, either with an ESC style prefix on the
    /// text or, in barcode mode, with an empty text while the trimmed text waits for the next
    /// CerrarCF.
    /// </summary>
    public int LineaComentarioTextoEnriquecido(
      string lineaComen,
      bool m_bNegrita,
      bool m_bDobleAlto,
      bool m_bDobleAncho,
      bool m_bSubrayado,
      bool m_bReducido,
      bool m_bCodigoBarra,
      int nTipoCodigoBarra,
      string m_strAlto,
      string m_nAncho,
      int m_nImprime)
    {
        string str1 = this.ha + this.h12;
        this.AgregaCampo(str1);
        string str2 = this.h0 + this.h0;
        this.AgregaCampo(str2);
        string str3 = "";
        // The style checks overwrite each other, so only the last true flag in the order
        // m_bNegrita, m_bDobleAlto, m_bDobleAncho, m_bSubrayado sets the prefix. All four true
        // give ESC 0x02; none true sends the text plain.
        if (!m_bCodigoBarra)
        {
            if (m_bNegrita)
                str3 = this.h1b + this.h1;
            if (m_bDobleAlto)
                str3 = this.h1b + this.h8;
            if (m_bDobleAncho)
                str3 = this.h1b + this.h4;
            if (m_bSubrayado)
                str3 = this.h1b + this.h2;
        }
        else
        {
            // Barcode mode stores the trimmed text in codigo_barra and still sends the comment
            // command with an empty line; a null lineaComen throws at Trim.
            this.codigo_barra = lineaComen.Trim();
            lineaComen = "";
        }
        string str4 = str3 + lineaComen;
        this.AgregaCampo(str4);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x0A '0' and reads the same three fields as CerrarCF, nif, montoTotal and cambio,
    /// overwriting whatever CerrarCF left there.
    /// </summary>
    public int UltimoCF()
    {
        this.saux = this.ha + this.h30;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        int num = this.EjecutaComando();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.Doevents();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        this.nif = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 1);
        this.Doevents();
        this.montoTotal = (Decimal)(Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100);
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber + 2);
        this.Doevents();
        this.cambio = Convert.ToInt32(Epsonfiscal.ByteToString(this.sCampoFiscal)) / 100;
        return num;
    }

    /// <summary>
    /// Sends 0x0E 0x01 with extension 0x00 0x00; none of the DNF methods reads reply fields.
    /// </summary>
    public int AbrirDNF()
    {
        this.saux = this.he + this.h1;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x0E 0x02 with extension 0x00 0x00 and the line as given.
    /// </summary>
    public int LineaDNF(string sLinea)
    {
        this.saux = this.he + this.h2;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        this.AgregaCampo(sLinea);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Same style rule as LineaComentarioTextoEnriquecido, where the last true flag wins. In
    /// barcode mode, though, the barcode prefix goes in front of sLinea within this same command
    /// rather than being held for CerrarCF.
    /// </summary>
    public int LineaDNF_TextoEnriquecido(
      string sLinea,
      bool m_bNegrita,
      bool m_bDobleAlto,
      bool m_bDobleAncho,
      bool m_bSubrayado,
      bool m_bReducido,
      bool m_bCodigoBarra,
      int nTipoCodigoBarra,
      string m_strAlto,
      string m_nAncho,
      int m_nImprime)
    {
        this.saux = this.he + this.h2;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        string sMessage = "";
        if (!m_bCodigoBarra)
        {
            if (m_bNegrita)
                sMessage = this.h1b + this.h1;
            if (m_bDobleAlto)
                sMessage = this.h1b + this.h8;
            if (m_bDobleAncho)
                sMessage = this.h1b + this.h4;
            if (m_bSubrayado)
                sMessage = this.h1b + this.h2;
        }
        else
            sMessage = Convert.ToString('\x001B') + Convert.ToString('\x0080') + Convert.ToString('E') + Convert.ToString('\0') + Convert.ToString('\0') + Convert.ToString('2') + Convert.ToString('\0');
        string str = sMessage + sLinea;
        this.AgregaCampo(str);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Sends 0x0E 0x06 with extension 0x00 0x01, the same extension CerrarCF uses, and no further
    /// fields.
    /// </summary>
    public int CerrarDNF()
    {
        this.saux = this.he + this.h6;
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h1;
        this.AgregaCampo(this.saux);
        return this.EjecutaComando();
    }

    /// <summary>
    /// Appends one field to the outgoing frame and returns the library's code, setting Error from
    /// arrayerroresdll when that code is above 0. A null sMessage goes out as an empty field of
    /// length 0. The length passed is the character count, which equals the encoded byte count only
    /// while each character takes one byte in Encoding.Default. That matters for the 0x80 barcode
    /// byte and AbrirCFC's packed byte.
    /// </summary>
    public long AgregaCampo(string sMessage)
    {
        // Sent as ANSI bytes rather than a marshalled string, so that fields with embedded NULs
        // (the h0 command bytes) reach the library whole on every runtime.
        long num = Epsonfiscal.AddMessageField(Encoding.Default.GetBytes((sMessage ?? "") + "\0"), sMessage != null ? sMessage.Length : 0);
        // The table has rows 0 to 14 only, indexed directly by the returned code.
        if (num > 0L)
            this.Error = this.arrayerroresdll[num, 1];
        return num;
    }

    /// <summary>
    /// Sends the queued frame and waits until GetCommunicationState returns 1 or time_out seconds
    /// pass. It then turns reply field 4 into a hex code and looks it up with FiscalHelper, whose
    /// ErrorId and Message become UltimoError and Error. A link error from GetLastCommError ends it
    /// early with -1 and the table text.
    /// </summary>
    public int EjecutaComando()
    {
        this.UltimoError = 0;
        // The send's return value is not checked; the outcome is judged by the state poll,
        // GetLastCommError and reply field 4.
        Epsonfiscal.SendSerialMessage();
        int ret = Epsonfiscal.GetCommunicationState();
        // Start time is seconds since midnight from DateTime.Now, rounded by Convert.ToInt32. The
        // loop compares it plus time_out with the current time and, if the deadline passes without
        // state 1, carries on to the error check and reply read. Doevents does nothing, so the
        // wait polls without pausing.
        int num1 = Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds);
        int num2;
        do
        {
            this.Doevents();
            ret = Epsonfiscal.GetCommunicationState();
            num2 = (int)(num1 + this.time_out);
        }
        while ((double)num2 > Convert.ToDouble(DateTime.Now.TimeOfDay.TotalSeconds) && ret != 1);
        // A positive code returns -1 with the table text before any reply field is read, leaving
        // UltimoError at 0.
        long num3 = Epsonfiscal.GetLastCommError();
        if (num3 > 0L)
        {
            this.Error = this.arrayerroresdll[num3, 1];
            return -1;
        }
        int num4 = Epsonfiscal.GetFieldCounter();
        string stringValue = "";
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        num4 = this.sCampoFiscal.Length;
        // The read buffer starts as 36 spaces, so bytes the library does not overwrite stay 0x20
        // and end the scan below.
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref num4, this.fld_retorno);
        // Builds the code from the two code bytes before the space padding, each as two hex
        // digits, as FiscalHelper reads it: bytes 8,4 give "0804" and bytes 0,3 give "0003".
        foreach (byte num5 in this.sCampoFiscal)
        {
            if (num5 == (byte)32 || stringValue.Length == 4)
            {
                break;
            }
            stringValue += num5.ToString("X2");
        }
        // No bytes before a space means no code, and the single character "0" is passed to
        // FiscalHelper as it is, unpadded.
        if (String.IsNullOrEmpty(stringValue))
        {
            stringValue = "0";
        }
        else
        {
            // Normalises the code to four characters before the lookup. A single byte is padded:
            // "08" becomes "0008". Four digits are kept as they are.
            switch (stringValue.Length)
            {
                // Each byte adds two hex digits and the scan stops at four, so only lengths 0, 2
                // and 4 occur. The padding splits the two digits, e.g. "1A" becomes "010A".
                case 2:
                    stringValue = "0" + stringValue.Substring(0, 1) + "0" + stringValue.Substring(1, 1);
                    break;
            }
        }
        // The helper's ErrorId becomes the return value; the callers in this class treat 0 as
        // success.
        var error = new FiscalHelper().GetError(stringValue);
        UltimoError = error.ErrorId;
        Error = error.Message;

        return UltimoError;
    }

    public int ObtenerLineasEncabezado(int iLinea)
    {
        if (iLinea <= 0)
            iLinea = 1;
        if (iLinea > 10)
            iLinea = 1;
        this.saux = Convert.ToString('\x0005') + Convert.ToString('\t');
        this.AgregaCampo(this.saux);
        this.saux = this.h0 + this.h0;
        this.AgregaCampo(this.saux);
        string sMessage = iLinea.ToString().Trim();
        this.AgregaCampo(sMessage);
        int num = this.EjecutaComando();
        this.lAux = Epsonfiscal.GetFieldCounter();
        this.sCampoFiscal = Epsonfiscal.SizedEmptyString(36);
        this.lAux = this.sCampoFiscal.Length;
        Epsonfiscal.GetMessageField(this.sCampoFiscal, ref this.lAux, this.fld_xnumber);
        this.Doevents();
        string str = Epsonfiscal.ByteToString(this.sCampoFiscal);
        this.lineaEncabezado = str.Trim() != "" ? str : "";
        return num;
    }

    /// <summary>
    /// Returns 0 and does nothing; the calls between reply reads have no effect on the exchange.
    /// </summary>
    public int Doevents() => 0;

    /// <summary>
    /// Fills the one-character strings used to build every command: ha to hf hold 0x0A to 0x0F and
    /// h0 to h9 hold 0x00 to 0x09. h12, h30, h40, h80, h1b and hc0 hold 0x12, 0x30, 0x40, 0x80,
    /// 0x1B and 0xC0. It also fills the error table and clears codigo_barra, so calling it again
    /// drops a barcode waiting for CerrarCF.
    /// </summary>
    public void Initialize()
    {
        this.ha = Convert.ToString('\n');
        this.hb = Convert.ToString('\v');
        this.hc = Convert.ToString('\f');
        this.hd = Convert.ToString('\r');
        this.he = Convert.ToString('\x000E');
        this.hf = Convert.ToString('\x000F');
        this.h0 = Convert.ToString('\0');
        this.h1 = Convert.ToString('\x0001');
        this.h2 = Convert.ToString('\x0002');
        this.h3 = Convert.ToString('\x0003');
        this.h4 = Convert.ToString('\x0004');
        this.h5 = Convert.ToString('\x0005');
        this.h6 = Convert.ToString('\x0006');
        this.h7 = Convert.ToString('\a');
        this.h8 = Convert.ToString('\b');
        this.h9 = Convert.ToString('\t');
        this.h12 = Convert.ToString('\x0012');
        this.h40 = "@";
        this.h80 = Convert.ToString('\x0080');
        this.hc0 = Convert.ToString('À');
        this.h30 = Convert.ToString('0');
        this.h1b = Convert.ToString('\x001B');
        // Column 0 gets the row number as text and column 1 the message; AgregaCampo and
        // EjecutaComando only read column 1.
        for (int index = 0; index < 15; ++index)
            this.arrayerroresdll[index, 0] = Convert.ToString(index);
        this.arrayerroresdll[0, 1] = "Puerto serial abierto.";
        this.arrayerroresdll[1, 1] = "Puerto serial en uso por otra aplicación.";
        this.arrayerroresdll[2, 1] = "Puerto serial Cerrado";
        this.arrayerroresdll[3, 1] = "Puerto serial utilizado en la apertura inválido o inexistente.";
        this.arrayerroresdll[4, 1] = "Velocidad del Puerto serial inválido o no soportada.";
        this.arrayerroresdll[5, 1] = "Time-out de comunicación.";
        this.arrayerroresdll[6, 1] = "Error en envío de datos.";
        this.arrayerroresdll[7, 1] = "Impresora desconectada u offline.";
        this.arrayerroresdll[8, 1] = "Límite del buffer de envío de datos alcanzado.";
        this.arrayerroresdll[9, 1] = "Formato del campo de entrada al buffer de comandos inválido.";
        this.arrayerroresdll[10, 1] = "Campo de respuesta solicitado inválido.";
        this.arrayerroresdll[11, 1] = "Campo de respuesta inexistente.";
        this.arrayerroresdll[12, 1] = "Tipo de campo de respuesta inválido.";
        this.arrayerroresdll[13, 1] = "Parámetro pasado función inválido.";
        this.arrayerroresdll[14, 1] = "Error interno de la Librería.";
        this.codigo_barra = "";
    }

    /// <summary>
    /// Returns iLen ASCII spaces as bytes, the blank reply buffer; EjecutaComando relies on these
    /// spaces to find where the return code ends. An iLen of 0 gives an empty array.
    /// </summary>
    public static byte[] SizedEmptyString(int iLen) => ASCIIEncoding.ASCII.GetBytes(new StringBuilder(iLen).Insert(0, " ", iLen).ToString());

    /// <summary>
    /// Decodes as ASCII, drops every NUL and trims surrounding whitespace, so the space padding
    /// vanishes; bytes above 0x7F decode as '?'. A buffer of 36 untouched spaces comes back as the
    /// empty string.
    /// </summary>
    public static string ByteToString(byte[] byteValue) => ASCIIEncoding.ASCII.GetString(byteValue).Replace('\0'.ToString(), "").Trim();

    public string version = "EPSON FP";
    /// <summary>
    /// Last error text, written by AbrirPuerto, AgregaCampo and EjecutaComando; EjecutaComando
    /// replaces it with FiscalHelper's message after each exchange that passes the link check.
    /// </summary>
    public string Error = "";
    /// <summary>
    /// Seconds EjecutaComando waits for GetCommunicationState to return 1.
    /// </summary>
    private Decimal time_out = new Decimal(15);
    /// <summary>
    /// Index of the first data field in a reply; the queries read from here upward by offset.
    /// </summary>
    private int fld_xnumber = 6;
    private int fld_respcmd = 3;
    /// <summary>
    /// Index of the reply field holding the return-code bytes that EjecutaComando scans.
    /// </summary>
    private int fld_retorno = 4;
    private int fld_reservado = 5;
    private int fld_campo1 = 6;
    private string name = "epsonfiscal";
    private string idPais = "";
    private string nombreMecanismoImpresion = "";
    private string Serial = "";
    private string Inventario = "";
    private string sfecha = "";
    public string shora = "";
    public string Fecha = "";
    public string Hora = "";
    public string razonSocial = "";
    public string numRNC = "";
    public string ITBIS_1 = "";
    public string ITBIS_2;
    public string ITBIS_3;
    public string ITBIS_4;
    public string ITBIS_5;
    public string ITBIS_6;
    public string ITBIS_7;
    public string ITBIS_8;
    public string ITBIS_9;
    public string ITBIS_10;
    /// <summary>
    /// Set to 0, 1 or 2 by ObtenerDatosFiscalizacion; it reads 2 until that query has run.
    /// </summary>
    public int lModo = 2;
    private int tipo;
    private int itipo;
    /// <summary>
    /// The infJornada and infjornada members are written only by InformacionJornadaFiscal, each
    /// call overwriting the last.
    /// </summary>
    private int infJornada_CantDocVenta;
    private int infJornada_CantDocNoVenta;
    private int infJornada_CantDocCancelado;
    private string infJornada_FechaApertura = "";
    private string infJornada_HoraApertura = "";
    private string infJornada_NumZ = "";
    private string infJornada_nifInicial = "";
    private string infJornada_nifFinal = "";
    private Decimal infJornada_TotalVentasConsumidorFinal;
    private Decimal infJornada_TotalITBISVentasConsumidorFinal;
    private Decimal infJornada_TotalVentasCreditoFiscal;
    private Decimal infJornada_TotalITBISVentasCreditoFiscal;
    private Decimal infJornada_TotalVentasNC_ConsumidorFinal;
    private Decimal infJornada_TotalITBISVentasNC_ConsumidorFinal;
    private Decimal infJornada_TotalVentasNC_CreditoFiscal;
    private Decimal infJornada_TotalITBISVentasNC_CreditoFiscal;
    private Decimal infJornada_TotalDescuentos;
    private Decimal infJornada_TotalDonaciones;
    /// <summary>
    /// Written by CerrarCF and UltimoCF from reply field 6.
    /// </summary>
    public string nif = "";
    /// <summary>
    /// First 16 characters of field 6 of the 0x0A 0x0A reply, set by InformacionComprobanteFiscal.
    /// </summary>
    public string infComprobante_nif = "";
    public int infComprobante_TipoDoc;
    public Decimal infComprobante_TotalBruto;
    public Decimal infComprobante_TotalNeto;
    public Decimal infComprobante_TotalITBIS;
    public int infComprobante_CantItemConITBIS;
    public int infComprobante_CantItemExentos;
    private int infComprobante_CantDescRec;
    public int infComprobante_CantTasasImpuesto;
    public int infComprobante_CantPagos;
    public int infComprobante_CantDonaciones;
    public int infComprobante_Estado;
    /// <summary>
    /// The infPago members are written only by InformacionPago, as the reply's hundredths divided
    /// by 100.
    /// </summary>
    public Decimal infPago_TotalPago;
    public Decimal infPago_MontoDonaciones;
    public Decimal infPago_MontoAPagar;
    public Decimal infPago_MontoCambio;
    public Decimal infPago_MontoEfectivo;
    public Decimal infPago_MontoCheque;
    public Decimal infPago_MontoTD;
    public Decimal infPago_MontoTC;
    public Decimal infPago_MontoCupon;
    public Decimal infPago_MontoOtros_1;
    public Decimal infPago_MontoOtros_2;
    public Decimal infPago_MontoOtros_3;
    public Decimal infPago_MontoTP;
    public Decimal infPago_MontoNC;
    private int EstatusImpresora;
    private int EstatusFiscal;
    private int Respuesta;
    private int CodigoRespuesta;
    public string linearesolucion = "";
    private int maxlineasdocnofiscal;
    private int maxlineasdocfiscal;
    private int porciento_ley;
    public string lineaEncabezado = "";
    private int infcomprobante_cantitems;
    private Decimal SubtotalParcial;
    /// <summary>
    /// Written by PagoCF, CerrarCF and UltimoCF, each overwriting the last.
    /// </summary>
    public int cambio;
    private Decimal pago;
    /// <summary>
    /// Barcode text waiting for the next CerrarCF; it is only ever set to "" or to a trimmed
    /// string, so it is never null.
    /// </summary>
    private string codigo_barra = "";
    private string nombreVersion;
    private int versionFWHigh;
    private int versionFWLow;
    private int idMecanismoImpresion;
    private int infoMF;
    private int infoSD;
    private int infoMT;
    private Decimal infjornada_totaldescuentossubtotal;
    private Decimal infjornada_totaldescuentositems;
    private Decimal infjornada_totalrecargossubtotal;
    private Decimal infjornada_totalrecargositems;
    private Decimal infjornada_totalrecargos;
    private Decimal infjornada_totalpagado;
    private Decimal infjornada_totaldeley;
    private int infjornada_documentoscancelados;
    private Decimal montoTotal;
    private Decimal infPago_MontoOtros_4;
    private Decimal infcomprobante_montoley;
    /// <summary>
    /// Rows 0 to 14 of library error text, indexed directly by AgregaCampo and EjecutaComando; the
    /// entries are null until Initialize.
    /// </summary>
    private string[,] arrayerroresdll = new string[15, 2];
    /// <summary>
    /// Single-character control strings, null until Initialize fills them.
    /// </summary>
    private string hb;
    private string hc;
    private string hd;
    private string he;
    private string hf;
    private string h0;
    private string h1;
    private string h2;
    private string h3;
    private string h4;
    private string h5;
    private string h6;
    private string h7;
    private string h8;
    private string h9;
    private string h40;
    private string h80;
    private string h30;
    private string h1b;
    private string h12;
    private string hc0;
    // GetMessageField takes the buffer size in and gives the field length back, so this is
    // set to the buffer size before each read.
    private int lAux;
    /// <summary>
    /// Scratch string reused to build a field just before AgregaCampo; it carries nothing between
    /// commands.
    /// </summary>
    private string saux;
    /// <summary>
    /// Shared reply buffer, replaced by a fresh space-filled array before each GetMessageField, so
    /// a shorter field cannot inherit bytes from the previous read.
    /// </summary>
    private byte[] sCampoFiscal;
    private string ha;
}
}
