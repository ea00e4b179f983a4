/*
 * Looks up the map coordinates of a postal address and writes the latitude and longitude into that
 * address's row of hazhoz_cimek. koordinata is built with the address text, the row id and the
 * Form1 that supplies settings, the connection string, the machine id and error reporting. letolt2
 * reads a geocoding XML reply, deserializes it through the nested GoogleGeoCodeType classes and
 * runs a parameterized MySQL update. letolt gets the same result through the Google.Maps geocoding
 * library and fm.dbdiras. Both methods pass failures to fm.hiba instead of throwing them.
 */
namespace RalnoBex
{
    using System;
    using System.IO;
    using System.Text;
    using System.Net;
    using System.Xml.Serialization;
    using System.Linq;
    using MySql.Data.MySqlClient;

    class koordinata:IDisposable
    {
        Int64 cimekid;
        string cim;
        Form1 fm;
        public koordinata(string cim, Int64 cimekid, Form1 fm)
        {
            this.cimekid = cimekid;
            this.cim = cim;
            this.fm = fm;
        }
        public void letolt2()
        {
            try
            {
                // The setting geocodeurl points the lookup at another geocoding server (stubs/geocode).
                string geocodeurl;
                // Without a geocodeurl entry the request goes to Google's XML geocoding endpoint.
                if (!fm.beallitas.TryGetValue("geocodeurl", out geocodeurl)) geocodeurl = "https://maps.googleapis.com/maps/api/geocode/xml";
                string url = geocodeurl + "?address=" + System.Web.HttpUtility.UrlEncode(cim) + "&sensor=false"+ "&key=YOUR_GOOGLE_API_KEY";
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.ContentType = "application/xml";
                // If no reply comes within 3000 ms, the exception is caught below and reported,
                // and the row is left unchanged.
                request.Timeout = 3000;
                var responseString = string.Empty;
                using (Stream stream = request.GetResponse().GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.Default))
                    {
                        responseString = reader.ReadToEnd();
                    }
                }

                var serializer = new XmlSerializer(typeof(GoogleGeoCodeType));
                GoogleGeoCodeType result = null;
                using (TextReader reader = new StringReader(responseString))
                {
                    result = (GoogleGeoCodeType)serializer.Deserialize(reader);
                }

                // Any status other than OK, such as ZERO_RESULTS, skips the update without
                // reporting anything.
                if (result.status == "OK")
                {
                    double a = result.result.geometry.location.lat;
                    double b = result.result.geometry.location.lng;
                    using (MySqlConnection conn = new MySqlConnection(fm.DBdstring))
                    {
                        conn.Open();
                        // The CASE changes syncfel 1 to 2, keeps 2 and keeps NULL. It has no ELSE,
                        // so any other value, for example 0, becomes NULL. modo records which
                        // machine wrote the coordinates.
                        string sql = "UPDATE hazhoz_cimek SET modo = @modo,  syncfel = CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , kord1 = @kord1, kord2 = @kord2 WHERE cimekid = @cimekid";
                        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                        {
                            cmd.Parameters.AddWithValue("@modo", fm.gepid.ToString());
                            // kord1 holds the latitude and kord2 the longitude.
                            cmd.Parameters.AddWithValue("@kord1", a);
                            cmd.Parameters.AddWithValue("@kord2", b);
                            cmd.Parameters.AddWithValue("@cimekid", cimekid);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                fm.hiba(ex.Message + ex.StackTrace);
            }
        }
        public void letolt()
        {
            try
            {
                Google.Maps.Geocoding.GeocodingRequest geocodeRequest = new Google.Maps.Geocoding.GeocodingRequest();
                geocodeRequest.Address = cim;
                geocodeRequest.Sensor = false;

                // Make the Geocoding request
                Google.Maps.Geocoding.GeocodingService gs = new Google.Maps.Geocoding.GeocodingService();


                Google.Maps.Geocoding.GeocodeResponse geocodeResponse = gs.GetResponse(geocodeRequest);

                // The library's status enum is compared by its name, so only the value Ok leads to
                // an update.
                if (geocodeResponse.Status.ToString() == "Ok")

                {
                    // Only the first match is stored, even when the address is ambiguous.
                    Google.Maps.Geocoding.Result gr = geocodeResponse.Results.First();

                    // Replace turns a culture decimal comma into a point, for example 47,5 becomes
                    // 47.5, so the SQL text gets a dot decimal. The syncfel rule is the same as in
                    // letolt2.
                    fm.dbdiras("UPDATE hazhoz_cimek SET modo = '" + fm.gepid.ToString() + "',  syncfel =  CASE WHEN syncfel = 2 THEN 2 WHEN syncfel is null  THEN  null WHEN syncfel = 1 THEN 2 END , kord1 = '" + gr.Geometry.Location.Latitude.ToString().Replace(',', '.') + "', kord2 = '" + gr.Geometry.Location.Longitude.ToString().Replace(',', '.') + "' WHERE cimekid = '" + cimekid + "'");

                }
            }
            catch (Exception ex)
            {
                fm.hiba(ex.Message+ex.StackTrace);
            }
        }

        /// <summary>
        /// Dispose holds no cleanup of its own. It only suppresses finalization, which lets the
        /// object sit in a using block.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

    }

    
    /// <summary>
    /// The XML path GeocodeResponse/result/geometry/location maps onto these classes by property
    /// name, so the element names must match the property names exactly.
    /// </summary>
    [XmlRoot("GeocodeResponse")]
    public class GoogleGeoCodeType

    {

        public string status { get; set; }

        public resulttpye result { get; set; }

    }

    public class resulttpye
    {
        public geometrytype geometry { get; set; }

    }

    public class geometrytype
    {
        public googlelocationtype location { get; set; }
    }

    public class googlelocationtype
    {
        /// <summary>
        /// XmlSerializer parses these numbers culture-invariantly, so a reply value such as 47.4979
        /// reads correctly under any locale.
        /// </summary>
        public double lat { get; set; }

        public double lng { get; set; }
    }

}
