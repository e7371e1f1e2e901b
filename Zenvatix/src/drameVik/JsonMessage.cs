/*
 * Holds a JSON message as two strings, a type and its text, read and written by Newtonsoft.Json.
 */
namespace drameVik
{   
    internal sealed class JsonMessage
    {
        [Newtonsoft.Json.JsonProperty("message_type")]
        public string MessageType { get; set; }

        [Newtonsoft.Json.JsonProperty("message")]
        public string Message { get; set; }
    }
}
