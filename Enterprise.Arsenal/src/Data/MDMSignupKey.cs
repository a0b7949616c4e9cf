/*
 * Internal data holder for a signup key reply: code, message, key, an integer expiration and a
 * group id.
 */
namespace Enterprise.Arsenal.Data
{
    class MDMSignupKey
    {
        public int code { get; set; }
        public string message { get; set; }
        public string signup_key { get; set; }
        public int expiration_date { get; set; }
        public int group_id { get; set; }
    }
}
