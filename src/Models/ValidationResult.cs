/*
 * Outcome of one payment check, returned by each IPaymentValidationHandler method as a pass flag
 * and a message string.
 */
namespace Evsatia.PagoDataTypes.Models
{
    public class ValidationResult
    {
        public bool Valid { get; set; }

        public string Message { get; set; }
    }
}
