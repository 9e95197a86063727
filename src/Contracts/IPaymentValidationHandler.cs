/*
 * Declares the payment checks that run against one contract: each method takes the contract string
 * and returns a ValidationResult, which holds a Valid flag and a Message.
 */
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Contracts
{
    public interface IPaymentValidationHandler
    {
        ValidationResult ValidCortados(string contrato);
        ValidationResult ValidFecha(string contrato);
        ValidationResult ValidGesiones(string contrato);
        ValidationResult ValidImpagadaMayorDos(string contrato);
        ValidationResult ValidImpagadas(string contrato);
        ValidationResult ValidRafaga(string contrato);
        ValidationResult RunAllValidation(string contrato);
    }
}
