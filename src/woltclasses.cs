/*
 * Object shapes for an order listing: woltpurchases holds an array of purchases, and each purchase
 * nests delivery data, prices, items with their options and an optional pre-order. Every money
 * value is an amount paired with a currency string. Two read-only properties convert stored
 * DateTime values to local time on each read. Everything else only stores values, and nested
 * objects stay null unless assigned.
 */
using System;

namespace RalnoBex
{
    public class woltpurchases
    {
        /// <summary>
        /// An array, not a list, so its length is fixed once assigned. It is null until then.
        /// </summary>
        public woltpurchase[] purchases { get; set; }


    }
    public class woltpurchase
    {
        public string id { get; set; }
        public DateTime created_at { get; set; }
        public DateTime created_at_localtime
        {
            get
            {
                // Converted on every read. ToLocalTime treats a Utc or Unspecified value as UTC
                // and shifts it to the machine's time zone, while a Local value comes back
                // unchanged. For example, 10:00 Unspecified on a UTC+1 machine reads as 11:00.
                return created_at.ToLocalTime();
            }
        }
        public woltpurchasedelivery delivery { get; set; }
        /// <summary>
        /// fees and basket_price share one type, so each has a total and a before/after-discount
        /// breakdown.
        /// </summary>
        public woltbasket_pricetype fees { get; set; }
        public string order_status { get; set; }
        public string order_number { get; set; }
        public woltbasket_pricetype basket_price { get; set; }
        public woltpurchaseitems[] items { get; set; }
        public woltpurchasepreorder pre_order { get; set; }
        public string consumer_comment { get; set; }
        public string consumer_name { get; set; }
        public string consumer_phone_number { get; set; }
        public string type { get; set; }
        public cash_paymenttype cash_payment { get; set; }
    }
    public class woltbasket_pricetype
    {
        public woltpurchaseprice total { get; set; }
        public price_breakdowntype price_breakdown { get; set; }

    }
    public class cash_paymenttype
    {
        /// <summary>
        /// Three separate amounts, each with its own currency field. Nothing here checks that they
        /// agree or add up.
        /// </summary>
        public woltpurchaseprice cash_amount { get; set; }
        public woltpurchaseprice cash_to_expect { get; set; }
        public woltpurchaseprice total_paid_by_other_methods { get; set; }

    }
    public class woltpurchaseitems
    {
        /// <summary>
        /// count is a double, so fractional quantities are representable.
        /// </summary>
        public double count { get; set; }
        public string name { get; set; }
        public string id { get; set; }
        public string pos_id { get; set; }
        public woltitem_pricetype item_price { get; set; }
        /// <summary>
        /// Options sit per item, each with its own count and price.
        /// </summary>
        public woltpurchaseitemoptions[] options { get; set; }

    }
    public class woltitem_pricetype
    {
        public woltpurchaseprice unit_price { get; set; }
        public woltpurchaseprice total { get; set; }
        public price_breakdowntype price_breakdown { get; set; }

    }
    public class price_breakdowntype
    {
        public woltpurchaseprice total_before_discounts { get; set; }
        public woltpurchaseprice total_discounts { get; set; }
    }
    public class woltpurchaseitemoptions
    {
        public double count { get; set; }
        public string name { get; set; }
        public string value_pos_id { get; set; }
        public string pos_id { get; set; }
        public string value { get; set; }
        public woltpurchaseprice price { get; set; }
    }
    public class woltpurchasedelivery
    {
        public string status { get; set; }
        public string type { get; set; }
        public string self_delivery { get; set; }
        public woltpurchaseprice fee { get; set; }
        public woltlocation location { get; set; }
    }
    public class woltpurchasepreorder
    {
        public string pre_order_status { get; set; }
        public DateTime preorder_time { get; set; }
        /// <summary>
        /// Same ToLocalTime conversion as created_at_localtime, applied to preorder_time on each
        /// read.
        /// </summary>
        public DateTime localtime { get { return this.preorder_time.ToLocalTime(); } }
    }
    public class woltpurchaseprice
    {
        /// <summary>
        /// An amount paired with a currency code string. Nothing here converts between currencies.
        /// </summary>
        public double amount { get; set; }
        public string currency { get; set; }
    }
    public class woltlocation
    {
        public string street_address { get; set; }
        public string apartment { get; set; }
        public string city { get; set; }
        public woltcordinates coordinates { get; set; }
        public string formatted_address { get; set; }
    }
    public class woltcordinates
    {
        /// <summary>
        /// Plain doubles with no range check on either coordinate.
        /// </summary>
        public double lon { get; set; }
        public double lat { get; set; }
    }
}
