/*
 * Holds a success flag set at construction, error text and description, and a typed result.
 */
namespace BrimeMex.Models.APIResults
{
    public class BackUpApiResult<T>
    {
        public BackUpApiResult(bool result)
        {
            Success = result;
        }

        public bool Success { get; set; }
        public string error { get; set; }
        public string error_description { get; set; }
        public T Result { get; set; }
    }
}
