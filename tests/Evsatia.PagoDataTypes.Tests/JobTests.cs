using System;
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
    /// WCF endpoint sends them.
    /// </summary>
    public class JobTests
    {
        private static readonly AuthHeader Auth = new AuthHeader { User = "caja01", Password = "s3creta", AppKey = "5f1d0c2a-7b7e-4c1a-9a55-0e6c3d2b8f01" };
        private static readonly DateTime Due = new DateTime(2026, 12, 31);

        private static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                xml = Encoding.UTF8.GetString(stream.ToArray());
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static void AssertAuth(AuthHeader header)
        {
            Assert.Equal(new[] { Auth.User, Auth.Password, Auth.AppKey }, new[] { header.User, header.Password, header.AppKey });
        }

        private static List<Reference> TwoReferences()
        {
            return new List<Reference>
            {
                new Reference { Name = "Folio", Value = "A-1", DisplayName = "Folio de pago" },
                new Reference { Name = "Sucursal", Value = "17", DisplayName = "Sucursal" }
            };
        }

        private static void AssertTwoReferences(List<Reference> references)
        {
            Assert.Equal(new[] { "Folio|A-1|Folio de pago", "Sucursal|17|Sucursal" },
                references.Select(r => r.Name + "|" + r.Value + "|" + r.DisplayName));
        }

        [Fact]
        public void BalanceLookup()
        {
            var id = Guid.NewGuid();
            var request = RoundTrip(new BalanceAccountRequest { Account = "400123", AuthHeader = Auth, ClientTransactionId = id }, out _);
            Assert.Equal("400123", request.Account);
            AssertAuth(request.AuthHeader);
            Assert.Equal(id, request.ClientTransactionId);

            var response = RoundTrip(new BalanceAccountResponse
            {
                Account = "400123", Rafaga = "R1", RafagaSaneamiento = "S1", Amount = 350.75m, FechaVencimiento = Due,
                Agua = 300.50m, Saneamiento = 50.25m, StatusCode = 0, StatusMessage = "OK", Nombre = "Ana Ruiz",
                PeriodoAnio = 2026, PeriodoMes = 11,
                PrepareTransactionData = new PrepareTransactionResponse { Account = "400123", TotalAmount = 350.75m, EvsatiaTransactionId = id },
                References = TwoReferences()
            }, out _);
            Assert.Equal(new object[] { "400123", "R1", "S1", 350.75m, Due, 300.50m, 50.25m, "OK", "Ana Ruiz", 2026, 11 },
                new object[] { response.Account, response.Rafaga, response.RafagaSaneamiento, response.Amount, response.FechaVencimiento,
                    response.Agua, response.Saneamiento, response.StatusMessage, response.Nombre, response.PeriodoAnio, response.PeriodoMes });
            Assert.Equal(350.75m, response.PrepareTransactionData.TotalAmount);
            Assert.Equal(id, response.PrepareTransactionData.EvsatiaTransactionId);
            AssertTwoReferences(response.References);
        }

        [Fact]
        public void PreparePayment()
        {
            var clientId = Guid.NewGuid();
            var request = RoundTrip(new PrepareTransactionRequest { AuthHeader = Auth, Rafaga = "R1", FechaVencimiento = Due, Account = "400123", ClientTransactionId = clientId }, out _);
            AssertAuth(request.AuthHeader);
            Assert.Equal(new object[] { "R1", Due, "400123", clientId },
                new object[] { request.Rafaga, request.FechaVencimiento, request.Account, request.ClientTransactionId });

            var evsatiaId = Guid.NewGuid();
            var response = RoundTrip(new PrepareTransactionResponse
            {
                Account = "400123", TotalAmount = 120.40m, StatusCode = 3, StatusMessage = "Preparada",
                EvsatiaTransactionId = evsatiaId, ClientTransactionId = clientId, References = TwoReferences()
            }, out _);
            Assert.Equal(new object[] { "400123", 120.40m, 3, "Preparada", evsatiaId, clientId },
                new object[] { response.Account, response.TotalAmount, response.StatusCode, response.StatusMessage, response.EvsatiaTransactionId, response.ClientTransactionId });
            AssertTwoReferences(response.References);
        }

        [Fact]
        public void ApplyPayment()
        {
            var clientId = Guid.NewGuid();
            var evsatiaId = Guid.NewGuid();
            var request = RoundTrip(new ApplyTransactionRequest
            {
                AuthHeader = Auth, ClientTransactionId = clientId, ClientTransactionDate = Due, ClientReference = "REF-9",
                FolioMedioPago = "F-77", EvsatiaTransactionId = evsatiaId, TransactionOrigin = "App", UserRef = "u-5",
                CargoAutorizacion = "AUT1", CargoMensaje = "Aprobado", CargoStatus = "00", CargoFecha = "2026-12-31", CargoHora = "13:05"
            }, out _);
            AssertAuth(request.AuthHeader);
            Assert.Equal(new object[] { clientId, Due, "REF-9", "F-77", evsatiaId, "App", "u-5", "AUT1", "Aprobado", "00", "2026-12-31", "13:05" },
                new object[] { request.ClientTransactionId, request.ClientTransactionDate, request.ClientReference, request.FolioMedioPago,
                    request.EvsatiaTransactionId, request.TransactionOrigin, request.UserRef, request.CargoAutorizacion, request.CargoMensaje,
                    request.CargoStatus, request.CargoFecha, request.CargoHora });

            var response = RoundTrip(new ApplyTransactionResponse
            {
                StatusCode = 0, StatusMessage = "Aplicada", EvsatiaTransactionId = evsatiaId, EvsatiaTransactionDate = Due,
                EvsatiaTransactionReference = "EV-1",
                Transaction = new TransactionModel { TransactionId = evsatiaId, Account = "400123", Amount = 120.40m, Status = 2, StringStatus = "Aplicada" },
                References = TwoReferences()
            }, out _);
            Assert.Equal(new object[] { "Aplicada", evsatiaId, Due, "EV-1" },
                new object[] { response.StatusMessage, response.EvsatiaTransactionId, response.EvsatiaTransactionDate, response.EvsatiaTransactionReference });
            Assert.Equal(new object[] { evsatiaId, "400123", 120.40m, 2, "Aplicada" },
                new object[] { response.Transaction.TransactionId, response.Transaction.Account, response.Transaction.Amount, response.Transaction.Status, response.Transaction.StringStatus });
            AssertTwoReferences(response.References);
        }

        [Fact]
        public void LookUpOneTransaction()
        {
            var nativeId = Guid.NewGuid();
            var request = RoundTrip(new GetTransactionRequest { AuthHeader = Auth, EvsatiaNativeId = nativeId }, out _);
            AssertAuth(request.AuthHeader);
            Assert.Equal(nativeId, request.EvsatiaNativeId);

            var transaction = new TransactionModel
            {
                TransactionId = Guid.NewGuid(), ClientId = Guid.NewGuid(), Account = "400123", Rafaga = "R1", EvsatiaNativeId = nativeId.ToString(),
                ClientDate = Due, ServerDate = Due.AddMinutes(1), CreatedDate = Due, FechaVencimiento = Due.AddDays(30), ModifiedDate = null,
                CargoAutorizacion = "AUT1", FolioMedioPago = "F-77", Status = 2, Agua = 100m, Saneamiento = 20.40m, Amount = 120.40m,
                Nombre = "Ana Ruiz", PeriodoAnio = 2026, PeriodoMes = 11, TransactionOrigin = "App", StringStatus = "Aplicada"
            };
            var response = RoundTrip(new GetTransactionResponse { Transaction = transaction, StatusCode = 0, StatusMessage = "OK" }, out _);
            var back = response.Transaction;
            Assert.Equal(new object[] { transaction.TransactionId, transaction.ClientId, "400123", "R1", nativeId.ToString(), Due, Due.AddMinutes(1), Due,
                    Due.AddDays(30), null, "AUT1", "F-77", 2, 100m, 20.40m, 120.40m, "Ana Ruiz", 2026, 11, "App", "Aplicada" },
                new object[] { back.TransactionId, back.ClientId, back.Account, back.Rafaga, back.EvsatiaNativeId, back.ClientDate, back.ServerDate, back.CreatedDate,
                    back.FechaVencimiento, back.ModifiedDate, back.CargoAutorizacion, back.FolioMedioPago, back.Status, back.Agua, back.Saneamiento,
                    back.Amount, back.Nombre, back.PeriodoAnio, back.PeriodoMes, back.TransactionOrigin, back.StringStatus });
            Assert.Equal("OK", response.StatusMessage);
        }

        [Fact]
        public void ListTransactionsByContractAndByDate()
        {
            var byContract = RoundTrip(new TransactionListRequest { AuthHeader = Auth, Contrato = "400123" }, out _);
            AssertAuth(byContract.AuthHeader);
            Assert.Equal("400123", byContract.Contrato);

            var byDate = RoundTrip(new TransactionListByDateRequest { AuthHeader = Auth, Fecha = Due }, out _);
            AssertAuth(byDate.AuthHeader);
            Assert.Equal(Due, byDate.Fecha);

            var response = new TransactionListResponse { StatusCode = 0, StatusMessage = "OK" };
            response.Transactions.Add(new TransactionModel { Account = "400123", Amount = 10m });
            response.Transactions.Add(new TransactionModel { Account = "400124", Amount = 20m });
            var back = RoundTrip(response, out _);
            Assert.Equal(new[] { "400123:10", "400124:20" }, back.Transactions.Select(t => t.Account + ":" + t.Amount));
            Assert.Equal("OK", back.StatusMessage);
        }

        [Fact]
        public void ValidateContract()
        {
            var request = RoundTrip(new ValidContractRequest { Account = "400123", Consecutive = "0042", AuthHeader = Auth }, out _);
            Assert.Equal(new[] { "400123", "0042" }, new[] { request.Account, request.Consecutive });
            AssertAuth(request.AuthHeader);

            var response = RoundTrip(new ValidContractResponse { Account = "400123", StatusCode = 1, StatusMessage = "Valido" }, out _);
            Assert.Equal(new object[] { "400123", 1, "Valido" }, new object[] { response.Account, response.StatusCode, response.StatusMessage });
        }

        [Fact]
        public void ConciliationFiles()
        {
            AssertAuth(RoundTrip(new ConciliationFileRequest { AuthHeader = Auth }, out _).AuthHeader);

            var processId = Guid.NewGuid();
            var getFile = RoundTrip(new ConciliationGetFileRequest { AuthHeader = Auth, ProcessId = processId, Aguas = true }, out _);
            AssertAuth(getFile.AuthHeader);
            Assert.Equal(processId, getFile.ProcessId);
            Assert.True(getFile.Aguas);

            var fileId = Guid.NewGuid();
            var response = RoundTrip(new ConciliationFileResponse
            {
                FileId = fileId, FileData = new byte[] { 1, 2, 3 }, FileDataSaneamiento = new byte[] { 9, 8 },
                StatusCode = 0, StatusMessage = "OK", FileName = "conciliacion.txt"
            }, out _);
            Assert.Equal(fileId, response.FileId);
            Assert.Equal(new byte[] { 1, 2, 3 }, response.FileData);
            Assert.Equal(new byte[] { 9, 8 }, response.FileDataSaneamiento);
            Assert.Equal(new object[] { "OK", "conciliacion.txt" }, new object[] { response.StatusMessage, response.FileName });

            var xaldo = new Xaldo
            {
                XaldoId = Guid.NewGuid(), Fecha = Due, Cantidad = 120.40m, Cuenta = "C-1", Contrato = "400123", Agua = 100m, Saneamiento = 20.40m,
                FechaArchivo = Due.AddDays(1), RafagaAgua = "R1", RafagaSaneamiento = "S1", ParentFile = fileId, ReferenceId = 123456789012m,
                CantidadFile = 120.40m, Comision = 3.5m, Total = 116.90m, Contracargo = "N"
            };
            var line = RoundTrip(xaldo, out _);
            Assert.Equal(new object[] { xaldo.XaldoId, Due, 120.40m, "C-1", "400123", 100m, 20.40m, Due.AddDays(1), "R1", "S1", fileId, 123456789012m, 120.40m, 3.5m, 116.90m, "N" },
                new object[] { line.XaldoId, line.Fecha, line.Cantidad, line.Cuenta, line.Contrato, line.Agua, line.Saneamiento, line.FechaArchivo,
                    line.RafagaAgua, line.RafagaSaneamiento, line.ParentFile, line.ReferenceId, line.CantidadFile, line.Comision, line.Total, line.Contracargo });
        }

        [Fact]
        public void PendingInvoices()
        {
            string xml;
            var request = RoundTrip(new FacturasPendientesRequest { AuthHeader = Auth, Periodo = Periodo.Faltan5Dias }, out xml);
            AssertAuth(request.AuthHeader);
            Assert.Equal(Periodo.Faltan5Dias, request.Periodo);
            Assert.Contains(">Faltan5Dias</Periodo>", xml);

            var response = new FacturasPendientesResponse { StatusCode = 0, StatusMessage = "OK" };
            response.Records.Add(new FacturasPendientesData { Account = "400123", Amount = 10m, FechaVencimiento = Due, GESFVENTO = Due.AddDays(1), FACFECVTO = Due.AddDays(2), POCANNO = 2026, FACSOCPRO = "SP1" });
            response.Records.Add(new FacturasPendientesData { Account = "400124", POCANNO = 2025 });
            var back = RoundTrip(response, out _).Records.ToList();
            Assert.Equal(new object[] { "400123", 10m, Due, Due.AddDays(1), Due.AddDays(2), 2026, "SP1" },
                new object[] { back[0].Account, back[0].Amount, back[0].FechaVencimiento, back[0].GESFVENTO, back[0].FACFECVTO, back[0].POCANNO, back[0].FACSOCPRO });
            Assert.Equal(new object[] { "400124", null, null, 2025 }, new object[] { back[1].Account, back[1].Amount, back[1].FechaVencimiento, back[1].POCANNO });

            var empty = RoundTrip(new FacturasPendientesResponse { StatusCode = 1, StatusMessage = "Sin facturas" }, out xml);
            Assert.NotNull(empty.Records);
            Assert.Empty(empty.Records);
            Assert.DoesNotContain("<Records i:nil", xml);
        }

        [Fact]
        public void ConsumptionHistory()
        {
            var request = RoundTrip(new HistorialConsumoRequest { AuthHeader = Auth, Contrato = "400123" }, out _);
            AssertAuth(request.AuthHeader);
            Assert.Equal("400123", request.Contrato);

            var response = new HistorialConsumoResponse { StatusCode = 0, StatusMessage = "OK" };
            response.Records.Add(new HistorialConsumoRecord { Type = 1, Anio = 2026, Periodo = 10, Factura = "FA-10", Estado = "Pagada", Consumo = 12.5m, Importe = 210m, Vencimiento = Due });
            response.Records.Add(new HistorialConsumoRecord { Type = 2, Anio = 2026, Periodo = 11, Factura = "FA-11", Estado = "Pendiente", Consumo = 14m, Importe = 230.10m, Vencimiento = Due.AddMonths(1) });
            var back = RoundTrip(response, out _);
            Assert.Equal(new[] { $"1|2026|10|FA-10|Pagada|12.5|210|{Due:O}", $"2|2026|11|FA-11|Pendiente|14|230.10|{Due.AddMonths(1):O}" },
                back.Records.Select(r => FormattableString.Invariant($"{r.Type}|{r.Anio}|{r.Periodo}|{r.Factura}|{r.Estado}|{r.Consumo}|{r.Importe}|{r.Vencimiento:O}")));
        }

        [Fact]
        public void Receipt()
        {
            var request = RoundTrip(new GetReciboRequest { AuthHeader = Auth, Contrato = "400123", Factura = "FA-11" }, out _);
            AssertAuth(request.AuthHeader);
            Assert.Equal(new[] { "400123", "FA-11" }, new[] { request.Contrato, request.Factura });

            var pdf = Encoding.ASCII.GetBytes("%PDF-1.4 recibo");
            var response = RoundTrip(new GetReciboResponse { AuthHeader = Auth, Contrato = "400123", NoFactura = "FA-11", Factura = pdf, StatusCode = 0, StatusMessage = "OK" }, out _);
            AssertAuth(response.AuthHeader);
            Assert.Equal(new[] { "400123", "FA-11", "OK" }, new[] { response.Contrato, response.NoFactura, response.StatusMessage });
            Assert.Equal(pdf, response.Factura);
        }

        [Fact]
        public void MailInfo()
        {
            var response = RoundTrip(new GetMailInfoResponse { Email = "ana@example.com", Contract = "400123" }, out _);
            Assert.Equal(new[] { "ana@example.com", "400123" }, new[] { response.Email, response.Contract });
        }

        [Fact]
        public void MobileAppUserContractsTravelWithoutTheirUser()
        {
            var user = new MobileAppUser { Id = 7, FullName = "Ana Ruiz", Contratos = new List<MobileAppUserContrato>() };
            foreach (var contract in new[] { "400123", "400124" })
            {
                user.Contratos.Add(new MobileAppUserContrato { Id = 70, CreatedDate = Due, CreatedBy = 1, Status = 1, MobileAppUserId = 7, ContractNumber = contract, MobileAppUser = user });
            }

            string xml;
            var back = RoundTrip(user.Contratos.ToList(), out xml);
            Assert.Equal(new[] { "7:400123", "7:400124" }, back.Select(c => c.MobileAppUserId + ":" + c.ContractNumber));
            Assert.All(back, c => Assert.Equal(new object[] { 0, null, null, null, null }, new object[] { c.Id, c.CreatedDate, c.CreatedBy, c.Status, c.MobileAppUser }));
            Assert.DoesNotContain("Ana Ruiz", xml);
        }

        [Fact]
        public void SharedPairs()
        {
            AssertTwoReferences(RoundTrip(TwoReferences(), out _));

            var pairs = RoundTrip(new List<ConfigDictionary> { new ConfigDictionary { Key = "MaxMonto", Value = "5000" }, new ConfigDictionary { Key = "Moneda", Value = "MXN" } }, out _);
            Assert.Equal(new[] { "MaxMonto=5000", "Moneda=MXN" }, pairs.Select(p => p.Key + "=" + p.Value));
        }

        [Fact]
        public void GuidHasValidValueOnlyForANonEmptyGuid()
        {
            var real = Guid.NewGuid();
            Assert.True(real.HasValidValue());
            Assert.False(Guid.Empty.HasValidValue());
            Assert.True(((Guid?)real).HasValidValue());
            Assert.False(((Guid?)Guid.Empty).HasValidValue());
            Assert.False(((Guid?)null).HasValidValue());
        }
    }
}
