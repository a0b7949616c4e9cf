/*
 * Mobile request result contract: success flag, numeric code and message text.
 */
namespace Enterprise.Arsenal.Data.MobileDevices
{
    public interface IMobileResponse
    {
        bool SuccessfulRequest { get; set; }
        int code { get; set; }
        string message { get; set; }
    }
}
