// Stand-in for UPS's rating API (POST JSON to /rest/Rate), which can't be reached from here.
// UPSRateService posts to the URL of the UPSRateUrl setting; when that points at this machine the
// start (and the UPS test) run this small HTTP server there. It answers from the request it gets:
// billing weight = the larger of package weight and volume weight (L x W x H / 5000), rounded up
// to half a kilo; transport charge 45 + 9.5 per kilo; itemized charges: fuel (code 375, 18% of
// transport) and, when the ship-to postal code is given, a remote area surcharge (code 190, 13
// per kilo); one rated-shipment alert. A request without a ship-to country answers 400 with a
// fault, as the real service refuses bad client data.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
    public static class UpsRateStandIn
    {
        static HttpListener listener;

        /// <summary>Starts serving when strUrl names 127.0.0.1 or localhost; true when it serves.</summary>
        public static bool StartIfLocal(string strUrl)
        {
            Uri uri;
            if (!Uri.TryCreate(strUrl ?? "", UriKind.Absolute, out uri) || !(uri.Host == "127.0.0.1" || uri.Host == "localhost"))
                return false;
            lock (typeof(UpsRateStandIn))
            {
                if (listener != null)
                    return true;
                try
                {
                    HttpListener l = new HttpListener();
                    l.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
                    l.Start();
                    listener = l;
                }
                catch (HttpListenerException)
                {
                    return false; // the port is taken: another process serves it
                }
            }
            Thread thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
            return true;
        }

        static void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                int intStatus;
                string strAnswer;
                try
                {
                    strAnswer = Answer(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd(), out intStatus);
                }
                catch (Exception ex)
                {
                    intStatus = 400;
                    strAnswer = Fault("Invalid request: " + ex.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(strAnswer);
                ctx.Response.StatusCode = intStatus;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static string Fault(string strText)
        {
            return JsonConvert.SerializeObject(new { Fault = new { faultcode = "Client", faultstring = strText } });
        }

        static string Money(double d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        static string Answer(string strRequest, out int intStatus)
        {
            JToken shipment = JObject.Parse(strRequest)["RateRequest"]["Shipment"];
            string strCountry = (string)shipment.SelectToken("ShipTo.Address.CountryCode") ?? "";
            if (strCountry.Trim() == "")
            {
                intStatus = 400;
                return Fault("Missing or invalid ship to country code");
            }
            double dblWeight = 0;
            foreach (JToken pkg in (shipment["Package"] as JArray ?? new JArray()).Where(p => p.Type == JTokenType.Object))
            {
                Func<string, double> num = path => double.Parse((string)pkg.SelectToken(path) ?? "0", CultureInfo.InvariantCulture);
                dblWeight += Math.Max(num("PackageWeight.Weight"), num("Dimensions.Length") * num("Dimensions.Width") * num("Dimensions.Height") / 5000);
            }
            dblWeight = Math.Ceiling(dblWeight * 2) / 2;
            double dblTransport = 45 + 9.5 * dblWeight;
            JArray charges = new JArray(JObject.FromObject(new { Code = "375", CurrencyCode = "AED", MonetaryValue = Money(dblTransport * 0.18), SubType = "Fuel Surcharge" }));
            if (((string)shipment.SelectToken("ShipTo.Address.PostalCode") ?? "").Trim() != "")
                charges.Add(JObject.FromObject(new { Code = "190", CurrencyCode = "AED", MonetaryValue = Money(13 * dblWeight), SubType = "Remote Area Surcharge" }));
            double dblTotal = dblTransport + charges.Sum(c => double.Parse((string)c["MonetaryValue"], CultureInfo.InvariantCulture));
            var alert = new[] { new { Code = "110971", Description = "Your invoice may vary from the displayed reference rates" } };
            intStatus = 200;
            return JsonConvert.SerializeObject(new
            {
                RateResponse = new
                {
                    Response = new { ResponseStatus = new { Code = "1", Description = "Success" }, Alert = alert, TransactionReference = new { CustomerContext = "" } },
                    RatedShipment = new
                    {
                        Service = new { Code = (string)shipment.SelectToken("Service.Code") ?? "", Description = "" },
                        RatedShipmentAlert = alert,
                        BillingWeight = new { UnitOfMeasurement = new { Code = "KGS", Description = "Kilograms" }, Weight = dblWeight.ToString("0.0", CultureInfo.InvariantCulture) },
                        TransportationCharges = new { CurrencyCode = "AED", MonetaryValue = Money(dblTransport) },
                        BaseServiceCharge = new { CurrencyCode = "AED", MonetaryValue = Money(dblTransport) },
                        ItemizedCharges = charges,
                        ServiceOptionsCharges = new { CurrencyCode = "AED", MonetaryValue = "0.00" },
                        TotalCharges = new { CurrencyCode = "AED", MonetaryValue = Money(dblTotal) }
                    }
                }
            });
        }
    }
}
