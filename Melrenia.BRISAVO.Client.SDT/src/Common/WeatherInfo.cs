/*
 * Plain data holders with no logic: WeatherInfo wraps one WeatherInfoEntity under the property
 * weatherinfo, and HuangLi carries five settable string properties.
 */
namespace Melrenia.BRISAVO.Client.SDT.Common
{
    public class WeatherInfo
    {

        public WeatherInfoEntity weatherinfo
        {
            get;
            set;
        }
    }

    public class HuangLi
    {
        public string Y
        {
            get;
            set;
        }
        public string J
        {
            get;
            set;
        }
        public string C
        {
            get;
            set;
        }
        public string S
        {
            get;
            set;
        }
        public string TS
        {
            get;
            set;
        }
    }
}
