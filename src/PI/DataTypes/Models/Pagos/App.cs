/*
 * Registered client application record. AppKey is a Guid here, while AuthHeader carries AppKey as
 * a string, so matching the two needs a conversion.
 */
using System;

namespace PI.DataTypes.Models.Pagos
{
    public class App
    {
        public int Id { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public Guid AppKey { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }
        public int Status { get; set; }
    }
}
