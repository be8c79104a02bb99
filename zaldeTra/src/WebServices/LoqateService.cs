/*
 * Calls the Loqate address web services in two ways. A synchronous autocomplete search returns the
 * XML response as a DataSet and turns an error-shaped response into an exception carrying the
 * service's code, description, cause and resolution. An asynchronous verification posts one
 * address as JSON and maps the reply onto a response model. Verification does not throw for
 * service errors: it records the HTTP status and, depending on whether the body is an array or an
 * object, fills either the match fields or the error fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using zaldeTra.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace zaldeTra.WebServices
{
  /// <summary>
  /// With this service you can access functionality of the website loqate.com
  /// </summary>
  public class LoqateService
  {
    // Find function is used from Loqate to autocomplete addresses: https://www.loqate.com/resources/support/apis/Capture/Interactive/Find/1.1/#example-1
    public DataSet FindAddress(string key, string text, string countries, int limit, bool isMiddleware = true, string container = "", string origin = "", string language = "DE")
    {
      // Every parameter is URL-encoded, and the bool and int are formatted with the invariant
      // culture so the query string does not depend on the machine's locale; isMiddleware true
      // becomes True.
      string request = @"https://api.addressy.com/Capture/Interactive/Find/v1.10/dataset.ws?&Key=" + HttpUtility.UrlEncode(key) + "&Text=" + HttpUtility.UrlEncode(text)
        + "&IsMiddleware=" + HttpUtility.UrlEncode(isMiddleware.ToString(CultureInfo.InvariantCulture)) + "&Container=" + HttpUtility.UrlEncode(container) + "&Origin=" + HttpUtility.UrlEncode(origin)
        + "&Countries=" + HttpUtility.UrlEncode(countries) + "&Limit=" + HttpUtility.UrlEncode(limit.ToString(CultureInfo.InvariantCulture)) + "&Language=" + HttpUtility.UrlEncode(language);

      DataSet dataSet = new DataSet();
      // ReadXml fetches the URL itself and builds tables from the returned XML, so this is a
      // blocking network call.
      dataSet.ReadXml(request);
      ThrowExceptionIfResponseContainsError(dataSet);

      return dataSet;
    }

    private void ThrowExceptionIfResponseContainsError(DataSet dataSet)
    {
      // An error reply is recognised by its shape: exactly one table with four columns, the first
      // named Error. The first row's four values are then read as code, description, cause and
      // resolution.
      if (dataSet.Tables.Count == 1 && dataSet.Tables[0].Columns.Count == 4 && dataSet.Tables[0].Columns[0].ColumnName == "Error")
      {
        throw new Exception("The loqate-homepage has several pages related to errors:" + Environment.NewLine
          + "https://www.loqate.com/resources/support/apis/generic-errors/" + Environment.NewLine
          + "https://www.loqate.com/resources/support/apis/Capture/Interactive/Find/1.1/" + Environment.NewLine + Environment.NewLine
          + "Error-Code: " + dataSet.Tables[0].Rows[0].ItemArray[0].ToString() + Environment.NewLine
          + "Description: " + dataSet.Tables[0].Rows[0].ItemArray[1].ToString() + Environment.NewLine
          + "Cause: " + dataSet.Tables[0].Rows[0].ItemArray[2].ToString() + Environment.NewLine
          + "Resolution: " + dataSet.Tables[0].Rows[0].ItemArray[3].ToString());
      }
    }

    private static string EscapeJson(string value)
    {
      // JsonConvert.ToString returns the value as a quoted JSON literal with escapes applied.
      // Dropping the first and last characters keeps only the escaped content: the input a"b gives
      // "a\"b" and is returned as a\"b. Null becomes an empty string.
      string quoted = JsonConvert.ToString(value ?? string.Empty);
      return quoted.Substring(1, quoted.Length - 2);
    }

    public async static Task<LoqateVerifyAddressResponseModel> VerifyAddressAsync(string key, string street, string postcode, string city, string country)
    {
      // Values are escaped as JSON string content before they are placed into the JSON text. City is
      // sent as Address2 and street as Address1.
      string json = @"{
    ""Key"": """ + EscapeJson(key) + @""",
    ""Geocode"":false,
    ""Addresses"": [
       {  
          ""Address"":"""",
          ""Address1"":""" + EscapeJson(street) + @""",
          ""Address2"":""" + EscapeJson(city) + @""",
          ""Address3"":"""",
          ""Address4"":"""",
          ""Address5"":"""",
          ""Address6"":"""",
          ""Address7"":"""",
          ""Address8"":"""",
          ""Country"":""" + EscapeJson(country) + @""",
          ""SuperAdministrativeArea"":"""",
          ""AdministrativeArea"":"""",
          ""SubAdministrativeArea"":"""",
          ""Locality"":"""",
          ""DependentLocality"":"""",
          ""DoubleDependentLocality"":"""",
          ""Thoroughfare"":"""",
          ""DependentThoroughfare"":"""",
          ""Building"":"""",
          ""Premise"":"""",
          ""SubBuilding"":"""",
          ""PostalCode"":""" + EscapeJson(postcode) + @""",
          ""Organization"":"""",
          ""PostBox"":""""
       } ] }";

      LoqateVerifyAddressResponseModel verifyResponse = new LoqateVerifyAddressResponseModel();
      using (var client = new HttpClient())
      {
        client.BaseAddress = new Uri("https://api.addressy.com");
        client.DefaultRequestHeaders.Add("User-Agent", Environment.OSVersion.ToString());

        // Posted to the batch cleansing path relative to the base address. The request cannot be
        // cancelled, and a network failure surfaces as an exception from PostAsync.
        var response = await client.PostAsync("Cleansing/International/Batch/v1.00/json4.ws", new StringContent(json, Encoding.UTF8, "application/json"));

        // The status is recorded before the success check, so a failed call still returns a model
        // with only this field set.
        verifyResponse.HttpStatusCode = response.StatusCode.ToString();

        if (response.IsSuccessStatusCode)
        {
          var result = response.Content.ReadAsStringAsync().Result;
          verifyResponse.JsonResponse = result;
          object obj = JsonConvert.DeserializeObject(result);
          // A JSON array is treated as per-address results, while a single object is read as an
          // error description.
          if (obj is JArray)
          {
            foreach (JObject jobj in (IEnumerable)obj)
            {
              var matchesToken = jobj.GetValue("Matches");

              if (matchesToken != null)
              {
                // Verified means a Matches field exists. Only the first match's AQI, AVC and
                // Address are copied, and when the array has several elements the last one's
                // values win.
                verifyResponse.IsAddressVerified = true;

                string aqiValue = matchesToken[0].Value<string>("AQI");
                if (aqiValue != null)
                {
                  verifyResponse.AddressQualityIndex = aqiValue;
                }

                string avcValue = matchesToken[0].Value<string>("AVC");
                if (avcValue != null)
                {
                  verifyResponse.AddressVerificationCode = avcValue;
                }

                string addressValue = matchesToken[0].Value<string>("Address");
                if (addressValue != null)
                {
                  verifyResponse.Address = addressValue;
                }
              }
            }
          }
          else if (obj is JObject)
          {
            JObject jobj = (JObject)obj;
            string descValue = jobj.Value<string>("Description");
            if (descValue != null)
            {
              verifyResponse.Description = descValue;
            }

            string causeValue = jobj.Value<string>("Cause");
            if (causeValue != null)
            {
              verifyResponse.Cause = causeValue;
            }

            string resValue = jobj.Value<string>("Resolution");
            if (resValue != null)
            {
              verifyResponse.Resolution = resValue;
            }
          }
        }
        return verifyResponse;
      }
    }
  }
}
