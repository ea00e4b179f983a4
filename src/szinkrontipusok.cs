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
        [XmlElement("transaction")]
        public transactiontype[] transaction;
    }

    public class transactiontype
    {
        public string id;
        public string date;
    }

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

    public class honlaptype
    {
        public ordertype[] order;
    }

    public class ordertype
    {
        public string order_id;
        public string order_date;
        public string delivery_zip;
        public string delivery_street;
    }
}
