/*
 * Describes a kitchen video check: items, packages, profit center, open time, status flags and
 * total, plus customer and delivery details. MobNum and CountryCode are computed views over
 * CustomerInfo and DeliveryInfo, falling back to their own backing fields. Setting either one
 * writes the value into both detail objects, creating them if needed, so the phone or country code
 * stays consistent across all three places.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DalveRio.Pos.Utilities;
using DalveRio.Common;

namespace DalveRio.Pos.Terminal.Transactions.Kitchen
{
    [DataContract]
    public class VideoData : VideoRequestBase
    {
        /// <summary>
        /// Fallback values returned only when neither detail object holds a non-blank phone or
        /// country code.
        /// </summary>
        private string _mobNum;
        private string _countryCode;

        [DataMember]
        public List<VideoItem> Items { get; set; }

        [DataMember]
        public List<VideoPackage> Packages { get; set; }

        [DataMember]
        public DateTime OpenDateTime { get; set; }

        [DataMember]
        public int ProfitCenterId { get; set; }

        [DataMember]
        public string ProfitCenterName { get; set; }

        [DataMember]
        public bool IsNew { get; set; }

        [DataMember]
        public bool IsClosed { get; set; }

        [DataMember]
        public bool IsCheckVoided { get; set; }
        [DataMember]
        public bool IsVoided { get; set; }

        [DataMember]
        public bool IsTenderCheck { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsKioskRegRequest { get; set; }

        [DataMember]
        public bool IsCoursing { get; set; }

        [DataMember(IsRequired = false)]
        public string MobNum
        {
            get
            {
                // Lookup order is CustomerInfo, then DeliveryInfo, then the backing field. For
                // example, if CustomerInfo.Phone is blank and DeliveryInfo.Phone is "123", the
                // getter returns "123".
                if (CustomerInfo != null && !string.IsNullOrWhiteSpace(CustomerInfo.Phone))
                {
                    return CustomerInfo.Phone;
                }
                if (DeliveryInfo != null && !string.IsNullOrWhiteSpace(DeliveryInfo.Phone))
                {
                    return DeliveryInfo.Phone;
                }

                return _mobNum;
            }
            set
            {
                // A null or whitespace value skips the copy into the detail objects. Setting null
                // therefore does not clear an existing phone: the getter keeps returning the
                // CustomerInfo or DeliveryInfo phone.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (CustomerInfo == null)
                    {
                        CustomerInfo = new CustomerInformation();
                    }
                    CustomerInfo.Phone = value;

                    if (DeliveryInfo == null)
                    {
                        DeliveryInfo = new OrderDeliveryInfo();
                    }
                    DeliveryInfo.Phone = value;
                }
                // Always stored, even when blank, so the getter falls back to this value only if
                // both detail objects lack a phone.
                _mobNum = value;
            }
        }

        [DataMember(IsRequired = false)]
        public string CountryCode
        {
            get
            {
                // Same precedence as MobNum: the customer's country code wins, then the delivery
                // one, then the backing field.
                if (CustomerInfo != null && !string.IsNullOrWhiteSpace(CustomerInfo.CountryCode))
                {
                    return CustomerInfo.CountryCode;
                }
                if (DeliveryInfo != null && !string.IsNullOrWhiteSpace(DeliveryInfo.CountryCode))
                {
                    return DeliveryInfo.CountryCode;
                }

                return _countryCode;
            }
            set
            {
                // A blank value leaves the detail objects untouched and only overwrites the
                // backing field.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (CustomerInfo == null)
                    {
                        CustomerInfo = new CustomerInformation();
                    }
                    CustomerInfo.CountryCode = value;

                    if (DeliveryInfo == null)
                    {
                        DeliveryInfo = new OrderDeliveryInfo();
                    }
                    DeliveryInfo.CountryCode = value;
                }
                _countryCode = value;
            }
        }

        [DataMember(IsRequired = false)]
        public int CheckTotal { get; set; }

        /// <summary>
        /// May be created as a side effect of setting MobNum or CountryCode, even if the sender
        /// never supplied customer details.
        /// </summary>
        [DataMember(IsRequired = false)]
        public CustomerInformation CustomerInfo { get; set; }

        [DataMember(IsRequired = false)]
        public OrderDeliveryInfo DeliveryInfo { get; set; }
    }
}
