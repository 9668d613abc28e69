/*
 * Data contract for a kitchen print ticket. PrintData holds the check header (check, order,
 * terminal, server, meal period, check type, profit center, covers, table, time) and a list of
 * PrintItem lines. It can also carry CustomerInformation and OrderDeliveryInfo, the latter nesting
 * LogisticInfo. The DataAnnotations attributes only take effect when a validator runs, and
 * Validator.TryValidateObject does not descend into nested objects or the PrintItems list, so
 * their attributes are checked only when those objects are validated on their own.
 */
namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract]
    public class PrintData
    {
        public PrintData()
        {
            // Starts empty rather than null when built in code.
            this.PrintItems = new List<PrintItem>();
        }

        /// <summary>
        /// Required on an int never fails, because an int can't be null; the Range rejects 0 and
        /// negatives, e.g. a default CheckNumber of 0 fails validation.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int CheckNumber { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int OrderNumber { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int TerminalId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int ServerId { get; set; }

        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Required]
        public string ServerName { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int MealPeriodId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public string MealPeriod { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int CheckTypeId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public string CheckType { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        [Range(1, int.MaxValue)]
        public int ProfitCenterId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public string ProfitCenter { get; set; }
        
        /// <summary>
        /// The members without validation attributes, such as this one, accept 0 or null.
        /// </summary>
        [DataMember]
        public int CoverCount { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public string Time { get; set; }

        [DataMember]
        public bool IsClosed { get; set; }

        /// <summary>
        /// Required only rejects a null list; an empty one passes.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Required]
        public List<PrintItem> PrintItems { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public string EndLine { get; set; }

        [DataMember]
        public int CheckTotal { get; set; }

        [DataMember]
        public CustomerInformation CustomerInfo { get; set; }

        [DataMember]
        public OrderDeliveryInfo DeliveryInfo { get; set; }
    }

    [DataContract]
    public class CustomerInformation
    {
        /// <summary>
        /// Shared limit for the MaxLength check below.
        /// </summary>
        private const int length20 = 20;        
        /// <summary>
        /// A null value passes; a non-null value must look like a phone number to PhoneAttribute.
        /// </summary>
        [DataMember]
        [Phone]
        public string Phone { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        /// <summary>
        /// In the message, {0} becomes the member name and {1} the limit, e.g. a 25-character Name
        /// fails with "Name cannot be longer than 20 characters."; a null value passes.
        /// </summary>
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Name { get; set; }
    }

    [DataContract]
    public class OrderDeliveryInfo
    {
        private const int length20 = 20;
        private const int length60 = 60;

        /// <summary>
        /// Address may be up to 60 characters, and the postal code, time, cutlery and type fields
        /// below are capped at 20, while country code, vehicle and email fields have no limit.
        /// </summary>
        [DataMember]
        [MaxLength(length60, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Address { get; set; }

        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string PostalCode { get; set; }

        [DataMember]
        [Phone]
        public string Phone { get; set; }

        [DataMember]
        public string CountryCode { get; set; }
        /// <summary>
        /// Times are plain strings, so any text of up to 20 characters passes, whatever its format.
        /// </summary>
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string PickUpTime { get; set; }
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string ActualPickupTime { get; set; }
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string ScheduledDeliveryTime { get; set; }
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string ActualDeliveryTime { get; set; }
        [DataMember]
        public string VehicleMake { get; set; }
        [DataMember]
        public string VehicleModel { get; set; }
        [DataMember]
        public string VehicleColor { get; set; }
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Cutlery { get; set; }
        [DataMember]
        [MaxLength(length20, ErrorMessage = "{0} cannot be longer than {1} characters.")]
        public string Type { get; set; }
        [DataMember]
        public LogisticInfo LogisticInfo { get; set; }

        [DataMember]
        public string Email { get; set; }
    }

    /// <summary>
    /// Logistics details for a delivery, with no validation attributes.
    /// </summary>
    [DataContract]
    public class LogisticInfo
    {
        [DataMember]
        public string LogisticType { get; set; }
        [DataMember]
        public string LogisticName { get; set; }
        [DataMember]
        public string PickUpAddress { get; set; }
        [DataMember]
        public int ClientID { get; set; }
    }

    [DataContract]
    public class PrintItem
    {
        /// <summary>
        /// Leaves every member at its default, including a null PrinterIds.
        /// </summary>
        public PrintItem()
        {
            
        }

        public PrintItem(KpItemType type, int id, string text)
        {
            Type = type;
            Id = id;
            Text = text;
        }

        /// <summary>
        /// CourseId and SeatId are bytes, so their values run from 0 to 255.
        /// </summary>
        [DataMember]
        public byte CourseId { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public int Id { get; set; }

        [DataMember(IsRequired = true)]
        [Required]
        public KpItemType Type { get; set; }

        /// <summary>
        /// IsRequired makes deserialization fail when the element is missing, but without
        /// [Required] a null Text still passes validation; non-null text over 40 characters fails.
        /// </summary>
        [DataMember(IsRequired = true)]
        [MaxLength(40)]
        public string Text { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        [DataMember]
        public bool IsVoided { get; set; }

        [DataMember]
        public bool IsAscii { get; set; }

        [DataMember]
        public bool IsPriority { get; set; }

        [DataMember]
        public bool IsInPackage { get; set; }

        [DataMember]
        public bool IsOpenItem { get; set; }

        [DataMember]
        public int ProductClassId { get; set; }

        [DataMember]
        public byte SeatId { get; set; }

        [DataMember]
        public bool PrintBig { get; set; }

        [DataMember]
        public bool PrintRed { get; set; }

        [DataMember]
        public Justification Justification { get; set; }

        /// <summary>
        /// A separate flag; nothing here ties it to PrinterIds being non-null.
        /// </summary>
        [DataMember]
        public bool UsePrinterIds { get; set; }

        [DataMember]
        public List<int> PrinterIds { get; set; }
    }
}
