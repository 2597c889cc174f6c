namespace Melrenia.BRISAVO.Client.SDT.Common
{
    /// <summary>
    /// The weather reply's "weatherinfo" object (WeatherInfo.weatherinfo); nothing reads its fields.
    /// </summary>
    public class WeatherInfoEntity
    {
    }
}
