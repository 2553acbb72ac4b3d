/*
 * Persisted user account in the user table with a username, password, group (role), creator id,
 * login time and remember flag. The four ROLE_ constants name the group values, and one Is...
 * method tests each.
 */
using Newtonsoft.Json;
using SQLite;

namespace AS.Model
{
    [Table("user")]
    public class User : BaseModel
    {
        /// <summary>
        /// Token is a public field, not a property, and has no Column attribute.
        /// GetColumns&lt;User&gt;() therefore never lists it, since GetProperties skips fields.
        /// </summary>
        [JsonProperty(PropertyName = "token")]
        public string Token;

        [Column("username"), JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [Column("password"), JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [Column("group"), JsonProperty(PropertyName = "group")]
        public string Group { get; set; }

        [Column("creator_id"), JsonProperty(PropertyName = "creator_id")]
        public int CreatorId { get; set; }

        [Column("login_at"), JsonProperty(PropertyName = "login_at")]
        public int LoginAt { get; set; }

        [Column("remember"), JsonProperty(PropertyName = "remember")]
        public int Remember { get; set; }

        /// <summary>
        /// Group values, compared case-sensitively by the methods below. A null or unlisted Group
        /// makes all four methods return false.
        /// </summary>
        public const string ROLE_ADMIN = "admin";
        public const string ROLE_USER = "user";
        public const string ROLE_ADVANCED_USER = "advanced_user";
        public const string ROLE_FACTORY = "factory";

        public bool IsAdmin()
        {
            return Group == ROLE_ADMIN;
        }

        public bool IsUser()
        {
            return Group == ROLE_USER;
        }

        public bool IsAdvancedUser()
        {
            return Group == ROLE_ADVANCED_USER;
        }

        /// <summary>
        /// This check matches the factory role.
        /// </summary>
        public bool IsAS()
        {
            return Group == ROLE_FACTORY;
        }

    }
}
