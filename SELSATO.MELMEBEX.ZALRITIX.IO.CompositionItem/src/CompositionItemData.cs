/*
 * Serves as the root compitem element holding the app entries. It also defines the variable ids
 * and the fallback size that CompItem uses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem
{
    [XmlRoot("compitem")]
    public class CompositionItemData
    {
        private const string CommonAppID = "Common";

        public const string IDX = "X";
        public const string IDY = "Y";
        public const string IDWidth = "Width";
        public const string IDHeight = "Height";
        public const string IDFileName = "FileName";

        /// <summary>
        /// Used for width or height when the matching variable default is missing or not a decimal.
        /// </summary>
        internal const decimal DefaultSize = 10M;

        [XmlElement("app")]
        public List<App> Apps { get; set; }

        /// <summary>
        /// Collects the items of each app whose ID equals appID or is "Common", in file order. A
        /// null Apps gives an empty list. Example: apps Common, A and B with appID "A" yield
        /// Common's items, then A's.
        /// </summary>
        public List<CompItem> GetItems(string appID)
        {
            var r = new List<CompItem>();

            if (Apps != null)
            {
                foreach (var app in Apps)
                {
                    if (String.Compare(app.ID, appID) == 0)
                    {
                        r.AddRange(app.Items);
                    }
                    else if (String.Compare(app.ID, CommonAppID) == 0)
                    {
                        r.AddRange(app.Items);
                    }
                }
            }

            return r;
        }
    }
}
