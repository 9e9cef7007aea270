using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Resources;

namespace WindowsFormsApp1.Classes {
    class Service
    {
        private const string FirebaseDatabaseUrl = "https://analytics-db.example/";

        Dictionary<string, JObject> users;

        public Service()
        {
            //lecture via URI firebase
            HttpClient client = new HttpClient();
            // Blocks the calling thread until the download and read both finish; a failed request
            // or an error status throws from the constructor.
            var response = client.GetAsync((Environment.GetEnvironmentVariable("FirebaseDatabaseUrl") ?? FirebaseDatabaseUrl) + "4182242991AreaVisits.json?auth=YOUR_AUTH_TOKEN");
            response.Wait();
            response.Result.EnsureSuccessStatusCode();
            var result = response.Result.Content.ReadAsStringAsync();
            result.Wait();
            response.Result.Dispose();
            client.Dispose();
            Console.WriteLine(result.Result);
            // The root must be a JSON object keyed by user, or null for an empty database; anything
            // else fails the cast.
            JObject jobject = (JObject)JsonConvert.DeserializeObject(result.Result);
            users = ExtractObject(jobject); 
        }
    
    private Dictionary<string, long> ExtractValues(JObject jobject) {
      Dictionary<string, long> mapping = new Dictionary<string, long>();
      var firstChild = jobject.First as JProperty;
      // loop all childs in data branch
      while(firstChild != null) {
        var value = firstChild.Value as JValue;
        // Each location value must be a JSON integer; another type fails the cast.
        mapping.Add(firstChild.Name, (long)value.Value);
        firstChild = firstChild.Next as JProperty;
      }
      return mapping;
    }

    private Dictionary<string, JObject> ExtractObject(JObject jobject) {
      Dictionary<string, JObject> mapping = new Dictionary<string, JObject>();
      // A null object (empty database, or a user value that is not an object) has no children.
      var firstChild = jobject?.First as JProperty;
      // loop all childs in data branch
      while(firstChild != null) {
        // Values that are not JSON objects are stored as null.
        mapping.Add(firstChild.Name, firstChild.Value as JObject);
        firstChild = firstChild.Next as JProperty;
      }
      return mapping;
    }

    internal Dictionary<string, LocationVisit> GetLocationVisits(string date) {
            Dictionary<string, LocationVisit> locationVisits = new Dictionary<string, LocationVisit>();
            foreach (KeyValuePair<string, JObject> user in users ) {
                Dictionary<string, JObject> dates = ExtractObject(user.Value);
                foreach(string key in dates.Keys) {
                    // Only the date key that equals the argument exactly is used, so an unknown
                    // date yields an empty result.
                    if(key == date) {
                        Dictionary<string, long> locations = ExtractValues(dates[key]);
                        foreach (string locationId in locations.Keys)
                        {

                            if (!locationVisits.ContainsKey(locationId))
                                locationVisits.Add(locationId, new LocationVisit() { Name = locationId });

                            // Each user adds at most once per location for a date, so this counts
                            // distinct users.
                            locationVisits[locationId].UniqueVisits += 1;
                            // Sums the stored counts, e.g. two users with 3 and 5 give TotalVisits
                            // 8.
                            locationVisits[locationId].TotalVisits += locations[locationId];


                        }
                    }
                }
            }
      return locationVisits;
    }

        internal List<string> GetDates()
        {
            List<string> dates = new List<string>();
            foreach (KeyValuePair<string, JObject> user in users)
            {
                Dictionary<string, JObject> myDates = ExtractObject(user.Value);
                foreach (string key in myDates.Keys)
                {
                    // Keeps first-seen order across users and drops duplicate dates.
                    if(!dates.Contains(key)) 
                       dates.Add(key);
                        
                }
            }
            return dates;
        }
    }
}
