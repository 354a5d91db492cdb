/*
 * Reads Contract.xml from the given directory once, at construction, into a dynamic object of
 * connection settings and app-id to service-id pairs. Ref returns that shared object, and
 * ResolvServiceID searches its pairs, so lookups see the file as it was loaded.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml.Linq;

namespace SELSATO.MELMEBEX.ZALRITIX.Xml
{
    public class ContractCore
    {
        private readonly string BaseDir;
        private readonly object Xml;
        private readonly string Filename = "Contract.xml";

        public ContractCore(string baseDir)
        {
            this.BaseDir = baseDir;
            this.Xml = GetObject();
        }

        private dynamic GetObject()
        {

            XElement element = XElement.Load(System.IO.Path.Combine(this.BaseDir, this.Filename));

            dynamic obj = new ExpandoObject();

            obj.BaseUrl = element.Element("base_url")?.Value;
            obj.User = element.Element("user")?.Value;
            obj.Password = element.Element("password")?.Value;
            obj.AppicationID = element.Element("appication_id")?.Value;

            // Each service_id child becomes a pair of its app_id attribute and its text, and a
            // missing attribute gives a null key.
            obj.ServiceIDs = element.Element("service_ids")?.Elements("service_id").Select(r => new KeyValuePair<string, string>(r.Attribute("app_id")?.Value, r.Value)).ToArray();

            return obj;

        }

        public string ResolvServiceID(string appId)
        {
            dynamic obj = this.Ref();

            foreach (dynamic r in obj.ServiceIDs)
            {
                // The first match wins, so duplicate app ids after it are never returned.
                if (r.Key == appId)
                {
                    return r.Value;
                }
            }

            return null;
        }

        public object Ref()
        {
            return this.Xml;
        }
    }
}  
