/*
 * Turns each dynamic item in a list into an AddCreativeModel by walking the item's properties from
 * First through Next, copying the ones whose names match model fields and parsing the id and
 * deviceOpt values as numbers.
 */
using System.Collections.Generic;
using Melrenia.SEMAPI;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.Model;
using System.Web;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        #region Create
        /// <summary>
        /// The result has one model per input item, in input order, and an empty input list gives
        /// an empty result.
        /// </summary>
        private List<AddCreativeModel> GetAddCreative(List<object> data)
        {
            var list = new List<AddCreativeModel>();
            foreach (dynamic item in data)
            {
                var creative = new AddCreativeModel();
                // Properties are read one at a time until Next returns null, so an item with no
                // properties still adds a model holding only default values.
                var property = item.First;
                while (property != null)
                {
                    if (property.Name == "ideaid")
                    {
                        // Values are parsed from their string form, so a non-numeric value such as
                        // "abc" makes the parse throw and the whole call fails without returning a
                        // partial list.
                        creative.ideaid = long.Parse(property.Value.ToString());
                    }
                    if (property.Name == "unitid")
                    {
                        creative.unitid = long.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "title")
                    {
                        creative.title = property.Value.ToString();
                    }
                    else if (property.Name == "desc1")
                    {
                        creative.desc1 = property.Value.ToString();
                    }
                    else if (property.Name == "desc2")
                    {
                        creative.desc2 = property.Value.ToString();
                    }
                    else if (property.Name == "url")
                    {
                        creative.url = property.Value.ToString();
                    }
                    else if (property.Name == "showurl")
                    {
                        creative.showurl = property.Value.ToString();
                    }
                    else if (property.Name == "miurl")
                    {
                        creative.miurl = property.Value.ToString();
                    }
                    else if (property.Name == "mshowurl")
                    {
                        creative.mshowurl = property.Value.ToString();
                    }
                    else if (property.Name == "deviceOpt")
                    {
                        creative.deviceOpt = int.Parse(property.Value.ToString());
                    }
                    // Names not matched above, including ones that differ only in letter case, are
                    // skipped without error.
                    property = property.Next;
                }
                list.Add(creative);
            }
            return list;
        }

        #endregion
    }
}
