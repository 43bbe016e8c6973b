using BrimeMex;
using Xunit;

namespace MileNo.Tests
{
    public class BackUpApiTests
    {
        [Fact]
        public void GetToken_WhenTheServiceCannotBeReached_Fails()
        {
            var api = new BackUpApi("http://127.0.0.1:1/");

            var result = api.GetToken("someone@example.com", "secret");

            Assert.False(result.Success);
        }
    }
}
