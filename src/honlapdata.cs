/*
 * Classes that one incoming order document is read into: honlapdata is the root and holds
 * customer, payment, delivery, product, price and comment objects. Prices and quantities are kept
 * as strings, so code using them must parse the text itself. The products and selectedToppings
 * lists are public fields with no initializer, so they stay null unless something assigns them.
 * The only computed member turns the expected delivery time into local time.
 */
using System;
using System.Collections.Generic;

namespace RalnoBex {
    public class honlapdata {

        public string code { get; set; }
        public string token { get; set; }
        public string expeditionType { get; set; }
        public string preOrder { get; set; }
        public DateTime createdAt { get; set; }

        public honlapcustomer customer { get; set; }
        public honlappayment payment { get; set; }
        public honlapdelivery delivery { get; set; }
        /// <summary>
        /// A field rather than a property, and never initialized here, so it is null on a new
        /// object.
        /// </summary>
        public List<honlapproduct> products;
        public honlapprice price { get; set; }
        public honlapcomments comments{ get; set; }

    }

    public class honlapcustomer {

        public string firstName { get; set; }
        public string lastName { get; set; }
        public string mobilePhone { get; set; }

    }

    public class honlappayment {

        public string type { get; set; }
        public string remoteCode { get; set; }
        public string status { get; set; }

    }

    public class honlapproduct {

        public string id { get; set; }
        public string remoteCode { get; set; }
        public string name { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Amounts are text here, so arithmetic needs parsing first and a malformed value fails
        /// only at that point.
        /// </summary>
        public string unitPrice { get; set; }
        public string paidPrice { get; set; }
        public string quantity { get; set; }

        /// <summary>
        /// Like products, this list is null until assigned, so a product with no toppings may leave
        /// it null.
        /// </summary>
        public List<honlaptoppings> selectedToppings;

    }

    public class honlaptoppings {

        public string remoteCode { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string quantity { get; set; }

    }

    public class honlapdelivery {

        public honlapaddress address { get; set; }
        public invoiceaddress invoice_address { get; set; }
        public DateTime? expectedDeliveryTime { get; set; }

        /// <summary>
        /// Read-only and derived on each access from expectedDeliveryTime, so it has no separate
        /// stored value.
        /// </summary>
        public DateTime? expectedDeliveryTime_local
        {
            get
            {
                // ToLocalTime converts a Utc value, returns a Local value unchanged and treats an
                // Unspecified value as UTC; e.g. 12:00 UTC on a machine at UTC+1 gives 13:00, and
                // a null time stays null.
                return expectedDeliveryTime?.ToLocalTime();
            }
        }

    }

    public class honlapprice {

        public string deliveryFee { get; set; }
        public string grandTotal { get; set; }
        public string discountAmountTotal { get; set; }
        public string payRestaurant { get; set; }

    }

    public class honlapcomments {

        public string customerComment { get; set; }


    }

    public class honlapaddress {

        public string street { get; set; }
        public string number { get; set; }
        public string floor { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public string intercom { get; set; }
        public string flatNumber { get; set; }
        public string deliveryInstructions { get; set; }
        /// <summary>
        /// Held as double, unlike the text fields around it, so the coordinates come through as
        /// numbers.
        /// </summary>
        public double latitude { get; set; }
        public double longitude { get; set; }

    }

    public class invoiceaddress {

        public string city { get; set; }
        public string company { get; set; }
        public string street { get; set; }
        public string number { get; set; }
        public string postcode { get; set; }
        public string taxNumber { get; set; }
        public string email { get; set; }
        public string invoiced { get; set; }

    }

}
