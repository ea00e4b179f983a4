/*
 * Data classes for a delivery platform's order: codes and times, restaurant, customer, payment,
 * products with toppings, address, price and discounts, plus a courier order-list row and an
 * access-token response. The only logic is a local-time view of the expected delivery time.
 */
using System;
using System.Collections.Generic;

namespace RalnoBex
{
    /// <summary>
    /// One row of a courier's order list; the times are strings and only the closing amount is
    /// numeric.
    /// </summary>
    public class futar_rendeleslista_rendelesek
    {
        public string kezdoido { get; set; }
        public string elkuldido { get; set; }
        public string vegeido { get; set; }
        public string futarido { get; set; }
        public double zaras_osszeg { get; set; }
        public string ugyfel { get; set; }
        public string hosszunev { get; set; }
    }

    /// <summary>
    /// Root of one order; most amounts and quantities in the nested types are strings, so callers
    /// must parse them before doing arithmetic.
    /// </summary>
    public class ujnetpincerdata
    {
        public string code { get; set; }
        public string token { get; set; }
        public string expeditionType { get; set; }
        public string preOrder { get; set; }
        public DateTime createdAt { get; set; }
        public platformRestauranttype platformRestaurant { get; set; }
        public netpincerujcustomer customer { get; set; }
        public netpincerujpayment payment { get; set; }
        /// <summary>
        /// products, customer flags, selectedToppings and drstermek are public fields rather than
        /// properties, unlike the other members here.
        /// </summary>
        public List<netpincerproduct> products;
        public netpincerujdelivery delivery { get; set; }
        public string shortCode { get; set; }
        public netpincerujprice price { get; set; }
        public List<netpincerujdiscounts> discounts { get; set; }
        public netpincerujcomments comments { get; set; }
    }
    public class netpincerujdiscounts
    {
        public string name { get; set; }
        public string type { get; set; }
        public string amount { get; set; }
        public List<netpincerujdiscountssponsorships> sponsorships { get; set; }
    }

    public class netpincerujdiscountssponsorships
    {
        public string sponsor { get; set; }
        public string amount { get; set; }
    }

    public class platformRestauranttype
    {
        public string id { get; set; }
    }

    public class netpincerujcustomer
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string mobilePhone { get; set; }
        public List<string> flags;
    }

    public class netpincerujpayment
    {
        public string type { get; set; }
        public string remoteCode { get; set; }
        public string status { get; set; }
    }
    public class netpincerproduct
    {
        public string id { get; set; }
        public string remoteCode { get; set; }
        public string name { get; set; }
        public string comment { get; set; }
        public string unitPrice { get; set; }
        public string paidPrice { get; set; }
        public string quantity { get; set; }
        public int drstermek = 0;
        public List<netpincerujtoppings> selectedToppings;
    }

    public class netpincerujtoppings
    {
        public string remoteCode { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string quantity { get; set; }
    }


    public class netpincerujdelivery
    {
        public netpincerujaddress address { get; set; }
        public DateTime? expectedDeliveryTime { get; set; }
        /// <summary>
        /// Uses DateTime.ToLocalTime, which treats an Unspecified or Utc value as UTC and leaves a
        /// Local one unchanged; for example 10:00 UTC reads as 11:00 in a UTC+1 zone. A missing
        /// time stays null.
        /// </summary>
        public DateTime? expectedDeliveryTime_local
        {
            get
            {
                if (!expectedDeliveryTime.HasValue)
                    return null;

                return expectedDeliveryTime.Value.ToLocalTime();
            }
        }
    }

    public class netpincerujprice
    {
        public string deliveryFee { get; set; }
        public List<netpincerujpricedeliveryFeestype> deliveryFees { get; set; }
        public string grandTotal { get; set; }
        public string discountAmountTotal { get; set; }
        public string payRestaurant { get; set; }
        /// <summary>
        /// Of the price figures only this one and the deliveryFees values are numeric, and this one
        /// is nullable, so it stays null unless set.
        /// </summary>
        public double? collectFromCustomer { get; set; }
    }
    public class netpincerujpricedeliveryFeestype
    { 
        public string name { get; set; }
        public double value { get; set; }
    }

    public class netpincerujcomments
    {
        public string customerComment { get; set; }
    }
    public class netpincerujaddress
    {
        public string street { get; set; }
        public string number { get; set; }
        public string floor { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public string intercom { get; set; }
        public string flatNumber { get; set; }
        /// <summary>
        /// The coordinates are numbers while every other address part is text.
        /// </summary>
        public double latitude { get; set; }
        public double longitude { get; set; }
        public string deliveryInstructions { get; set; }

    }
    /// <summary>
    /// Fields of an OAuth 2.0 token response; expires_in is the token lifetime in seconds.
    /// </summary>
    public class netpincerloginvalasztype
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }
}
