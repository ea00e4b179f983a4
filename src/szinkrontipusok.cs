/*
 * Plain records read and written by the synchronisation: table-order status checks, cancellation
 * print jobs, the feeds' transaction lists with parsed entries, and the web shop's orders with
 * their products. The classes have fields and no logic, so each type's shape has to match the XML
 * or JSON it is filled from.
 */
using System;
using System.Xml.Serialization;

namespace RalnoBex
{
    public class statuschecktype
    {
        public long asztal_rendeles_etteremid;
        public long asztalrendelesid;
        public int tipus;
    }

    public class stornonyomtatas
    {
        public long asztalrendeles_id;
        public int stornoblokk;
        public string rendelesidek;
    }

    // The transaction list of the ordering platforms' feeds.
    public class xmldesertran
    {
        /// <summary>
        /// XmlElement makes each repeated transaction element an entry of this array directly, with
        /// no wrapping element around them.
        /// </summary>
        [XmlElement("transaction")]
        public transactiontype[] transaction;
    }

    public class transactiontype
    {
        public string id;
        public string date;
    }

    /// <summary>
    /// Same fields as ehenhaloktran: the transaction's parsed time, its id and its detail text.
    /// </summary>
    public class honlaptran
    {
        public DateTime date;
        public string transactionid;
        public string details;
    }

    public class ehenhaloktran
    {
        public DateTime date;
        public string transactionid;
        public string details;
    }

    /// <summary>
    /// Root of the web shop's JSON order list: one entry per order.
    /// </summary>
    public class honlaptype
    {
        public ordertype[] order;
    }

    // One order of the JSON web shop (fruit_506): the sync stores it whole, the order window (netpincer) reads it back.
    public class ordertype
    {
        public string order_id;
        public string order_date;
        public string order_comment;
        public string payment_type;
        public string user_first_name;
        public string user_last_name;
        public string user_phone;
        public string delivery_city;
        public string delivery_zip;
        public string delivery_street;
        public string delivery_number;
        public string delivery_floor;
        public double delivery_price;
        public orderproducttype[] products;
    }

    public class orderproducttype
    {
        public string product_id;
        public string product_name;
        public double product_qnt;
        public double product_itemprice;
    }
}
