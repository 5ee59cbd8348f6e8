/*
 * Checks mail sending: a small hand-rolled SMTP responder for tests that run a listener, and a
 * test that sends with nothing listening and expects an error dialog.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class MailTests
    {
        /// <summary>Takes one message on the port that App.config names, answering each command.</summary>
        internal static string ReceiveOneMessage(TcpListener listener)
        {
            // Greets with 220 and answers 250 to each command. After DATA it answers 354 and reads
            // body lines up to a lone ".", which is not recorded, then answers 250. QUIT gets 221
            // and ends the session. The returned text is every line received.
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                StringBuilder received = new StringBuilder();
                writer.WriteLine("220 test");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    received.AppendLine(line);
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != ".")
                            received.AppendLine(line);
                    }
                    writer.WriteLine(line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                    if (line.StartsWith("QUIT"))
                        break;
                }
                return received.ToString();
            }
        }

        [Fact]
        public void MailWithNoServerListeningShowsAnError()
        {
            string file = Path.Combine(NewFolder(), "show.exe");
            File.WriteAllText(file, "slideshow");
            // The dialog hook is set before sending, so the error box shown during the send call
            // is recorded and closed.
            var shown = AnswerDialogs();

            MailMessage.SendEmailMessage(file, "me@example.com", "you@example.com", "Here it is", "The show");

            Assert.Contains(shown, s => s.Contains("Error"));
        }
    }
}
