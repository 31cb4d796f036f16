namespace LANBERO.Shared.DTOs
{
    // Data Transfer Object for invoice response
    public class InvoiceResponse
    {
        // Unique identifier for the invoice
        public Guid Id { get; set; }

        // Description of the invoice
        public string? InvoiceDescription { get; private set; }

        // Due date of the invoice
        public DateTimeOffset DueOn { get; private set; }

        // Payment date of the invoice
        public DateTimeOffset? PaidOn { get; private set; }

        // Currency code for the invoice amount
        public required string Currency { get; set; }

        // Amount of the invoice
        public decimal Amount { get; set; }
    }
}
