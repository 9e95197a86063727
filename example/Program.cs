/*
 * Builds a balance lookup request from the command line, writes it as indented XML with
 * DataContractSerializer, prints that XML, then parses it back and reports whether a client
 * transaction id came through. It returns 1 when no account argument is given and 0 otherwise.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Evsatia.PagoDataTypes.Extensions;
using Evsatia.PagoDataTypes.Models;
using Evsatia.PagoDataTypes.Requests;

namespace Example
{
    /// <summary>
    /// Sends a balance lookup request through DataContractSerializer and reads it back, as a WCF
    /// endpoint does.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The account is required. Without it the program prints usage to stderr and exits
            // with code 1.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- ACCOUNT [CLIENT_TRANSACTION_ID]");
                return 1;
            }

            // id is only assigned when TryParse runs. A missing or unparsable second argument
            // leaves ClientTransactionId null rather than failing.
            Guid id;
            var request = new BalanceAccountRequest
            {
                Account = args[0],
                AuthHeader = new AuthHeader { User = "example", Password = "example", AppKey = Guid.Empty.ToString() },
                ClientTransactionId = args.Length > 1 && Guid.TryParse(args[1], out id) ? id : (Guid?)null
            };

            var serializer = new DataContractSerializer(typeof(BalanceAccountRequest));
            var xml = new StringWriter();
            // Disposing the writer flushes it into the StringWriter, so the XML is complete only
            // after this block ends.
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                serializer.WriteObject(writer, request);
            }
            Console.WriteLine(xml);

            BalanceAccountRequest received;
            using (var reader = XmlReader.Create(new StringReader(xml.ToString())))
            {
                // The same serializer reads back, so the root element must match the one it wrote.
                received = (BalanceAccountRequest)serializer.ReadObject(reader);
            }
            // HasValidValue is false for both null and Guid.Empty, as the tests pin down. An
            // unparsed id or the all-zero id takes the "no ClientTransactionId" branch.
            Console.WriteLine(received.ClientTransactionId.HasValidValue()
                ? received.Account + ": ClientTransactionId " + received.ClientTransactionId
                : received.Account + ": no ClientTransactionId");
            return 0;
        }
    }
}
