/*
 * Points the static mail settings of LogHelper at the local SMTP server, logs an error of mail
 * type, and looks for that mail among the stored .eml files.
 */
using System;
using System.IO;
using System.Linq;
using Entities;
using Xunit;

namespace Servers.Tests
{
    // Needs the SMTP stand-in running: stubs/servers.sh start (it stores mail in stubs/SmtpReceiver/mail)
    public class MailTests
    {
        [Fact]
        public void ErrorMailReachesTheConfiguredServer()
        {
            string marker = Guid.NewGuid().ToString("N");
            // These settings are static, so they stay in force for later tests in the same
            // process.
            LogHelper.LogFromMail = "caja1@tienda.do";
            LogHelper.LogFromPassword = "clave";
            LogHelper.LogToMail = "soporte@tienda.do";
            LogHelper.SmtpHost = "127.0.0.1";
            LogHelper.SmtpPort = 2525;
            LogHelper.SmtpEnableSsl = false;

            _ = new LogHelper("Fallo al imprimir " + marker, LogHelper.LogType.Mail);

            // Old mail is kept, so only the file holding this run's GUID counts; SingleOrDefault
            // throws if more than one file holds it.
            string mail = Directory.GetFiles(Path.Combine(ScreenTests.Root(), "stubs", "SmtpReceiver", "mail"), "*.eml")
                .Select(File.ReadAllText).SingleOrDefault(text => text.Contains(marker));
            Assert.NotNull(mail);
            Assert.Contains("Subject: POS - Error inesperado!", mail);
            Assert.Contains("To: soporte@tienda.do", mail);
        }
    }
}
