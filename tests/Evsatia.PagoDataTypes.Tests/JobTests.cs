/*
 * Checks each request and response model of the payment jobs by sending it through
 * DataContractSerializer and back, then comparing every public property. The tests share fixtures
 * for the auth header, due date and reference list. AssertRoundTrip writes to a memory stream,
 * rewinds it, reads the object back and hands both objects to AssertSame. AssertSame recurses
 * through nested objects and collections. Some tests also inspect the returned XML, or pass a
 * separate expected object when only some members should survive. A last test fixes which Guid
 * values HasValidValue accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Evsatia.PagoDataTypes.Extensions;
using Evsatia.PagoDataTypes.Models;
using Evsatia.PagoDataTypes.Models.Shared;
using Evsatia.PagoDataTypes.Requests;
using Evsatia.PagoDataTypes.Responses;
using Xunit;

namespace Evsatia.PagoDataTypes.Tests
{
    /// <summary>
    /// One test a job: its request and response go through DataContractSerializer and back, as a
    /// WCF endpoint sends them, and every value set on them must come back.
    /// </summary>
    public class JobTests
    {
        private static readonly AuthHeader Auth = new AuthHeader { User = "caja01", Password = "s3creta", AppKey = "5f1d0c2a-7b7e-4c1a-9a55-0e6c3d2b8f01" };
        private static readonly DateTime Due = new DateTime(2026, 12, 31);
        /// <summary>
        /// The same list is reused across tests and inside single objects. For example,
        /// BalanceAccountResponse holds it both directly and inside PrepareTransactionData.
        /// </summary>
        private static readonly List<Reference> References = new List<Reference>
        {
            new Reference { Name = "Folio", Value = "A-1", DisplayName = "Folio de pago" },
            new Reference { Name = "Sucursal", Value = "17", DisplayName = "Sucursal" }
        };

        /// <summary>
        /// Compares public properties, nested objects and collections item by item.
        /// </summary>
        private static void AssertSame(object sent, object back)
        {
            // Strings are caught here before the IEnumerable branch, since string also enumerates
            // chars. Guid, DateTime, decimal and boxed nullables are compared with Equals.
            if (sent == null || sent is string || sent.GetType().IsValueType)
            {
                Assert.Equal(sent, back);
            }
            else if (sent is IEnumerable items)
            {
                // IsAssignableFrom fails when back is null or not enumerable. Checking the counts
                // first keeps the indexed loop inside backItems. Order matters because items are
                // paired by position, and byte arrays land here byte by byte.
                var backItems = Assert.IsAssignableFrom<IEnumerable>(back).Cast<object>().ToList();
                var sentItems = items.Cast<object>().ToList();
                Assert.Equal(sentItems.Count, backItems.Count);
                for (var i = 0; i < sentItems.Count; i++) AssertSame(sentItems[i], backItems[i]);
            }
            else
            {
                // Properties come from the sent object's runtime type and are read from back too,
                // so back must expose them. The recursion has no cycle guard, so compared graphs
                // must not loop back on themselves.
                Assert.NotNull(back);
                foreach (var property in sent.GetType().GetProperties()) AssertSame(property.GetValue(sent), property.GetValue(back));
            }
        }

        /// <summary>
        /// Writes the value through DataContractSerializer, reads it back, asserts that it equals
        /// expected (by default the value itself) and returns the XML that was sent.
        /// </summary>
        private static string AssertRoundTrip<T>(T value, object expected = null)
        {
            // The serializer is built for the static type T, which is also the type ReadObject
            // returns here.
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream must be rewound, or ReadObject would start at the end of what was
                // just written.
                stream.Position = 0;
                // A null expected means the value itself is compared with what came back.
                AssertSame(expected ?? value, serializer.ReadObject(stream));
                // ToArray returns the whole buffer whatever Position is, so the full XML is
                // returned even after reading. Writing to a stream uses UTF-8, which this decoding
                // matches.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Each call draws fresh Guids, so two transactions in one list differ. Agua plus
        /// Saneamiento equals amount: 120.40 splits into 100.40 and 20.
        /// </summary>
        private static TransactionModel Transaction(string account, decimal amount)
        {
            return new TransactionModel
            {
                TransactionId = Guid.NewGuid(), ClientId = Guid.NewGuid(), Account = account, Rafaga = "R1", EvsatiaNativeId = Guid.NewGuid().ToString(),
                ClientDate = Due, ServerDate = Due.AddMinutes(1), CreatedDate = Due, FechaVencimiento = Due.AddDays(30), ModifiedDate = Due.AddDays(1),
                CargoAutorizacion = "AUT1", FolioMedioPago = "F-77", Status = 2, Agua = amount - 20m, Saneamiento = 20m, Amount = amount,
                Nombre = "Ana Ruiz", PeriodoAnio = 2026, PeriodoMes = 11, TransactionOrigin = "App", StringStatus = "Aplicada"
            };
        }

        [Fact]
        public void BalanceLookup()
        {
            // The request carries a set ClientTransactionId, so the nullable Guid goes through
            // with a value.
            AssertRoundTrip(new BalanceAccountRequest { Account = "400123", AuthHeader = Auth, ClientTransactionId = Guid.NewGuid() });
            AssertRoundTrip(new BalanceAccountResponse
            {
                Account = "400123", Rafaga = "R1", RafagaSaneamiento = "S1", Amount = 350.75m, FechaVencimiento = Due, Agua = 300.50m,
                Saneamiento = 50.25m, StatusCode = 2, StatusMessage = "OK", Nombre = "Ana Ruiz", PeriodoAnio = 2026, PeriodoMes = 11,
                PrepareTransactionData = new PrepareTransactionResponse { Account = "400123", TotalAmount = 350.75m, EvsatiaTransactionId = Guid.NewGuid(), References = References },
                References = References
            });
        }

        [Fact]
        public void PreparePayment()
        {
            var clientId = Guid.NewGuid();
            // clientId is shared so that the request and the response carry the same
            // ClientTransactionId.
            AssertRoundTrip(new PrepareTransactionRequest { AuthHeader = Auth, Rafaga = "R1", FechaVencimiento = Due, Account = "400123", ClientTransactionId = clientId });
            AssertRoundTrip(new PrepareTransactionResponse
            {
                Account = "400123", TotalAmount = 120.40m, StatusCode = 3, StatusMessage = "Preparada",
                EvsatiaTransactionId = Guid.NewGuid(), ClientTransactionId = clientId, References = References
            });
        }

        [Fact]
        public void ApplyPayment()
        {
            var evsatiaId = Guid.NewGuid();
            AssertRoundTrip(new ApplyTransactionRequest
            {
                AuthHeader = Auth, ClientTransactionId = Guid.NewGuid(), ClientTransactionDate = Due, ClientReference = "REF-9", FolioMedioPago = "F-77",
                EvsatiaTransactionId = evsatiaId, TransactionOrigin = "App", UserRef = "u-5", CargoAutorizacion = "AUT1",
                CargoMensaje = "Aprobado", CargoStatus = "00", CargoFecha = "2026-12-31", CargoHora = "13:05"
            });
            // The nested TransactionModel is compared field by field through AssertSame's object
            // branch.
            AssertRoundTrip(new ApplyTransactionResponse
            {
                StatusCode = 1, StatusMessage = "Aplicada", EvsatiaTransactionId = evsatiaId, EvsatiaTransactionDate = Due,
                EvsatiaTransactionReference = "EV-1", Transaction = Transaction("400123", 120.40m), References = References
            });
        }

        [Fact]
        public void LookUpOneTransaction()
        {
            AssertRoundTrip(new GetTransactionRequest { AuthHeader = Auth, EvsatiaNativeId = Guid.NewGuid() });
            AssertRoundTrip(new GetTransactionResponse { Transaction = Transaction("400123", 120.40m), StatusCode = 1, StatusMessage = "OK" });
        }

        [Fact]
        public void ListTransactionsByContractAndByDate()
        {
            AssertRoundTrip(new TransactionListRequest { AuthHeader = Auth, Contrato = "400123" });
            AssertRoundTrip(new TransactionListByDateRequest { AuthHeader = Auth, Fecha = Due });
            // Two transactions make the list comparison pair items by index, so the serializer
            // must keep their order.
            AssertRoundTrip(new TransactionListResponse
            {
                Transactions = new List<TransactionModel> { Transaction("400123", 50m), Transaction("400124", 75.5m) }, StatusCode = 1, StatusMessage = "OK"
            });
        }

        [Fact]
        public void ValidateContract()
        {
            AssertRoundTrip(new ValidContractRequest { Account = "400123", Consecutive = "0042", AuthHeader = Auth });
            AssertRoundTrip(new ValidContractResponse { Account = "400123", StatusCode = 1, StatusMessage = "Valido" });
        }

        [Fact]
        public void ConciliationFiles()
        {
            var processId = Guid.NewGuid();
            AssertRoundTrip(new ConciliationFileRequest { AuthHeader = Auth });
            AssertRoundTrip(new ConciliationGetFileRequest { AuthHeader = Auth, ProcessId = processId, Aguas = true });
            // Both byte arrays are compared element by element, including their lengths.
            AssertRoundTrip(new ConciliationFileResponse
            {
                FileId = Guid.NewGuid(), FileData = new byte[] { 1, 2, 3 }, FileDataSaneamiento = new byte[] { 9, 8 },
                StatusCode = 1, StatusMessage = "OK", FileName = "conciliacion.txt"
            });
            // ReferenceId is larger than an int can hold, so the decimal must keep all of its
            // digits.
            AssertRoundTrip(new Xaldo
            {
                XaldoId = Guid.NewGuid(), Fecha = Due, Cantidad = 120.40m, Cuenta = "C-1", Contrato = "400123", Agua = 100m, Saneamiento = 20.40m,
                FechaArchivo = Due.AddDays(1), RafagaAgua = "R1", RafagaSaneamiento = "S1", ParentFile = processId, ReferenceId = 123456789012m,
                CantidadFile = 121m, Comision = 3.5m, Total = 116.90m, Contracargo = "N"
            });
        }

        [Fact]
        public void PendingInvoices()
        {
            // The returned XML shows how the enum was written, not only that it reads back.
            var xml = AssertRoundTrip(new FacturasPendientesRequest { AuthHeader = Auth, Periodo = Periodo.Faltan5Dias });
            // The element text is the member name, so the enum is written by name rather than by
            // number.
            Assert.Contains(">Faltan5Dias</Periodo>", xml);

            // Records has no setter call here. The initializer calls Add on the collection the
            // constructor already made.
            AssertRoundTrip(new FacturasPendientesResponse
            {
                StatusCode = 1, StatusMessage = "OK",
                Records =
                {
                    new FacturasPendientesData { Account = "400123", Amount = 10m, FechaVencimiento = Due, GESFVENTO = Due.AddDays(1), FACFECVTO = Due.AddDays(2), POCANNO = 2026, FACSOCPRO = "SP1" },
                    new FacturasPendientesData { Account = "400124", POCANNO = 2025 }
                }
            });

            // With no records, Records still comes back as an empty collection, not nil.
            AssertRoundTrip(new FacturasPendientesResponse { StatusCode = 1, StatusMessage = "Sin facturas" });
        }

        [Fact]
        public void ConsumptionHistory()
        {
            AssertRoundTrip(new HistorialConsumoRequest { AuthHeader = Auth, Contrato = "400123" });
            // As with the pending invoices, Records must already exist when the response is
            // constructed.
            AssertRoundTrip(new HistorialConsumoResponse
            {
                StatusCode = 1, StatusMessage = "OK",
                Records =
                {
                    new HistorialConsumoRecord { Type = 1, Anio = 2026, Periodo = 10, Factura = "FA-10", Estado = "Pagada", Consumo = 12.5m, Importe = 210m, Vencimiento = Due },
                    new HistorialConsumoRecord { Type = 2, Anio = 2026, Periodo = 11, Factura = "FA-11", Estado = "Pendiente", Consumo = 14m, Importe = 230.1m, Vencimiento = Due.AddMonths(1) }
                }
            });
        }

        [Fact]
        public void Receipt()
        {
            AssertRoundTrip(new GetReciboRequest { AuthHeader = Auth, Contrato = "400123", Factura = "FA-11" });
            // The receipt bytes are arbitrary content; AssertSame checks them one by one.
            AssertRoundTrip(new GetReciboResponse
            {
                AuthHeader = Auth, Contrato = "400123", NoFactura = "FA-11", Factura = Encoding.ASCII.GetBytes("%PDF-1.4 recibo"), StatusCode = 1, StatusMessage = "OK"
            });
        }

        [Fact]
        public void MailInfo()
        {
            AssertRoundTrip(new GetMailInfoResponse { Email = "ana@example.com", Contract = "400123" });
        }

        [Fact]
        public void MobileAppUserContractsTravelWithoutTheirUser()
        {
            // Each contract points back at the user, whose list holds the contracts, so the graph
            // forms a cycle.
            var user = new MobileAppUser { Id = 7, FullName = "Ana Ruiz", Contratos = new List<MobileAppUserContrato>() };
            var onlyMembers = new List<MobileAppUserContrato>();
            foreach (var contract in new[] { "400123", "400124" })
            {
                user.Contratos.Add(new MobileAppUserContrato { Id = 70, CreatedDate = Due, CreatedBy = 1, Status = 1, MobileAppUserId = 7, ContractNumber = contract, MobileAppUser = user });
                // The expected items set only MobileAppUserId and ContractNumber. Id, CreatedDate,
                // CreatedBy and Status must come back as defaults, and MobileAppUser as null.
                // Because MobileAppUser is null in the expected items, AssertSame never walks into
                // the cycle.
                onlyMembers.Add(new MobileAppUserContrato { MobileAppUserId = 7, ContractNumber = contract });
            }

            // T is List<MobileAppUserContrato>, so only the list is the root, not the user.
            AssertRoundTrip(user.Contratos.ToList(), onlyMembers);
        }

        [Fact]
        public void SharedPairs()
        {
            // Plain lists of shared pair types are sent as the root object.
            AssertRoundTrip(References);
            AssertRoundTrip(new List<ConfigDictionary> { new ConfigDictionary { Key = "MaxMonto", Value = "5000" }, new ConfigDictionary { Key = "Moneda", Value = "MXN" } });
        }

        [Fact]
        public void GuidHasValidValueOnlyForANonEmptyGuid()
        {
            // The cases cover non-empty, Guid.Empty and null, in both plain and nullable form.
            // Only a non-empty value counts as valid.
            var real = Guid.NewGuid();
            Assert.True(real.HasValidValue());
            Assert.False(Guid.Empty.HasValidValue());
            Assert.True(((Guid?)real).HasValidValue());
            Assert.False(((Guid?)Guid.Empty).HasValidValue());
            Assert.False(((Guid?)null).HasValidValue());
        }
    }
}
