/*
 * Checks two library helpers with no database. EncryptedQueryString turns name-value pairs into a
 * hex string and back. SmallPic scales an 800×600 image to requested sides and fills in a missing
 * side from the source's proportions.
 */
using System.Drawing;
using System.IO;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    public class LibraryRulesTests
    {
        [Fact]
        public void EncryptedQueryStringRoundTripsTheMemberCookie()
        {
            EncryptedQueryString queryString = new EncryptedQueryString();
            // A space, "&" and "=" in the value check that they come back intact, not confused
            // with separators.
            queryString.Add("AutoWebSiteUserName", "张三 & co=1");
            queryString.Add("AutoWebSitePassWordHash", "S2cRMfWa9W4pBH4//6WWbYPlqJK=");
            string cookie = queryString.ToString();

            // The output is uppercase hex only, and the key names cannot be read from it.
            Assert.Matches("^[0-9A-F]+$", cookie);
            Assert.DoesNotContain("AutoWebSite", cookie);
            EncryptedQueryString read = new EncryptedQueryString(cookie);
            // StringDictionary keeps its keys in lower case, which is what LoginStation looks for.
            Assert.Equal("张三 & co=1", read["autowebsiteusername"]);
            Assert.Equal("S2cRMfWa9W4pBH4//6WWbYPlqJK=", read["autowebsitepasswordhash"]);
        }

        [Theory]
        [InlineData(200, 0, 200, 150)]
        [InlineData(0, 150, 200, 150)]
        [InlineData(100, 100, 100, 100)]
        [InlineData(0, 0, 800, 600)]
        public void SmallPicDerivesAMissingSideFromTheAspectRatio(int width, int height, int expectedWidth, int expectedHeight)
        {
            // One fixed temporary file is overwritten by each case.
            string path = Path.Combine(Path.GetTempPath(), "smallpic-source.png");
            using (Bitmap source = new Bitmap(800, 600)) source.Save(path);

            using (Image small = new ImageSet().SmallPic(path, width, height))
            {
                Assert.Equal(expectedWidth, small.Width);
                Assert.Equal(expectedHeight, small.Height);
            }
        }
    }
}
