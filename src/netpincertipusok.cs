using System.Collections.Generic;
using System.Xml.Serialization;

namespace RalnoBex
{
    // One row of the product/modifier picker (netpincerkereses): tipus 1 product packaging, 2 modifier.
    public class netpincerkeres
    {
        public long termekkiszerelesid;
        public string termeknev;
        public string megjelennev;
        public int pont;
        public int tipus;
        public double ar;
        public string code;
    }

    // One order line as the platform order windows store it.
    public class rendeleslist
    {
        public long termekid;
        public long kiszid;
        public string termeknev;
        public double termek_db;
        public double termekar;
        public double modososszeg;
        public string modositok;
        public double afa_ertek;
        public string extra;
        public List<rendeleslistamodosdstype> modositolist = new List<rendeleslistamodosdstype>();
    }

    // The order detail of NetPincér, ÉhenHalok and the fsorder.php web shop (XML, root element xmldeserdeta).
    public class xmldeserdeta
    {
        public xmldeserdetadate date;
        public xmldeserdetabasket basket;
        public xmldeserdetauser user;
        public xmldeserdetatotal total;
        public xmldeserdetaextra extra;
        public xmldeserdetapayment payment;
    }

    public class xmldeserdetadate
    {
        public string value;
        public string scheduled;
    }

    public class xmldeserdetabasket
    {
        [XmlElement("item")]
        public xmldeserdetaitem[] item;
    }

    // A basket item; its addons (modifiers) have the same elements.
    public class xmldeserdetaitem
    {
        public string amount;
        public string name;
        public string unitprice;
        public string code;
        [XmlElement("addon")]
        public xmldeserdetaitem[] addon;
    }

    public class xmldeserdetauser
    {
        public string phone;
        public string name;
        public xmldeserdetaaddress address;
        public xmldeserdetainvoicing invoicingaddress;
    }

    public class xmldeserdetaaddress
    {
        public string city;
        public string postalcode;
        public string street;
        public string streetnumber;
        public string floor;
        public string doorbell;
        public string doornum;
    }

    public class xmldeserdetainvoicing
    {
        public string full;
    }

    public class xmldeserdetatotal
    {
        public string totalsum;
        public string delivery;
    }

    public class xmldeserdetaextra
    {
        public string comment;
    }

    public class xmldeserdetapayment
    {
        public string method;
        public string banknote;
    }

    // A restaurant of the pairing windows' picker (bound by DisplayMember/ValueMember) with its platform key.
    public class netpincertipus : etteremtipus2
    {
        public string apikulcs { get; set; }
    }

    // The NetPincér menu (XML, root element xmldeser); the ÉhenHalok items (ehendeser) give the code as id.
    public class xmldeser
    {
        [XmlElement("category")]
        public xmldesercategory[] category;
    }

    public class xmldesercategory
    {
        public string name;
        [XmlElement("item")]
        public xmldeseritem[] item;
    }

    public class xmldeseritem
    {
        public string name;
        public string price;
        public string code;
    }

    public class ehendeser
    {
        [XmlElement("category")]
        public ehendesercategory[] category;
    }

    public class ehendesercategory
    {
        public string name;
        [XmlElement("item")]
        public ehendeseritem[] item;
    }

    public class ehendeseritem
    {
        public string name;
        public string price;
        public string id;
    }

    // The web shop's menu (JSON).
    public class hpmenutype
    {
        public hpmenuelemtype[] menu;
    }

    public class hpmenuelemtype
    {
        public string product_id;
        public string product_name;
        public string product_price;
    }
}
