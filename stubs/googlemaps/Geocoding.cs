// Stand-in for the Google.Maps geocoding client library (not served by any registry here): only the members keres.cs letolt() calls, sending the geocode XML request letolt2() sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Google.Maps
{
    public enum ServiceResponseStatus { Unknown, Ok, ZeroResults, OverQueryLimit, RequestDenied, InvalidRequest }

    public class LatLng
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class Geometry
    {
        public LatLng Location { get; set; }
    }
}

namespace Google.Maps.Geocoding
{
    public class GeocodingRequest
    {
        public string Address { get; set; }
        public bool Sensor { get; set; }
    }

    public class Result
    {
        public Geometry Geometry { get; set; }
    }

    public class GeocodeResponse
    {
        public ServiceResponseStatus Status { get; set; }
        public Result[] Results { get; set; }
    }

    public class GeocodingService
    {
        public GeocodeResponse GetResponse(GeocodingRequest request)
        {
            string url = "https://maps.googleapis.com/maps/api/geocode/xml?address=" + System.Web.HttpUtility.UrlEncode(request.Address)
                + "&sensor=" + (request.Sensor ? "true" : "false");
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url);
            webrequest.Method = "GET";
            webrequest.Timeout = 3000;
            XmlDocument doc = new XmlDocument();
            using (Stream stream = webrequest.GetResponse().GetResponseStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                doc.LoadXml(reader.ReadToEnd());

            GeocodeResponse response = new GeocodeResponse();
            ServiceResponseStatus status;
            XmlNode statusnode = doc.SelectSingleNode("/GeocodeResponse/status");
            response.Status = statusnode != null && Enum.TryParse(statusnode.InnerText.Replace("_", ""), true, out status) ? status : ServiceResponseStatus.Unknown;
            List<Result> results = new List<Result>();
            // Each result carries only its latitude and longitude in this stub, unlike the
            // library, which also reads the formatted address and the other fields of each result.
            foreach (XmlNode location in doc.SelectNodes("/GeocodeResponse/result/geometry/location"))
            {
                LatLng latlng = new LatLng
                {
                    Latitude = double.Parse(location["lat"].InnerText, CultureInfo.InvariantCulture),
                    Longitude = double.Parse(location["lng"].InnerText, CultureInfo.InvariantCulture)
                };
                results.Add(new Result { Geometry = new Geometry { Location = latlng } });
            }
            response.Results = results.ToArray();
            return response;
        }
    }
}
