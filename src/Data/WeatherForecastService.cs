namespace WebApplication3.Data
{
    /// <summary>
    /// Registered by Startup; nothing calls a member of it.
    /// </summary>
    public class WeatherForecastService
    {
    }
}
