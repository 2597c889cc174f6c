/*
 * Builds an AddCampaign from the first record of a get-response by walking that record's JSON
 * properties. Recognised fields are copied into the campaign, with numbers parsed and the
 * negative-word arrays collected into lists. It returns null when there is no data.
 */
using System;
using System.Linq;
using Melrenia.BRISAVO.SEMAPI;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;
using Melrenia.SEMAPI.Baidu.Model;
using Newtonsoft.Json;

namespace Melrenia.SEMAPI.Baidu
{
    public partial class FengChaoController : IBaiduController, ISEMController
    {
        private AddCampaign GetAddCampaign(IFengChaoGetResponseData data)
        {
            AddCampaign campaign = null;
            // Null data or an empty listData yields null rather than an empty campaign; only the
            // first listData entry is read, and any further entries are ignored.
            if (data != null && data.Params.data.listData.Count() > 0)
            {
                campaign = new AddCampaign();
                var listData = data.Params.data.listData.First();
                // Walks the properties as a sibling chain via First/Next; unmatched names are
                // skipped, and a repeated name overwrites the scalar fields or appends again to
                // the lists.
                for (var property = listData.First; property != null; property = property.Next)
                {
                    if (property.Name == "wregion")
                    {
                        campaign.wregion = property.Value.ToString();
                    }
                    else if (property.Name == "planname")
                    {
                        campaign.planname = property.Value.ToString();
                    }
                    else if (property.Name == "showprob")
                    {
                        campaign.showprob = property.Value.ToString();
                    }
                    else if (property.Name == "mPriceFactor")
                    {
                        // int.Parse and double.Parse throw FormatException on non-numeric text,
                        // which aborts the whole conversion.
                        campaign.mPriceFactor = double.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "allnegativecnt")
                    {
                        campaign.allnegativecnt = int.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "wbudget")
                    {
                        // An empty budget string means 0; for example "" gives 0 and "300" gives
                        // 300.0.
                        if (property.Value.ToString() == "")
                            campaign.wbudget = 0;
                        else
                            campaign.wbudget = double.Parse(property.Value.ToString());
                    }
                    else if (property.Name == "plancyc")
                    {
                        // Keeps the whole JSON property, name included, rather than only its
                        // value.
                        campaign.plancyc = property;
                    }
                    else if (property.Name == "negative")
                    {
                        // Each array element is stored in its string form.
                        foreach (var o in property.Value)
                        {
                            campaign.negative.Add(o.ToString());
                        }
                    }
                    else if (property.Name == "accuratenegative")
                    {
                        foreach (var o in property.Value)
                        {
                            campaign.accuratenegative.Add(o.ToString());
                        }
                    }
                }
            }

            return campaign;
        }
    }
}
